// The start: it plays the engine's part and no more. It builds the objects of the scenes "MENI" and "prva"
// in one world, joins the scripts' fields as the scenes do, calls Start on every script, then reads typed
// commands from standard input until the input ends or Application.Quit is called.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Set only by the Application.quitting handler and cleared by Build; Run stops reading input
    /// once it is set.
    /// </summary>
    static bool quit;

    /// <summary>
    /// Subscribed once, in the static constructor, because the event is static. Subscribing in
    /// Build would add another handler each time the world is rebuilt.
    /// </summary>
    static Program() => Application.quitting += () => quit = true;

    public static void Main() => Run(Console.In);

    /// <summary>
    /// Start runs on each script in world order before the first command is read: objects in
    /// creation order, then components in the order they were added. A failing command only prints
    /// its exception, and the loop goes on with the next line.
    /// </summary>
    public static void Run(TextReader input)
    {
        Build();
        foreach (var script in Scripts())
            Call(script, "Start");
        string line;
        // quit is tested before ReadLine, so after a command that calls Application.Quit no
        // further line is consumed.
        while (!quit && (line = input.ReadLine()) != null)
        {
            try
            {
                Execute(line.Trim());
            }
            catch (Exception e)
            {
                // Script methods run through reflection, which wraps their exceptions in
                // TargetInvocationException. The innermost exception names the real error. An
                // exception without an inner one, such as a FormatException from "frames x",
                // prints as it is.
                e = e.GetBaseException();
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
        }
    }

    // The objects of both scenes with their first states; what a script's field names and the scene holds
    // under that name is joined by Join.
    public static void Build()
    {
        GameObject.All.Clear();
        Input.keysDown.Clear();
        Application.targetFrameRate = -1;
        quit = false;

        // MENI
        var menu = new GameObject("GlavniMENI");
        menu.AddComponent<GlavniMENI>().klick_button_sound = new AudioClip { name = "klick" };
        menu.AddComponent<AudioSource>();
        var options = Make("panel_OPCIJE", false);
        options.AddComponent<Panel_OPTIONS>().panel_options = options;
        var about = Make("panel_ABOUT_RULES", false);
        about.AddComponent<panel_ABOUT_HELP>().panel_abautHELP = about;
        Make("panel_RULES", false);
        Make("panel_ABOUT", false);
        var chooser = Make("panel_HIGHSCORE_MENU", false);
        var local = Make("panel_HighScore_Local", true, 6000, -1320);
        local.AddComponent<Panel_HIGHSCORE_LOKAL>().panel_LOCAL_GLOBAL = chooser;
        Rows("", 10);
        // Page i sits at x = 6000 + 1000 * i, so "0_20" is at 6000 and "80_100" at 10000. Only the
        // first page gets the script.
        var pages = new[] { "0_20", "20_40", "40_60", "60_80", "80_100" }
            .Select((page, i) => Make("panel_Highscore_GLOBAL_" + page, true, 6000 + 1000 * i, 0)).ToArray();
        pages[0].AddComponent<Panel_HIGHSCORE_GLOBAL>().panel_LOCAL_GLOBAL = chooser;
        Rows("G", 100);
        var scores = new GameObject("LOAD_SAVE_HIGHSCORE").AddComponent<LOAD_SAVE_HIGHSCORE>();
        scores.panel_HIGHSCORE = pages[0];
        scores.Panel_Global_or_LOKAL = chooser;

        // prva
        var thrower = new GameObject("Dugme_throw");
        thrower.AddComponent<GamePlay>();
        thrower.AddComponent<AudioSource>();
        foreach (var type in new[] { typeof(BONUS1SLOBODNA), typeof(BONUS2NADOLE), typeof(BONUS3NAGORE), typeof(BONUS4NAJAVA), typeof(blinker) })
        {
            var o = new GameObject(type.Name);
            o.AddComponent(type);
            o.AddComponent<Image>();
        }
        new GameObject("Kockice");
        var die = new GameObject("Kockica");
        die.AddComponent<Kockica>();
        die.AddComponent<Rigidbody>();
        new GameObject("Main Camera").AddComponent<AudioSource>();
        new GameObject("SOUND_ON/OFF").AddComponent<Toggle>();
        new GameObject("MusicON/OFF").AddComponent<Toggle>();
        new GameObject("Setings_panel").AddComponent<Panel_settings>();
        new GameObject("Help_Panel").AddComponent<Panel_help>();
        var end = new GameObject("Panel_End").AddComponent<EndGAME_NEW>();
        // Each chained assignment gives one object to both EndGAME_NEW and LOAD_SAVE_HIGHSCORE, so
        // when either script shows or hides it, the other sees the same state.
        end.SAVE = scores.dugme_SAVE = Make("dugme_SAVE", false);
        end.Unos_teksta = scores.polje_za_upis_imena = Make("polje_za_upis_imena", false);
        end.obavestenje = scores.nepravilan_unos = Make("nepravilan_unos", false);
        end.Save_Result_object = scores.dugme_SAVE_RESULT = new GameObject("dugme_SAVE_RESULT");
        // InputField.text reads and writes through textComponent, here the Text "Uneseno_Ime";
        // without this assignment it would be null.
        new GameObject("unos_imena").AddComponent<InputField>().textComponent = new GameObject("Uneseno_Ime").AddComponent<Text>();
        Make("Dugme_Back", false);

        // Join runs after every object exists. Run earlier, it could make a plain object under a
        // name a later object also takes, and lookups by name return the first match.
        foreach (var script in Scripts())
            Join(script);
    }

    // Each public object or component field still empty gets the scene's object of the field's name
    // (a plain one where the scene has no other), or that object's component of the field's type.
    static void Join(Component script)
    {
        foreach (var field in script.GetType().GetFields())
        {
            // && binds tighter than ||. A field is skipped when it already holds a value, or when
            // its type is neither GameObject nor a subclass of Component. IsSubclassOf is false
            // for Component itself.
            if (field.GetValue(script) != null || field.FieldType != typeof(GameObject) && !field.FieldType.IsSubclassOf(typeof(Component)))
                continue;
            var o = GameObject.All.Find(x => x.name == field.Name) ?? new GameObject(field.Name);
            // A component field reuses the first component of a matching type, or else gets a new
            // one. For GamePlay.SlobodnaZBIR1, a Text, no object of that name exists. So an object
            // "SlobodnaZBIR1" with a new Text is made, and "type SlobodnaZBIR1 60" writes to it.
            field.SetValue(script, field.FieldType == typeof(GameObject) ? o : o.GetComponent(field.FieldType) ?? o.AddComponent(field.FieldType));
        }
    }

    static GameObject Make(string name, bool active, float x = 0, float y = 0)
    {
        var o = new GameObject(name) { activeSelf = active };
        o.GetComponent<RectTransform>().anchoredPosition = new Vector2(x, y);
        return o;
    }

    static void Rows(string prefix, int count)
    {
        for (int i = 0; i < count; i++)
            foreach (var column in new[] { "LabelaRezultat", "ImeRez", "Vreme" })
                new GameObject(prefix + column + i).AddComponent<Text>().text = "------";
    }

    /// <summary>
    /// ToArray takes a snapshot because Join adds objects to GameObject.All while Build iterates
    /// this list. A List changed during enumeration throws.
    /// </summary>
    static MonoBehaviour[] Scripts() => GameObject.All.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();

    static void Call(MonoBehaviour script, string method) =>
        script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);

    public static GameObject Named(string name) => GameObject.All.Find(o => o.name == name) ?? throw new ArgumentException("no object named " + name);

    public static void Execute(string line)
    {
        // A blank line gives no words, so the first word is null and nothing happens. Repeated
        // spaces are harmless.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            case "type":
                var o = Named(words[1]);
                var text = string.Join(" ", words.Skip(2));
                // InputField is checked first, because its object has no Text of its own. An
                // object with neither component ends in a NullReferenceException.
                if (o.GetComponent<InputField>() is InputField input)
                    input.text = text;
                else
                    o.GetComponent<Text>().text = text;
                break;
            case "toggle":
                Named(words[1]).GetComponent<Toggle>().isOn = words[2] == "on";
                break;
            case "key":
                // The key stays down until the end of the next frame. Enum.Parse is
                // case-sensitive, and any name other than None or Return throws.
                Input.keysDown.Add(Enum.Parse<KeyCode>(words[1]));
                break;
            case "turn":
                Named(words[1]).transform.eulerAngles = new Vector3(float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4]));
                break;
            case "frames":
                for (int i = int.Parse(words[1]); i > 0; i--)
                    Frame();
                break;
            case "show":
                // The name is cut from the whole line after "show ", so names with spaces such as
                // "Main Camera" work here but not with commands that use words[1].
                Console.WriteLine(Show(Named(line.Substring(5).Trim())));
                break;
            default:
                var parts = words[0].Split('.');
                var script = Scripts().FirstOrDefault(s => parts.Length == 2 && s.GetType().Name == parts[0]);
                // ?. stops before parts[1] when no script matched, which covers a word without
                // exactly one dot.
                var method = script?.GetType().GetMethod(parts[1]);
                if (method == null)
                    Console.WriteLine("unknown command: " + line);
                else
                    method.Invoke(script, null);
                break;
        }
    }

    static void Frame()
    {
        // At a target rate of 30 each frame advances 1/30 ≈ 0.0333 s; a rate of 0 or below also
        // uses 30.
        Time.deltaTime = 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30);
        foreach (var script in Scripts())
            if (script.gameObject.activeSelf)
                Call(script, "Update");
        // Cleared after every Update so a key counts in exactly one frame: "key Return" then
        // "frames 2" sees it only in the first.
        Input.keysDown.Clear();
    }

    static string Show(GameObject o)
    {
        var line = $"{o.name} active={o.activeSelf} position={o.GetComponent<RectTransform>().anchoredPosition} scale={o.transform.localScale}";
        foreach (var c in o.components)
            line += c switch
            {
                Image image => " colour=" + image.color,
                Text text => $" text=\"{text.text}\"",
                InputField input => $" text=\"{input.text}\"",
                AudioSource source => " volume=" + source.volume,
                Toggle toggle => " toggle=" + (toggle.isOn ? "on" : "off"),
                Rigidbody body => $" force={body.force} torque={body.torque}",
                _ => ""
            };
        return line;
    }
}
