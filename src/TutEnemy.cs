/*
 * Tutorial target that freezes game time on start. A CarTut-tagged hit records tutorial completion
 * in PlayerPrefs and returns to the menu, while a DEAD-tagged hit restarts the tutorial.
 */
using UnityEngine;
using System.Collections;

public class TutEnemy : MonoBehaviour {


	AudioSource Klaskanie;

	bool TUT;
	// Use this for initialization

   void Start () {


		Time.timeScale = 0;
	

	}
	IEnumerator BackToMenu ()
	{

		// The menu load is requested once now and again after one second of scaled time.
		DPLoadScreen.Instance.LoadLevel("menu", true, "LoadScreenPressToContinue"); 
		yield return new WaitForSeconds (1);
		DPLoadScreen.Instance.LoadLevel("menu", true, "LoadScreenPressToContinue"); 
		print ("koniec");
		  
	}

	void OnCollisionEnter(Collision col) {

		if (col.gameObject.tag == "CarTut") {
			Klaskanie = 
		GetComponent<AudioSource>();
			StartCoroutine (BackToMenu());

			TUT = true;
			PlayerPrefs.SetInt ("TUT", TUT ? 1 : 0);


		}
		if (col.gameObject.tag == "DEAD") {
			DPLoadScreen.Instance.LoadLevel("Tutorial", true, "LoadScreenPressToContinue"); 
		}
	}

	// Update is called once per frame
	void Update () {
	
	}

}
