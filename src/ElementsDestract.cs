/*
 * When struck by the "CarTut" object, removes itself and spawns Mesh at its own position and
 * rotation.
 */
using UnityEngine;

public class ElementsDestract : MonoBehaviour {

	public GameObject Mesh;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "CarTut") {
			DestroyObject (gameObject);
			Instantiate(Mesh, transform.position, transform.rotation);
		}


	}


}
