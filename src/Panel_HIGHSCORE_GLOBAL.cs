/*
 * Pages through the global high-score table, held on five page panels. Each page has its own
 * parking x (6000, 7000, 8000, 9000, 10000) and is shown by moving it to (0, -8). Each NEXT method
 * shows the following page and parks the current one; each BACK method shows the earlier page and
 * parks the later one. MAAIN_MENU and BACK reset all 100 global labels to dashes and move panels
 * back out; BACK also reactivates the local/global chooser.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Panel_HIGHSCORE_GLOBAL : MonoBehaviour {

    public GameObject panel_Highscore_GLOBAL_0_20;
    public GameObject panel_Highscore_GLOBAL_20_40;
    public GameObject panel_Highscore_GLOBAL_40_60;
    public GameObject panel_Highscore_GLOBAL_60_80;
    public GameObject panel_Highscore_GLOBAL_80_100;

    public GameObject panel_LOCAL_GLOBAL;
    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void MAAIN_MENU()
    {
        // Find only locates active objects, so all 100 GLabelaRezultat, GImeRez and GVreme labels
        // must be active; this holds because pages are moved away, not deactivated.
        for (int i = 0; i < 100; i++)
        {
            GameObject.Find("GLabelaRezultat" + i).GetComponent<Text>().text = "------";
            GameObject.Find("GImeRez" + i).GetComponent<Text>().text = "------";
            GameObject.Find("GVreme" + i).GetComponent<Text>().text = "------";

        }

        // Each page returns to the same parking x its NEXT and BACK handlers use when hiding it.
        panel_Highscore_GLOBAL_0_20.GetComponent<RectTransform>().anchoredPosition = new Vector2(6000, 0);
        panel_Highscore_GLOBAL_20_40.GetComponent<RectTransform>().anchoredPosition = new Vector2(7000, 0);
        panel_Highscore_GLOBAL_40_60.GetComponent<RectTransform>().anchoredPosition = new Vector2(8000, 0);
        panel_Highscore_GLOBAL_60_80.GetComponent<RectTransform>().anchoredPosition = new Vector2(9000, 0);
        panel_Highscore_GLOBAL_80_100.GetComponent<RectTransform>().anchoredPosition = new Vector2(10000, 0);
    }

    public void BACK()
    {
        for (int i = 0; i < 100; i++)
        {
            GameObject.Find("GLabelaRezultat" + i).GetComponent<Text>().text = "------";
            GameObject.Find("GImeRez" + i).GetComponent<Text>().text = "------";
            GameObject.Find("GVreme" + i).GetComponent<Text>().text = "------";

        }
        // Reactivates the chooser and moves this object, along with the last page, out to the
        // right.
        panel_LOCAL_GLOBAL.SetActive(true);
        GetComponent<RectTransform>().anchoredPosition = new Vector2(6000, 0);
        panel_Highscore_GLOBAL_80_100.GetComponent<RectTransform>().anchoredPosition = new Vector2(10000, 0);
    }
    //NEXT

    public void NEXT20_40()
    {
        // Page two moves to (0, -8), the same shown position GLOBAL_LOAD gives the high-score
        // panel, and page one goes back to x = 6000.
        panel_Highscore_GLOBAL_20_40.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -8);
        panel_Highscore_GLOBAL_0_20.GetComponent<RectTransform>().anchoredPosition = new Vector2(6000, 0);
    }
    //BACK

    public void BACK0_20()
    {
        // Page two returns to its parking x of 7000 and page one is shown again.
        panel_Highscore_GLOBAL_20_40.GetComponent<RectTransform>().anchoredPosition = new Vector2(7000, 0);
        panel_Highscore_GLOBAL_0_20.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -8);
    }

    //NEXT

    public void NEXT40_60()
    {
        // Page three is shown and page two parked at 7000.
        panel_Highscore_GLOBAL_40_60.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -8);
        panel_Highscore_GLOBAL_20_40.GetComponent<RectTransform>().anchoredPosition = new Vector2(7000, 0);
    }
    //BACK

    public void BACK20_40()
    {
        // Page two is shown again and page three parked at 8000.
        panel_Highscore_GLOBAL_20_40.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -8); ;
        panel_Highscore_GLOBAL_40_60.GetComponent<RectTransform>().anchoredPosition = new Vector2(8000, 0);
    }

    //NEXT

    public void NEXT60_80()
    {
        // Page four is shown and page three parked at 8000.
        panel_Highscore_GLOBAL_60_80.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -8);
        panel_Highscore_GLOBAL_40_60.GetComponent<RectTransform>().anchoredPosition = new Vector2(8000, 0);
    }
    //BACK

    public void BACK40_60()
    {
        // Page three is shown again and page four parked at 9000.
        panel_Highscore_GLOBAL_40_60.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -8);
        panel_Highscore_GLOBAL_60_80.GetComponent<RectTransform>().anchoredPosition = new Vector2(9000, 0);
    }

    //NEXT

    public void NEXT80_100()
    {
        // Page five is shown and page four parked at 9000.
        panel_Highscore_GLOBAL_80_100.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -8);
        panel_Highscore_GLOBAL_60_80.GetComponent<RectTransform>().anchoredPosition = new Vector2(9000, 0);
    }
    //BACK

    public void BACK60_80()
    {
        // Page four is shown again and page five parked at 10000.
        panel_Highscore_GLOBAL_60_80.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -8);
        panel_Highscore_GLOBAL_80_100.GetComponent<RectTransform>().anchoredPosition = new Vector2(10000, 0);
    }

}
