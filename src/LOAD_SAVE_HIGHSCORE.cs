/*
 * Manages the high-score tables: it saves the current game's name and score to a remote
 * leaderboard or to a local XML file, and fills label objects with entries loaded from either.
 * Start reads the local file into Niz_Za_Snimanje, which LOCAL_SAVE appends to and writes back
 * whole, and which LOCAL_LOAD_HIGHSCORES reloads, sorts and shows. Remote saves run in a coroutine
 * that requests the leaderboard's add URL; downloads request its pipe URL and pass the text to
 * GLOBAL_LOAD. Labels are found by name plus index, and panels are shown or hidden by moving their
 * anchored positions.
 */
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public struct Highscore
{
    public string username;
    public int score;

    public Highscore(string _username, int _score)
    {
        username = _username;
        score = _score;
    }
}
/// <summary>
/// Record written to the local XML file and built from each downloaded line: name, score and time
/// of entry.
/// </summary>
[System.Serializable]
public class Player_DATA_forsave
{   
    public string Ime;
    public int Rezultat;
    public DateTime Vreme_upisa;


    public Player_DATA_forsave( string ime,int rezultat , DateTime vreme)
    {
        this.Ime = ime;
        this.Rezultat = rezultat;
        this.Vreme_upisa = vreme;
    }

    /// <summary>
    /// XmlSerializer needs this parameterless constructor to create objects while reading the file.
    /// </summary>
    public Player_DATA_forsave()
    {
        this.Ime = string.Empty;
        this.Rezultat = 0;
        this.Vreme_upisa = DateTime.Now;
    }

   


}

public class LOAD_SAVE_HIGHSCORE : MonoBehaviour
{
    /// <summary>
    /// The private code goes into add URLs for uploads, the public code into pipe URLs for
    /// downloads.
    /// </summary>
    const string privateCode = "YOUR_DREAMLO_PRIVATE_CODE";
    const string publicCode = "YOUR_DREAMLO_PUBLIC_CODE";
    const string webURL = "http://dreamlo.com/lb/";

    public Text Uneseno_Ime;
    public Text Rezultat_Partije;

    public GameObject polje_za_upis_imena;
    public GameObject dugme_SAVE;
    public GameObject dugme_SAVE_RESULT;

    public GameObject nepravilan_unos;

    public GameObject panel_HighScore_Local;
    public GameObject panel_HIGHSCORE;
    public GameObject Panel_Global_or_LOKAL;

    /// <summary>
    /// One slot per downloaded line; slots from index 100 on stay null because the loop stops
    /// there.
    /// </summary>
    public Player_DATA_forsave[] highscoresList;

    /// <summary>
    /// Shared local entries: loaded at Start, appended to and rewritten by LOCAL_SAVE, replaced by
    /// a sorted copy in LOCAL_LOAD_HIGHSCORES.
    /// </summary>
    List<Player_DATA_forsave> Niz_Za_Snimanje = new List<Player_DATA_forsave>();

    public void DownloadHighscores()
    {
        StartCoroutine(DownloadHighscoresFromDatabase());
    }

    IEnumerator DownloadHighscoresFromDatabase()
    {
        WWW www = new WWW(webURL + publicCode + "/pipe/");
        yield return www;

        // On failure only a message is printed and the global labels keep their previous text.
        if (string.IsNullOrEmpty(www.error))
            GLOBAL_LOAD(www.text);
        else
        {
            print("Error Downloading: " + www.error);
        }
    }

    public void GLOBAL_LOAD(string textStream) 
    {
        Panel_Global_or_LOKAL.SetActive(false);
        panel_HIGHSCORE.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -8);

        // Each line is one entry; RemoveEmptyEntries drops blank lines, such as one left after a
        // final newline.
        string[] entries = textStream.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        highscoresList = new Player_DATA_forsave[entries.Length ];

