/*
 * Destroys its own GameObject two seconds after Start by starting a coroutine that waits first.
 */
using UnityEngine;
using System.Collections;

public class Mark : MonoBehaviour {

    IEnumerator Vanish()
    {
        
        yield return new WaitForSeconds(2);
        DestroyObject(gameObject);
    }

	void Start () 
    {
	    StartCoroutine(Vanish());
	}
	
	void Update () 
    {
		
	}
}
