/*
 * Rolls a physics die: pressing Return pushes and spins its Rigidbody in random directions, and
 * each frame it logs the number tied to whichever local axis points roughly up.
 */
using UnityEngine;

public class Kockica : MonoBehaviour

{
  

	void Start()
    {
      
    }

	void Update () {


        if (Input.GetKeyDown(KeyCode.Return))
        {
            gameObject.GetComponent<Rigidbody>().AddForce(UnityEngine.Random.onUnitSphere * 1000f);
            gameObject.GetComponent<Rigidbody>().AddTorque(UnityEngine.Random.onUnitSphere * 1000f);
        }

        // A y component above 0.8 puts that axis within about 37 degrees of world up; since the
        // three axes are orthonormal, at most one of the six checks can pass in a frame.
        if (gameObject.transform.forward.y > 0.8f)
        {
            Debug.Log("5");
        }
        if (gameObject.transform.forward.y * -1 > 0.8f)
        {
            Debug.Log("2");
        }
        if (gameObject.transform.up.y > 0.8f)
        {
            Debug.Log("1");
        }
        if (gameObject.transform.up.y * -1  > 0.8f)
        {
            Debug.Log("6");
        }
        if (gameObject.transform.right.y > 0.8f)
        {
            Debug.Log("3");
        }
        if (gameObject.transform.right.y * -1 > 0.8f)
        {
            Debug.Log("4");
        }






    }





}
