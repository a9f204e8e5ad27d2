/*
 * Reads inventory data from the Bag and BagDetail components on PD: FindGSSpace sets HaveSpace
 * from the weapon or armor slot arrays, GetItem moves one unit from a Sto counter to its matching
 * counter, and the GetSell helpers fill OD's InStory fields. Each GetSell helper has an ItemSpace
 * and a SpecialItemSpace form, and each maps a 1-based rank N among slots with a positive count to
 * that slot's 1-based number. Both forms write the same InStory fields, so code, count, price and
 * position agree only when they come from one array with one N. SetSize and SetColor restyle this
 * object.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class BagDetail : MonoBehaviour
{
    /// <summary>
    /// Sets HaveSpace to whether the chosen slot array has an element whose x is zero or below.
    /// StorgeType 1 picks the weapon arrays and 2 picks the armor arrays. SOG then chooses between
    /// the Storge array of that kind and the plain one. HaveSpace belongs to this instance, not to
    /// PD. With an empty array, or a StorgeType other than 1 or 2, nothing is written, so HaveSpace
    /// keeps the value from an earlier call.
    /// </summary>
    private void FindGSSpace()
    {
        // The flags are read through PD's BagDetail, not this instance's, so the answer depends on
        // the BagDetail on PD.
        if (PD.GetComponent<BagDetail>().StorgeType == 1)
        {
            // SOG 1 switches to WeaponStorgeSpace. Every other SOG value, 0 included, falls to the
            // else branch and WeaponSpace.
            if (PD.GetComponent<BagDetail>().SOG == 1)
            {
                // s and i share one declaration, and i runs from 1 to s while indexing i - 1. The
                // first element with x <= 0 sets true and breaks. False is set only when the last
                // element is reached and is itself occupied. Example: x values 3, 0, 5 stop at i =
                // 2 with true; x values 3, 5 reach i = 2 = s and give false.
                for (int s = PD.GetComponent<Bag>().WeaponStorgeSpace.Length, i = 1; i <= s; i++)
                {
                    // Zero and negative x both count as a free slot, and only the x component of
                    // each element is tested.
                    if (PD.GetComponent<Bag>().WeaponStorgeSpace[i - 1].x <= 0)
                    {
                        HaveSpace = true;
                        break;
                    }
                    else if (i >= s)
                    {
                        // Reached only on the final element, after every earlier one had x above
                        // zero, so false means the whole array was checked.
                        HaveSpace = false;
                    }
                }
            }
            else
            {
                // Same scan and stop rules over WeaponSpace, used for any SOG other than 1.
                for (int s = PD.GetComponent<Bag>().WeaponSpace.Length, i = 1; i <= s; i++)
                {
                    if (PD.GetComponent<Bag>().WeaponSpace[i - 1].x <= 0)
                    {
                        HaveSpace = true;
                        break;
                    }
                    else if (i >= s)
                    {
                        HaveSpace = false;
                    }
                }
            }
        }
        else if (PD.GetComponent<BagDetail>().StorgeType == 2)
        {
            // The armor branch repeats the weapon scans, using ArmorStorgeSpace for SOG 1 and
            // ArmorSpace otherwise, with the same stop and fallback rules.
            if (PD.GetComponent<BagDetail>().SOG == 1)
            {
                for (int s = PD.GetComponent<Bag>().ArmorStorgeSpace.Length, i = 1; i <= s; i++)
                {
                    if (PD.GetComponent<Bag>().ArmorStorgeSpace[i - 1].x <= 0)
                    {
                        HaveSpace = true;
                        break;
                    }
                    else if (i >= s)
                    {
                        HaveSpace = false;
                    }
                }
            }
            else
            {
                for (int s = PD.GetComponent<Bag>().ArmorSpace.Length, i = 1; i <= s; i++)
                {
                    if (PD.GetComponent<Bag>().ArmorSpace[i - 1].x <= 0)
                    {
                        HaveSpace = true;
                        break;
                    }
                    else if (i >= s)
                    {
                        HaveSpace = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Resolves PD's BagDetail.StorgeSpace, a 1-based rank among ItemStorgeSpace slots with a
    /// positive count, into the slot number StorgeCode. It then moves one unit from the Sto counter
    /// for codes 1 to 5 to the matching Bag counter. Only the counters change here; ItemStorgeSpace
    /// itself is not written. Example: ItemStorgeSpace 0, 4, 0, 2 with StorgeSpace 2 ranks slot 2
    /// as 1 and slot 4 as 2. StorgeCode becomes 4, and one StoCoffee moves to Coffee if StoCoffee
    /// is at least 1.
    /// </summary>
    private void GetItem()
    {
        // i is the 1-based slot number and j the running count of slots above zero. Zero and
        // negative slots do not advance j.
        int i = 1;
        int j = 0;
        while (i <= PD.GetComponent<Bag>().ItemStorgeSpace.Length)
        {
            if (PD.GetComponent<Bag>().ItemStorgeSpace[i - 1] > 0)
            {
                ++j;
                // On a match the slot number is stored and the loop breaks before ++i, so
                // StorgeCode holds i itself. If StorgeSpace is 0, negative or above the number of
                // positive slots, no match occurs. StorgeCode then keeps its earlier value, and
                // the transfers below act on that value.
                if (j == PD.GetComponent<BagDetail>().StorgeSpace)
                {
                    // StorgeCode is written on PD's BagDetail, not on this instance, so the checks
                    // below read the value just set there.
                    PD.GetComponent<BagDetail>().StorgeCode = i;
                    break;
                }
            }
            ++i;
        }

        // Each code moves at most one unit. The test Sto - 1 >= 0 keeps the Sto counter from going
        // below zero, so with StoBandage at 0 both counters stay unchanged. StorgeCode holds one
        // value, so at most one of these five blocks runs, and codes above 5 move nothing.
        if (PD.GetComponent<BagDetail>().StorgeCode == 1 && ((PD.GetComponent<Bag>().StoBandage - 1) >= 0))
        {
            PD.GetComponent<Bag>().Bandage = PD.GetComponent<Bag>().Bandage + 1;
            // Bandage rises and StoBandage falls by the same 1, so their sum is unchanged by the
            // transfer; the four blocks below keep the same balance.
            PD.GetComponent<Bag>().StoBandage = PD.GetComponent<Bag>().StoBandage - 1;
        }
        if (PD.GetComponent<BagDetail>().StorgeCode == 2 && ((PD.GetComponent<Bag>().StoPainKiller - 1) >= 0))
        {
            PD.GetComponent<Bag>().PainKiller = PD.GetComponent<Bag>().PainKiller + 1;
            PD.GetComponent<Bag>().StoPainKiller = PD.GetComponent<Bag>().StoPainKiller - 1;
        }
        if (PD.GetComponent<BagDetail>().StorgeCode == 3 && ((PD.GetComponent<Bag>().StoWasteAcid - 1) >= 0))
        {
            PD.GetComponent<Bag>().WasteAcid = PD.GetComponent<Bag>().WasteAcid + 1;
            PD.GetComponent<Bag>().StoWasteAcid = PD.GetComponent<Bag>().StoWasteAcid - 1;
        }
        if (PD.GetComponent<BagDetail>().StorgeCode == 4 && ((PD.GetComponent<Bag>().StoCoffee - 1) >= 0))
        {
            PD.GetComponent<Bag>().Coffee = PD.GetComponent<Bag>().Coffee + 1;
            PD.GetComponent<Bag>().StoCoffee = PD.GetComponent<Bag>().StoCoffee - 1;
        }
        if (PD.GetComponent<BagDetail>().StorgeCode == 5 && ((PD.GetComponent<Bag>().StoSmoke - 1) >= 0))
        {
            PD.GetComponent<Bag>().Smoke = PD.GetComponent<Bag>().Smoke + 1;
            PD.GetComponent<Bag>().StoSmoke = PD.GetComponent<Bag>().StoSmoke - 1;
        }
    }

    /// <summary>
    /// Writes to GoodsCode the 1-based ItemSpace slot number of the N-th slot with a positive
    /// count. Each of the ten branches compares j with its own N, which works as j == N for N from
    /// 1 to 10. Any other N, or an N above the number of positive slots, writes nothing and leaves
    /// GoodsCode as it was. Example: ItemSpace 5, 0, 2 with N = 2 writes 3.
    /// </summary>
    private void GetSellItem(int N)
    {
        int i = 1;
        int j = 0;
        while (i <= PD.GetComponent<Bag>().ItemSpace.Length)
        {
            // The rank j grows only on slots above zero, so N counts positive slots, not array
            // positions.
            if (PD.GetComponent<Bag>().ItemSpace[i - 1] > 0)
            {
                ++j;
                if (N == 1)
                {
                    if (j == 1)
                    {
                        OD.GetComponent<InStory>().GoodsCode = i;
                    }
                }
                else if (N == 2)
                {
                    if (j == 2)
                    {
                        OD.GetComponent<InStory>().GoodsCode = i;
                    }
                }
                else if (N == 3)
                {
                    if (j == 3)
                    {
                        OD.GetComponent<InStory>().GoodsCode = i;
                    }
                }
                else if (N == 4)
                {
                    if (j == 4)
                    {
                        OD.GetComponent<InStory>().GoodsCode = i;
                    }
                }
                else if (N == 5)
                {
                    if (j == 5)
                    {
                        OD.GetComponent<InStory>().GoodsCode = i;
                    }
                }
                else if (N == 6)
                {
                    if (j == 6)
                    {
                        OD.GetComponent<InStory>().GoodsCode = i;
                    }
                }
                else if (N == 7)
                {
                    if (j == 7)
                    {
                        OD.GetComponent<InStory>().GoodsCode = i;
                    }
                }
                else if (N == 8)
                {
                    if (j == 8)
                    {
                        OD.GetComponent<InStory>().GoodsCode = i;
                    }
                }
                else if (N == 9)
                {
                    if (j == 9)
                    {
                        OD.GetComponent<InStory>().GoodsCode = i;
                    }
                }
                else if (N == 10)
                {
                    if (j == 10)
                    {
                        OD.GetComponent<InStory>().GoodsCode = i;
                    }
                }
            }
            // There is no break, so the scan runs to the end of the array. j equals N only once,
            // so at most one write happens per call.
            ++i;
        }

    }

    /// <summary>
    /// Same rank-to-slot mapping as GetSellItem, applied to SpecialItemSpace. The result lands in
    /// the same GoodsCode field, so the value alone does not say which array it indexes; the caller
    /// has to track that.
    /// </summary>
    private void GetSellSItem(int N)
    {
        int i = 1;
        int j = 0;
        while (i <= PD.GetComponent<Bag>().SpecialItemSpace.Length)
        {
            if (PD.GetComponent<Bag>().SpecialItemSpace[i - 1] > 0)
            {
                ++j;
                // As in GetSellItem, each branch writes once, when j equals its own N. N = 0 or 11
                // passes through every test without a write.
                if (N == 1)
                {
                    if (j == 1)
                    {
                        OD.GetComponent<InStory>().GoodsCode = i;
                    }
                }
                else if (N == 2)
                {
                    if (j == 2)
                    {
                        OD.GetComponent<InStory>().GoodsCode = i;
                    }
                }
                else if (N == 3)
                {
                    if (j == 3)
                    {
                        OD.GetComponent<InStory>().GoodsCode = i;
                    }
                }
                else if (N == 4)
                {
                    if (j == 4)
                    {
                        OD.GetComponent<InStory>().GoodsCode = i;
                    }
                }
                else if (N == 5)
                {
                    if (j == 5)
                    {
                        OD.GetComponent<InStory>().GoodsCode = i;
                    }
                }
                else if (N == 6)
                {
                    if (j == 6)
                    {
                        OD.GetComponent<InStory>().GoodsCode = i;
                    }
                }
                else if (N == 7)
                {
                    if (j == 7)
                    {
                        OD.GetComponent<InStory>().GoodsCode = i;
                    }
                }
                else if (N == 8)
                {
                    if (j == 8)
                    {
                        OD.GetComponent<InStory>().GoodsCode = i;
                    }
                }
                else if (N == 9)
                {
                    if (j == 9)
                    {
                        OD.GetComponent<InStory>().GoodsCode = i;
                    }
                }
                else if (N == 10)
                {
                    if (j == 10)
                    {
                        OD.GetComponent<InStory>().GoodsCode = i;
                    }
                }
            }
            ++i;
        }

    }

    /// <summary>
    /// Writes the stock count of the N-th occupied bag slot to GoodsCount. Ammo counts in the units
    /// Config sells: slots 7 and 9 are divided by 40 and slot 8 (light ammo) by 60, with integer
    /// division, so a stored 95 heavy rounds shows as 2.
    /// </summary>
    private void GetSellItemCount(int N)
    {
        int i = 1;
        int j = 0;
        while (i <= PD.GetComponent<Bag>().ItemSpace.Length)
        {
            // Only slots above zero get a rank, so N here names the same slot as in GetSellItem,
            // GetSellItemPrice and GetSellItemPosition for unchanged ItemSpace contents.
            if (PD.GetComponent<Bag>().ItemSpace[i - 1] > 0)
            {
                ++j;
                // N is fixed for the call, so only the branch matching N is entered. On each
                // positive slot that branch just compares j with N.
                if (N == 1)
                {
                    if (j == 1)
                    {
                        // i is the 1-based slot number here, not the rank j. The ammo division
                        // follows the physical slot, whatever its position in the sale list.
                        if (i == 7 || i == 8 || i == 9)
                        {
                            // A slot 7 holding 30 still ranks as occupied because 30 > 0, but its
                            // count comes out 0 because 30 / 40 truncates. Slot 8 needs at least
                            // 60 to reach 1.
                            OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().ItemSpace[i - 1] / (i == 8 ? 60 : 40);
                        }
                        else
                        {
                            // Other slots report the stored value as it is, so a slot holding 12
                            // gives GoodsCount 12.
                            OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().ItemSpace[i - 1];
                        }
                    }
                }
                else if (N == 2)
                {
                    if (j == 2)
                    {
                        if (i == 7 || i == 8 || i == 9)
                        {
                            OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().ItemSpace[i - 1] / (i == 8 ? 60 : 40);
                        }
                        else
                        {
                            OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().ItemSpace[i - 1];
                        }
                    }
                }
                else if (N == 3)
                {
                    if (j == 3)
                    {
                        if (i == 7 || i == 8 || i == 9)
                        {
                            OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().ItemSpace[i - 1] / (i == 8 ? 60 : 40);
                        }
                        else
                        {
                            OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().ItemSpace[i - 1];
                        }
                    }
                }
                else if (N == 4)
                {
                    if (j == 4)
                    {
                        if (i == 7 || i == 8 || i == 9)
                        {
                            OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().ItemSpace[i - 1] / (i == 8 ? 60 : 40);
                        }
                        else
                        {
                            OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().ItemSpace[i - 1];
                        }
                    }
                }
                else if (N == 5)
                {
                    if (j == 5)
                    {
                        if (i == 7 || i == 8 || i == 9)
                        {
                            OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().ItemSpace[i - 1] / (i == 8 ? 60 : 40);
                        }
                        else
                        {
                            OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().ItemSpace[i - 1];
                        }
                    }
                }
                else if (N == 6)
                {
                    if (j == 6)
                    {
                        if (i == 7 || i == 8 || i == 9)
                        {
                            OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().ItemSpace[i - 1] / (i == 8 ? 60 : 40);
                        }
                        else
                        {
                            OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().ItemSpace[i - 1];
                        }
                    }
                }
                else if (N == 7)
                {
                    if (j == 7)
                    {
                        if (i == 7 || i == 8 || i == 9)
                        {
                            OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().ItemSpace[i - 1] / (i == 8 ? 60 : 40);
                        }
                        else
                        {
                            OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().ItemSpace[i - 1];
                        }
                    }
                }
                else if (N == 8)
                {
                    if (j == 8)
                    {
                        if (i == 7 || i == 8 || i == 9)
                        {
                            OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().ItemSpace[i - 1] / (i == 8 ? 60 : 40);
                        }
                        else
                        {
                            OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().ItemSpace[i - 1];
                        }
                    }
                }
                else if (N == 9)
                {
                    if (j == 9)
                    {
                        if (i == 7 || i == 8 || i == 9)
                        {
                            OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().ItemSpace[i - 1] / (i == 8 ? 60 : 40);
                        }
                        else
                        {
                            OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().ItemSpace[i - 1];
                        }
                    }
                }
                else if (N == 10)
                {
                    if (j == 10)
                    {
                        if (i == 7 || i == 8 || i == 9)
                        {
                            OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().ItemSpace[i - 1] / (i == 8 ? 60 : 40);
                        }
                        else
                        {
                            OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().ItemSpace[i - 1];
                        }
                    }
                }
            }
            ++i;
        }

    }

    /// <summary>
    /// Writes the raw SpecialItemSpace count of the N-th positive slot to GoodsCount. Unlike the
    /// ItemSpace form, there is no per-slot division, so slot numbers 7 to 9 here report what they
    /// store. An N outside 1 to 10, or beyond the positive slots, leaves GoodsCount unchanged.
    /// </summary>
    private void GetSellSItemCount(int N)
    {
        int i = 1;
        int j = 0;
        while (i <= PD.GetComponent<Bag>().SpecialItemSpace.Length)
        {
            // Ranking skips zero and negative slots, as in GetSellSItem and GetSellSItemPosition,
            // so one N names the same special slot in each.
            if (PD.GetComponent<Bag>().SpecialItemSpace[i - 1] > 0)
            {
                ++j;
                if (N == 1)
                {
                    if (j == 1)
                    {
                        OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().SpecialItemSpace[i - 1];
                    }
                }
                else if (N == 2)
                {
                    if (j == 2)
                    {
                        OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().SpecialItemSpace[i - 1];
                    }
                }
                else if (N == 3)
                {
                    if (j == 3)
                    {
                        OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().SpecialItemSpace[i - 1];
                    }
                }
                else if (N == 4)
                {
                    if (j == 4)
                    {
                        OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().SpecialItemSpace[i - 1];
                    }
                }
                else if (N == 5)
                {
                    if (j == 5)
                    {
                        OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().SpecialItemSpace[i - 1];
                    }
                }
                else if (N == 6)
                {
                    if (j == 6)
                    {
                        OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().SpecialItemSpace[i - 1];
                    }
                }
                else if (N == 7)
                {
                    if (j == 7)
                    {
                        OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().SpecialItemSpace[i - 1];
                    }
                }
                else if (N == 8)
                {
                    if (j == 8)
                    {
                        OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().SpecialItemSpace[i - 1];
                    }
                }
                else if (N == 9)
                {
                    if (j == 9)
                    {
                        OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().SpecialItemSpace[i - 1];
                    }
                }
                else if (N == 10)
                {
                    if (j == 10)
                    {
                        OD.GetComponent<InStory>().GoodsCount = PD.GetComponent<Bag>().SpecialItemSpace[i - 1];
                    }
                }
            }
            ++i;
        }

    }

    /// <summary>
    /// Asks OD's GoodsList for the price of the N-th positive ItemSpace slot. The slot number goes
    /// in as x of a Vector3 whose y and z are 0. The result is stored in GoodsPrice as returned.
    /// Unlike the SpecialItemSpace form, SellItem is not checked here, so no halving applies. The
    /// price is keyed by slot number, not by how much the slot holds.
    /// </summary>
    private void GetSellItemPrice(int N)
    {
        int i = 1;
        int j = 0;
        while (i <= PD.GetComponent<Bag>().ItemSpace.Length)
        {
            if (PD.GetComponent<Bag>().ItemSpace[i - 1] > 0)
            {
                ++j;
                if (N == 1)
                {
                    if (j == 1)
                    {
                        // GetPrice receives the physical slot i, not the rank j, so the price
                        // follows the slot even when empty slots come before it.
                        OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetPrice(new Vector3(i, 0, 0));
                    }
                }
                else if (N == 2)
                {
                    if (j == 2)
                    {
                        OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetPrice(new Vector3(i, 0, 0));
                    }
                }
                else if (N == 3)
                {
                    if (j == 3)
                    {
                        OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetPrice(new Vector3(i, 0, 0));
                    }
                }
                else if (N == 4)
                {
                    if (j == 4)
                    {
                        OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetPrice(new Vector3(i, 0, 0));
                    }
                }
                else if (N == 5)
                {
                    if (j == 5)
                    {
                        OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetPrice(new Vector3(i, 0, 0));
                    }
                }
                else if (N == 6)
                {
                    if (j == 6)
                    {
                        OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetPrice(new Vector3(i, 0, 0));
                    }
                }
                else if (N == 7)
                {
                    if (j == 7)
                    {
                        OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetPrice(new Vector3(i, 0, 0));
                    }
                }
                else if (N == 8)
                {
                    if (j == 8)
                    {
                        OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetPrice(new Vector3(i, 0, 0));
                    }
                }
                else if (N == 9)
                {
                    if (j == 9)
                    {
                        OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetPrice(new Vector3(i, 0, 0));
                    }
                }
                else if (N == 10)
                {
                    if (j == 10)
                    {
                        OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetPrice(new Vector3(i, 0, 0));
                    }
                }
            }
            ++i;
        }

    }

    /// <summary>
    /// Writes the GetSPrice value of the N-th positive SpecialItemSpace slot to GoodsPrice, halved
    /// and rounded up when InStory.SellItem is true. SellItem is read at the moment of the match,
    /// so it must be set before this call for the halving to apply. An N outside 1 to 10, or beyond
    /// the positive slots, leaves GoodsPrice unchanged.
    /// </summary>
    private void GetSellSItemPrice(int N)
    {
        int i = 1;
        int j = 0;
        while (i <= PD.GetComponent<Bag>().SpecialItemSpace.Length)
        {
            if (PD.GetComponent<Bag>().SpecialItemSpace[i - 1] > 0)
            {
                ++j;
                if (N == 1)
                {
                    if (j == 1)
                    {
                        if (OD.GetComponent<InStory>().SellItem)
                        {
                            // Dividing by 2f forces float division before Mathf.Ceil, so odd
                            // prices round up: 15 gives 7.5 and then 8, while 14 gives 7. An
                            // integer division would drop the half and give 7 for 15.
                            OD.GetComponent<InStory>().GoodsPrice = Mathf.Ceil(OD.GetComponent<GoodsList>().GetSPrice(new Vector3(i, 0, 0)) / 2f);
                        }
                        else
                        {
                            // With SellItem false, the GetSPrice value is passed through
                            // unchanged.
                            OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetSPrice(new Vector3(i, 0, 0));
                        }
                    }
                }
                else if (N == 2)
                {
                    if (j == 2)
                    {
                        if (OD.GetComponent<InStory>().SellItem)
                        {
                            OD.GetComponent<InStory>().GoodsPrice = Mathf.Ceil(OD.GetComponent<GoodsList>().GetSPrice(new Vector3(i, 0, 0)) / 2f);
                        }
                        else
                        {
                            OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetSPrice(new Vector3(i, 0, 0));
                        }
                    }
                }
                else if (N == 3)
                {
                    if (j == 3)
                    {
                        if (OD.GetComponent<InStory>().SellItem)
                        {
                            OD.GetComponent<InStory>().GoodsPrice = Mathf.Ceil(OD.GetComponent<GoodsList>().GetSPrice(new Vector3(i, 0, 0)) / 2f);
                        }
                        else
                        {
                            OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetSPrice(new Vector3(i, 0, 0));
                        }
                    }
                }
                else if (N == 4)
                {
                    if (j == 4)
                    {
                        if (OD.GetComponent<InStory>().SellItem)
                        {
                            OD.GetComponent<InStory>().GoodsPrice = Mathf.Ceil(OD.GetComponent<GoodsList>().GetSPrice(new Vector3(i, 0, 0)) / 2f);
                        }
                        else
                        {
                            OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetSPrice(new Vector3(i, 0, 0));
                        }
                    }
                }
                else if (N == 5)
                {
                    if (j == 5)
                    {
                        if (OD.GetComponent<InStory>().SellItem)
                        {
                            OD.GetComponent<InStory>().GoodsPrice = Mathf.Ceil(OD.GetComponent<GoodsList>().GetSPrice(new Vector3(i, 0, 0)) / 2f);
                        }
                        else
                        {
                            OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetSPrice(new Vector3(i, 0, 0));
                        }
                    }
                }
                else if (N == 6)
                {
                    if (j == 6)
                    {
                        if (OD.GetComponent<InStory>().SellItem)
                        {
                            OD.GetComponent<InStory>().GoodsPrice = Mathf.Ceil(OD.GetComponent<GoodsList>().GetSPrice(new Vector3(i, 0, 0)) / 2f);
                        }
                        else
                        {
                            OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetSPrice(new Vector3(i, 0, 0));
                        }
                    }
                }
                else if (N == 7)
                {
                    if (j == 7)
                    {
                        if (OD.GetComponent<InStory>().SellItem)
                        {
                            OD.GetComponent<InStory>().GoodsPrice = Mathf.Ceil(OD.GetComponent<GoodsList>().GetSPrice(new Vector3(i, 0, 0)) / 2f);
                        }
                        else
                        {
                            OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetSPrice(new Vector3(i, 0, 0));
                        }
                    }
                }
                else if (N == 8)
                {
                    if (j == 8)
                    {
                        if (OD.GetComponent<InStory>().SellItem)
                        {
                            OD.GetComponent<InStory>().GoodsPrice = Mathf.Ceil(OD.GetComponent<GoodsList>().GetSPrice(new Vector3(i, 0, 0)) / 2f);
                        }
                        else
                        {
                            OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetSPrice(new Vector3(i, 0, 0));
                        }
                    }
                }
                else if (N == 9)
                {
                    if (j == 9)
                    {
                        if (OD.GetComponent<InStory>().SellItem)
                        {
                            OD.GetComponent<InStory>().GoodsPrice = Mathf.Ceil(OD.GetComponent<GoodsList>().GetSPrice(new Vector3(i, 0, 0)) / 2f);
                        }
                        else
                        {
                            OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetSPrice(new Vector3(i, 0, 0));
                        }
                    }
                }
                else if (N == 10)
                {
                    if (j == 10)
                    {
                        if (OD.GetComponent<InStory>().SellItem)
                        {
                            OD.GetComponent<InStory>().GoodsPrice = Mathf.Ceil(OD.GetComponent<GoodsList>().GetSPrice(new Vector3(i, 0, 0)) / 2f);
                        }
                        else
                        {
                            OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetSPrice(new Vector3(i, 0, 0));
                        }
                    }
                }
            }
            ++i;
        }

    }

    /// <summary>
    /// Writes the 1-based ItemSpace slot number of the N-th positive slot to GoodsPosition. For the
    /// same N and the same ItemSpace contents, it yields the number GetSellItem writes to
    /// GoodsCode; the two differ only in the InStory field they fill.
    /// </summary>
    private void GetSellItemPosition(int N)
    {
        int i = 1;
        int j = 0;
        while (i <= PD.GetComponent<Bag>().ItemSpace.Length)
        {
            // An N beyond the number of positive slots never matches, so GoodsPosition keeps the
            // value from an earlier call.
            if (PD.GetComponent<Bag>().ItemSpace[i - 1] > 0)
            {
                ++j;
                if (N == 1)
                {
                    if (j == 1)
                    {
                        OD.GetComponent<InStory>().GoodsPosition = i;
                    }
                }
                else if (N == 2)
                {
                    if (j == 2)
                    {
                        OD.GetComponent<InStory>().GoodsPosition = i;
                    }
                }
                else if (N == 3)
                {
                    if (j == 3)
                    {
                        OD.GetComponent<InStory>().GoodsPosition = i;
                    }
                }
                else if (N == 4)
                {
                    if (j == 4)
                    {
                        OD.GetComponent<InStory>().GoodsPosition = i;
                    }
                }
                else if (N == 5)
                {
                    if (j == 5)
                    {
                        OD.GetComponent<InStory>().GoodsPosition = i;
                    }
                }
                else if (N == 6)
                {
                    if (j == 6)
                    {
                        OD.GetComponent<InStory>().GoodsPosition = i;
                    }
                }
                else if (N == 7)
                {
                    if (j == 7)
                    {
                        OD.GetComponent<InStory>().GoodsPosition = i;
                    }
                }
                else if (N == 8)
                {
                    if (j == 8)
                    {
                        OD.GetComponent<InStory>().GoodsPosition = i;
                    }
                }
                else if (N == 9)
                {
                    if (j == 9)
                    {
                        OD.GetComponent<InStory>().GoodsPosition = i;
                    }
                }
                else if (N == 10)
                {
                    if (j == 10)
                    {
                        OD.GetComponent<InStory>().GoodsPosition = i;
                    }
                }
            }
            ++i;
        }

    }

    /// <summary>
    /// SpecialItemSpace form of GetSellItemPosition. The scan reads PD's Bag on each call, so a
    /// change to SpecialItemSpace between this call and GetSellSItem can make GoodsPosition and
    /// GoodsCode name different slots.
    /// </summary>
    private void GetSellSItemPosition(int N)
    {
        int i = 1;
        int j = 0;
        while (i <= PD.GetComponent<Bag>().SpecialItemSpace.Length)
        {
            if (PD.GetComponent<Bag>().SpecialItemSpace[i - 1] > 0)
            {
                ++j;
                if (N == 1)
                {
                    if (j == 1)
                    {
                        OD.GetComponent<InStory>().GoodsPosition = i;
                    }
                }
                else if (N == 2)
                {
                    if (j == 2)
                    {
                        OD.GetComponent<InStory>().GoodsPosition = i;
                    }
                }
                else if (N == 3)
                {
                    if (j == 3)
                    {
                        OD.GetComponent<InStory>().GoodsPosition = i;
                    }
                }
                else if (N == 4)
                {
                    if (j == 4)
                    {
                        OD.GetComponent<InStory>().GoodsPosition = i;
                    }
                }
                else if (N == 5)
                {
                    if (j == 5)
                    {
                        OD.GetComponent<InStory>().GoodsPosition = i;
                    }
                }
                else if (N == 6)
                {
                    if (j == 6)
                    {
                        OD.GetComponent<InStory>().GoodsPosition = i;
                    }
                }
                else if (N == 7)
                {
                    if (j == 7)
                    {
                        OD.GetComponent<InStory>().GoodsPosition = i;
                    }
                }
                else if (N == 8)
                {
                    if (j == 8)
                    {
                        OD.GetComponent<InStory>().GoodsPosition = i;
                    }
                }
                else if (N == 9)
                {
                    if (j == 9)
                    {
                        OD.GetComponent<InStory>().GoodsPosition = i;
                    }
                }
                else if (N == 10)
                {
                    if (j == 10)
                    {
                        OD.GetComponent<InStory>().GoodsPosition = i;
                    }
                }
            }
            ++i;
        }

    }

    /// <summary>
    /// Sets this object's RectTransform edges from two pairs: X holds left and right, and Y holds
    /// bottom and top. offsetMin takes (X.x, Y.x) for the lower-left corner, and offsetMax takes
    /// (X.y, Y.y) for the upper-right corner, each measured from its own anchor. Example: X = (10,
    /// -10) and Y = (20, -20) inset a stretched rect by 10 on the left and right and by 20 at the
    /// top and bottom.
    /// </summary>
    private void SetSize(Vector2 X, Vector2 Y)
    {
        // Because the second component of each pair goes to offsetMax, a positive X.y pushes the
        // right edge outward past its anchor and a negative one pulls it inward.
        this.gameObject.GetComponent<RectTransform>().offsetMax = new Vector2(X.y, Y.y);
        this.gameObject.GetComponent<RectTransform>().offsetMin = new Vector2(X.x, Y.x);
    }

    /// <summary>
    /// Replaces the whole Image color, alpha included, so a Color with a = 0 hides the graphic
    /// while the object stays active. An Image must be on this object, or the GetComponent result
    /// is null and setting color throws.
    /// </summary>
    private void SetColor(Color c)
    {
        this.gameObject.GetComponent<Image>().color = c;
    }

    /// <summary>
    /// Copies the screen height and width cached by UIdata on UD into this object's H and W.
    /// </summary>
    private void GetScreenSize()
    {
        // If UD lacks UIdata, the lookup yields null and reading H throws before W is reached.
        H = UD.GetComponent<UIdata>().H;
        W = UD.GetComponent<UIdata>().W;
    }

}
