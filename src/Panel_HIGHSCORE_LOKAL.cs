/*
 * Both handlers write dashes into the ten local label sets and move this panel out to (6000,
 * -1320), the spot LOAD_SAVE_HIGHSCORE.BACK also uses; BACK reactivates the local/global chooser
 * too.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Panel_HIGHSCORE_LOKAL : MonoBehaviour
{

    public GameObject panel_Highscore;
    public GameObject panel_LOCAL_GLOBAL;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void MAAIN_MENU()
    {
        // Find only sees active objects, so all ten LabelaRezultat, ImeRez and Vreme labels must
        // be active, or the chained GetComponent throws.
        for (int i = 0; i < 10; i++)
        {
            GameObject.Find("LabelaRezultat" + i).GetComponent<Text>().text = "------";
            GameObject.Find("ImeRez" + i).GetComponent<Text>().text = "------";
            GameObject.Find("Vreme" + i).GetComponent<Text>().text = "------";

        }
        GetComponent<RectTransform>().anchoredPosition = new Vector2(6000, -1320);
    }

    public void BACK()
    {
        for (int i = 0; i < 10; i++)
        {
            GameObject.Find("LabelaRezultat" + i).GetComponent<Text>().text = "------";
            GameObject.Find("ImeRez" + i).GetComponent<Text>().text = "------";
            GameObject.Find("Vreme" + i).GetComponent<Text>().text = "------";

        }
        panel_LOCAL_GLOBAL.SetActive(true);
        GetComponent<RectTransform>().anchoredPosition = new Vector2(6000, -1320);
    }
}
