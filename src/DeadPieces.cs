/*
 * Destroys its own object six seconds after Start, clearing spawned debris.
 */
using UnityEngine;
using System.Collections;

public class DeadPieces : MonoBehaviour {

	IEnumerator Vanish ()
	{
		yield return new WaitForSeconds(6);
		DestroyObject (gameObject);


	}
	// Use this for initialization
	void Start () {

		StartCoroutine(Vanish ());

	}
}
