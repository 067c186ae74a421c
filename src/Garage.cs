/*
 * Runs a vehicle shop screen whose balance, BrainValue, lives in PlayerPrefs. Update casts a ray
 * from the mouse on every frame that Fire1 is held. A click on a vehicle collider first hides
 * every price label and highlight and moves Lajt to that slot. If the vehicle's "blotnikN" flag is
 * set, it becomes the chosen vehicle under the "Blotnik" key; otherwise BUY and its price are
 * shown and its key is kept in Names. A later click on the BUY-tagged collider buys the vehicle
 * named in Names if it is unowned and affordable, deducting the price and saving both ownership
 * and selection.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Garage : MonoBehaviour {


	/// <summary>
	/// Moved to a fixed position for each vehicle slot whenever a vehicle is clicked.
	/// </summary>
	public Transform Lajt;
	/// <summary>
	/// Shown when the clicked or just-bought vehicle is owned, and hidden when an unowned one is
	/// clicked.
	/// </summary>
	public GameObject owned;
	public GameObject BUY;

	/// <summary>
	/// Highlight objects. RES hides the first eight, and the click handler then shows the one for
	/// the clicked vehicle.
	/// </summary>
	public    GameObject oblotnik1;
	public    GameObject oblotnik2;
	public    GameObject oblotnik3;
	public    GameObject oblotnik4;
	public    GameObject oblotnik5;
	public    GameObject oblotnik6;
	public    GameObject oblotnik7;
	public    GameObject oblotnik8;
	public    GameObject oblotnik9;
	public    GameObject oblotnik10;


	/// <summary>
	/// Price labels, shown one at a time. RESPrice hides all eight before the label of the clicked
	/// unowned vehicle is shown.
	/// </summary>
	public    GameObject price1;
	public    GameObject price2;
	public    GameObject price3;
	public    GameObject price4;
	public    GameObject price5;
	public    GameObject price6;
	public    GameObject price7;
	public    GameObject price8;


	/// <summary>
	/// A copy of the stored balance. It is read again from PlayerPrefs before each purchase instead
	/// of being taken from the last frame.
	/// </summary>
	private int BrainValue;
	/// <summary>
	/// Index of the selected vehicle. It is written to the "Blotnik" key whenever an owned vehicle
	/// is clicked or a vehicle is bought.
	/// </summary>
	private int Blotnik;
	public Camera ThisCam;
	private bool FirstBrains;
	/// <summary>
	/// Ownership flags. Each is reloaded from its "blotnikN" key just before it is tested, and a
	/// nonzero value means owned.
	/// </summary>
	private bool blotnik1;
	private bool blotnik2;
	private bool blotnik3;
	private bool blotnik4;
	private bool blotnik5;
	private bool blotnik6;
	private bool blotnik7;
	private bool blotnik8;
	private bool blotnik9;
	private bool blotnik10;



	public Text BrainT;
	/// <summary>
	/// Key of the last unowned vehicle clicked. It stays set across frames so a later BUY click
	/// knows what to buy. It is null until such a click, and until then a BUY click matches no
	/// branch and does nothing.
	/// </summary>
	private string Names;
	// Use this for initialization
	void Start () {
	
		// The starting balance of 10 is written once; "FirstBrains" stays 1 after it.
		FirstBrains = PlayerPrefs.GetInt ("FirstBrains")>0;
	
		if(!FirstBrains)
		{
			BrainValue = 10;

			PlayerPrefs.SetInt ("BrainValue", BrainValue);
			BrainT.text = "" + BrainValue;
			FirstBrains = true;
			PlayerPrefs.SetInt ("FirstBrains", FirstBrains ? 1 : 0);
		}

			// Reading back right after the first-run write means both paths end with the stored
			// balance in BrainValue and BrainT.
			BrainValue = PlayerPrefs.GetInt ("BrainValue");
			BrainT.text = "" + BrainValue;

	
	

	
	
	}
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			SceneManager.LoadScene (0);
		}
		// GetButton is true on every frame the button is held, so one press can run this block
		// several times in a row; the ownership checks inside the purchase branches keep that from
		// charging twice.
		if(Input.GetButton ("Fire1"))
		{
			RaycastHit hit;
			Ray ray = ThisCam.ScreenPointToRay (Input.mousePosition);
			// The ray reaches 2000 units. A click that hits no collider changes nothing.
			if (Physics.Raycast (ray, out hit, 2000.0f))
			{
				// The first vehicle's collider alone, so a click on "blotnik2" to "blotnik8"
				// neither selects vehicle one nor marks it for BUY.
				if (hit.collider.gameObject.name == "blotnik")
				{
					Lajt.transform.position = new Vector3 (8.35f,6.95f,1.1f);


					blotnik1 = PlayerPrefs.GetInt ("blotnik1") > 0;
					// Hiding every price label and BUY first means a label left from an earlier
					// unowned click never stays next to this vehicle.
					RESPrice ();
					BUY.SetActive (false);
					if(blotnik1)
					{
						// An owned first vehicle gets a different Lajt position from an unowned
						// one, replacing the position set above.
						Lajt.transform.position = new Vector3 (8f,7.35f,1f);
						Blotnik = 1;

						PlayerPrefs.SetInt ("Blotnik", Blotnik);
						owned.SetActive (true);

					}
					else
					{
						owned.SetActive (false);
						BUY.SetActive (true);
						price1.SetActive (true);
						Names = "blotnik";

					}

					// RES turns off every highlight before this vehicle's is turned on, so exactly
					// one of the first eight is active afterward.
					RES ();
					oblotnik1.SetActive (true);

				}
				// The other vehicles match by substring, so any collider whose name contains
				// "blotnik2", such as "blotnik2 (1)", selects vehicle two.
				if (hit.collider.gameObject.name.Contains ("blotnik2"))
				{
					RESPrice ();
					BUY.SetActive (false);
					Lajt.transform.position = new Vector3 (8f,7.35f,-3.08f);


					blotnik2 = PlayerPrefs.GetInt ("blotnik2") > 0;
					if(blotnik2)
					{
						Blotnik = 2;

						PlayerPrefs.SetInt ("Blotnik", Blotnik);
						owned.SetActive (true);




					}
					else
					{
						owned.SetActive (false);
						Names = "blotnik2";
						BUY.SetActive (true);
						price2.SetActive (true);


					}
					RES ();
					oblotnik2.SetActive (true);

				}
				if (hit.collider.gameObject.name.Contains ("blotnik3"))
				{
					RESPrice ();
					BUY.SetActive (false);
					Lajt.transform.position = new Vector3 (8f,7.35f,-6.88f);


					blotnik3 = PlayerPrefs.GetInt ("blotnik3") > 0;
					if(blotnik3)
					{
						Blotnik = 3;

						PlayerPrefs.SetInt ("Blotnik", Blotnik);
						owned.SetActive (true);

					}
					else
					{
						owned.SetActive (false);
						Names = "blotnik3";
						BUY.SetActive (true);
						price3.SetActive (true);

					}
					RES ();
					oblotnik3.SetActive (true);

				}
				if (hit.collider.gameObject.name.Contains ("blotnik4"))
				{
					RESPrice ();
					BUY.SetActive (false);
					Lajt.transform.position = new Vector3 (8.27f,5.7f,0.98f);


					blotnik4 = PlayerPrefs.GetInt ("blotnik4") > 0;
					if(blotnik4)
					{
						Blotnik = 4;

						PlayerPrefs.SetInt ("Blotnik", Blotnik);
						owned.SetActive (true);


					}
					else
					{
						owned.SetActive (false);
						Names = "blotnik4";
						BUY.SetActive (true);
						price4.SetActive (true);

					}
					RES ();
					oblotnik4.SetActive (true);

				}
				if (hit.collider.gameObject.name.Contains ("blotnik5"))
				{
					RESPrice ();
					BUY.SetActive (false);
					Lajt.transform.position = new Vector3 (7.49f,5.7f,-2.79f);


					blotnik5 = PlayerPrefs.GetInt ("blotnik5") > 0;
					if(blotnik5)
					{
						Blotnik = 5;

						PlayerPrefs.SetInt ("Blotnik", Blotnik);
						owned.SetActive (true);


					}
					else
					{
						owned.SetActive (false);
						BUY.SetActive (true);
						price5.SetActive (true);
						Names = "blotnik5";

					}
					RES ();
					oblotnik5.SetActive (true);

				}
				if (hit.collider.gameObject.name.Contains ("blotnik6"))
				{
					RESPrice ();
					BUY.SetActive (false);
					Lajt.transform.position = new Vector3 (8.35f,5.35f,-6.66f);

					blotnik6 = PlayerPrefs.GetInt ("blotnik6") > 0;
					if(blotnik6)
					{
						Blotnik = 6;

						PlayerPrefs.SetInt ("Blotnik", Blotnik);
						owned.SetActive (true);

					}
					else
					{
						BUY.SetActive (true);
						price6.SetActive (true);
						Names = "blotnik6";

						owned.SetActive (false);
					}
					RES ();
					oblotnik6.SetActive (true);
				}
				if (hit.collider.gameObject.name.Contains ("blotnik7"))
				{
					RESPrice ();
					Lajt.transform.position = new Vector3 (8.35f,4.03f,1f);


					blotnik7 = PlayerPrefs.GetInt ("blotnik7") > 0;

					BUY.SetActive (false);
					if(blotnik7)
					{
						Blotnik = 7;

						PlayerPrefs.SetInt ("Blotnik", Blotnik);
						owned.SetActive (true);


					}
					else
					{
						BUY.SetActive (true);
						price7.SetActive (true);
						Names = "blotnik7";

						owned.SetActive (false);
					}
					RES ();
					oblotnik7.SetActive (true);

				}
				if (hit.collider.gameObject.name.Contains ("blotnik8"))
				{
					BUY.SetActive (false);
					RESPrice ();

					Lajt.transform.position = new Vector3 (8.35f,4.03f,-3.48f);

					blotnik8 = PlayerPrefs.GetInt ("blotnik8") > 0;
					if(blotnik8)
					{
						Blotnik = 8;

						PlayerPrefs.SetInt ("Blotnik", Blotnik);
						owned.SetActive (true);


					}
					else
					{
						BUY.SetActive (true);
						Names = "blotnik8";
						price8.SetActive (true);


						owned.SetActive (false);
					}
						RES ();
					oblotnik8.SetActive (true);			

				}

				// The BUY collider is found by its tag, not its name. What it buys depends only on
				// Names from an earlier vehicle click.
				if(hit.collider.gameObject.tag.Contains ("BUY")) {
					// Prices rise with the index: 5, 10, 15, 25, 35, 45, 60 and 75 for vehicles
					// one to eight.
					if (Names == "blotnik") {
						BrainValue = PlayerPrefs.GetInt ("BrainValue");
								blotnik1 = PlayerPrefs.GetInt ("blotnik1") > 0;

								// Buys only when affordable, as the others do with their price.
								if (!blotnik1 && BrainValue >= 5) {
									BrainValue -= 5;
									blotnik1 = true;
								Blotnik = 1;
								// Buying also selects the vehicle, just as clicking an owned one
								// does.
								PlayerPrefs.SetInt ("Blotnik", Blotnik);
										PlayerPrefs.SetInt ("BrainValue", BrainValue);

										PlayerPrefs.SetInt ("blotnik1", blotnik1 ? 1 : 0);
										owned.SetActive (true);
								}
						}

					print (Names);
	 				if (Names == "blotnik2") {
						BrainValue = PlayerPrefs.GetInt ("BrainValue");

						blotnik2 = PlayerPrefs.GetInt ("blotnik2") > 0;

						// Balance and flag were just read fresh, so a purchase made on an earlier
						// frame of the same press is seen. With 12 and Names "blotnik2", the first
						// frame leaves 2 and sets the flag; the next frame finds the flag set and
						// deducts nothing.
						if (!blotnik2 && BrainValue >= 10) {
								BrainValue -= 10;
								blotnik2 = true;
								Blotnik = 2;
								PlayerPrefs.SetInt ("Blotnik", Blotnik);
								PlayerPrefs.SetInt ("BrainValue", BrainValue);

								PlayerPrefs.SetInt ("blotnik2", blotnik2 ? 1 : 0);
								owned.SetActive (true);
						}

					}
					if (Names == "blotnik3") {
						BrainValue = PlayerPrefs.GetInt ("BrainValue");
						blotnik3 = PlayerPrefs.GetInt ("blotnik3") > 0;

						if (!blotnik3 && BrainValue >=15) {
							BrainValue -= 15;
							blotnik3 = true;
							Blotnik = 3;
							PlayerPrefs.SetInt ("Blotnik", Blotnik);
							PlayerPrefs.SetInt ("BrainValue", BrainValue);
							PlayerPrefs.SetInt ("blotnik3", blotnik3 ? 1 : 0);
							owned.SetActive (true);
						}
					}
					if (Names == "blotnik4") {
						BrainValue = PlayerPrefs.GetInt ("BrainValue");

						blotnik4 = PlayerPrefs.GetInt ("blotnik4") > 0;

						if (!blotnik4 && BrainValue >= 25) {
							BrainValue -= 25;
							blotnik4 = true;
							Blotnik = 4;
							PlayerPrefs.SetInt ("Blotnik", Blotnik);
							PlayerPrefs.SetInt ("BrainValue", BrainValue);
							PlayerPrefs.SetInt ("blotnik4", blotnik4 ? 1 : 0);
							owned.SetActive (true);
						}
					}
					if (Names == "blotnik5") {
						BrainValue = PlayerPrefs.GetInt ("BrainValue");
						blotnik5 = PlayerPrefs.GetInt ("blotnik5") > 0;

						if (!blotnik5 && BrainValue >= 35) {
							BrainValue -= 35;
							blotnik5= true;
							Blotnik = 5;
							PlayerPrefs.SetInt ("Blotnik", Blotnik);

							PlayerPrefs.SetInt ("BrainValue", BrainValue);
							PlayerPrefs.SetInt ("blotnik5", blotnik5 ? 1 : 0);
							owned.SetActive (true);
						}


					}
					if (Names == "blotnik6") {
						BrainValue = PlayerPrefs.GetInt ("BrainValue");
						blotnik6 = PlayerPrefs.GetInt ("blotnik6") > 0;

						if (!blotnik6 && BrainValue >= 45) {
							BrainValue -= 45;
							blotnik6 = true;
							Blotnik = 6;
							PlayerPrefs.SetInt ("Blotnik", Blotnik);
							PlayerPrefs.SetInt ("BrainValue", BrainValue);
							PlayerPrefs.SetInt ("blotnik6", blotnik6 ? 1 : 0);
							owned.SetActive (true);
						}


					}						
					if (Names == "blotnik7") {
						BrainValue = PlayerPrefs.GetInt ("BrainValue");
						blotnik7 = PlayerPrefs.GetInt ("blotnik7") > 0;

						if (!blotnik7 && BrainValue >= 60) {
							BrainValue -= 60;
							blotnik7 = true;
							Blotnik = 7;
							PlayerPrefs.SetInt ("Blotnik", Blotnik);
							PlayerPrefs.SetInt ("BrainValue", BrainValue);
							PlayerPrefs.SetInt ("blotnik7", blotnik7 ? 1 : 0);
							owned.SetActive (true);
						}


					}
					if (Names == "blotnik8") {
						BrainValue = PlayerPrefs.GetInt ("BrainValue");
						blotnik8 = PlayerPrefs.GetInt ("blotnik8") > 0;

						if (!blotnik8 && BrainValue >= 75) {
							BrainValue -= 75;
							blotnik8 = true;
							Blotnik = 8;
							PlayerPrefs.SetInt ("Blotnik", Blotnik);
							PlayerPrefs.SetInt ("BrainValue", BrainValue);
							PlayerPrefs.SetInt ("blotnik8", blotnik8 ? 1 : 0);
							owned.SetActive (true);
						}


					}						
						if (Names == "blotnik9") {
							BrainValue = PlayerPrefs.GetInt ("BrainValue");
							blotnik9 = PlayerPrefs.GetInt ("blotnik9") > 0;

							if (!blotnik9 && BrainValue >= 10) {
								BrainValue -= 10;
								blotnik9 = true;
								Blotnik = 9;
								PlayerPrefs.SetInt ("Blotnik", Blotnik);
								PlayerPrefs.SetInt ("BrainValue", BrainValue);
								PlayerPrefs.SetInt ("blotnik9", blotnik9 ? 1 : 0);
							}
						}
			

				}
				}
		}
	}
	/// <summary>
	/// Turns off highlights one to eight and leaves oblotnik9 and oblotnik10 untouched.
	/// </summary>
	void RES()
	{
		oblotnik8.SetActive (false);
		oblotnik7.SetActive (false);
		oblotnik6.SetActive (false);
		oblotnik5.SetActive (false);
		oblotnik4.SetActive (false);
		oblotnik3.SetActive (false);
		oblotnik2.SetActive (false);
		oblotnik1.SetActive (false);







	}
	/// <summary>
	/// Turns off all eight price labels so that a vehicle click can then show at most one again.
	/// </summary>
	void RESPrice()
	{
		price1.SetActive(false);
		price2.SetActive(false);
		price3.SetActive(false);
		price4.SetActive(false);
		price5.SetActive(false);
		price6.SetActive(false);
		price7.SetActive(false);
		price8.SetActive(false);

	}
	public void IIblotnikf()
	{

	}
	public void IIIblotnikf()
	{

	}
	public void IVblotnikf()
	{

	}

}
