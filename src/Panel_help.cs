/*
 * Button handler that deactivates the help panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Panel_help : MonoBehaviour {

    public GameObject Help_Panel;

    public void Close_Help_Panel()
    {
        Help_Panel.SetActive(false);
    }
}
