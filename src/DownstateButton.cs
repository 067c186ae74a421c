/*
 * Button that turns a car every frame while held, picking the car by its own name. "Right" and
 * "Left" turn the object tagged "CarTut" and reset timeScale to 1. "Right1" and "Left1" turn the
 * "Multi" object. Right turns at 100 and left at 90 degrees per second.
 */
using UnityEngine;
using UnityEngine.UI;

public class DownstateButton : Button {

	private Transform car;
	private Transform car2;
	public bool x;

	void Awake()
	{

		// The "Multi" car is looked up only when x is set, which the "Right1" and "Left1" buttons
		// rely on.
		if (x) {
			print ("sasa");
			car2 = GameObject.FindGameObjectWithTag ("Multi").transform;
		}
		car = GameObject.FindGameObjectWithTag ("CarTut").transform;
	
	}
	public void Update() {
		if (IsPressed()) {
			if (this.gameObject.name == "Right") {
				Time.timeScale = 1;
				car.transform.Rotate(Vector3.forward, 100* Time.deltaTime);
			}
			
			if (this.gameObject.name == "Left") {
				
				Time.timeScale = 1;
				car.transform.Rotate(Vector3.back, 90* Time.deltaTime);
			}
			if (this.gameObject.name == "Right1") {


				car2.transform.Rotate(Vector3.forward, 100* Time.deltaTime);
			}
			
			if (this.gameObject.name == "Left1") {

				car2.transform.Rotate(Vector3.back, 90* Time.deltaTime);
			}
		}
	}
}
