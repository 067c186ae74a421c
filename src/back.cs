using UnityEngine;

public class back : MonoBehaviour {

	// Use this for initialization

		
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// On Android the back key also maps to Escape, so it returns to the menu.
		if(Input.GetKeyDown (KeyCode.Escape)){
			DPLoadScreen.Instance.LoadLevel("menu", true, "LoadScreenPressToContinue"); 
		}

	}
		
}
