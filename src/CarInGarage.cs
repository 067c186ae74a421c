/*
 * Colour picker for the garage car: each public method sets this object's "_Color" and stores a
 * code under "ColorValue" in PlayerPrefs. The codes are black 1, gray 2, green 3, blue 4 and red
 * 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarInGarage : MonoBehaviour {

	public Renderer car;
	private int ColorValue;


	// Use this for initialization
	void Start () {
		

	}

	// Update is called once per frame
	void Update () {



	}

	public void black()
	{

				GetComponent<Renderer>().material.SetColor ("_Color", Color.black);
				ColorValue = 1;
				// Only the numeric code is saved. The material change itself lasts only while this
				// object exists.
				PlayerPrefs.SetInt("ColorValue", ColorValue);
		print ("saas");
					




	}

	public void Gray()
	{


			GetComponent<Renderer>().material.SetColor ("_Color", Color.gray);
				ColorValue = 2;
				PlayerPrefs.SetInt("ColorValue", ColorValue);





	}

	public void green()
	{

	
			GetComponent<Renderer>().material.SetColor ("_Color", Color.green);
				ColorValue = 3;
				PlayerPrefs.SetInt("ColorValue", ColorValue);

	}
	public void blue()
	{

	
			GetComponent<Renderer>().material.SetColor ("_Color", Color.blue);
				ColorValue = 4;
				PlayerPrefs.SetInt("ColorValue", ColorValue);


	}

	public void red()
	{

			GetComponent<Renderer>().material.SetColor ("_Color", Color.red);
			ColorValue = 5;
			PlayerPrefs.SetInt("ColorValue", ColorValue);





	}

}