        for (int i = 0; i < entries.Length; i++)
        {
            // Only the first 100 entries are parsed and shown, matching labels indexed 0 to 99.
            if (i == 100)
                return;

            // Fields are separated by '|': index 0 is the name, 1 the score and 4 the date; the
            // others are not read.
            string[] entryInfo = entries[i].Split(new char[] { '|' });
            string ime_from_server = entryInfo[0];
            // SAVE uploads the name with a six-digit suffix, so cutting the last six characters
            // restores it: "Tiger123456" becomes "Tiger". A field shorter than six characters
            // makes Remove throw.
            ime_from_server = ime_from_server.Remove(ime_from_server.Length - 6);
            int rezultat_from_server = int.Parse(entryInfo[1]);
            // The invariant culture keeps date parsing independent of the device's regional
            // settings.
            DateTime datum_upisa  = DateTime.Parse(entryInfo[4], System.Globalization.CultureInfo.InvariantCulture);

            highscoresList[i] = new Player_DATA_forsave(ime_from_server , rezultat_from_server, datum_upisa);
            if (i == 100)
                return;

             // For i = 3 this fills GLabelaRezultat3, GImeRez3 and GVreme3; a missing or inactive
             // label makes Find return null and GetComponent throw.
             GameObject.Find("GLabelaRezultat" + i).GetComponent<Text>().text = highscoresList[i].Rezultat.ToString();
             GameObject.Find("GImeRez" + i).GetComponent<Text>().text = highscoresList[i].Ime;
             GameObject.Find("GVreme" + i).GetComponent<Text>().text = highscoresList[i].Vreme_upisa.ToString();

        }
    }   

    public void LOCAL_LOAD_HIGHSCORES()
    {
        Panel_Global_or_LOKAL.SetActive(false);
        panel_HighScore_Local.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -105);

        // With no local file nothing is loaded and the labels keep their current text.
        if (!File.Exists(Application.persistentDataPath + "/highscore.xml"))
            return;

        var deserializer = new XmlSerializer(typeof(List<Player_DATA_forsave>));
        // Prohibit makes reading throw if the file contains a DTD, and a null resolver keeps
        // external references from being fetched.
        var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
        using (TextReader reader = new StreamReader(Application.persistentDataPath + "/highscore.xml"))
        using (XmlReader xmlReader = XmlReader.Create(reader, settings))
        {
            Niz_Za_Snimanje = (List<Player_DATA_forsave>)deserializer.Deserialize(xmlReader);
        }

        // Highest score first; the sorted list replaces the stored one, so a later LOCAL_SAVE
        // writes it in this order.
        Niz_Za_Snimanje = Niz_Za_Snimanje.OrderByDescending(x => x.Rezultat).ToList();

        for (int i = 0; i < Niz_Za_Snimanje.Count; i++)
        {
            if (i == 10)  //uzmi samo prvih 10 najboljih
                return;

            GameObject.Find("LabelaRezultat" + i).GetComponent<Text>().text = Niz_Za_Snimanje[i].Rezultat.ToString();
            GameObject.Find("ImeRez" + i).GetComponent<Text>().text = Niz_Za_Snimanje[i].Ime;
            GameObject.Find("Vreme" + i).GetComponent<Text>().text = Niz_Za_Snimanje[i].Vreme_upisa.ToString();
        }
    }

    IEnumerator UploadNewHighscore(string username, int score)
    {
        // Builds add/{name}/{score} under the private code; EscapeURL encodes characters in the
        // name that a URL cannot carry as-is.
        WWW www = new WWW(webURL + privateCode + "/add/" + WWW.EscapeURL(username) + "/" + score);
        yield return www;

        if (string.IsNullOrEmpty(www.error))
            print("Upload Successful");
        else
        {
            print("Error uploading: " + www.error);
        }

    }

    public void AddNewHighscore(string username, int score)
    {
        StartCoroutine(UploadNewHighscore(username, score));
    }

    public void SAVE()
    {
        // The int overload of Range excludes its maximum, so the suffix is always six digits
        // (100000 to 999998), which GLOBAL_LOAD strips again.
        int random = UnityEngine.Random.Range(100000, 999999);

        // Names under four characters show the invalid-input message and hide the name field and
        // save button instead of uploading.
        if (Uneseno_Ime.text.Length < 4)
        {

            nepravilan_unos.SetActive(true);
            dugme_SAVE.SetActive(false);
            polje_za_upis_imena.SetActive(false);
            return;
        }


        // The score label must hold an integer, or int.Parse throws before the upload starts.
        AddNewHighscore(Uneseno_Ime.text + random , int.Parse(Rezultat_Partije.text));
        polje_za_upis_imena.SetActive(false);
        dugme_SAVE.SetActive(false);
        nepravilan_unos.SetActive(false);
    }

    public void LOCAL_SAVE()  //SNIMI LOKALNO
    {

        // Short names are rejected here with no message, unlike in SAVE.
        if (Uneseno_Ime.text.Length < 4)
            return;

        Player_DATA_forsave data_za_snimanje = new Player_DATA_forsave();

        data_za_snimanje.Ime = Uneseno_Ime.text;
        data_za_snimanje.Rezultat = int.Parse(Rezultat_Partije.text);
        data_za_snimanje.Vreme_upisa = System.DateTime.Now;

        // The whole list is rewritten each time, so entries loaded at Start are kept only because
        // Start ran before this.
        Niz_Za_Snimanje.Add(data_za_snimanje);

        var serializer = new XmlSerializer(typeof(List<Player_DATA_forsave>));
        using (TextWriter writer = new StreamWriter(Application.persistentDataPath + "/highscore.xml"))
        {
            serializer.Serialize(writer, Niz_Za_Snimanje);
        }
        polje_za_upis_imena.SetActive(false);
        dugme_SAVE.SetActive(false);
        dugme_SAVE_RESULT.SetActive(false);
    }

    public void BACK()
    {
        Panel_Global_or_LOKAL.SetActive(false);
        // Both panels are moved out to x = 6000 rather than deactivated.
        panel_HIGHSCORE.GetComponent<RectTransform>().anchoredPosition = new Vector2(6000 , -105);
        panel_HighScore_Local.GetComponent<RectTransform>().anchoredPosition = new Vector2(6000, -1320);
    }

    //LOAD SAVE ON START

    public void LOAD_ON_START()
    {
        if (!File.Exists(Application.persistentDataPath + "/highscore.xml"))
            return;

        var deserializer = new XmlSerializer(typeof(List<Player_DATA_forsave>));
        var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
        using (TextReader reader = new StreamReader(Application.persistentDataPath + "/highscore.xml"))
        using (XmlReader xmlReader = XmlReader.Create(reader, settings))
        {
            Niz_Za_Snimanje = (List<Player_DATA_forsave>)deserializer.Deserialize(xmlReader);
        }
    }

    private void Start()
    {
        LOAD_ON_START();
    }

}
