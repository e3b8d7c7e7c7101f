using UnityEngine;
using UnityEngine.SceneManagement;

public class Panel_OPTIONS : MonoBehaviour
{
    public GameObject panel_options;   

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void BACK()
    {
        panel_options.SetActive(false);
    }


}
