using UnityEngine;
using System.Collections;

public class TimeRES : MonoBehaviour {


	public GameObject EnemyPrefabs, EnemyPrefabs2, EnemyPrefabs3,EnemyPrefabs4;


	private int x;


	/// <summary>
	/// Fixed schedule in scaled time: EnemyPrefabs2 at 2 s, then EnemyPrefabs, EnemyPrefabs3,
	/// EnemyPrefabs, EnemyPrefabs at 13, 24, 35 and 46 s; nothing spawns after.
	/// </summary>
	IEnumerator Example ()
	{
		yield return new WaitForSeconds (2);     
		 Instantiate(EnemyPrefabs2, transform.position, Quaternion.Euler (0f, x, 0f));

		yield return new WaitForSeconds (11);     
		Instantiate(EnemyPrefabs, transform.position, Quaternion.Euler (0f, x, 0f));

		yield return new WaitForSeconds (11);     
		Instantiate(EnemyPrefabs3, transform.position, Quaternion.Euler (0f, x, 0f));

		yield return new WaitForSeconds (11);     
		Instantiate(EnemyPrefabs, transform.position, Quaternion.Euler (0f, x, 0f));

		yield return new WaitForSeconds (11);     
		Instantiate(EnemyPrefabs, transform.position, Quaternion.Euler (0f, x, 0f));

		yield return new WaitForSeconds (11);     




	}




	// Use this for initialization
	void Start () {



		
		// Sets the yaw of spawned enemies; names other than these two leave x at its default 0.
		if (gameObject.name == "respawn1") 
		{			
			x = 0;				
		} else 
			
			if (gameObject.name == "respawn") 
		{
			x = 180; 
				print (gameObject.name);
		}

		


		StartCoroutine (Example());
	}

	// Update is called once per frame
	void Update () {

		}
}
