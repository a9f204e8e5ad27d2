/*
 * Holds a shop's current stock in twenty Vector3 slots and looks up prices for goods. GetGoods
 * rerolls the stock from the PlayerData Story value, storing a good's number in x, 0 in y and a
 * random count in z. GetPrice picks a fixed price table from the flags on the InStory component of
 * the OtherData object, or from ItemType, and indexes it by x (and by y for weapons and armor).
 * GetSPrice picks its table from the PlayerData Area instead. All three read the PD and OD
 * references that Start fills, so none of them may run before Start has. Any key that no table
 * lists yields 233.
 */
using UnityEngine;

public class GoodsList : MonoBehaviour
{
    /// <summary>
    /// GetGoods fills these slots as (number, 0, count). A slot that the chosen Story branch does
    /// not assign keeps its previous value, and SS10 is not assigned by any branch of GetGoods.
    /// </summary>
    public Vector3 SI1, SI2, SI3, SI4, SI5;
    public Vector3 SI6, SI7, SI8, SI9, SI10;
    public Vector3 SS1, SS2, SS3, SS4, SS5;
    public Vector3 SS6, SS7, SS8, SS9, SS10;

    private Vector3 NowItem;
    /// <summary>
    /// GetPrice reads ItemType only after all four InStory flags are false. It reads the value from
    /// the GoodsList on the OtherData object, so setting it on another instance changes nothing
    /// there.
    /// </summary>
    public float NowPage, ItemType;
    /// <summary>
    /// Start finds both objects by name once. GameObject.Find returns null when no active object
    /// has that name, and each method below then throws on its first GetComponent call.
    /// </summary>
    private GameObject PD, OD;

