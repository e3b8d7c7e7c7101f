/*
 * Main-menu button handlers: one loads scene "prva" to start a game, three activate the option,
 * high-score and about/rules panels, one plays a click sound and one quits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GlavniMENI : MonoBehaviour
{
    public GameObject panel_OPCIJE;
    public GameObject panel_ABOUT_RULES;
    public GameObject panel_HIGHSCORE_MENU;

    public AudioClip klick_button_sound;
    AudioSource sound_player;

    void Start()
    {
        Application.targetFrameRate = 30;

        // The click handler plays through this AudioSource, so it must sit on this same GameObject
        // and Start must run first.
        sound_player = GetComponent<AudioSource>();
    }

    void Update()
    {

    }

    public void GlavniMeni_NEWGAME()
    {
        SceneManager.LoadScene("prva");
    }

    public void OPTION()
    {
        panel_OPCIJE.SetActive(true);
    }

    public void HIGHSCORE()
    {
        panel_HIGHSCORE_MENU.SetActive(true);
    }

    public void ABOUT_RULES()
    {
        panel_ABOUT_RULES.SetActive(true);
    }

    public void PLAY_SOUND_BUTTON_KLIK()
    {
        sound_player.PlayOneShot(klick_button_sound, 0.85f);
    }

    public void EXIT()
    {
        Application.Quit();
    }

}
