/*
 * Button that steers the Multi-tagged object while held: Right1 rotates it about Vector3.back at
 * 100 degrees per second, Left1 about Vector3.forward at 90, and each resets timeScale to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class secDownstateButton : Button {

	Transform car;


	// Use this for initialization
	void Awake () {
		car = GameObject.FindGameObjectWithTag ("Multi").transform;




	}

	
	// Update is called once per frame
	public void Update(){


		if (IsPressed()) {


			if (gameObject.name == "Right1") {

				Time.timeScale = 1;



				car.transform.Rotate (Vector3.back, 100 * Time.deltaTime);

			}



			if (gameObject.name == "Left1") {

				Time.timeScale = 1;


				car.transform.Rotate (Vector3.forward, 90 * Time.deltaTime);
				}

			}
	




		}




		
}
