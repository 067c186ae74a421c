using UnityEngine;

public class stop : MonoBehaviour {


	public GameObject stap, start; 


	// Use this for initialization
	void Start () {


		// timeScale survives scene loads, so a scene left while paused would otherwise stay
		// frozen.
		Time.timeScale = 1;	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void starte(){

		Time.timeScale = 1;	
		stap.SetActive (true);
		start.SetActive (false);
		




	}

	public void Stap(){

		Time.timeScale = 0;	
		stap.SetActive (false);
		start.SetActive (true);
	

	}


	}