    // Start is called before the first frame update
    void Start()
    {
        PD = GameObject.Find("PlayerData");
        OD = GameObject.Find("OtherData");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The flag checks form an else-if chain, so only the table of the first true flag is
    /// consulted. For example, with SellItem set, an x of 11 returns 233 even when SellWeapon is
    /// also set. Items are priced by x alone, and z is never read.
    /// </summary>
    public float GetPrice(Vector3 I)
    {
        if (OD.GetComponent<InStory>().SellItem)
        {
            // Item table for x 1 to 10. For example, I = (10, 0, 3) returns 5 and I = (6, 0, 8)
            // returns 3.
            if (I.x == 1) return 1;
            if (I.x == 2) return 1;
            if (I.x == 3) return 2;
            if (I.x == 4) return 2;
            if (I.x == 5) return 2;
            if (I.x == 6) return 3;
            if (I.x == 7) return 1;
            if (I.x == 8) return 1;
            if (I.x == 9) return 1;
            if (I.x == 10) return 5;
        }
        else if (OD.GetComponent<InStory>().SellWeapon)
        {
            // Each weapon kind x has four tiers keyed by y. For example, I = (2, 3, z) returns 9
            // and I = (8, 4, z) returns 13. Comparisons are exact float equality, so y must hold a
            // whole number; a value such as 2.5 matches nothing and falls through to 233.
            if (I.x == 1)
            {
                if (I.y == 1) return 2;
                if (I.y == 2) return 3;
                if (I.y == 3) return 5;
                if (I.y == 4) return 10;
            }
            if (I.x == 2)
            {
                if (I.y == 1) return 4;
                if (I.y == 2) return 6;
                if (I.y == 3) return 9;
                if (I.y == 4) return 18;
            }
            if (I.x == 3)
            {
                if (I.y == 1) return 4;
                if (I.y == 2) return 6;
                if (I.y == 3) return 9;
                if (I.y == 4) return 18;
            }
            if (I.x == 4)
            {
                if (I.y == 1) return 4;
                if (I.y == 2) return 6;
                if (I.y == 3) return 9;
                if (I.y == 4) return 18;
            }
            if (I.x == 5)
            {
                if (I.y == 1) return 4;
                if (I.y == 2) return 6;
                if (I.y == 3) return 9;
                if (I.y == 4) return 18;
            }
            if (I.x == 6)
            {
                if (I.y == 1) return 3;
                if (I.y == 2) return 4;
                if (I.y == 3) return 7;
                if (I.y == 4) return 14;
            }
            if (I.x == 7)
            {
                if (I.y == 1) return 3;
                if (I.y == 2) return 4;
                if (I.y == 3) return 7;
                if (I.y == 4) return 14;
            }
            if (I.x == 8)
            {
                if (I.y == 1) return 3;
                if (I.y == 2) return 4;
                if (I.y == 3) return 7;
                if (I.y == 4) return 13;
            }
            if (I.x == 9)
            {
                if (I.y == 1) return 3;
                if (I.y == 2) return 4;
                if (I.y == 3) return 7;
                if (I.y == 4) return 13;
            }
            if (I.x == 10)
            {
                if (I.y == 1) return 2;
                if (I.y == 2) return 3;
                if (I.y == 3) return 5;
                if (I.y == 4) return 10;
            }
            if (I.x == 11)
            {
                if (I.y == 1) return 2;
                if (I.y == 2) return 3;
                if (I.y == 3) return 5;
                if (I.y == 4) return 10;
            }
            if (I.x == 12)
            {
                if (I.y == 1) return 2;
                if (I.y == 2) return 3;
                if (I.y == 3) return 5;
                if (I.y == 4) return 10;
            }
        }
        else if (OD.GetComponent<InStory>().SellArmor)
        {
            // Every armor kind from 1 to 12 shares the same tier prices 2, 3, 5 and 10 for y 1 to
            // 4. Only the range of x matters here, not its value.
            if (I.x == 1)
            {
                if (I.y == 1) return 2;
                if (I.y == 2) return 3;
                if (I.y == 3) return 5;
                if (I.y == 4) return 10;
            }
            if (I.x == 2)
            {
                if (I.y == 1) return 2;
                if (I.y == 2) return 3;
                if (I.y == 3) return 5;
                if (I.y == 4) return 10;
            }
            if (I.x == 3)
            {
                if (I.y == 1) return 2;
                if (I.y == 2) return 3;
                if (I.y == 3) return 5;
                if (I.y == 4) return 10;
            }
            if (I.x == 4)
            {
                if (I.y == 1) return 2;
                if (I.y == 2) return 3;
                if (I.y == 3) return 5;
                if (I.y == 4) return 10;
            }
            if (I.x == 5)
            {
                if (I.y == 1) return 2;
                if (I.y == 2) return 3;
                if (I.y == 3) return 5;
                if (I.y == 4) return 10;
            }
            if (I.x == 6)
            {
                if (I.y == 1) return 2;
                if (I.y == 2) return 3;
                if (I.y == 3) return 5;
                if (I.y == 4) return 10;
            }
            if (I.x == 7)
            {
                if (I.y == 1) return 2;
                if (I.y == 2) return 3;
                if (I.y == 3) return 5;
                if (I.y == 4) return 10;
            }
            if (I.x == 8)
            {
                if (I.y == 1) return 2;
                if (I.y == 2) return 3;
                if (I.y == 3) return 5;
                if (I.y == 4) return 10;
            }
            if (I.x == 9)
            {
                if (I.y == 1) return 2;
                if (I.y == 2) return 3;
                if (I.y == 3) return 5;
                if (I.y == 4) return 10;
            }
            if (I.x == 10)
            {
                if (I.y == 1) return 2;
                if (I.y == 2) return 3;
                if (I.y == 3) return 5;
                if (I.y == 4) return 10;
            }
            if (I.x == 11)
            {
                if (I.y == 1) return 2;
                if (I.y == 2) return 3;
                if (I.y == 3) return 5;
                if (I.y == 4) return 10;
            }
            if (I.x == 12)
            {
                if (I.y == 1) return 2;
                if (I.y == 2) return 3;
                if (I.y == 3) return 5;
                if (I.y == 4) return 10;
            }
        }
        else if (OD.GetComponent<InStory>().SellSpecialItem)
        {
            
        }
        else if (OD.GetComponent<GoodsList>().ItemType == 1)
        {
            // ItemType 1 prices x 1 to 6 at twice the SellItem prices and x 7 to 9 at the same
            // price. For example, x = 3 returns 4 here against 2 under SellItem.
            if (I.x == 1) return 2;
            if (I.x == 2) return 2;
            if (I.x == 3) return 4;
            if (I.x == 4) return 4;
            if (I.x == 5) return 4;
            if (I.x == 6) return 6;
            if (I.x == 7) return 1;
            if (I.x == 8) return 1;
            if (I.x == 9) return 1;
        }
        else if (OD.GetComponent<GoodsList>().ItemType == 2)
        {
            // ItemType 2 prices repeat 10, 15, 20 across each run of three x values. For example,
            // x = 8 returns 15.
            if (I.x == 1) return 10;
            if (I.x == 2) return 15;
            if (I.x == 3) return 20;
            if (I.x == 4) return 10;
            if (I.x == 5) return 15;
            if (I.x == 6) return 20;
            if (I.x == 7) return 10;
            if (I.x == 8) return 15;
            if (I.x == 9) return 20;
        }
        
        
        
        // This value is returned for any mode or key that no branch above prices, including an x
        // beyond a table's range or a y outside 1 to 4.
        return 233;
    }

    /// <summary>
    /// Areas fall into three groups spaced three apart: 2, 5, 8; 3, 6, 9; and 4, 7, 10. Each group
    /// raises the price of one run of three x values and leaves the other six at 8, 16 and 24. For
    /// example, in Area 5, x = 3 returns 180 while x = 6 returns 24. Any other Area, such as 1,
    /// returns 233 for every x.
    /// </summary>
    public float GetSPrice(Vector3 I)
    {
        if (PD.GetComponent<PlayerData>().Area == 2 || PD.GetComponent<PlayerData>().Area == 5 || PD.GetComponent<PlayerData>().Area == 8)
        {
            if (I.x == 1) return 45;
            if (I.x == 2) return 90;
            if (I.x == 3) return 180;
            if (I.x == 4) return 8;
            if (I.x == 5) return 16;
            if (I.x == 6) return 24;
            if (I.x == 7) return 8;
            if (I.x == 8) return 16;
            if (I.x == 9) return 24;
        }
        else if (PD.GetComponent<PlayerData>().Area == 3 || PD.GetComponent<PlayerData>().Area == 6 || PD.GetComponent<PlayerData>().Area == 9)
        {
            // In this group x 4 to 6 are the high-priced ones, and they rise 45, 75, 135 rather
            // than doubling as in the other two groups.
            if (I.x == 1) return 8;
            if (I.x == 2) return 16;
            if (I.x == 3) return 24;
            if (I.x == 4) return 45;
            if (I.x == 5) return 75;
            if (I.x == 6) return 135;
            if (I.x == 7) return 8;
            if (I.x == 8) return 16;
            if (I.x == 9) return 24;
        }
        else if (PD.GetComponent<PlayerData>().Area == 4 || PD.GetComponent<PlayerData>().Area == 7 || PD.GetComponent<PlayerData>().Area == 10)
        {
            if (I.x == 1) return 8;
            if (I.x == 2) return 16;
            if (I.x == 3) return 24;
            if (I.x == 4) return 8;
            if (I.x == 5) return 16;
            if (I.x == 6) return 24;
            if (I.x == 7) return 45;
            if (I.x == 8) return 90;
            if (I.x == 9) return 180;
        }
        // Also returned for an x outside 1 to 9 when the Area is in one of the listed groups.
        return 233;
    }

    /// <summary>
    /// Each count is Ceil((Random.value + 0.1) * n). Random.value lies between 0 and 1, so the
    /// product starts at 0.1n and the count is never below 1. For example, with n = 10, a
    /// Random.value of 0.45 gives 5.5, which rounds up to 6. Every slot draws its own random value.
    /// </summary>
    public void GetGoods()
    {
        // Story below 300, negative values included, restocks item numbers 1 to 10 with n = 10. It
        // fills only SS1 to SS3, with numbers 1 to 3 and n = 3.
        if (PD.GetComponent<PlayerData>().Story < 300)
        {
            SI1 = new Vector3(1, 0, Mathf.Ceil((Random.value + 0.1f) * 10));
            SI2 = new Vector3(2, 0, Mathf.Ceil((Random.value + 0.1f) * 10));
            SI3 = new Vector3(3, 0, Mathf.Ceil((Random.value + 0.1f) * 10));
            SI4 = new Vector3(4, 0, Mathf.Ceil((Random.value + 0.1f) * 10));
            SI5 = new Vector3(5, 0, Mathf.Ceil((Random.value + 0.1f) * 10));
            SI6 = new Vector3(6, 0, Mathf.Ceil((Random.value + 0.1f) * 10));
            SI7 = new Vector3(7, 0, Mathf.Ceil((Random.value + 0.1f) * 10));
            SI8 = new Vector3(8, 0, Mathf.Ceil((Random.value + 0.1f) * 10));
            SI9 = new Vector3(9, 0, Mathf.Ceil((Random.value + 0.1f) * 10));
            SI10 = new Vector3(10, 0, Mathf.Ceil((Random.value + 0.1f) * 10));
            SS1 = new Vector3(1, 0, Mathf.Ceil((Random.value + 0.1f) * 3));
            SS2 = new Vector3(2, 0, Mathf.Ceil((Random.value + 0.1f) * 3));
            SS3 = new Vector3(3, 0, Mathf.Ceil((Random.value + 0.1f) * 3));
        }else if (PD.GetComponent<PlayerData>().Story < 600)
        {
            // Story from 300 to 599 raises n for the SI slots to 15. The SS slots take numbers in
            // the 100s, skipping 103 and 106, and their n alternates between 6 and 3.
            SI1 = new Vector3(1, 0, Mathf.Ceil((Random.value + 0.1f) * 15));
            SI2 = new Vector3(2, 0, Mathf.Ceil((Random.value + 0.1f) * 15));
            SI3 = new Vector3(3, 0, Mathf.Ceil((Random.value + 0.1f) * 15));
            SI4 = new Vector3(4, 0, Mathf.Ceil((Random.value + 0.1f) * 15));
            SI5 = new Vector3(5, 0, Mathf.Ceil((Random.value + 0.1f) * 15));
            SI6 = new Vector3(6, 0, Mathf.Ceil((Random.value + 0.1f) * 15));
            SI7 = new Vector3(7, 0, Mathf.Ceil((Random.value + 0.1f) * 15));
            SI8 = new Vector3(8, 0, Mathf.Ceil((Random.value + 0.1f) * 15));
            SI9 = new Vector3(9, 0, Mathf.Ceil((Random.value + 0.1f) * 15));
            SI10 = new Vector3(10, 0, Mathf.Ceil((Random.value + 0.1f) * 15));
            SS1 = new Vector3(101, 0, Mathf.Ceil((Random.value + 0.1f) * 6));
            SS2 = new Vector3(102, 0, Mathf.Ceil((Random.value + 0.1f) * 3));
            SS3 = new Vector3(104, 0, Mathf.Ceil((Random.value + 0.1f) * 6));
            SS4 = new Vector3(105, 0, Mathf.Ceil((Random.value + 0.1f) * 3));
            SS5 = new Vector3(107, 0, Mathf.Ceil((Random.value + 0.1f) * 6));
            SS6 = new Vector3(108, 0, Mathf.Ceil((Random.value + 0.1f) * 3));
        }else if (PD.GetComponent<PlayerData>().Story > 0)
        {
            // The two earlier tests already took every Story under 600, so this branch's "> 0"
            // test holds for every remaining value and covers all Story of 600 and above. SI
            // counts use n = 20, and SS1 to SS9 take numbers 101 to 109 with n cycling through 9,
            // 6 and 3.
            SI1 = new Vector3(1, 0, Mathf.Ceil((Random.value + 0.1f) * 20));
            SI2 = new Vector3(2, 0, Mathf.Ceil((Random.value + 0.1f) * 20));
            SI3 = new Vector3(3, 0, Mathf.Ceil((Random.value + 0.1f) * 20));
            SI4 = new Vector3(4, 0, Mathf.Ceil((Random.value + 0.1f) * 20));
            SI5 = new Vector3(5, 0, Mathf.Ceil((Random.value + 0.1f) * 20));
            SI6 = new Vector3(6, 0, Mathf.Ceil((Random.value + 0.1f) * 20));
            SI7 = new Vector3(7, 0, Mathf.Ceil((Random.value + 0.1f) * 20));
            SI8 = new Vector3(8, 0, Mathf.Ceil((Random.value + 0.1f) * 20));
            SI9 = new Vector3(9, 0, Mathf.Ceil((Random.value + 0.1f) * 20));
            SI10 = new Vector3(10, 0, Mathf.Ceil((Random.value + 0.1f) * 20));
            SS1 = new Vector3(101, 0, Mathf.Ceil((Random.value + 0.1f) * 9));
            SS2 = new Vector3(102, 0, Mathf.Ceil((Random.value + 0.1f) * 6));
            SS3 = new Vector3(103, 0, Mathf.Ceil((Random.value + 0.1f) * 3));
            SS4 = new Vector3(104, 0, Mathf.Ceil((Random.value + 0.1f) * 9));
            SS5 = new Vector3(105, 0, Mathf.Ceil((Random.value + 0.1f) * 6));
            SS6 = new Vector3(106, 0, Mathf.Ceil((Random.value + 0.1f) * 3));
            SS7 = new Vector3(107, 0, Mathf.Ceil((Random.value + 0.1f) * 9));
            SS8 = new Vector3(108, 0, Mathf.Ceil((Random.value + 0.1f) * 6));
            SS9 = new Vector3(109, 0, Mathf.Ceil((Random.value + 0.1f) * 3));
        }
    }
}
