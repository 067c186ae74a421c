/*
 * Records a finished level's progress and star result in PlayerPrefs when the level-complete
 * screen starts. It raises the furthest-level keys to the active build index and stores "Hp" as
 * this level's best score: scenes 1 to 15 use "SV1" to "SV15", and scenes 20 to 34 use "StarV0" to
 * "StarV14". It then shows a one-, two- or three-star sprite and adds 2 to the balance for three
 * stars. Its buttons replay the scene, go to the next level or return to scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
public class LVLCompletes : MonoBehaviour {

	private int Hp;
	private int LVLValue;
	private int SV1;
	private int SV2;
	private int SV3;
	private int SV4;
	private int SV5;
	private int SV6;
	private int SV7;
	private int SV8;
	private int SV9;
	private int SV10;
	private int SV11;
	private int SV12;
	private int SV13;
	private int SV14;
	private int SV15;

	private int BrainValue;
	private  int values;
	public GameObject Stars;
	public GameObject Car;
	public Sprite star1;
	public Sprite star2;
	public Sprite star3;
	private bool List;
	private bool End;
	int[] StarV; 



	// Use this for initialization
	void Start () {

		// The "End" key ends up as 1 whatever it held before.
		End = PlayerPrefs.GetInt ("End") > 0;
		End = true;
		PlayerPrefs.SetInt ("End", End ? 1 : 0);

		LVLValue = PlayerPrefs.GetInt ("LVLValue");
		values = PlayerPrefs.GetInt ("values");
		// The <= test rewrites the key even when it already equals the index; either way it never
		// goes down.
		if (values <= SceneManager.GetActiveScene ().buildIndex) {
			values = SceneManager.GetActiveScene ().buildIndex;
		
			PlayerPrefs.SetInt ("values", values);
		
	
		}
		if(LVLValue < SceneManager.GetActiveScene().buildIndex)
		{
			LVLValue = SceneManager.GetActiveScene().buildIndex;
		
			PlayerPrefs.SetInt("LVLValue", LVLValue);
		}
		// Hp is the run's result, which LastHuman lowers by one when it leaves view.
		Hp = PlayerPrefs.GetInt ("Hp");
		SV1 = PlayerPrefs.GetInt ("SV1");
		SV2 = PlayerPrefs.GetInt ("SV2");
		SV3 = PlayerPrefs.GetInt ("SV3");
		SV4 = PlayerPrefs.GetInt ("SV4");
		SV5 = PlayerPrefs.GetInt ("SV5");
		SV6 = PlayerPrefs.GetInt ("SV6");
		SV7 = PlayerPrefs.GetInt ("SV7");
		SV8 = PlayerPrefs.GetInt ("SV8");
		SV9 = PlayerPrefs.GetInt ("SV9");
		SV10 = PlayerPrefs.GetInt ("SV10");
		SV11 = PlayerPrefs.GetInt ("SV11");
		SV12 = PlayerPrefs.GetInt ("SV12");
		SV13 = PlayerPrefs.GetInt ("SV13");
		SV14 = PlayerPrefs.GetInt ("SV14");
		SV15 = PlayerPrefs.GetInt ("SV15");
		StarV = new int[15];
		for (int x=0; x<StarV.Length; x++)
		{
			StarV[x]=PlayerPrefs.GetInt("StarV"+x);
			

			// Slot x belongs to scene x+20, and only a better Hp is written. In scene 22 with Hp 3
			// and StarV2 at 2, StarV2 becomes 3; with Hp 1 it would stay at 2.
			if (SceneManager.GetActiveScene().buildIndex==x+20 && StarV[x]<Hp)
			{
				StarV[x]=Hp;
				
			print("niee");
				PlayerPrefs.SetInt("StarV"+x,StarV[x]);
			}
		
	
		} 
		// Scenes 1 to 15 follow the same best-only rule, each with its own key.
		if (SceneManager.GetActiveScene ().buildIndex == 1 && SV1 < Hp) {
			
			
			SV1 = Hp;
			print (SV1);
			
			PlayerPrefs.SetInt ("SV1", SV1);
		}
		if (SceneManager.GetActiveScene ().buildIndex == 2 && SV2 < Hp) {

			SV2 = Hp;
			PlayerPrefs.SetInt ("SV2", SV2);
			print (SV1);
		}
		if (SceneManager.GetActiveScene ().buildIndex == 3 && SV3 < Hp) {

			SV3 = Hp;
			PlayerPrefs.SetInt ("SV3", SV3);
		}
		if (SceneManager.GetActiveScene ().buildIndex == 4 && SV4 < Hp) {

			SV4 = Hp;
			PlayerPrefs.SetInt ("SV4", SV4);
		}
		if (SceneManager.GetActiveScene ().buildIndex == 5 && SV5 < Hp) {

			SV5 = Hp;
			PlayerPrefs.SetInt ("SV5", SV5);
		}
		if (SceneManager.GetActiveScene ().buildIndex == 6 && SV6 < Hp) {

			SV6 = Hp;
			PlayerPrefs.SetInt ("SV6", SV6);
		}
		if (SceneManager.GetActiveScene ().buildIndex == 7 && SV7 < Hp) {

			SV7 = Hp;
			PlayerPrefs.SetInt ("SV7", SV7);
		}
		if (SceneManager.GetActiveScene ().buildIndex == 8 && SV8 < Hp) {

			SV8 = Hp;
			PlayerPrefs.SetInt ("SV8", SV8);
		}
		if (SceneManager.GetActiveScene ().buildIndex == 9 && SV9 < Hp) {

			SV9 = Hp;
			PlayerPrefs.SetInt ("SV9", SV9);
		}
		if (SceneManager.GetActiveScene ().buildIndex == 10 && SV10 < Hp) {

			SV10 = Hp;
			PlayerPrefs.SetInt ("SV10", SV10);
		}
		if (SceneManager.GetActiveScene ().buildIndex == 11 && SV11 < Hp) {

			SV11 = Hp;
			PlayerPrefs.SetInt ("SV11", SV11);
		}
		if (SceneManager.GetActiveScene ().buildIndex == 12 && SV12 < Hp) {

			SV12 = Hp;
			PlayerPrefs.SetInt ("SV12", SV12);
		}
		if (SceneManager.GetActiveScene ().buildIndex == 13 && SV13 < Hp) {

			SV13 = Hp;
			PlayerPrefs.SetInt ("SV13", SV13);
		}
		if (SceneManager.GetActiveScene ().buildIndex == 14 && SV14 < Hp) {

			SV14 = Hp;
			PlayerPrefs.SetInt ("SV14", SV14);
		}
		if (SceneManager.GetActiveScene ().buildIndex == 15 && SV15 < Hp) {

			SV15 = Hp;
			PlayerPrefs.SetInt ("SV15", SV15);
		}





		Car.SetActive (false);
		Hp = PlayerPrefs.GetInt ("Hp");
		if (Hp == 1) {
			Stars.GetComponent<Image>().sprite = star1;
		}
		// Hp 1 sets the first sprite, while 2 and 3 are checked in a separate else chain. Any
		// other value leaves the Image as it is.
		if (Hp == 2) {
			Stars.GetComponent<Image>().sprite = star2;
		}
		else if (Hp == 3) {
			Stars.GetComponent<Image>().sprite = star3;

			// The 2-point reward is added every time this screen starts with Hp 3, including
			// replays of a level already cleared with three stars.
			BrainValue = PlayerPrefs.GetInt ("BrainValue");
			BrainValue += 2;
			print (BrainValue);
			PlayerPrefs.SetInt ("BrainValue", BrainValue);

		}

	}
	public void RES () {
		SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex);
	}
	public void NEXT () {
		// LoadScene takes effect on a later frame, so the active index stays the same through all
		// three checks and at most one of them matches. Scene 14 loads 15, 15 jumps to 20, 22
		// loads 23, and 16 to 19 load nothing.
		if (SceneManager.GetActiveScene ().buildIndex <= 14) {
			SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex + 1);
		}
		else{

		}
		if (SceneManager.GetActiveScene ().buildIndex == 15) {
			SceneManager.LoadScene (20);
		}
		else{

		}
		if (SceneManager.GetActiveScene ().buildIndex >= 20 ) {
			SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex + 1);
		}
		else{

		}
	}
	public void LIST () {
		// Sets the "List" key to 1 before returning to scene 0.
		List = PlayerPrefs.GetInt ("List") > 0;
		List = true;
		PlayerPrefs.SetInt ("List", List ? 1 : 0);
	
		SceneManager.LoadScene (0);

	}
	// Update is called once per frame
	void Update () {
		
	}
}
