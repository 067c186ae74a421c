/*
 * Spawns three EnemyPrefabs copies, turned 180 degrees about Y, at 4, 11 and 21 seconds after
 * Start. Each copy is shifted from this object by its own random roll on both x and z.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RespawnPrefabs : MonoBehaviour {

    public GameObject EnemyPrefabs;
    public GameObject LastEnemy;

    int number;
    IEnumerator Spawn()
    {

        number = Random.Range(1, 10);
        yield return new WaitForSeconds(4);
        print(number);
        // number is 1 to 9, since the int maximum is exclusive, and is subtracted from both x and
        // z; a roll of 3 puts the copy at (x - 3, y, z - 3).
        Instantiate(EnemyPrefabs, new Vector3(this.transform.position.x- number, this.transform.position.y, this.transform.position.z- number), Quaternion.Euler(0, 180, 0));
        number = Random.Range(1, 10);
        yield return new WaitForSeconds(7);
        Instantiate(EnemyPrefabs, new Vector3(this.transform.position.x-number, this.transform.position.y, this.transform.position.z-number), Quaternion.Euler(0, 180, 0));
        number = Random.Range(1, 10);
        yield return new WaitForSeconds(10);
        Instantiate(EnemyPrefabs, new Vector3(this.transform.position.x-number, this.transform.position.y, this.transform.position.z-number), Quaternion.Euler(0, 180, 0));
        number = Random.Range(1, 10);
        yield return new WaitForSeconds(13);
        number = Random.Range(1, 10);
    }

    // Use this for initialization
    void Start () {
        StartCoroutine(Spawn());
    }

    // Update is called once per frame
    void Update () {
		
	}
}
