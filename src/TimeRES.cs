/*
 * Spawns a fixed sequence of enemy prefabs at this object's position, all facing a yaw picked in
 * Start from the object's name. Start launches the Spawn coroutine, which waits in scaled time, so
 * setting Time.timeScale to 0 also pauses the schedule.
 */
using UnityEngine;
using System.Collections;

public class TimeRES : MonoBehaviour {


	public GameObject EnemyPrefabs, EnemyPrefabs2, EnemyPrefabs3,EnemyPrefabs4;


	private int yaw;


	/// <summary>
	/// Spawn times: EnemyPrefabs2 at 2 s, EnemyPrefabs at 13 s, EnemyPrefabs3 at 24 s, EnemyPrefabs
	/// again at 35 s and 46 s.
	/// </summary>
	IEnumerator Spawn ()
	{
		yield return new WaitForSeconds (2);     
		 Instantiate(EnemyPrefabs2, transform.position, Quaternion.Euler (0f, yaw, 0f));

		yield return new WaitForSeconds (11);     
		Instantiate(EnemyPrefabs, transform.position, Quaternion.Euler (0f, yaw, 0f));

		yield return new WaitForSeconds (11);     
		Instantiate(EnemyPrefabs3, transform.position, Quaternion.Euler (0f, yaw, 0f));

		yield return new WaitForSeconds (11);     
		Instantiate(EnemyPrefabs, transform.position, Quaternion.Euler (0f, yaw, 0f));

		yield return new WaitForSeconds (11);     
		Instantiate(EnemyPrefabs, transform.position, Quaternion.Euler (0f, yaw, 0f));

		yield return new WaitForSeconds (11);     




	}




	// Use this for initialization
	void Start () {



		
		// Sets the yaw of spawned enemies; other names leave it at its default 0.
		if (gameObject.name == "respawn1") 
		{			
			yaw = 0;				
		} else 
			
			if (gameObject.name == "respawn") 
		{
			yaw = 180; 
				print (gameObject.name);
		}

		


		StartCoroutine (Spawn());
	}

	// Update is called once per frame
	void Update () {

		}
}
