/*
 * Ends the level: a collision with a "CarTut" object shows LVLComplete and hides ALL, while
 * leaving view also lowers the stored "Hp" by one and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class LastHuman : MonoBehaviour {
	
	public GameObject LVLComplete;
	public GameObject ALL;
	private int Hp;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == ("CarTut"))
		{
			LVLComplete.SetActive (true);
			ALL.SetActive (false);



		}
	}
	void OnBecameInvisible() 
	{
		Hp = PlayerPrefs.GetInt ("Hp");
		print ("WTF");
		Hp--;
		PlayerPrefs.SetInt ("Hp", Hp);
	
		
		DestroyObject (gameObject);
		LVLComplete.SetActive (true);
		ALL.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
