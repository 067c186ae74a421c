/*
 * Drives the car along its local right axis at `speed` each frame, keeps its x rotation between
 * 275 and 280 degrees, and reacts to collisions by counting score, losing hit points and showing
 * the win or lose panels. State shared with other scripts goes through PlayerPrefs keys ("Hp",
 * "DeadZombie", "End", "slowdown", "minigunbool" and three buff counts), so values are re-read
 * from PlayerPrefs before use. Start resets hit points, the kill count and the minigun flag. It
 * also seeds three charges of each buff when "FirstLogin" is zero. Speedbuff, Minigun and Slow
 * each spend one charge; the speed and slow effects end on coroutine timers.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Car : MonoBehaviour {

	public int speed = 5;
	public Material mat;
	private int score;
	private int Blotnik;
	public GameObject oblotnik1;
	public GameObject oblotnik2;
	public GameObject oblotnik3;
	public GameObject oblotnik4;
	public GameObject oblotnik5;
	public GameObject oblotnik6;
	public GameObject oblotnik7;
	public GameObject oblotnik8;
	public GameObject BloodEffect;
	public GameObject Heart1;
	public GameObject Heart2;
	public GameObject Heart3;
	private AudioSource crash;
	public Text ScoreText;
	public GameObject bullet;
	public float nextFire = 2.0F;
	public Transform shotSpawn;
	public GameObject LOSE;
	public GameObject RES;
	public GameObject ALL;
	public GameObject LVLComplete;
	public Text minigun;
	public Text speed200;
	public Text slow;
	public int EnemyValue = 6;
	private bool FirstLogin = true;
	private int speedbuff;
	private int slowbuff;
	private int minigunbuff;
	private int Hp=3 ;
	private int slowdown;
	private int DeadZombie;
	private int BrainValue;
	private bool minigunbool;
	private bool Complete;
	private bool End;

	/// <summary>
	/// Ends the boost started by Speedbuff: five seconds later speed returns to 5, the field's
	/// default.
	/// </summary>
	IEnumerator Speeding ()
	{
		yield return new WaitForSeconds(5);

		speed = 5;


	}
	IEnumerator Bleeding ()
	{
		yield return new WaitForSeconds(3);
		 
		BloodEffect.SetActive(false);
		
		
	}

	/// <summary>
	/// Ends the slow effect after four seconds by writing 0 back to "slowdown", which Enemy reads
	/// every frame.
	/// </summary>
	IEnumerator Slowing()
	{

		yield return new WaitForSeconds(4);
		slowdown = 0;
		PlayerPrefs.SetInt("slowdown", slowdown);
	}

	// Use this for initialization
	void Start () {
		GetComponent<Renderer>().material.SetColor("Car1", Color.red);

		// A missing key reads as 0, and any value outside 1–8 activates none of the eight objects.
		Blotnik = PlayerPrefs.GetInt("Blotnik");
		if (Blotnik == 1) {
			oblotnik1.SetActive (true);
		}
		if (Blotnik == 2) {
			oblotnik2.SetActive (true);
		}
		if (Blotnik == 3) {
			oblotnik3.SetActive (true);
		}
		if (Blotnik == 4) {
			oblotnik4.SetActive (true);
		}
		if (Blotnik == 5) {
			oblotnik5.SetActive (true);
		}
		if (Blotnik == 6) {
			oblotnik6.SetActive (true);
		}
		if (Blotnik == 7) {
			oblotnik7.SetActive (true);
		}
		if (Blotnik == 8) {
			oblotnik8.SetActive (true);
		}


		// Restores normal time, which persists across scene loads after Check freezes it at 0 or a
		// win slows it to 0.01.
		Time.timeScale = 1;
		DeadZombie = 0;

		PlayerPrefs.SetInt ("DeadZombie" , DeadZombie);
	// On the first run the key is absent and reads 0. Each buff then gets 3 charges, and 1 is
	// stored so later runs keep their saved counts.
	FirstLogin = PlayerPrefs.GetInt("FirstLogin") > 0;
		if (!FirstLogin) {
				speedbuff = 3;
				slowbuff = 3;
				minigunbuff = 3;
				PlayerPrefs.SetInt ("speedbuff", speedbuff);
				PlayerPrefs.SetInt ("slowbuff", slowbuff);
				PlayerPrefs.SetInt ("minigunbuff", minigunbuff);

				FirstLogin = true;
				PlayerPrefs.SetInt("FirstLogin", FirstLogin ? 1 : 0);
		}

		minigunbool = false;

		PlayerPrefs.SetInt("minigunbool", minigunbool ? 1 : 0);
		speedbuff = PlayerPrefs.GetInt("speedbuff");
		slowbuff = PlayerPrefs.GetInt("slowbuff");
		minigunbuff = PlayerPrefs.GetInt("minigunbuff");
		speed200.text =""+ speedbuff; 
		minigun.text =""+ minigunbuff; 
		slow.text =""+ slowbuff;
		Hp = 3;
		PlayerPrefs.SetInt ("Hp", Hp);

	}//---start

	// Update is called once per frame
	void Update () {



		if (Input.GetButton ("Fire1")) {

		}
		transform.Translate (Vector3.right * speed * Time.deltaTime);
		minigunbool = PlayerPrefs.GetInt("minigunbool") > 0;
		// Any pitch outside the 275–280 band, for example 290, is snapped back to 278.
		if (transform.eulerAngles.x < 275f || transform.eulerAngles.x > 280) {
			transform.eulerAngles = new Vector3(278,transform.eulerAngles.y,transform.eulerAngles.z);
		}
		if(Input.GetKeyDown(KeyCode.Escape))
		{

			DPLoadScreen.Instance.LoadLevel("menu",true,"LoadScreenPressToContinue");

		}


}

	/// <summary>
	/// Hearts are hidden from the top down as Hp falls: 2 hides Heart3, and 1 also hides Heart2. At
	/// 0 or below it freezes time, shows LOSE and destroys the car. Callers set the Hp field before
	/// calling.
	/// </summary>
	void Check()
	{
		if (Hp <= 2) {
			Heart3.SetActive (false);
		}

		if (Hp <= 1) {
			Heart2.SetActive (false);
		
		}

		if (Hp <= 0) 
		{
			End = PlayerPrefs.GetInt("End") > 0;
			End = true;
			PlayerPrefs.SetInt("End", End ? 1 : 0);
			Time.timeScale = 0;
			Heart1.SetActive (false);
			LOSE.SetActive (true);
			LVLComplete.SetActive (false);
			RES.SetActive(false);
			ALL.SetActive(false);

			DestroyObject (gameObject);
	}
}//--check

	void OnTriggerEnter(Collider other)
	{
		// Shows the lose panel and sets End, but unlike Check it neither freezes time nor destroys
		// the car.
		if (other.gameObject.name == "Caput") {
			End = PlayerPrefs.GetInt("End") > 0;
			End = true;
			PlayerPrefs.SetInt("End", End ? 1 : 0);
			Heart1.SetActive (false);
			LOSE.SetActive (true);
			LVLComplete.SetActive (false);
			RES.SetActive(false);
			ALL.SetActive(false);
			print ("nie tak");

		}
	}



	void OnCollisionEnter(Collision col)
	{
		// Every collision of any kind checks the kill count that Enemy writes. With EnemyValue 6,
		// the first collision after six stored kills shows the complete panel.
		DeadZombie = PlayerPrefs.GetInt("DeadZombie");

		if (DeadZombie >= EnemyValue) {

			Complete = true;

		}


		if (Complete) {




			Time.timeScale = .01F;
			End = PlayerPrefs.GetInt("End") > 0;
			End = true;
			PlayerPrefs.SetInt("End", End ? 1 : 0);
			LVLComplete.SetActive (true);
			ALL.SetActive(false);
		}



		// Enemy lowers "Hp" when it reaches a "DEAD" object, so this reload lets that damage hide
		// hearts on the car's next collision.
		Hp= PlayerPrefs.GetInt ("Hp");
		Check ();
	if (col.gameObject.tag == "DEAD")
	{
		End = PlayerPrefs.GetInt("End") > 0;
		End = true;
		PlayerPrefs.SetInt("End", End ? 1 : 0);

			Heart1.SetActive (false);
			LOSE.SetActive (true);
			LVLComplete.SetActive (false);
			RES.SetActive(false);
			ALL.SetActive(false);
		print ("nie tak");

	}

	if(col.gameObject.tag == "PlaneColider")
	{

		Hp= PlayerPrefs.GetInt ("Hp");
		// For example, a stored Hp of 3 becomes 2. Check then hides Heart3 before the new value is
		// saved.
		Hp--;
		crash = GetComponent<AudioSource>();
		Check();
		PlayerPrefs.SetInt ("Hp", Hp);
		crash.Play ();
	}
	if(col.gameObject.tag == "Zombie")

	{ 
			crash = GetComponent<AudioSource>();
			// This local score only feeds ScoreText. The kill count used for winning is kept
			// separately by Enemy.
			score++;
		
			ScoreText.text =""+score; 
 			crash.Play ();
			BloodEffect.SetActive(true);
			// Each hit moves the effect to the zombie and starts a new three-second Bleeding
			// timer.
			BloodEffect.transform.position = col.gameObject.transform.position;
		StartCoroutine(Bleeding ());
	
		}

		if(col.gameObject.tag == "Human")
		{ 
			crash = GetComponent<AudioSource>();
			Hp= PlayerPrefs.GetInt ("Hp");
			Hp--;
			Check();
			PlayerPrefs.SetInt("Hp", Hp);
			crash.Play ();
		
		}

}
	void OnBecameInvisible()
	{


	
	}

	public void Speedbuff()
	{

			// The charge count comes from PlayerPrefs. At zero nothing happens; otherwise speed
			// doubles from 5 to 10 for five seconds.
			speedbuff = PlayerPrefs.GetInt ("speedbuff");
		if (speedbuff >= 1) {
			speedbuff--;
			speed200.text =""+ speedbuff; 

			speed = 10;
			StartCoroutine (Speeding ());
			PlayerPrefs.SetInt ("speedbuff", speedbuff);
		}
	
	}

	/// <summary>
	/// Turns on the minigun flag in PlayerPrefs and uses one charge, saved like the others.
	/// </summary>
	public void Minigun()
	{
		minigunbuff = PlayerPrefs.GetInt ("minigunbuff");
		if (minigunbuff >= 1) {
			minigunbuff--;
			minigun.text = "" + minigunbuff; 

			minigunbool = true;
			PlayerPrefs.SetInt ("minigunbool", minigunbool ? 1 : 0);
			PlayerPrefs.SetInt ("minigunbuff", minigunbuff);
		}
	}

	public void Slow()
	{
    slowbuff = PlayerPrefs.GetInt("slowbuff");

		if (slowbuff >= 1) {
			slowbuff--;
			slow.text = "" + slowbuff;

			// Enemy moves at speed minus slowdown, so a zombie at its default speed of 2.0 stands
			// still until Slowing resets the value.
			slowdown = 2;
			PlayerPrefs.SetInt ("slowdown", slowdown);
			PlayerPrefs.SetInt ("slowbuff", slowbuff);
			StartCoroutine (Slowing ());
		}
	}

}
