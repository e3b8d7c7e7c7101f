/*
 * Handles end-panel buttons: SAVE_RESULT opens the name entry, NEW_GAME and MAIN_MENU load the
 * "prva" and "MENI" scenes, EXIT quits, and SHOW_RESULT hides the panel and game controls to
 * reveal the score sheet, which BACK_TO_END_PANEL undoes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EndGAME_NEW : MonoBehaviour
{
	public void SAVE_RESULT()
	{
		this.SAVE.SetActive(true);
		this.Unos_teksta.SetActive(true);
		// Clearing the field and hiding obavestenje means each save attempt starts with no
		// leftover name or message.
		this.unos_imena.text = string.Empty;
		this.obavestenje.SetActive(false);
	}

	public void NEW_GAME()
	{
		SceneManager.LoadScene("prva");
	}

	public void MAIN_MENU()
	{
		SceneManager.LoadScene("MENI");
	}

	public void EXIT()
	{
		Application.Quit();
	}

	public void SHOW_RESULT()
	{
		this.Panel_End.SetActive(false);
		this.Kockice.SetActive(false);
		this.Dugme_throw.SetActive(false);
		this.Dugme_Settings.SetActive(false);
		this.Dugme_Help.SetActive(false);
		this.Dugme_Exit.SetActive(false);
		this.Maska_Za_Dugme_Throw.SetActive(false);
		// Dugme_Back is the only object turned on here, so it is the way back to the end panel.
		this.Dugme_Back.SetActive(true);
	}

	public void BACK_TO_END_PANEL()
	{
		this.Panel_End.SetActive(true);
		this.Kockice.SetActive(true);
		this.Dugme_throw.SetActive(true);
		this.Dugme_Settings.SetActive(true);
		this.Dugme_Help.SetActive(true);
		this.Dugme_Exit.SetActive(true);
		this.Maska_Za_Dugme_Throw.SetActive(true);
		this.Dugme_Back.SetActive(false);
	}

	public Button Save_Result_button;

	public GameObject Save_Result_object;

	public Button New_game;

	public Button Main_Menu;

	public Button Exit_Game;

	public GameObject SAVE;

	public GameObject Unos_teksta;

	public GameObject obavestenje;

	public InputField unos_imena;

	public GameObject Panel_End;

	public GameObject Kockice;

	public GameObject Dugme_throw;

	public GameObject Maska_Za_Dugme_Throw;

	public GameObject Dugme_Settings;

	public GameObject Dugme_Help;

	public GameObject Dugme_Exit;

	public GameObject Dugme_Back;
}
