/*
 * Pulses a UI Image between white and red by stepping its green and blue channels together by 0.03
 * per frame, reversing at 0 and 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class blinker : MonoBehaviour {
    bool napred;
    bool nazad;
    float belina = 1;



	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // Starting at 1 with both flags false, the first frame picks fading down; about 34 steps
        // then take it from 1 to 0 or below.
        if (belina >= 1)
        {
            napred = false;
            nazad = true;
        }

        if (!napred && nazad)
        {
            belina = belina - 0.03f;
            GetComponent<Image>().color =new Color(1, belina, belina , 1);              
           
        }

        if (belina <=0)
        {
            napred = true;
            nazad = false;
        }
        if (napred && !nazad)
        {
            belina = belina + 0.03f;
            GetComponent<Image>().color =new Color(1, belina, belina, 1);
        }

    }

 


}
