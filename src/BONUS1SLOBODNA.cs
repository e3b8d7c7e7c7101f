/*
 * Pulses a green highlight once the linked total reaches 60: the image grows from scale 1 to 5.5
 * while brightening, shrinks back while fading, then stays transparent. pocatak and kraj select
 * growing or shrinking, and brojac counts the phase changes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public sealed class MonoPInvokeCallbackAttribute : Attribute
{
	public MonoPInvokeCallbackAttribute(Type type)
	{
	}
}

public class BONUS1SLOBODNA : MonoBehaviour
{
	private void Start()
	{
		this.Slobodna_Zbir = GameObject.Find("Dugme_throw").GetComponent<GamePlay>().SlobodnaZBIR1;
	}

	private void Update()
	{
		// brojac becomes 2 once growth starts, 3 at the peak and 4 back at scale 1; from then on
		// this branch keeps the image fully transparent every frame.
		if (this.brojac > 3)
		{
			base.GetComponent<Image>().color = new Color(0.13f, 0.4f, 0f, 0f);
			return;
		}
		// Empty text skips the frame; text that is not an integer makes int.Parse throw.
		if (this.Slobodna_Zbir.text.Length > 0 && int.Parse(this.Slobodna_Zbir.text) >= 60)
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
				// Alpha moves by a fixed step per frame while scale uses Time.deltaTime, so at 60
				// fps the 1.5 s climb from 1 to 5.5 adds about 0.675.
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

	private Text Slobodna_Zbir;

	private float GranicaXscale = 1f;

	private float GranicaYscale = 1f;

	private float brzina_uvecanja = 3f;

	private int brojac = 1;
}
