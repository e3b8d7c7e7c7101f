/*
 * Navigates the about/help menu: BACK hides it, RULES opens the rules panel over it, ABOUT swaps
 * it for the about panel, and BACK_CHILDERN closes both sub-panels and shows the menu again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class panel_ABOUT_HELP : MonoBehaviour {

    public GameObject panel_abautHELP;

    public GameObject panel_RULES, panel_ABOUT;
    // Use this for initialization
    void Start () {
		
	}

    public void BACK()
    {
        panel_abautHELP.SetActive(false);
    }

    public void RULES()
    {
        panel_RULES.SetActive(true);
    }

    public void ABOUT()
    {
        panel_ABOUT.SetActive(true);
        panel_abautHELP.SetActive(false);
    }

    public void BACK_CHILDERN()
    {
        panel_RULES.SetActive(false);
        panel_ABOUT.SetActive(false);
        panel_abautHELP.SetActive(true);

    }

    // Update is called once per frame
    void Update () {
		
	}
}
