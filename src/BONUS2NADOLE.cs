/*
 * Runs the same one-shot pulse for the total read from GamePlay.NadoleZBIR1: once that value is at
 * least 60, the image grows to scale 5.5, shrinks back to 1 while fading, and is hidden after
 * that.
 */
using UnityEngine;
using UnityEngine.UI;

public class BONUS2NADOLE : MonoBehaviour
{
	private void Start()
	{
		// GameObject.Find needs an active object named "Dugme_throw" carrying GamePlay when Start
		// runs.
		this.Nadole_Zbir = GameObject.Find("Dugme_throw").GetComponent<GamePlay>().NadoleZBIR1;
	}

	private void Update()
	{
		if (this.brojac > 3)
		{
			base.GetComponent<Image>().color = new Color(0.13f, 0.4f, 0f, 0f);
			return;
		}
		if (this.Nadole_Zbir.text.Length > 0 && int.Parse(this.Nadole_Zbir.text) >= 60)
		{
			if (this.GranicaXscale >= 5.5 && this.GranicaYscale >= 5.5)
			{
				// At the peak the phase flips to shrinking, so the branch below starts subtracting
				// in this same frame.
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
			// Reaching scale 1 flips back to growing; the first frame at 60 also lands here, since
			// both flags start false and the scale starts at 1.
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

	private Text Nadole_Zbir;

	private float GranicaXscale = 1f;

	private float GranicaYscale = 1f;

	private float brzina_uvecanja = 3f;

	private int brojac = 1;
}
