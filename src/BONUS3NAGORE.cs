/*
 * Watches the total in GamePlay.NagoreZBIR1 and, when it reaches 60, pulses this Image once: about
 * 1.5 s growing from scale 1 to 5.5 at 3 units per second, the same back down while fading, then
 * transparent.
 */
using UnityEngine;
using UnityEngine.UI;

public class BONUS3NAGORE : MonoBehaviour
{
	private void Start()
	{
		this.Nagore_Zbir = GameObject.Find("Dugme_throw").GetComponent<GamePlay>().NagoreZBIR1;
	}

	private void Update()
	{
		// After three phase changes this branch wins every frame and overrides any alpha left by
		// the pulse.
		if (this.brojac > 3)
		{
			base.GetComponent<Image>().color = new Color(0.13f, 0.4f, 0f, 0f);
			return;
		}
		if (this.Nagore_Zbir.text.Length > 0 && int.Parse(this.Nagore_Zbir.text) >= 60)
		{
			if (this.GranicaXscale >= 5.5 && this.GranicaYscale >= 5.5)
			{
				this.pocatak = false;
				this.kraj = true;
				this.brojac++;
			}
			if (!this.pocatak && this.kraj)
			{
				this.GranicaXscale -= this.brzina_uvecanja * Time.deltaTime;
				this.GranicaYscale -= this.brzina_uvecanja * Time.deltaTime;
				// Alpha drops by 0.0075 per frame, mirroring the rise while growing.
				this.transparencija -= 0.0075f;
				base.GetComponent<RectTransform>().localScale = new Vector3(this.GranicaXscale, this.GranicaYscale, 0f);
				base.GetComponent<Image>().color = new Color(0.13f, 0.4f, 0f, this.transparencija);
			}
			// Comparing with <= 1 catches the frame that steps just below 1, so growth resumes
			// from close to scale 1.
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

	private Text Nagore_Zbir;

	private float GranicaXscale = 1f;

	private float GranicaYscale = 1f;

	private float brzina_uvecanja = 3f;

	private int brojac = 1;
}
