using UnityEngine;
using UnityEngine.UI;

public class blinker : MonoBehaviour {
    bool napred;
    bool nazad;
    float promenjiva = 1;



	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        if (promenjiva >= 1)
        {
            napred = false;
            nazad = true;
        }

        if (!napred && nazad)
        {
            promenjiva = promenjiva - 0.03f;
            GetComponent<Image>().color =new Color(1, promenjiva, promenjiva , 1);              
           
        }

        if (promenjiva <=0)
        {
            napred = true;
            nazad = false;
        }
        if (napred && !nazad)
        {
            promenjiva = promenjiva + 0.03f;
            GetComponent<Image>().color =new Color(1, promenjiva, promenjiva, 1);
        }

    }

 


}
