/*
 * Spawns one EnemyPrefabs copy at this object's position, turned 180 degrees about Y, three
 * seconds after Start. The coroutine then waits another 18 seconds and ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RES_2 : MonoBehaviour {

    public GameObject EnemyPrefabs;

    int number;
    IEnumerator Spawn()
    {

        // Random.Range with int arguments excludes the maximum, so number is 1 to 9.
        number = Random.Range(1, 10);
        yield return new WaitForSeconds(2);
        print(number);
        number = Random.Range(1, 10);
        yield return new WaitForSeconds(1);
        Instantiate(EnemyPrefabs, transform.position, Quaternion.Euler(0, 180, 0));
        number = Random.Range(1, 10);
        yield return new WaitForSeconds(8);

        number = Random.Range(1, 10);
        yield return new WaitForSeconds(10);

        number = Random.Range(1, 10);
    }

    void Start () {
        print("sasasa");
        StartCoroutine(Spawn());
    }
}
