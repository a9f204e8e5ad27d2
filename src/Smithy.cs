/*
 * Rolls random stock for a gear shop and prices it. GetGear fills ten weapon slots (SW1–SW10) and
 * ten armour slots (SA1–SA10). Each slot is a Vector3 whose x is a gear type from GetGearType,
 * whose y is a quality from GetGearQuality weighted by the player's story progress, and whose z is
 * either 1 or a value from the DKPShop component on the OtherData object. GetGearPrice turns a
 * type and quality pair into a price, taking the weapon or armour table from GearType on the
 * Smithy attached to OtherData. Both depend on the PlayerData and OtherData objects located in
 * Start, and the random helpers share the field Q.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The slot fields are public, so Unity shows the rolled stock in the Inspector and other scripts
/// can read it directly.
/// </summary>
public class Smithy : MonoBehaviour
{
    /// <summary>
    /// Weapon slots. x is the gear type, which GetGearType rolls as 2–4, 6–8 or 10–12, or 0 in its
    /// fall-through case. y is the quality from 1 to 4, and GetGear always sets z to 1.
    /// </summary>
    public Vector3 SW1;
    public Vector3 SW2;
    public Vector3 SW3;
    public Vector3 SW4;
    public Vector3 SW5;
    public Vector3 SW6;
    public Vector3 SW7;
    public Vector3 SW8;
    public Vector3 SW9;
    public Vector3 SW10;

    /// <summary>
    /// Armour slots use the same x and y encoding as SW1–SW10, but z holds the result of
    /// DKPShop.GetGearPoint on OtherData, which is called afresh for each slot.
    /// </summary>
    public Vector3 SA1;
    public Vector3 SA2;
    public Vector3 SA3;
    public Vector3 SA4;
    public Vector3 SA5;
    public Vector3 SA6;
    public Vector3 SA7;
    public Vector3 SA8;
    public Vector3 SA9;
    public Vector3 SA10;

    Vector3 NowGear;

    public float NowPage;
    /// <summary>
    /// 1 shows the weapon row (SW) and selects the weapon price table; 2 shows the armour row
    /// (SA), and any value but 1 selects the armour price table.
    /// GetGearPrice reads this field from the Smithy on OtherData.
    /// </summary>
    public float GearType;//1为武器，2为护甲
    public float NowBagSpace;

    /// <summary>
    /// Looked up by name once in Start and stays null if no object called PlayerData exists; every
    /// quality roll reads PlayerData through it.
    /// </summary>
    GameObject PD;
    GameObject OD;
    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find only finds active objects, so both objects must be active in the scene
        // when Start runs; GetGear or GetGearPrice called before Start would dereference null
        // references.
        PD = GameObject.Find("PlayerData");
        OD = GameObject.Find("OtherData");
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// I.x is the gear type and I.y the quality; I.z is ignored. Matching uses exact float
    /// equality, so only whole values 1–12 for x and 1–4 for y hit a table entry, and anything
    /// else, including a slot whose type roll fell through to 0, gets 0. The table choice comes
    /// from the Smithy on OtherData, so setting GearType on a different Smithy instance does not
    /// change it.
    /// </summary>
    public float GetGearPrice(Vector3 I)
    {
        // Weapon prices depend on both type and quality. For example, type 2 at quality 4 costs 36,
        // and type 10 at quality 4 costs 20. Within each type the price roughly doubles from
        // quality 3 to quality 4.
        if (OD.GetComponent<Smithy>().GearType == 1)        //武器
        {
            // Weapon types fall into four price tiers across qualities 1 to 4: types 1 and 10–12
            // cost 4/6/10/20, types 2–5 cost 8/12/18/36, types 6–7 cost 6/8/14/28, and types 8–9
            // cost 5/8/13/26. For example, a weapon of type 8 at quality 3 returns 13.
            if (I.x == 1)
            {
                if (I.y == 1)
                {
                    return 4;
                }
                else if (I.y == 2)
                {
                    return 6;
                }
                else if (I.y == 3)
                {
                    return 10;
                }
                else if (I.y == 4)
                {
                    return 20;
                }
            }
            else if (I.x == 2)
            {
                if (I.y == 1)
                {
                    return 8;
                }
                else if (I.y == 2)
                {
                    return 12;
                }
                else if (I.y == 3)
                {
                    return 18;
                }
                else if (I.y == 4)
                {
                    return 36;
                }
            }
            else if (I.x == 3)
            {
                if (I.y == 1)
                {
                    return 8;
                }
                else if (I.y == 2)
                {
                    return 12;
                }
                else if (I.y == 3)
                {
                    return 18;
                }
                else if (I.y == 4)
                {
                    return 36;
                }
            }
            else if (I.x == 4)
            {
                if (I.y == 1)
                {
                    return 8;
                }
                else if (I.y == 2)
                {
                    return 12;
                }
                else if (I.y == 3)
                {
                    return 18;
                }
                else if (I.y == 4)
                {
                    return 36;
                }
            }
            else if (I.x == 5)
            {
                if (I.y == 1)
                {
                    return 8;
                }
                else if (I.y == 2)
                {
                    return 12;
                }
                else if (I.y == 3)
                {
                    return 18;
                }
                else if (I.y == 4)
                {
                    return 36;
                }
            }
            else if (I.x == 6)
            {
                if (I.y == 1)
                {
                    return 6;
                }
                else if (I.y == 2)
                {
                    return 8;
                }
                else if (I.y == 3)
                {
                    return 14;
                }
                else if (I.y == 4)
                {
                    return 28;
                }
            }
            else if (I.x == 7)
            {
                if (I.y == 1)
                {
                    return 6;
                }
                else if (I.y == 2)
                {
                    return 8;
                }
                else if (I.y == 3)
                {
                    return 14;
                }
                else if (I.y == 4)
                {
                    return 28;
                }
            }
            else if (I.x == 8)
            {
                if (I.y == 1)
                {
                    return 5;
                }
                else if (I.y == 2)
                {
                    return 8;
                }
                else if (I.y == 3)
                {
                    return 13;
                }
                else if (I.y == 4)
                {
                    return 26;
                }
            }
            else if (I.x == 9)
            {
                if (I.y == 1)
                {
                    return 5;
                }
                else if (I.y == 2)
                {
                    return 8;
                }
                else if (I.y == 3)
                {
                    return 13;
                }
                else if (I.y == 4)
                {
                    return 26;
                }
            }
            else if (I.x == 10)
            {
                if (I.y == 1)
                {
                    return 4;
                }
                else if (I.y == 2)
                {
                    return 6;
                }
                else if (I.y == 3)
                {
                    return 10;
                }
                else if (I.y == 4)
                {
                    return 20;
                }
            }
            else if (I.x == 11)
            {
                if (I.y == 1)
                {
                    return 4;
                }
                else if (I.y == 2)
                {
                    return 6;
                }
                else if (I.y == 3)
                {
                    return 10;
                }
                else if (I.y == 4)
                {
                    return 20;
                }
            }
            else if (I.x == 12)
            {
                if (I.y == 1)
                {
                    return 4;
                }
                else if (I.y == 2)
                {
                    return 6;
                }
                else if (I.y == 3)
                {
                    return 10;
                }
                else if (I.y == 4)
                {
                    return 20;
                }
            }
        }
        else    //护甲
        {
            // Every armour type shares the same ladder, so the armour price depends only on
            // quality: 4, 6, 10 or 20 for qualities 1 to 4. Type 7 at quality 2, for instance,
            // returns 6.
            if (I.x == 1)
            {
                if (I.y == 1)
                {
                    return 4;
                }
                else if (I.y == 2)
                {
                    return 6;
                }
                else if (I.y == 3)
                {
                    return 10;
                }
                else if (I.y == 4)
                {
                    return 20;
                }
            }
            else if (I.x == 2)
            {
                if (I.y == 1)
                {
                    return 4;
                }
                else if (I.y == 2)
                {
                    return 6;
                }
                else if (I.y == 3)
                {
                    return 10;
                }
                else if (I.y == 4)
                {
                    return 20;
                }
            }
            else if (I.x == 3)
            {
                if (I.y == 1)
                {
                    return 4;
                }
                else if (I.y == 2)
                {
                    return 6;
                }
                else if (I.y == 3)
                {
                    return 10;
                }
                else if (I.y == 4)
                {
                    return 20;
                }
            }
            else if (I.x == 4)
            {
                if (I.y == 1)
                {
                    return 4;
                }
                else if (I.y == 2)
                {
                    return 6;
                }
                else if (I.y == 3)
                {
                    return 10;
                }
                else if (I.y == 4)
                {
                    return 20;
                }
            }
            else if (I.x == 5)
            {
                if (I.y == 1)
                {
                    return 4;
                }
                else if (I.y == 2)
                {
                    return 6;
                }
                else if (I.y == 3)
                {
                    return 10;
                }
                else if (I.y == 4)
                {
                    return 20;
                }
            }
            else if (I.x == 6)
            {
                if (I.y == 1)
                {
                    return 4;
                }
                else if (I.y == 2)
                {
                    return 6;
                }
                else if (I.y == 3)
                {
                    return 10;
                }
                else if (I.y == 4)
                {
                    return 20;
                }
            }
            else if (I.x == 7)
            {
                if (I.y == 1)
                {
                    return 4;
                }
                else if (I.y == 2)
                {
                    return 6;
                }
                else if (I.y == 3)
                {
                    return 10;
                }
                else if (I.y == 4)
                {
                    return 20;
                }
            }
            else if (I.x == 8)
            {
                if (I.y == 1)
                {
                    return 4;
                }
                else if (I.y == 2)
                {
                    return 6;
                }
                else if (I.y == 3)
                {
                    return 10;
                }
                else if (I.y == 4)
                {
                    return 20;
                }
            }
            else if (I.x == 9)
            {
                if (I.y == 1)
                {
                    return 4;
                }
                else if (I.y == 2)
                {
                    return 6;
                }
                else if (I.y == 3)
                {
                    return 10;
                }
                else if (I.y == 4)
                {
                    return 20;
                }
            }
            else if (I.x == 10)
            {
                if (I.y == 1)
                {
                    return 4;
                }
                else if (I.y == 2)
                {
                    return 6;
                }
                else if (I.y == 3)
                {
                    return 10;
                }
                else if (I.y == 4)
                {
                    return 20;
                }
            }
            else if (I.x == 11)
            {
                if (I.y == 1)
                {
                    return 4;
                }
                else if (I.y == 2)
                {
                    return 6;
                }
                else if (I.y == 3)
                {
                    return 10;
                }
                else if (I.y == 4)
                {
                    return 20;
                }
            }
            else if (I.x == 12)
            {
                if (I.y == 1)
                {
                    return 4;
                }
                else if (I.y == 2)
                {
                    return 6;
                }
                else if (I.y == 3)
                {
                    return 10;
                }
                else if (I.y == 4)
                {
                    return 20;
                }
            }
        }

        // Reached for any type outside 1–12 or any quality outside 1–4 in either table, so the
        // caller gets a price of 0 rather than an error.
        return 0;
    }



    /// <summary>
    /// Rerolls all twenty slots at once and overwrites the previous stock. Each slot is drawn
    /// independently, so the same type and quality can appear in several slots. Quality uses the
    /// story-based odds of GetGearQuality.
    /// </summary>
    public void GetGear()
    {
        // C# evaluates constructor arguments left to right, so GetGearType draws from Random.value
        // before GetGearQuality does. Each call overwrites Q with a fresh draw, so the type and
        // the quality of a slot are independent.
        SW1 = new Vector3(GetGearType(), GetGearQuality(), 1);
        SW2 = new Vector3(GetGearType(), GetGearQuality(), 1);
        SW3 = new Vector3(GetGearType(), GetGearQuality(), 1);
        SW4 = new Vector3(GetGearType(), GetGearQuality(), 1);
        SW5 = new Vector3(GetGearType(), GetGearQuality(), 1);

        SW6 = new Vector3(GetGearType(), GetGearQuality(), 1);
        SW7 = new Vector3(GetGearType(), GetGearQuality(), 1);
        SW8 = new Vector3(GetGearType(), GetGearQuality(), 1);
        SW9 = new Vector3(GetGearType(), GetGearQuality(), 1);
        SW10 = new Vector3(GetGearType(), GetGearQuality(), 1);

        // GetGearPoint is called on the DKPShop component of OtherData once per armour slot, after
        // that slot's type and quality have been rolled.
        SA1 = new Vector3(GetGearType(), GetGearQuality(), OD.GetComponent<DKPShop>().GetGearPoint());
        SA2 = new Vector3(GetGearType(), GetGearQuality(), OD.GetComponent<DKPShop>().GetGearPoint());
        SA3 = new Vector3(GetGearType(), GetGearQuality(), OD.GetComponent<DKPShop>().GetGearPoint());
        SA4 = new Vector3(GetGearType(), GetGearQuality(), OD.GetComponent<DKPShop>().GetGearPoint());
        SA5 = new Vector3(GetGearType(), GetGearQuality(), OD.GetComponent<DKPShop>().GetGearPoint());

        SA6 = new Vector3(GetGearType(), GetGearQuality(), OD.GetComponent<DKPShop>().GetGearPoint());
        SA7 = new Vector3(GetGearType(), GetGearQuality(), OD.GetComponent<DKPShop>().GetGearPoint());
        SA8 = new Vector3(GetGearType(), GetGearQuality(), OD.GetComponent<DKPShop>().GetGearPoint());
        SA9 = new Vector3(GetGearType(), GetGearQuality(), OD.GetComponent<DKPShop>().GetGearPoint());
        SA10 = new Vector3(GetGearType(), GetGearQuality(), OD.GetComponent<DKPShop>().GetGearPoint());
    }
    /// <summary>
    /// Holds the latest Random.value draw and is shared by all three roll methods, so its value
    /// means something only inside the method that just set it.
    /// </summary>
    float Q;
    /// <summary>
    /// Maps one Random.value draw onto nine types in steps of 0.11. For example, Q = 0.50 falls in
    /// [0.44, 0.55) and yields 7. Types 1, 5 and 9 are never returned, and type 12 covers [0.88,
    /// 1.00), a slightly wider band than the others.
    /// </summary>
    float GetGearType()
    {
        Q = Random.value;
        if (Q < 0.11f)
        {
            return 2;
        }
        else if (Q < 0.22f)
        {
            return 3;
        }
        else if (Q < 0.33f)
        {
            return 4;
        }
        else if (Q < 0.44f)
        {
            return 6;
        }
        else if (Q < 0.55f)
        {
            return 7;
        }
        else if (Q < 0.66f)
        {
            return 8;
        }
        else if (Q < 0.77f)
        {
            return 10;
        }
        else if (Q < 0.88f)
        {
            return 11;
        }
        else if (Q < 1.00f)
        {
            return 12;
        }
        // Random.value can return exactly 1.0, which fails every test above and yields type 0;
        // GetGearPrice prices such a slot at 0.
        return 0;
    }
    /// <summary>
    /// Uses three bands of PlayerData.Story: below 300, from 300 up to but not including 600, and
    /// 600 or above. Higher bands unlock higher qualities: quality 3 first appears at 300 and
    /// quality 4 at 600.
    /// </summary>
    float GetGearQuality()      //按剧情进度刷装备概率
    {
        Q = Random.value;
        if (PD.GetComponent<PlayerData>().Story < 300) 
        {
            // Below 300 the odds are 70% quality 1 and 30% quality 2; any draw of 0.7 or more
            // gives 2.
            if (Q < 0.7f)
            {
                return 1;
            }
            else
            {
                return 2;
            }
        }
        else if (PD.GetComponent<PlayerData>().Story < 600)
        {
            // Odds here are 60% quality 1, 25% quality 2 and 15% quality 3. The final Q > 0 test
            // always holds at that point because Q is already at least 0.85.
            if (Q < 0.6f)
            {
                return 1;
            }
            else if (Q < 0.85f)
            {
                return 2;
            }
            else if (Q > 0.00f)
            {
                return 3;
            }
        }
        else if (PD.GetComponent<PlayerData>().Story > 0)
        {
            // Handles Story of 600 and above, since any such value also passes the Story > 0 test.
            // Odds are 50%, 30%, 15% and 5% for qualities 1 to 4; for example, Q = 0.9 gives
            // quality 3.
            if (Q < 0.5f)
            {
                return 1;
            }
            else if (Q < 0.8f)
            {
                return 2;
            }
            else if (Q < 0.95f)
            {
                return 3;
            }
            else if (Q > 0.00f)
            {
                return 4;
            }
        }
        // Reached only when none of the Story comparisons above holds.
        return 0;
    }

    /// <summary>
    /// Follows the same pattern as GetGearQuality but bands by PlayerData.Level: below 10, from 10
    /// up to but not including 19, and 19 or above. Quality 3 first appears at level 10 and quality
    /// 4 at level 19.
    /// </summary>
    float GetGearQualityByLv()      //按玩家等级刷装备概率
    {
        Q = Random.value;
        if (PD.GetComponent<PlayerData>().Level < 10)
        {
            // Below level 10 the odds are 60% quality 1 and 40% quality 2.
            if (Q < 0.6f)
            {
                return 1;
            }
            else
            {
                return 2;
            }
        }
        else if (PD.GetComponent<PlayerData>().Level < 19)
        {
            // Below level 19 the odds are 40% quality 1, 35% quality 2 and 25% quality 3. The
            // closing Q > 0 test is always true once Q is at least 0.75.
            if (Q < 0.4f)
            {
                return 1;
            }
            else if (Q < 0.75f)
            {
                return 2;
            }
            else if (Q > 0.00f)
            {
                return 3;
            }
        }
        else if (PD.GetComponent<PlayerData>().Level > 0)
        {
            // Level 19 and above lands here, with 30%, 40%, 25% and 5% for qualities 1 to 4, so Q
            // = 0.96 yields quality 4.
            if (Q < 0.3f)
            {
                return 1;
            }
            else if (Q < 0.7f)
            {
                return 2;
            }
            else if (Q < 0.95f)
            {
                return 3;
            }
            else if (Q > 0.00f)
            {
                return 4;
            }
        }
        // Reached only if none of the Level comparisons above holds.
        return 0;
    }
}
