// Plain stand-in for the Unity engine API that the game's scripts call: objects, components, transforms,
// time, input, audio and a blocking WWW. No engine, renderer, physics or speaker is rebuilt; what would be
// seen or heard is written as one line to standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;

namespace UnityEngine
{
    public class GameObject
    {
        // Every object of the world, in the order it was made; the start builds and clears it.
        public static readonly List<GameObject> All = new List<GameObject>();

        public string name;
        public bool activeSelf = true;
        public readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<RectTransform>();
            All.Add(this);
        }

        public Transform transform => GetComponent<Transform>();

        public static GameObject Find(string name) => All.Find(o => o.activeSelf && o.name == name);

        public void SetActive(bool value) => activeSelf = value;

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        // Runs the coroutine to its end at once; a WWW it yields is already done.
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext()) { }
        }

        public static void print(object message) => Console.WriteLine(message);
    }

    public class Transform : Component
    {
        System.Numerics.Quaternion rotation = System.Numerics.Quaternion.Identity;

        public Vector3 localScale = new Vector3(1, 1, 1);

        // Degrees, applied about z, then x, then y, as the engine does.
        public Vector3 eulerAngles
        {
            set => rotation = System.Numerics.Quaternion.CreateFromYawPitchRoll(value.y * MathF.PI / 180, value.x * MathF.PI / 180, value.z * MathF.PI / 180);
        }

        public Vector3 forward => Turn(0, 0, 1);
        public Vector3 up => Turn(0, 1, 0);
        public Vector3 right => Turn(1, 0, 0);

        Vector3 Turn(float x, float y, float z)
        {
            var v = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(x, y, z), rotation);
            return new Vector3(v.X, v.Y, v.Z);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public override string ToString() => $"({x}, {y})";
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public override string ToString() => $"RGBA({r:0.###}, {g:0.###}, {b:0.###}, {a:0.###})";
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Application
    {
        public static int targetFrameRate = -1;

        // A per-user data folder, as the engine's is; the start and the tests may point it elsewhere.
        public static string persistentDataPath = Directory.CreateDirectory(
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Kockice")).FullName;

        public static event Action quitting;

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            quitting?.Invoke();
        }
    }

    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Component
    {
        public float volume = 1;

        public void PlayOneShot(AudioClip clip, float volumeScale) => Console.WriteLine($"PlayOneShot {clip?.name} {volumeScale}");
    }

    public class Rigidbody : Component
    {
        // No physics: the body keeps what it was given.
        public Vector3 force, torque;

        public void AddForce(Vector3 value) => force += value;

        public void AddTorque(Vector3 value) => torque += value;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);

        public static Vector3 onUnitSphere
        {
            get
            {
                Vector3 v;
                do v = new Vector3(Next(), Next(), Next());
                while (v.magnitude > 1 || v.magnitude == 0);
                return v * (1 / v.magnitude);
            }
        }

        static float Next() => (float)random.NextDouble() * 2 - 1;
    }

    public enum KeyCode
    {
        None,
        Return
    }

    public static class Input
    {
        // Keys that are down during this frame; the start sets them.
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    // Makes a real HTTP GET of its URL when made; HttpClient honours the usual proxy settings.
    public class WWW
    {
        public string text = string.Empty;
        public string error;

        public WWW(string url)
        {
            try
            {
                using var client = new HttpClient();
                using var response = client.GetAsync(url).GetAwaiter().GetResult();
                text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                    error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                error = e.GetBaseException().Message;
            }
        }

        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = string.Empty;
    }

    public class Image : Component
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Button : Component
    {
    }

    public class InputField : Component
    {
        // The Text that shows what was typed.
        public Text textComponent;

        public string text
        {
            get => textComponent.text;
            set => textComponent.text = value;
        }
    }

    public class Toggle : Component
    {
        public bool isOn = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Console.WriteLine("LoadScene " + sceneName);
    }
}
