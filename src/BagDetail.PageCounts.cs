/*
 * Works out how many pages the bag screen needs by counting the positive slots in the arrays of
 * the Bag component on PD. Pages hold five items for normal and special items, and ten for
 * storage. Counts and page totals are cached in fields, and a zero value means "not yet computed".
 * The private methods fill these caches lazily, and the button method recounts normal items.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class BagDetail : MonoBehaviour
{
    /// <summary>
    /// Takes two calls to finish: the first call, while ItemCount is 0, only counts the items, and
    /// a later call turns that count into MaxPage.
    /// </summary>
    private void GetMaxPage()
    {
        if (ItemCount == 0)
        {
            for (int i = 1; i <= PD.GetComponent<Bag>().ItemSpace.Length; i++)
            {
                if (PD.GetComponent<Bag>().ItemSpace[i - 1] > 0)
                {
                    ItemCount += 1;
                }
            }
            // Returning here leaves MaxPage unset until the next call. If no slot is positive,
            // ItemCount stays 0, so every call recounts and MaxPage is never set.
            return;
        }
        // Five items per page. For example, ItemCount 7 fails the first test and passes the
        // second, giving MaxPage 2. Above 20 items MaxPage stays 0.
        if (MaxPage == 0)
        {
            if (ItemCount <= 5)
            {
                MaxPage = 1;
            }
            else if (ItemCount > 5 && ItemCount <= 10)
            {
                MaxPage = 2;
            }
            else if (ItemCount > 10 && ItemCount <= 15)
            {
                MaxPage = 3;
            }
            else if (ItemCount > 15 && ItemCount <= 20)
            {
                MaxPage = 4;
            }
        }
    }

    /// <summary>
    /// Same two-call pattern as GetMaxPage, for SpecialItemSpace, with SItemCount and SIMaxPage as
    /// its caches.
    /// </summary>
    private void GetSIMaxPage()
    {
        if (SItemCount == 0)
        {
            for (int i = 1; i <= PD.GetComponent<Bag>().SpecialItemSpace.Length; i++)
            {
                if (PD.GetComponent<Bag>().SpecialItemSpace[i - 1] > 0)
                {
                    SItemCount += 1;
                }
            }
            return;
        }
        if (SIMaxPage == 0)
        {
            if (SItemCount <= 5)
            {
                SIMaxPage = 1;
            }
            else if (SItemCount > 5 && SItemCount <= 10)
            {
                SIMaxPage = 2;
            }
            else if (SItemCount > 10 && SItemCount <= 15)
            {
                SIMaxPage = 3;
            }
            else if (SItemCount > 15 && SItemCount <= 20)
            {
                SIMaxPage = 4;
            }
        }
    }

    /// <summary>
    /// Reads and writes the storage count and page total on PD's BagDetail component. Unlike the
    /// methods above, it sets the page total in the same call that counts.
    /// </summary>
    private void GetMaxIStoPage()
    {
        if (PD.GetComponent<BagDetail>().ItemStorgeCount == 0)
        {
            for (int i = 1; i <= PD.GetComponent<Bag>().ItemStorgeSpace.Length; i++)
            {
                if (PD.GetComponent<Bag>().ItemStorgeSpace[i - 1] > 0)
                {
                    PD.GetComponent<BagDetail>().ItemStorgeCount += 1;
                }
            }
        }
        // Ten items per page. A count of 0 gives 1 page, and a count above 30 leaves MaxIStoPage
        // at 0.
        if (PD.GetComponent<BagDetail>().MaxIStoPage == 0)
        {
            if (PD.GetComponent<BagDetail>().ItemStorgeCount <= 10)
            {
                PD.GetComponent<BagDetail>().MaxIStoPage = 1;
            }
            else if (PD.GetComponent<BagDetail>().ItemStorgeCount > 10 && PD.GetComponent<BagDetail>().ItemStorgeCount <= 20)
            {
                PD.GetComponent<BagDetail>().MaxIStoPage = 2;
            }
            else if (PD.GetComponent<BagDetail>().ItemStorgeCount <= 30)
            {
                PD.GetComponent<BagDetail>().MaxIStoPage = 3;
            }
        }
    }

    /// <summary>
    /// Clears the item count, recounts it and sets MaxPage again without the zero guards, so
    /// MaxPage follows the bag's current contents.
    /// </summary>
    public void GetMaxPageByButton()
    {
        PD.GetComponent<BagDetail>().ItemCount = 0;
        for (int i = 1; i <= PD.GetComponent<Bag>().ItemSpace.Length; i++)
        {
            if (PD.GetComponent<Bag>().ItemSpace[i - 1] > 0)
            {
                ItemCount += 1;
            }
        }
        if (ItemCount <= 5)
        {
            MaxPage = 1;
        }
        else if (ItemCount > 5 && ItemCount <= 10)
        {
            MaxPage = 2;
        }
        else if (ItemCount > 10 && ItemCount <= 15)
        {
            MaxPage = 3;
        }
        else if (ItemCount > 15 && ItemCount <= 20)
        {
            MaxPage = 4;
        }
    }
}
