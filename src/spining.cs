using UnityEngine;

public class spining : MonoBehaviour {

	public int speed = 1000;


	// Update is called once per frame
	void Update () {
		// speed is in degrees per second, so 1000 gives about 2.8 turns each second.
		transform.Rotate (Vector3.forward,speed * Time.deltaTime);
	}
}
