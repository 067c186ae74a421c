/*
 * Moves a character forward at Speed minus the stored "slowdown", optionally turning it toward a
 * tagged target found once in Start. It is destroyed when it leaves every camera's view or hits
 * one of four tags.
 */
using UnityEngine;

public class Humen: MonoBehaviour {

	public int Speed = 3;
	public int slowdown;
	public bool target;
	public bool Get;
	Transform tr_Target;
	void Start () {

		if (!target) {
			tr_Target = GameObject.FindGameObjectWithTag ("DIE").transform;

		} else {
			tr_Target = GameObject.FindGameObjectWithTag ("DIE2").transform;
		}
	}
	
	// Update is called once per frame
	void Update () {
		slowdown = PlayerPrefs.GetInt ("slowdown");
		// With Speed 3 and slowdown 1 it moves 2 units a second; a slowdown above Speed makes it
		// move backward.
		transform.position += transform.forward * (Speed-slowdown) * Time.deltaTime;
		if(Get){
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation (tr_Target.position - transform.position), Time.deltaTime * 1);
		}

	}

	void OnBecameInvisible() 
	{
		DestroyObject (gameObject);


	}
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == ("CarTut"))
		{
			DestroyObject (gameObject);



		}
		if(col.gameObject.tag == ("Multi"))
		{
			DestroyObject (gameObject);



		}

		if(col.gameObject.tag == ("DEAD"))
		{
			DestroyObject (gameObject);



		}
		if(col.gameObject.tag == ("DEADARENA"))
		{
			DestroyObject (gameObject);



		}





	}

}
