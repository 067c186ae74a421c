/*
 * Counts elapsed play time with two self-restarting coroutine chains, one ticking every second and
 * one every sixty. Each second also raises the running total `all`. When the total beats the
 * stored "bestall", the current minutes and seconds are saved as the best time and shown.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Count : MonoBehaviour {
	public Text min;
	public Text sec;
	private int minutes;
	private int seconds;
	public Text tscmin;
	public Text tssec;
	private int bestmin;
	private int bestsec;
	private int all;
	private int bestall;

	IEnumerator Waitsec ()
	{
		yield return new WaitForSeconds(1);
		secs();

	}
	IEnumerator Waitmin ()
	{
		yield return new WaitForSeconds(60);
		minets();

	}

	void minets()
	{
		minutes++;
		StartCoroutine(Waitmin ());
		min.text =""+ minutes;
	}

	void secs()
	{
		seconds++;
		all++;
		StartCoroutine(Waitsec ());
		// Seconds wraps at 60 on its own, while minutes advance through the separate sixty-second
		// chain.
		if (seconds == 60) {
			seconds = 0;
		}
		sec.text =""+ seconds;


		bestsec = PlayerPrefs.GetInt ("bestsec");
		bestall = PlayerPrefs.GetInt ("bestall");
		bestmin = PlayerPrefs.GetInt ("bestmin");
		// For example, with 90 stored, the 91st second saves the current minutes and seconds, such
		// as 1 and 31.
		if (all > bestall) {

			bestall = all;
			bestmin = minutes;
			bestsec = seconds;
				PlayerPrefs.SetInt ("bestsec", bestsec);
				PlayerPrefs.SetInt ("bestall", bestall);
				PlayerPrefs.SetInt ("bestmin", bestmin);

		}

		bestsec = PlayerPrefs.GetInt ("bestsec");
		bestmin = PlayerPrefs.GetInt ("bestmin");

		tscmin.text =""+ bestmin;
		tssec.text =""+ bestsec;


	}//--method

	// Use this for initialization
	void Start () {

		StartCoroutine(Waitsec ());
		StartCoroutine(Waitmin ());

	}
}
