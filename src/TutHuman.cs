/*
 * Restarts the Tutorial scene whenever a CarTut-tagged object hits this one.
 */
using UnityEngine;

public class TutHuman : MonoBehaviour {

 


   
	void OnCollisionEnter(Collision col) {

		if (col.gameObject.tag == "CarTut") {
			DPLoadScreen.Instance.LoadLevel("Tutorial", true, "LoadScreenPressToContinue"); 

		}



	}


}
