/*
 * Runs a shop screen where a saved brain count pays for speed and slow buffs, all kept in
 * PlayerPrefs under "BrainValue", "speedbuff" and "slowbuff". Start shows the stored totals, and
 * each purchase re-reads the key before spending, so counts changed in other scenes are respected.
 * Update and the panel methods switch between the shop, buy-more and game objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop : MonoBehaviour {

    bool FirstBrains;
    public Text BrainT;
    public Text SlowT;
    public Text SpeedT;

    public GameObject Car;
    public GameObject Respawn;
    public GameObject All;
    public GameObject Me;
    public GameObject BuyMore;
    public GameObject other;
    public GameObject instruction;

    private int BrainValue;
    private int speedbuff;
    private int slowbuff;
    void Start () {
        // The gift of 10 brains is given once; "FirstBrains" stays 1 after it.
        FirstBrains = PlayerPrefs.GetInt("FirstBrains") > 0;
        if (!FirstBrains)
        {
            BrainValue = 10;
            PlayerPrefs.SetInt("BrainValue", BrainValue);
            BrainT.text = "" + BrainValue;

            FirstBrains = true;
            PlayerPrefs.SetInt("FirstBrains", (FirstBrains ? 1 : 0));

        }
        // Read back after the possible gift, so BrainT shows 10 on the first run and the saved
        // count afterward.
        BrainValue = PlayerPrefs.GetInt("BrainValue");
        BrainT.text = "" + BrainValue;

        speedbuff = PlayerPrefs.GetInt("speedbuff");
        SpeedT.text = "" + speedbuff;

        slowbuff = PlayerPrefs.GetInt("slowbuff");
        SlowT.text = "" + slowbuff;

        BrainT.text = "" + BrainValue;
    }

    public void PlusMeat()
    {
        BuyMore.SetActive(true);
        other.SetActive(false);
    }
    /// <summary>
    /// Costs 10 brains for 4 speedbuff, and with fewer than 10 nothing changes. Example: 12 brains
    /// leaves 2 and raises speedbuff by 4.
    /// </summary>
    public void SpeedBuy()
    {

        BrainValue = PlayerPrefs.GetInt("BrainValue");
        if (BrainValue >= 10)
        {
            speedbuff = PlayerPrefs.GetInt("speedbuff");
            speedbuff += 4;
            PlayerPrefs.SetInt("speedbuff", speedbuff);
            BrainValue -= 10;
            PlayerPrefs.SetInt("BrainValue", BrainValue);
            speedbuff = PlayerPrefs.GetInt("speedbuff");
            SpeedT.text = "" + speedbuff;

            BrainT.text = "" + BrainValue;

        }
        else
        {
        }
    }
    /// <summary>
    /// Costs 15 brains for 4 slowbuff. Example: 20 brains leaves 5, after which a second click is
    /// refused.
    /// </summary>
    public void SlowBuy()
    {

        
        BrainValue = PlayerPrefs.GetInt("BrainValue");
        if (BrainValue >= 15)
        {
            slowbuff = PlayerPrefs.GetInt("slowbuff");
            slowbuff += 4;
            BrainValue -= 15;
            PlayerPrefs.SetInt("slowbuff", slowbuff);
            PlayerPrefs.SetInt("BrainValue", BrainValue);
            slowbuff = PlayerPrefs.GetInt("slowbuff");

            SlowT.text = "" + slowbuff;

            BrainT.text = "" + BrainValue;

        }
        else
        {
        }
    }
    public void NOADS()
    {

    }
    /// <summary>
    /// Shows Car, Respawn and All, and hides the Me object.
    /// </summary>
    public void Continue()
    {
        Car.SetActive(true);
        Respawn.SetActive(true);
        All.SetActive(true);
        Me.SetActive(false);
    }
    void Update()
    {
        // Any frame with Fire1 held hides instruction; nothing in this class shows it again.
        if (Input.GetButton("Fire1"))
        {
            instruction.SetActive(false);
        }
        // Reverses PlusMeat, hiding BuyMore and showing other.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            BuyMore.SetActive(false);
            other.SetActive(true);
        }
    }
}
