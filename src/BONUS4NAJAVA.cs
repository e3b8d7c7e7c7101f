/*
 * Shows a single grow-and-fade pulse behind the total read from GamePlay.NajavaZBIR1 when it is at
 * least 60; below that, or while the text is empty, Update does nothing and the pulse state holds.
 */
using UnityEngine;
using UnityEngine.UI;

public class BONUS4NAJAVA : MonoBehaviour
{
	private void Start()
	{
		this.Najava_Zbir = GameObject.Find("Dugme_throw").GetComponent<GamePlay>().NajavaZBIR1;
	}

	private void Update()
	{
		// This check comes first, so once brojac passes 3 the total is never read again.
		if (this.brojac > 3)
		{
			base.GetComponent<Image>().color = new Color(0.13f, 0.4f, 0f, 0f);
			return;
		}
		if (this.Najava_Zbir.text.Length > 0 && int.Parse(this.Najava_Zbir.text) >= 60)
		{
			if (this.GranicaXscale >= 5.5 && this.GranicaYscale >= 5.5)
			{
				// Both flags are set together so exactly one of the two movement branches runs.
				this.pocatak = false;
				this.kraj = true;
				this.brojac++;
			}
			if (!this.pocatak && this.kraj)
			{
				this.GranicaXscale -= this.brzina_uvecanja * Time.deltaTime;
				this.GranicaYscale -= this.brzina_uvecanja * Time.deltaTime;
				this.transparencija -= 0.0075f;
				base.GetComponent<RectTransform>().localScale = new Vector3(this.GranicaXscale, this.GranicaYscale, 0f);
				base.GetComponent<Image>().color = new Color(0.13f, 0.4f, 0f, this.transparencija);
			}
			if (this.GranicaXscale <= 1f && this.GranicaYscale <= 1f)
			{
				this.pocatak = true;
				this.kraj = false;
				this.brojac++;
			}
			if (this.pocatak && !this.kraj)
			{
				this.GranicaXscale += this.brzina_uvecanja * Time.deltaTime;
				this.GranicaYscale += this.brzina_uvecanja * Time.deltaTime;
				this.transparencija += 0.0075f;
				base.GetComponent<RectTransform>().localScale = new Vector3(this.GranicaXscale, this.GranicaYscale, 0f);
				base.GetComponent<Image>().color = new Color(0.13f, 0.4f, 0f, this.transparencija);
				return;
			}
		}
		else
		{
			return;
		}
	}

	private float transparencija;

	private bool pocatak;

	private bool kraj;

	private Text Najava_Zbir;

	private float GranicaXscale = 1f;

	private float GranicaYscale = 1f;

	private float brzina_uvecanja = 3f;

	/// <summary>
	/// Starts at 1 so the first flip to growing makes 2, and the pulse ends when the return to
	/// scale 1 makes 4.
	/// </summary>
	private int brojac = 1;
}
