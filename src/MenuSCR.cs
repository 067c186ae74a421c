/*
 * Drives the main menu. Start reads saved progress from PlayerPrefs, enables the level-select
 * buttons and swaps sprites on their Image objects. The public methods are button handlers that
 * show or hide panels, or pass a scene name to DPLoadScreen.Instance.LoadLevel. The first fifteen
 * levels use LVLValue and the keys SV1 to SV15 with named fields. The second set uses the key
 * "values" and StarV0 to StarV14 with the LVLsOb, LVLsBu and Stars arrays. Second-set handlers
 * re-read "values" on each click, while first-set handlers test the LVLValue read in Start. Escape
 * in Update closes the panels the handlers open.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class MenuSCR : MonoBehaviour {

    public Animator PlayAnim;
    /// <summary>
    /// Panel shown by StoreMode, by OpenLevels and by the one-shot "List" flag in Start; Escape in
    /// Update hides it.
    /// </summary>
    public GameObject LVLs;
    /// <summary>
    /// Panel shown by Credits; Update's Escape branch does not hide it.
    /// </summary>
    public GameObject POOP;
    /// <summary>
    /// Panel shown by Strike and hidden by Strikeback or by Escape.
    /// </summary>
    public GameObject LVLs2;
    /// <summary>
    /// Shown by play after its tutorial check and hidden by Escape.
    /// </summary>
    public GameObject Choose;
    /// <summary>
    /// LVLO1 to LVLO15 hold the Image whose sprite Start sets from that level's own SV value. Each
    /// must carry an Image component, or Start throws when it reaches that level's block.
    /// </summary>
    public GameObject LVLO1;
    public GameObject LVLO2;
    public GameObject LVLO3;
    public GameObject LVLO4;
    public GameObject LVLO5;
    public GameObject LVLO6;
    public GameObject LVLO7;
    public GameObject LVLO8;
    public GameObject LVLO9;
    public GameObject LVLO10;
    public GameObject LVLO11;
    public GameObject LVLO12;
    public GameObject LVLO13;
    public GameObject LVLO14;
    public GameObject LVLO15;

    /// <summary>
    /// A saved value of 1, 2 or 3 selects gwiazdka1, gwiazdka2 or gwiazdka3, for both level sets.
    /// Any other value leaves the sprite that was already there.
    /// </summary>
    public Sprite gwiazdka1;
    public Sprite gwiazdka2;
    public Sprite gwiazdka3;

    /// <summary>
    /// emptyN goes on the next level's Image once level N's SV is at least 1, and empty1 is also
    /// LVLO1's starting sprite. empty10 to empty14 land on the Image of the Buttons LVL11 to LVL15,
    /// not on LVLO objects.
    /// </summary>
    public Sprite empty1;
    public Sprite empty2;
    public Sprite empty3;
    public Sprite empty4;
    public Sprite empty5;
    public Sprite empty6;
    public Sprite empty7;
    public Sprite empty8;
    public Sprite empty9;
    public Sprite empty10;
    public Sprite empty11;
    public Sprite empty12;
    public Sprite empty13;
    public Sprite empty14;

    /// <summary>
    /// Saved under "LVLValue". Level n's block in Start runs when this is at least n, and lvlNf
    /// loads level N when it is at least N - 1.
    /// </summary>
    private int LVLValue;
    /// <summary>
    /// SV1 to SV15 mirror the PlayerPrefs keys of the same names. A value of at least 1 unlocks the
    /// next level's button (for SV15, slot 0 of LVLsBu), and 1 to 3 picks that level's gwiazdka
    /// sprite.
    /// </summary>
    private int SV1;
    private int SV2;
    private int SV3;
    private int SV4;
    private int SV5;
    private int SV6;
    private int SV7;
    private int SV8;
    private int SV9;
    private int SV10;
    private int SV11;
    private int SV12;
    private int SV13;
    private int SV14;
    private int SV15;
    /// <summary>
    /// Saved "values" count. Second-set slot x is handled in Start when values &gt;= x + 20, and
    /// lvlNf2 loads when values &gt;= 18 + N.
    /// </summary>
    private int values;

    /// <summary>
    /// Start only ever sets enabled to true on these, so a button disabled in the scene stays
    /// disabled until its unlock condition holds.
    /// </summary>
    public Button LVL1;
    public Button LVL2;
    public Button LVL3;
    public Button LVL4;
    public Button LVL5;
    public Button LVL6;
    public Button LVL7;
    public Button LVL8;
    public Button LVL9;
    public Button LVL10;
    public Button LVL11;
    public Button LVL12;
    public Button LVL13;
    public Button LVL14;
    public Button LVL15;
    /// <summary>
    /// One-shot flag from the "List" key: a positive value opens LVLs on this Start and is written
    /// back as 0, so later Starts show the normal menu.
    /// </summary>
    private bool List;
    /// <summary>
    /// Read from "TUT" by play; a positive value skips the tutorial load request.
    /// </summary>
    private bool TUT;

    /// <summary>
    /// Per-slot values for the second set, loaded from the keys "StarV0" to "StarV14".
    /// </summary>
    private int[] StarV;
    /// <summary>
    /// Image objects and buttons of the second set, indexed from 0. Start reaches index x + 1 for x
    /// up to 14, so both arrays need 16 entries once slot 14 has a StarV of at least 1.
    /// </summary>
    public GameObject[] LVLsOb;
    public Button[] LVLsBu ;
    /// <summary>
    /// Stars[x] is placed on slot x + 1 when slot x reaches 1, and Stars[0] also goes on slot 0
    /// through SV15, so 15 entries are needed.
    /// </summary>
    public Sprite[] Stars;

    /// <summary>
    /// When started as a coroutine, waits 0.3 s of scaled game time and then shows LVLs; with
    /// Time.timeScale at 0 the wait does not end.
    /// </summary>
    IEnumerator OpenLevels()
    {

        yield return new WaitForSeconds(.3f);
        LVLs.SetActive(true);

    }

    // Use this for initialization
    void Start () {
        // Fifteen entries, matching the StarV0 to StarV14 keys read by the loop at the end of
        // Start.
        StarV = new int[15];
        List = PlayerPrefs.GetInt("List") > 0;
        if (List)
        {
            // Cleared before the panel is shown, so only the first Start after the flag was set
            // opens it.
            List = false;
            PlayerPrefs.SetInt("List", (List ? 1 : 0));
            LVLs.SetActive(true);
        }

        // At this point List is false on both paths, so a missing key becomes an explicit 0.
        PlayerPrefs.SetInt("List", (List ? 1 : 0));
        LVLValue = PlayerPrefs.GetInt("LVLValue");
        SV1 = PlayerPrefs.GetInt("SV1");

        // GetInt returns 0 for a missing key, so on a first run LVLValue is saved as 1 and level
        // 1's block below runs.
        if (LVLValue == 0){
            LVLValue = 1;
            PlayerPrefs.SetInt("LVLValue", LVLValue);
        }

        // Each block repeats one pattern for level n. If SVn >= 1, the next level gets its emptyN
        // sprite and its button is enabled. Then an SVn of 1, 2 or 3 picks level n's gwiazdka
        // sprite, and level n's own button is enabled. Example: LVLValue 3 with SV1 = 2, SV2 = 1
        // and SV3 = 0 gives LVLO1 gwiazdka2, LVLO2 gwiazdka1 and LVLO3 empty2. LVL1 to LVL3 are
        // enabled and LVL4 is left as in the scene.
        if (LVLValue >= 1)
        {
            
            // Only level 1 gets a base sprite here; every later level gets its base sprite from
            // the block before it.
            LVLO1.GetComponent<Image>().sprite = empty1;
            
            if (SV1 >= 1)
            {
                LVLO2.GetComponent<Image>().sprite = empty1;
                LVL2.enabled = true;
            }

            if (SV1 == 1)
            {
                LVLO1.GetComponent<Image>().sprite = gwiazdka1;
            }
            // Separate from the == 1 test above, but the three equality cases cannot overlap, so
            // at most one gwiazdka sprite is set per level.
            if (SV1 == 2)
            {
                LVLO1.GetComponent<Image>().sprite = gwiazdka2;
            }
            else if (SV1 == 3)
            {
                LVLO1.GetComponent<Image>().sprite = gwiazdka3;
            }
            // Enabled last and unconditionally within the block, so level 1 is clickable even with
            // SV1 at 0.
            LVL1.enabled = true;
        }
        
        // Each SVn is read before its range test, so the field holds the saved value even when its
        // block is skipped.
        SV2 = PlayerPrefs.GetInt("SV2");
        if (LVLValue >= 2)
        {
            if (SV2 >= 1)
            {
                LVLO3.GetComponent<Image>().sprite = empty2;
                LVL3.enabled = true;
            }
            if (SV2 == 1)
            {
                LVLO2.GetComponent<Image>().sprite = gwiazdka1;
            }
            if (SV2 == 2)
            {
                LVLO2.GetComponent<Image>().sprite = gwiazdka2;
            }
            else if (SV2 == 3)
            {
                LVLO2.GetComponent<Image>().sprite = gwiazdka3;
            }
            LVL2.enabled = true;
        }
        SV3 = PlayerPrefs.GetInt("SV3");
        if (LVLValue >= 3)
        {
            if (SV3 >= 1)
            {
                LVLO4.GetComponent<Image>().sprite = empty3;
                LVL4.enabled = true;
            }
            if (SV3 == 1)
            {
                LVLO3.GetComponent<Image>().sprite = gwiazdka1;
            }
            if (SV3 == 2)
            {
                LVLO3.GetComponent<Image>().sprite = gwiazdka2;
            }
            else if (SV3 == 3)
            {
                LVLO3.GetComponent<Image>().sprite = gwiazdka3;
            }
            LVL3.enabled = true;
        }
        SV4 = PlayerPrefs.GetInt("SV4");
        if (LVLValue >= 4)
        {
            if (SV4 >= 1)
            {
                LVLO5.GetComponent<Image>().sprite = empty4;
                LVL5.enabled = true;
            }
            if (SV4 == 1)
            {
                LVLO4.GetComponent<Image>().sprite = gwiazdka1;
            }
            if (SV4 == 2)
            {
                LVLO4.GetComponent<Image>().sprite = gwiazdka2;
            }
            else if (SV4 == 3)
            {
                LVLO4.GetComponent<Image>().sprite = gwiazdka3;
            }
            LVL4.enabled = true;
        }
        SV5 = PlayerPrefs.GetInt("SV5");
        if (LVLValue >= 5)
        {
            if (SV5 >= 1)
            {
                LVLO6.GetComponent<Image>().sprite = empty5;
                LVL6.enabled = true;
            }
            if (SV5 == 1)
            {
                LVLO5.GetComponent<Image>().sprite = gwiazdka1;
            }
            if (SV5 == 2)
            {
                LVLO5.GetComponent<Image>().sprite = gwiazdka2;
            }
            else if (SV5 == 3)
            {
                LVLO5.GetComponent<Image>().sprite = gwiazdka3;
            }
            LVL5.enabled = true;
        }
        SV6 = PlayerPrefs.GetInt("SV6");
        if (LVLValue >= 6)
        {
            if (SV6 >= 1)
            {
                LVLO7.GetComponent<Image>().sprite = empty6;
                LVL7.enabled = true;
            }
            if (SV6 == 1)
            {
                LVLO6.GetComponent<Image>().sprite = gwiazdka1;
            }
            if (SV6 == 2)
            {
                LVLO6.GetComponent<Image>().sprite = gwiazdka2;
            }
            else if (SV6 == 3)
            {
                LVLO6.GetComponent<Image>().sprite = gwiazdka3;
            }
            LVL6.enabled = true;
        }
        SV7 = PlayerPrefs.GetInt("SV7");
        if (LVLValue >= 7)

            {
            if (SV7 >= 1)
            {
                LVLO8.GetComponent<Image>().sprite = empty7;
                LVL8.enabled = true;
            }
            if (SV7 == 1)
            {
                LVLO7.GetComponent<Image>().sprite = gwiazdka1;
            }
            if (SV7 == 2)
            {
                LVLO7.GetComponent<Image>().sprite = gwiazdka2;
            }
            else if (SV7 == 3)
            {
                LVLO7.GetComponent<Image>().sprite = gwiazdka3;
            }
            LVL7.enabled = true;
        }
        SV8 = PlayerPrefs.GetInt("SV8");
        if (LVLValue >= 8)
        {
            if (SV8 >= 1)
            {
                LVLO9.GetComponent<Image>().sprite = empty8;
                LVL9.enabled = true;
            }
            if (SV8 == 1)
            {
                LVLO8.GetComponent<Image>().sprite = gwiazdka1;
            }
            if (SV8 == 2)
            {
                LVLO8.GetComponent<Image>().sprite = gwiazdka2;
            }
            else if (SV8 == 3)
            {
                LVLO8.GetComponent<Image>().sprite = gwiazdka3;
            }
            LVL8.enabled = true;
        }
        SV9 = PlayerPrefs.GetInt("SV9");
        if (LVLValue >= 9)
        {
            if (SV9 >= 1)
            {
                LVLO10.GetComponent<Image>().sprite = empty9;
                LVL10.enabled = true;
            }
            if (SV9 == 1)
            {
                LVLO9.GetComponent<Image>().sprite = gwiazdka1;
            }
            if (SV9 == 2)
            {
                LVLO9.GetComponent<Image>().sprite = gwiazdka2;
            }
            else if (SV9 == 3)
            {
                LVLO9.GetComponent<Image>().sprite = gwiazdka3;
            }
            LVL9.enabled = true;
        }
        SV10 = PlayerPrefs.GetInt("SV10");
        if (LVLValue >= 10)
        {
            if (SV10 >= 1)
            {
                // From this block on, the next level's base sprite goes on the Image attached to
                // the Button LVL11 (then LVL12 to LVL15), so those buttons' GameObjects must carry
                // an Image.
                LVL11.GetComponent<Image>().sprite = empty10;
                LVL11.enabled = true;
            }
            if (SV10 == 1)
            {
                LVLO10.GetComponent<Image>().sprite = gwiazdka1;
            }
            if (SV10 == 2)
            {
                LVLO10.GetComponent<Image>().sprite = gwiazdka2;
            }
            else if (SV10 == 3)
            {
                LVLO10.GetComponent<Image>().sprite = gwiazdka3;
            }
            LVL10.enabled = true;
        }
        SV11 = PlayerPrefs.GetInt("SV11");
        if (LVLValue >= 11)
        {
            if (SV11 >= 1)
            {
                LVL12.GetComponent<Image>().sprite = empty11;
                LVL12.enabled = true;
            }
            if (SV11 == 1)
            {
                LVLO11.GetComponent<Image>().sprite = gwiazdka1;
            }
            if (SV11 == 2)
            {
                LVLO11.GetComponent<Image>().sprite = gwiazdka2;
            }
            else if (SV11 == 3)
            {
                LVLO11.GetComponent<Image>().sprite = gwiazdka3;
            }
            LVL11.enabled = true;
        }
        SV12 = PlayerPrefs.GetInt("SV12");
        if (LVLValue >= 12)
        {
            if (SV12 >= 1)
            {
                LVL13.GetComponent<Image>().sprite = empty12;
                LVL13.enabled = true;
            }
            if (SV12 == 1)
            {
                LVLO12.GetComponent<Image>().sprite = gwiazdka1;
            }
            if (SV12 == 2)
            {
                LVLO12.GetComponent<Image>().sprite = gwiazdka2;
            }
            else if (SV12 == 3)
            {
                LVLO12.GetComponent<Image>().sprite = gwiazdka3;
            }
            LVL12.enabled = true;
        }
        SV13 = PlayerPrefs.GetInt("SV13");
        if (LVLValue >= 13)
        {
            if (SV13 >= 1)
            {
                LVL14.GetComponent<Image>().sprite = empty13;
                LVL14.enabled = true;
            }
            if (SV13 == 1)
            {
                LVLO13.GetComponent<Image>().sprite = gwiazdka1;
            }
            if (SV13 == 2)
            {
                LVLO13.GetComponent<Image>().sprite = gwiazdka2;
            }
            else if (SV13 == 3)
            {
                LVLO13.GetComponent<Image>().sprite = gwiazdka3;
            }
            LVL13.enabled = true;
        }
        SV14 = PlayerPrefs.GetInt("SV14");
        if (LVLValue >= 14)
        {
            if (SV14 >= 1)
            {
                LVL15.GetComponent<Image>().sprite = empty14;
                LVL15.enabled = true;
            }
            if (SV14 == 1)
            {
                LVLO14.GetComponent<Image>().sprite = gwiazdka1;
            }
            if (SV14 == 2)
            {
                LVLO14.GetComponent<Image>().sprite = gwiazdka2;
            }
            else if (SV14 == 3)
            {
                LVLO14.GetComponent<Image>().sprite = gwiazdka3;
            }
            LVL14.enabled = true;
        }

        SV15 = PlayerPrefs.GetInt("SV15");
        if (LVLValue >= 15)
        {

            // Progress carries into the second set here: SV15 >= 1 puts Stars[0] on slot 0 and
            // enables its button.
            if (SV15 >= 1)
            {
                LVLsOb[0].GetComponent<Image>().sprite = Stars[0];
                LVLsBu[0].enabled = true;
            }
            if (SV15 == 1)
            {
                LVLO15.GetComponent<Image>().sprite = gwiazdka1;
            }
            if (SV15 == 2)
            {
                LVLO15.GetComponent<Image>().sprite = gwiazdka2;
            }
            else if (SV15 == 3)
            {
                LVLO15.GetComponent<Image>().sprite = gwiazdka3;
            }
            LVL15.enabled = true;
        }
        // For each slot x the loop re-reads "values" and the key "StarV" + x, and handles the slot
        // only when values >= x + 20. A StarV of at least 1 enables slot x's button and unlocks
        // slot x + 1 with Stars[x]; a value of 1 to 3 picks slot x's gwiazdka sprite. Example:
        // with values 21, StarV0 = 3 and StarV1 = 0, slot 0 shows gwiazdka3, slot 1 shows Stars[0]
        // and is enabled, and slot 2 is not handled.
        for (int x = 0; x < StarV.Length; x++)
        {
                values = PlayerPrefs.GetInt("values");
                StarV[x] = PlayerPrefs.GetInt("StarV" + x);
            if (values >=x+20)
            {
                // Logs slot 0's value to the console on each handled iteration, whatever x is.
                print(StarV[0]);
            if (StarV[x]>= 1)
            {
                    LVLsBu[x].enabled = true;
                    LVLsOb[x+1].GetComponent<Image>().sprite = Stars[x];
                    LVLsBu[x + 1].enabled = true;
                }
                if (StarV[x] == 1)
                {
                    LVLsOb[x].GetComponent<Image>().sprite = gwiazdka1;
                }
                if (StarV[x] == 2)
                {
                    LVLsOb[x].GetComponent<Image>().sprite = gwiazdka2;
                }
                else if (StarV[x] == 3)
                {
                    LVLsOb[x].GetComponent<Image>().sprite = gwiazdka3;
                }
            }
        }
    }
    /// <summary>
    /// Has no progress check. It both asks DPLoadScreen for "StoryMode_1" and calls
    /// SceneManager.LoadScene with build index 1 directly.
    /// </summary>
    public void lvl1f()
    {
        DPLoadScreen.Instance.LoadLevel("StoryMode_1", true, "LoadScreenPressToContinue");
        SceneManager.LoadScene(1);
    }
    /// <summary>
    /// Each lvlNf for N from 2 to 15 loads "StoryMode_N" only when LVLValue, as read in Start, is
    /// at least N - 1; for example, lvl5f needs 4. Otherwise the click does nothing.
    /// </summary>
    public void lvl2f()
    {
        if (LVLValue >= 1)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode_2", true, "LoadScreenPressToContinue");
        }

    }
    public void lvl3f()
    {
        if (LVLValue >= 2)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode_3", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl4f()
    {
        if (LVLValue >= 3)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode_4", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl5f()
    {
        if (LVLValue >= 4)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode_5", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl6f()
    {
        if (LVLValue >= 5)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode_6", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl7f()
    {
        if (LVLValue >= 6)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode_7", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl8f()
    {
        if (LVLValue >= 7)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode_8", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl9f()
    {
        if (LVLValue >= 8)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode_9", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl10f()
    {
        if (LVLValue >= 9)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode_10", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl11f()
    {
        if (LVLValue >= 10)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode_11", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl12f()
    {
        if (LVLValue >= 11)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode_12", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl13f()
    {
        if (LVLValue >= 12)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode_13", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl14f()
    {
        if (LVLValue >= 13)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode_14", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl15f()
    {
        if (LVLValue >= 14)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode_15", true, "LoadScreenPressToContinue");
        }
    }
    //ACT2 LVLS
    public void lvl1f2()
    {
        // Each lvlNf2 re-reads "values" on every click and loads "StoryMode2_N" when values >= 18
        // + N. So lvl1f2 needs 19, lvl6f2 needs 24 and lvl15f2 needs 33; a failed check does
        // nothing.
        values = PlayerPrefs.GetInt("values");
        if (values >= 19)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode2_1", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl2f2()
    {
        values = PlayerPrefs.GetInt("values");
        if (values >= 20)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode2_2", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl3f2()
    {
        values = PlayerPrefs.GetInt("values");
        if (values >= 21)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode2_3", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl4f2()
    {
        values = PlayerPrefs.GetInt("values");
        if (values >= 22)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode2_4", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl5f2()
    {
        values = PlayerPrefs.GetInt("values");
        if (values >= 23)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode2_5", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl6f2()
    {
        values = PlayerPrefs.GetInt("values");
        print(values);
        if (values >= 24)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode2_6", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl7f2()
    {
        values = PlayerPrefs.GetInt("values");
        if (values >= 25)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode2_7", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl8f2()
    {
        values = PlayerPrefs.GetInt("values");
        if (values >= 26)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode2_8", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl9f2()
    {
        values = PlayerPrefs.GetInt("values");
        if (values >= 27)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode2_9", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl10f2()
    {
        values = PlayerPrefs.GetInt("values");
        if (values >= 28)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode2_10", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl11f2()
    {
        values = PlayerPrefs.GetInt("values");
        if (values >= 29)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode2_11", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl12f2()
    {
        values = PlayerPrefs.GetInt("values");
        if (values >= 30)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode2_12", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl13f2()
    {
        values = PlayerPrefs.GetInt("values");
        if (values >= 31)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode2_13", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl14f2()
    {
        values = PlayerPrefs.GetInt("values");
        if (values >= 32)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode2_14", true, "LoadScreenPressToContinue");
        }
    }
    public void lvl15f2()
    {
        values = PlayerPrefs.GetInt("values");
        if (values >= 33)
        {
            DPLoadScreen.Instance.LoadLevel("StoryMode2_15", true, "LoadScreenPressToContinue");
        }
    }
    /// <summary>
    /// garage, ChalangeMode and Multi load their scenes with no progress check.
    /// </summary>
    public void garage()
    {
        DPLoadScreen.Instance.LoadLevel("Garage", true, "LoadScreenPressToContinue");
    }
    public void Strike()
    {
        LVLs2.SetActive(true);
    }
    public void Strikeback()
    {
        LVLs2.SetActive(false);
    }
    public void Credits()
    {
        POOP.SetActive(true);
    }
    public void ChalangeMode()
    {
        DPLoadScreen.Instance.LoadLevel("Timer", true, "LoadScreenPressToContinue");
    }
    public void StoreMode()
    {
        LVLs.SetActive(true);
    }
    public void Multi()
    {
        DPLoadScreen.Instance.LoadLevel("2Players", true, "LoadScreenPressToContinue");
    }
    /// <summary>
    /// Opens a store page through Application.OpenURL and requests a quit. It then kills the
    /// current process, which ends it at once whatever Application.Quit did.
    /// </summary>
    public void EXITT()
    {
        Application.OpenURL("market://details?id=YOUR_APP_ID");
        Application.Quit();
        System.Diagnostics.Process.GetCurrentProcess().Kill();

    }
    /// <summary>
    /// A missing or zero "TUT" requests the tutorial scene. Choose is shown either way, since the
    /// method does not return after the request.
    /// </summary>
    public void play()
    {
        TUT = PlayerPrefs.GetInt("TUT") > 0;
        if (!TUT)
        {
            DPLoadScreen.Instance.LoadLevel("Tutorial", true, "LoadScreenPressToContinue");
        }
        Choose.SetActive(true);
    }

    // Update is called once per frame
    void Update () {
        // KeyCode.Escape also reports the Android back button, so back closes LVLs, LVLs2 and
        // Choose together in one frame.
        if(Input.GetKeyDown(KeyCode.Escape))
    {
            LVLs.SetActive(false);
            LVLs2.SetActive(false);
            Choose.SetActive(false);
        
    }
}
}
