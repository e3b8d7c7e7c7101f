/*
 * Pause-panel handlers: go to scene "MENI", reload scene "prva", hide the panel, and mute or
 * unmute sound effects and music by setting an AudioSource volume to 0 or 1 from a toggle's state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Panel_settings : MonoBehaviour
{
    public GameObject Setings_panel;

    AudioSource PlayMusic;
    AudioSource PlaySoundFX;

    Toggle  SoundON_OFF;
    Toggle MusicON_OFF;
    private void Start()
    {
       
        // Find returns null for a missing or inactive object, and the chained GetComponent then
        // throws here in Start.
        PlaySoundFX = GameObject.Find("Dugme_throw").GetComponent<AudioSource>();
        PlayMusic = GameObject.Find("Main Camera").GetComponent<AudioSource>();
        SoundON_OFF = GameObject.Find("SOUND_ON/OFF").GetComponent<Toggle>();
        MusicON_OFF = GameObject.Find("MusicON/OFF").GetComponent<Toggle>();
      

    }


    public void MAIN_MENU()
    {
        SceneManager.LoadScene("MENI");
    }

    public void RESUME()
    {
        Setings_panel.SetActive(false);

    }

    public void RESTART()
    {
         SceneManager.LoadScene("prva");
    }


    public void Sound_ON_OFF()
    {
        if (!SoundON_OFF.isOn)
        {
            PlaySoundFX.volume = 0;
        }
        else
        {
            PlaySoundFX.volume = 1;
        }


    }
    public void Music_ON_OFF()
    {
        if (!MusicON_OFF.isOn)
        {
            PlayMusic.volume =0 ;
        }
        else
        {
            PlayMusic.volume = 1;
        }
    }


}
