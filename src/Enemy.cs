using UnityEngine;

/// <summary>
/// Zombie that moves forward and can turn toward the object tagged "DIE", or "DIE2" when target is
/// set. Kills and lives are shared through PlayerPrefs.
/// </summary>
public class Enemy : MonoBehaviour {
	public GameObject Pieces;
	public float speed = 2.0f;
	private bool Complete;
	private Transform Human,tr_Target;
	public bool target;
	public bool Get;
	private bool killing;

	private int Hp;
	private int slowdown;
	private int DeadZombie;
	// Use this for initialization
	void Start () 
	{
		if (!target ) {
			tr_Target = GameObject.FindGameObjectWithTag ("DIE").transform;
		} else {
			tr_Target = GameObject.FindGameObjectWithTag ("DIE2").transform;
		}

		slowdown = 0;
		PlayerPrefs.SetInt("slowdown", slowdown);

		

	}//---start

		void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "CarTut" || col.gameObject.tag =="Multi")

		{
			Instantiate(Pieces, transform.position, transform.rotation);
			// killing makes sure one zombie adds only one kill even if it gets several collisions
			// before it is destroyed.
			if (!killing) {
				DeadZombie = PlayerPrefs.GetInt("DeadZombie");
				DeadZombie++;
				PlayerPrefs.SetInt ("DeadZombie" , DeadZombie);
				killing = true;
			}
			DestroyObject (gameObject);

		}

		// Reaching DEAD costs the player a life but still adds to the kill count.
		if(col.gameObject.tag == "DEAD")
			{
			Hp= PlayerPrefs.GetInt ("Hp");
			Hp--;
			PlayerPrefs.SetInt ("Hp", Hp);
						DestroyObject (gameObject);
			DeadZombie = PlayerPrefs.GetInt("DeadZombie");
			DeadZombie++;
			PlayerPrefs.SetInt ("DeadZombie" , DeadZombie);


		}


		if (col.gameObject.tag == "DEADARENA") {
			DestroyObject (gameObject);

		}
	}//--metoda


	// Update is called once per frame
	void Update () {
		slowdown = PlayerPrefs.GetInt("slowdown");
		// Speed minus slowdown: with default 2 and slowdown 2 the zombie stops.
		transform.position += transform.forward * (speed - slowdown) * Time.deltaTime;
		tr_Target = GameObject.FindGameObjectWithTag(target ? "DIE2" : "DIE").transform;
		// Get turns the zombie toward the target a little each frame instead of snapping to face
		// it.
		if (Get) {
			transform.rotation = 
				Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(tr_Target.position - transform.position), 1f * Time.deltaTime);
		}
	}
}
