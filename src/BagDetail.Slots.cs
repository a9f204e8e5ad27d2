/*
 * Drives the bag, storage and shop screens, where each slot, page button or exit is an object
 * whose exact name selects what it does. The display methods map a page and a slot number to an
 * entry of Bag's arrays, packing counted items by rank and blanking gear that is off the page, and
 * they leave the chosen codes on the object's own II, SII and ISto fields; the click handlers read
 * those same fields. Page numbers, storage mode and swap records are kept on the BagDetail under
 * PD, shop state on components under OD, and prefabs under UD. Gear is written through SetGear
 * into Bag's fields, while Bag's arrays only catch up on its next Update.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class BagDetail : MonoBehaviour
{
    /// <summary>
    /// BagDetail's own buttons, by object name as OtherMenu's are: the bag, storage and shop slots
    /// (below), their page buttons and the exits of the panels they sit in.
    /// </summary>
    void Click()
    {
        // Only objects with a Button get the listener, so text slots that carry this script react
        // to nothing.
        if (gameObject.GetComponent<Button>() != null)
        {
            // Every handler below runs on each click. Each one compares this object's exact name,
            // directly or through SlotOf, which returns 0 for any name it does not own, so only
            // the handler the button is named for does anything. Because the compare is exact,
            // "WS1" and "DWS1", or "II1" and "SII1", never trigger each other's handler.
            gameObject.GetComponent<Button>().onClick.AddListener(delegate ()
            {
                // Slot handlers act on the codes the display methods last left on this same
                // object, not on a fresh reading of Bag.
                ClickItem(SlotOf("II", 5));
                ClickSpecialItem(SlotOf("SII", 5));
                ClickWeapon(SlotOf("WS", 10));
                ClickArmor(SlotOf("AS", 10));
                ClickItemStorge(SlotOf("ISto", 10));
                ClickWeaponStorge(SlotOf("DWS", 20));
                ClickArmorStorge(SlotOf("DAS", 20));
                ClickGoods(SlotOf("Goods", 5));
                // Page buttons keep each page within 1..its MaxPage, as TMPU/TMPD do.
                if (gameObject.name.Equals("IBPU") && PD.GetComponent<BagDetail>().NowPage < PD.GetComponent<BagDetail>().MaxPage)
                {
                    // Page state is read and written on the BagDetail under PD rather than on this
                    // button's own BagDetail, so every button and slot sees one shared page. For
                    // example, with NowPage 1 and MaxPage 2, IBPU moves to page 2, and a second
                    // IBPU leaves it at 2.
                    PD.GetComponent<BagDetail>().NowPage += 1;
                }
                if (gameObject.name.Equals("IBPD") && PD.GetComponent<BagDetail>().NowPage > 1)
                {
                    PD.GetComponent<BagDetail>().NowPage -= 1;
                }
                if (gameObject.name.Equals("SIBPU") && PD.GetComponent<BagDetail>().SINowPage < PD.GetComponent<BagDetail>().SIMaxPage)
                {
                    PD.GetComponent<BagDetail>().SINowPage += 1;
                }
                if (gameObject.name.Equals("SIBPD") && PD.GetComponent<BagDetail>().SINowPage > 1)
                {
                    PD.GetComponent<BagDetail>().SINowPage -= 1;
                }
                if (gameObject.name.Equals("WBPU") && PD.GetComponent<BagDetail>().WeaponNowPage < PD.GetComponent<BagDetail>().WeaponMaxPage)
                {
                    PD.GetComponent<BagDetail>().WeaponNowPage += 1;
                }
                if (gameObject.name.Equals("WBPD") && PD.GetComponent<BagDetail>().WeaponNowPage > 1)
                {
                    PD.GetComponent<BagDetail>().WeaponNowPage -= 1;
                }
                if (gameObject.name.Equals("ABPU") && PD.GetComponent<BagDetail>().ArmorNowPage < PD.GetComponent<BagDetail>().ArmorMaxPage)
                {
                    PD.GetComponent<BagDetail>().ArmorNowPage += 1;
                }
                if (gameObject.name.Equals("ABPD") && PD.GetComponent<BagDetail>().ArmorNowPage > 1)
                {
                    PD.GetComponent<BagDetail>().ArmorNowPage -= 1;
                }
                if (gameObject.name.Equals("ISPU") && PD.GetComponent<BagDetail>().NowIStoPage < PD.GetComponent<BagDetail>().MaxIStoPage)
                {
                    PD.GetComponent<BagDetail>().NowIStoPage += 1;
                }
                if (gameObject.name.Equals("ISPD") && PD.GetComponent<BagDetail>().NowIStoPage > 1)
                {
                    PD.GetComponent<BagDetail>().NowIStoPage -= 1;
                }
                if (gameObject.name.Equals("WSPU") && PD.GetComponent<BagDetail>().NowWStoPage < PD.GetComponent<BagDetail>().MaxWStoPage)
                {
                    PD.GetComponent<BagDetail>().NowWStoPage += 1;
                }
                if (gameObject.name.Equals("WSPD") && PD.GetComponent<BagDetail>().NowWStoPage > 1)
                {
                    PD.GetComponent<BagDetail>().NowWStoPage -= 1;
                }
                if (gameObject.name.Equals("ASPU") && PD.GetComponent<BagDetail>().NowAStoPage < PD.GetComponent<BagDetail>().MaxAStoPage)
                {
                    PD.GetComponent<BagDetail>().NowAStoPage += 1;
                }
                if (gameObject.name.Equals("ASPD") && PD.GetComponent<BagDetail>().NowAStoPage > 1)
                {
                    PD.GetComponent<BagDetail>().NowAStoPage -= 1;
                }
                // A shop list holds ten goods, five a page.
                if (gameObject.name.Equals("GPU") && GetShopPage() < 2)
                {
                    // GetShopPage and SetShopPage both pick the shop component by NowShop. Page 1
                    // goes to 2, and on page 2 GPU does nothing.
                    SetShopPage(GetShopPage() + 1);
                }
                if (gameObject.name.Equals("GPD") && GetShopPage() > 1)
                {
                    SetShopPage(GetShopPage() - 1);
                }
                // Each pair closes one panel clone, and only when this button carries the matching
                // name.
                Exit("ExitIB", "ItemBag(Clone)");
                Exit("ExitSIB", "SpecialItemBag(Clone)");
                Exit("ExitRB", "ResourcesBag(Clone)");
                Exit("ExitWB", "WeaponBag(Clone)");
                Exit("ExitAB", "ArmorBag(Clone)");
                Exit("ExitShop", "Shop(Clone)");
                Exit("ExitISto", "ItemStorge(Clone)");
                Exit("ExitWSto", "WeaponStorge(Clone)");
                Exit("ExitASto", "ArmorStorge(Clone)");
                Exit("ExitCW", "ChangeWeapon(Clone)");
                Exit("ExitCA", "ChangeArmor(Clone)");
            });
        }
    }

    /// <summary>
    /// The button named exitName closes the panel named panel.
    /// </summary>
    void Exit(string exitName, string panel)
    {
        // GameObject.Find only returns active objects, and when nothing is found no Destroy is
        // issued.
        if (gameObject.name.Equals(exitName) && GameObject.Find(panel) != null)
        {
            Destroy(GameObject.Find(panel));
        }
    }

    /// <summary>
    /// II1-II5 hold the item ids (1-9) of the page's occupied ItemSpace entries, 0 when there is
    /// none; a text named for one shows the item and its count.
    /// </summary>
    void GetItemName()
    {
        // Five entries a page: on NowPage 2, first is 5 and the slots show ranks 6 to 10.
        int first = (PD.GetComponent<BagDetail>().NowPage - 1) * 5;
        // GetSlotByRank skips zero counts, so the page lists the items the bag holds, packed
        // together. With Bandage 0, PainKiller 2 and WasteAcid 1, rank 1 gives id 2 and rank 2
        // gives id 3.
        II1 = GetSlotByRank(PD.GetComponent<Bag>().ItemSpace, first + 1);
        II2 = GetSlotByRank(PD.GetComponent<Bag>().ItemSpace, first + 2);
        II3 = GetSlotByRank(PD.GetComponent<Bag>().ItemSpace, first + 3);
        II4 = GetSlotByRank(PD.GetComponent<Bag>().ItemSpace, first + 4);
        II5 = GetSlotByRank(PD.GetComponent<Bag>().ItemSpace, first + 5);
        // Only an object named II1-II5 that carries a Text is written; on any other object this
        // method just refreshes the II fields.
        int n = SlotOf("II", 5);
        if (n > 0 && gameObject.GetComponent<Text>() != null)
        {
            // An empty rank leaves code 0, which gives an empty name and an empty count string, so
            // the slot shows blank.
            int code = new int[] { II1, II2, II3, II4, II5 }[n - 1];
            gameObject.GetComponent<Text>().text = GetCountString(GetItemNameByCode(code), PD.GetComponent<Bag>().ItemSpace, code);
        }
    }

    /// <summary>
    /// SII1-SII5 do the same for SpecialItemSpace on SINowPage.
    /// </summary>
    void GetSpecialItemName()
    {
        // The same paging is used on SINowPage: page 2 covers ranks 6 to 10 of the nine special
        // items.
        int first = (PD.GetComponent<BagDetail>().SINowPage - 1) * 5;
        SII1 = GetSlotByRank(PD.GetComponent<Bag>().SpecialItemSpace, first + 1);
        SII2 = GetSlotByRank(PD.GetComponent<Bag>().SpecialItemSpace, first + 2);
        SII3 = GetSlotByRank(PD.GetComponent<Bag>().SpecialItemSpace, first + 3);
        SII4 = GetSlotByRank(PD.GetComponent<Bag>().SpecialItemSpace, first + 4);
        SII5 = GetSlotByRank(PD.GetComponent<Bag>().SpecialItemSpace, first + 5);
        int n = SlotOf("SII", 5);
        if (n > 0 && gameObject.GetComponent<Text>() != null)
        {
            int code = new int[] { SII1, SII2, SII3, SII4, SII5 }[n - 1];
            gameObject.GetComponent<Text>().text = GetCountString(GetSpecialItemNameByCode(code), PD.GetComponent<Bag>().SpecialItemSpace, code);
        }
    }

    /// <summary>
    /// ISto1-ISto10 hold the codes (1-5, bandage to smoke) of the stored consumables on
    /// NowIStoPage, ten a page; a text named for one shows it and its count.
    /// </summary>
    void GetItemStoName()
    {
        // Ten a page over the five storable kinds means page 1 shows at most five entries, and
        // ISto6-ISto10 stay 0.
        int first = (PD.GetComponent<BagDetail>().NowIStoPage - 1) * 10;
        ISto1 = GetSlotByRank(PD.GetComponent<Bag>().ItemStorgeSpace, first + 1);
        ISto2 = GetSlotByRank(PD.GetComponent<Bag>().ItemStorgeSpace, first + 2);
        ISto3 = GetSlotByRank(PD.GetComponent<Bag>().ItemStorgeSpace, first + 3);
        ISto4 = GetSlotByRank(PD.GetComponent<Bag>().ItemStorgeSpace, first + 4);
        ISto5 = GetSlotByRank(PD.GetComponent<Bag>().ItemStorgeSpace, first + 5);
        ISto6 = GetSlotByRank(PD.GetComponent<Bag>().ItemStorgeSpace, first + 6);
        ISto7 = GetSlotByRank(PD.GetComponent<Bag>().ItemStorgeSpace, first + 7);
        ISto8 = GetSlotByRank(PD.GetComponent<Bag>().ItemStorgeSpace, first + 8);
        ISto9 = GetSlotByRank(PD.GetComponent<Bag>().ItemStorgeSpace, first + 9);
        ISto10 = GetSlotByRank(PD.GetComponent<Bag>().ItemStorgeSpace, first + 10);
        int n = SlotOf("ISto", 10);
        if (n > 0 && gameObject.GetComponent<Text>() != null)
        {
            int code = new int[] { ISto1, ISto2, ISto3, ISto4, ISto5, ISto6, ISto7, ISto8, ISto9, ISto10 }[n - 1];
            // Storage codes 1-5 follow the same order as the first five ItemSpace entries, so
            // GetItemNameByCode names them correctly.
            gameObject.GetComponent<Text>().text = GetCountString(GetItemNameByCode(code), PD.GetComponent<Bag>().ItemStorgeSpace, code);
        }
    }

    /// <summary>
    /// A text named DWS1-DWS20 or DAS1-DAS20 shows that storage slot's name while it is on the
    /// storage's page (five a page), else nothing.
    /// </summary>
    void GetGearStoNameByInt()
    {
        // With no Text there is nothing to write; the slot's colour is set separately by
        // GetGearStoColorByInt.
        if (gameObject.GetComponent<Text>() == null)
        {
            return;
        }
        int n = SlotOf("DWS", 20);
        if (n > 0)
        {
            // n indexes the 20-entry storage array directly, with no rank packing. On page 2, DWS3
            // shows blank and DWS7 shows its weapon.
            gameObject.GetComponent<Text>().text = GetGearName(1, PD.GetComponent<Bag>().WeaponStorgeSpace[n - 1], OnPage(n, PD.GetComponent<BagDetail>().NowWStoPage));
        }
        n = SlotOf("DAS", 20);
        if (n > 0)
        {
            gameObject.GetComponent<Text>().text = GetGearName(2, PD.GetComponent<Bag>().ArmorStorgeSpace[n - 1], OnPage(n, PD.GetComponent<BagDetail>().NowAStoPage));
        }
    }

    /// <summary>
    /// The same storage slots in their quality's colour.
    /// </summary>
    void GetGearStoColorByInt()
    {
        int n = SlotOf("DWS", 20);
        if (n > 0)
        {
            // A slot that is off the page or empty is given quality 0, which SetColorByQuality
            // turns white.
            SetGearColor(PD.GetComponent<Bag>().WeaponStorgeSpace[n - 1], OnPage(n, PD.GetComponent<BagDetail>().NowWStoPage));
        }
        n = SlotOf("DAS", 20);
        if (n > 0)
        {
            SetGearColor(PD.GetComponent<Bag>().ArmorStorgeSpace[n - 1], OnPage(n, PD.GetComponent<BagDetail>().NowAStoPage));
        }
    }

    /// <summary>
    /// Name-keyed texts: the bag's weapon and armour slots (five a page), the shop's goods slots,
    /// the ammo of the resource bag and the goods chosen in a shop.
    /// </summary>
    void SetSizeAndColorByName()
    {
        if (gameObject.GetComponent<Text>() == null)
        {
            return;
        }
        int n = SlotOf("WS", 10);
        if (n > 0)
        {
            // Bag slots index WeaponSpace and ArmorSpace directly, five a page, so an empty slot
            // in the middle of a page stays blank instead of being packed.
            gameObject.GetComponent<Text>().text = GetGearName(1, PD.GetComponent<Bag>().WeaponSpace[n - 1], OnPage(n, PD.GetComponent<BagDetail>().WeaponNowPage));
            SetGearColor(PD.GetComponent<Bag>().WeaponSpace[n - 1], OnPage(n, PD.GetComponent<BagDetail>().WeaponNowPage));
        }
        n = SlotOf("AS", 10);
        if (n > 0)
        {
            gameObject.GetComponent<Text>().text = GetGearName(2, PD.GetComponent<Bag>().ArmorSpace[n - 1], OnPage(n, PD.GetComponent<BagDetail>().ArmorNowPage));
            SetGearColor(PD.GetComponent<Bag>().ArmorSpace[n - 1], OnPage(n, PD.GetComponent<BagDetail>().ArmorNowPage));
        }
        n = SlotOf("Goods", 5);
        if (n > 0)
        {
            // GetGoods already applies the open shop's page, so Goods3 on page 2 shows list entry
            // 8.
            gameObject.GetComponent<Text>().text = GetGoodsString(GetGoods(n));
            // Only gear shops colour their goods by quality; the goods shop leaves its colours as
            // they are.
            if (OD.GetComponent<InStory>().NowShop != 1)
            {
                SetGearColor(GetGoods(n), true);
            }
        }
        if (gameObject.name.Equals("HeavyAmmo"))
        {
            gameObject.GetComponent<Text>().text = "大口径子弹:" + PD.GetComponent<Bag>().HeavyAmmo;
        }
        if (gameObject.name.Equals("LightAmmo"))
        {
            gameObject.GetComponent<Text>().text = "小口径子弹:" + PD.GetComponent<Bag>().LightAmmo;
        }
        if (gameObject.name.Equals("ShotgunAmmo"))
        {
            gameObject.GetComponent<Text>().text = "霰弹枪子弹:" + PD.GetComponent<Bag>().ShotgunAmmo;
        }
        // GoodsStr is set by the click handlers, so this text shows the last chosen goods line.
        if (gameObject.name.Equals("GoodsStr"))
        {
            gameObject.GetComponent<Text>().text = OD.GetComponent<SetGameMenu>().GoodsStr;
        }
    }

    /// <summary>
    /// Forgets the pieces ChangePosition and ChangePositionW recorded.
    /// </summary>
    public void ClearThisAndTarget()
    {
        // A zero vector has x 0, which the rest of the code treats as an empty slot, and a zero
        // index tells Follow that no equipment slot was recorded.
        ThisArmor = new Vector3(0, 0, 0);
        TargetArmor = new Vector3(0, 0, 0);
        ThisWeapon = new Vector3(0, 0, 0);
        TargetWeapon = new Vector3(0, 0, 0);
        ThisAHI = 0;
        ThisABI = 0;
        ThisAFI = 0;
        ThisW1 = 0;
        ThisW2 = 0;
        ThisW3 = 0;
        TargetAHI = 0;
        TargetABI = 0;
        TargetAFI = 0;
        TargetW1 = 0;
        TargetW2 = 0;
        TargetW3 = 0;
    }

    /// <summary>
    /// Weapon codes 1-12 are named as GetWeaponAndArmor's weapon fields, in order; the quality is
    /// shown by SetColorByQuality.
    /// </summary>
    public string GetWeaponNameByCode(int code, int quality)
    {
        // Codes are 1-based, so code 3 gives names[2]. An out-of-range code returns null, which
        // the IsNullOrEmpty checks treat as no name.
        string[] names = { "P1551", "WMV", "K29", "BK75", "XRD", "RushB", "BlackHole", "KeyboardMan", "MVP", "Venom", "Knife", "Breaker" };
        if (code >= 1 && code <= names.Length)
        {
            return names[code - 1];
        }
        return null;
    }

    /// <summary>
    /// Armour codes 1-4 are hats, 5-8 clothes and 9-12 shoes, named as GetWeaponAndArmor's fields.
    /// </summary>
    public string GetArmorNameByCode(int code, int quality)
    {
        // For example, code 6 gives "LightClothes" and code 9 gives "DefaultShoes".
        string[] names = { "DefaultHat", "LightHat", "MediumHat", "HeavyHat", "DefaultClothes", "LightClothes", "MediumClothes", "HeavyClothes", "DefaultShoes", "LightShoes", "MediumShoes", "HeavyShoes" };
        if (code >= 1 && code <= names.Length)
        {
            return names[code - 1];
        }
        return null;
    }

    /// <summary>
    /// Quality 1 green, 2 blue, 3 purple, 4 orange; anything else white.
    /// </summary>
    public Color SetColorByQuality(float quality)
    {
        // The comparisons are exact on a float, so only the whole numbers 1-4 get a colour. The 0
        // that callers pass for empty or hidden slots falls through to white.
        if (quality == 1)
        {
            return new Color(0f, 1f, 0f, 1f);
        }
        if (quality == 2)
        {
            return new Color(0f, 0.5f, 1f, 1f);
        }
        if (quality == 3)
        {
            return new Color(0.6f, 0f, 1f, 1f);
        }
        if (quality == 4)
        {
            return new Color(1f, 0.5f, 0f, 1f);
        }
        return new Color(1f, 1f, 1f, 1f);
    }

    /// <summary>
    /// An item slot sells its item in a shop's sell mode, stores one unit in storage (SOG 1, item
    /// storage) and otherwise opens ConfigUseItem for it.
    /// </summary>
    void ClickItem(int n)
    {
        // n 0 means this is not an II button, and code 0 means the slot showed nothing, so both
        // cases do nothing.
        if (n == 0 || new int[] { II1, II2, II3, II4, II5 }[n - 1] == 0)
        {
            return;
        }
        int code = new int[] { II1, II2, II3, II4, II5 }[n - 1];
        // rank counts occupied items across pages, matching GetItemName: page 2, slot 3 gives rank
        // 8, the eighth item the bag holds.
        int rank = (PD.GetComponent<BagDetail>().NowPage - 1) * 5 + n;
        if (OD.GetComponent<InStory>().SellItem)
        {
            // The slot clicked says what is sold, so no other sell flag is left standing.
            OD.GetComponent<InStory>().SellSpecialItem = false;
            OD.GetComponent<InStory>().SellWeapon = false;
            OD.GetComponent<InStory>().SellArmor = false;
            // The four sell calls are given the rank, not the item id. GoodsStr is built after
            // them from InStory's GoodsCount and GoodsPrice, so it shows whatever those calls left
            // there.
            GetSellItem(rank);
            GetSellItemCount(rank);
            GetSellItemPrice(rank);
            GetSellItemPosition(rank);
            OD.GetComponent<SetGameMenu>().GoodsStr = GetItemNameByCode(code) + " 数量:" + OD.GetComponent<InStory>().GoodsCount + " 价格:" + OD.GetComponent<InStory>().GoodsPrice;
            // OpenOnce keeps repeated clicks from stacking a second BAS panel.
            OpenOnce(UD.GetComponent<UIPrefab>().BAS);
        }
        else if (PD.GetComponent<BagDetail>().SOG == 1 && PD.GetComponent<BagDetail>().StorgeType == 3)
        {
            // BagSpace and BagCode are set before SaveItem, which reads BagCode.
            PD.GetComponent<BagDetail>().BagSpace = rank;
            PD.GetComponent<BagDetail>().BagCode = code;
            SaveItem();
        }
        else
        {
            // NowItem is set before the panel is created, so ConfigUseItem finds it already
            // filled.
            OD.GetComponent<TalkStr>().NowItem = code;
            OpenOnce(UD.GetComponent<UIPrefab>().ConfigUseItem);
        }
    }

    /// <summary>
    /// Moves one unit of the bag's item BagCode into storage; only bandage to smoke (1-5) are kept
    /// there.
    /// </summary>
    void SaveItem()
    {
        // Each branch checks that the count is above zero, so no count goes negative, and ids 6-9
        // match no branch, so nothing moves. For example, BagCode 4 with Coffee 2 leaves Coffee 1
        // and adds 1 to StoCoffee.
        if (PD.GetComponent<BagDetail>().BagCode == 1 && PD.GetComponent<Bag>().Bandage > 0)
        {
            PD.GetComponent<Bag>().Bandage -= 1;
            PD.GetComponent<Bag>().StoBandage += 1;
        }
        if (PD.GetComponent<BagDetail>().BagCode == 2 && PD.GetComponent<Bag>().PainKiller > 0)
        {
            PD.GetComponent<Bag>().PainKiller -= 1;
            PD.GetComponent<Bag>().StoPainKiller += 1;
        }
        if (PD.GetComponent<BagDetail>().BagCode == 3 && PD.GetComponent<Bag>().WasteAcid > 0)
        {
            PD.GetComponent<Bag>().WasteAcid -= 1;
            PD.GetComponent<Bag>().StoWasteAcid += 1;
        }
        if (PD.GetComponent<BagDetail>().BagCode == 4 && PD.GetComponent<Bag>().Coffee > 0)
        {
            PD.GetComponent<Bag>().Coffee -= 1;
            PD.GetComponent<Bag>().StoCoffee += 1;
        }
        if (PD.GetComponent<BagDetail>().BagCode == 5 && PD.GetComponent<Bag>().Smoke > 0)
        {
            PD.GetComponent<Bag>().Smoke -= 1;
            PD.GetComponent<Bag>().StoSmoke += 1;
        }
    }

    /// <summary>
    /// Special items are only sold: the slot sells its item in a shop's sell mode.
    /// </summary>
    void ClickSpecialItem(int n)
    {
        // Outside sell mode a special item slot does nothing at all.
        if (n == 0 || new int[] { SII1, SII2, SII3, SII4, SII5 }[n - 1] == 0 || !OD.GetComponent<InStory>().SellItem)
        {
            return;
        }
        int code = new int[] { SII1, SII2, SII3, SII4, SII5 }[n - 1];
        int rank = (PD.GetComponent<BagDetail>().SINowPage - 1) * 5 + n;
        // SellItem is left true here; only the gear flags are cleared.
        OD.GetComponent<InStory>().SellSpecialItem = true;
        OD.GetComponent<InStory>().SellWeapon = false;
        OD.GetComponent<InStory>().SellArmor = false;
        GetSellSItem(rank);
        GetSellSItemCount(rank);
        GetSellSItemPrice(rank);
        GetSellSItemPosition(rank);
        OD.GetComponent<SetGameMenu>().GoodsStr = GetSpecialItemNameByCode(code) + " 数量:" + OD.GetComponent<InStory>().GoodsCount + " 价格:" + OD.GetComponent<InStory>().GoodsPrice;
        OpenOnce(UD.GetComponent<UIPrefab>().BAS);
    }

    /// <summary>
    /// A weapon slot on its page: the target of ChangeWeapon, a sale in sell mode, a move to storage
    /// (SOG 1, weapon storage), else it opens EquipWeapon for that slot.
    /// </summary>
    void ClickWeapon(int n)
    {
        // Slots that are not on WeaponNowPage are hidden, so clicks on them are ignored: on page
        // 1, WS7 does nothing.
        if (n == 0 || !OnPage(n, PD.GetComponent<BagDetail>().WeaponNowPage))
        {
            return;
        }
        Vector3 gear = PD.GetComponent<Bag>().WeaponSpace[n - 1];
        // The swap is tested before the empty check, so a weapon can be moved into an empty slot
        // while ChangeWeapon is open.
        if (GameObject.Find("ChangeWeapon(Clone)") != null)
        {
            ChangeWeapon(n);
        }
        else if (gear.x <= 0)
        {
            return;
        }
        else if (OD.GetComponent<InStory>().SellWeapon)
        {
            // Only SellWeapon stays set, so the sale that follows is for a weapon.
            OD.GetComponent<InStory>().SellItem = false;
            OD.GetComponent<InStory>().SellSpecialItem = false;
            OD.GetComponent<InStory>().SellArmor = false;
            // GoodsPosition here is the bag slot n itself, not a rank, because gear slots are not
            // packed.
            OD.GetComponent<InStory>().GoodsPosition = n;
            OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetPrice(gear);
            OD.GetComponent<SetGameMenu>().GoodsStr = GetWeaponNameByCode((int)gear.x, (int)gear.y) + " 价格:" + OD.GetComponent<InStory>().GoodsPrice;
            OpenOnce(UD.GetComponent<UIPrefab>().SellAndBuyWA);
        }
        else if (PD.GetComponent<BagDetail>().SOG == 1 && PD.GetComponent<BagDetail>().StorgeType == 1)
        {
            if (HaveSpace)
            {
                // BGear keeps the piece from before DropW(n) runs, and BGear is what goes into
                // storage.
                PD.GetComponent<BagDetail>().BGear = gear;
                OD.GetComponent<OtherMenu>().DropW(n);
                // FirstEmpty reads the storage array from Bag's last Update. It returns 0 when
                // every slot is taken, and SetGear writes nothing for slot 0.
                SetGear("DWS", PD.GetComponent<Bag>().FirstEmpty(PD.GetComponent<Bag>().WeaponStorgeSpace), PD.GetComponent<BagDetail>().BGear);
                // Bag's WeaponSpace array still shows the old piece until its next Update rebuilds
                // it from WS1-WS10.
                SetGear("WS", n, new Vector3(0, 0, 0));
            }
            else
            {
                NoSpace();
            }
        }
        else
        {
            // NowOpen records the slot; EquipWeapon uses it, and ChangeWeapon later uses it as the
            // slot to swap from.
            OD.GetComponent<SetGameMenu>().NowOpen = n;
            OD.GetComponent<SetGameMenu>().NowWeapon = gear;
            OpenOnce(UD.GetComponent<UIPrefab>().EquipWeapon);
        }
    }

    /// <summary>
    /// An armour slot, as a weapon slot is: ChangeArmor's target, a sale, a move to storage (SOG 1,
    /// armour storage) or EquipArmor.
    /// </summary>
    void ClickArmor(int n)
    {
        if (n == 0 || !OnPage(n, PD.GetComponent<BagDetail>().ArmorNowPage))
        {
            return;
        }
        Vector3 gear = PD.GetComponent<Bag>().ArmorSpace[n - 1];
        if (GameObject.Find("ChangeArmor(Clone)") != null)
        {
            // The armour path follows the weapon path, but it checks ChangeArmor(Clone),
            // SellArmor, StorgeType 2, and NowOpen2 with NowArmor.
            ChangeArmor(n);
        }
        else if (gear.x <= 0)
        {
            return;
        }
        else if (OD.GetComponent<InStory>().SellArmor)
        {
            OD.GetComponent<InStory>().SellItem = false;
            OD.GetComponent<InStory>().SellSpecialItem = false;
            OD.GetComponent<InStory>().SellWeapon = false;
            OD.GetComponent<InStory>().GoodsPosition = n;
            OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetPrice(gear);
            OD.GetComponent<SetGameMenu>().GoodsStr = GetArmorNameByCode((int)gear.x, (int)gear.y) + " 价格:" + OD.GetComponent<InStory>().GoodsPrice;
            OpenOnce(UD.GetComponent<UIPrefab>().SellAndBuyWA);
        }
        else if (PD.GetComponent<BagDetail>().SOG == 1 && PD.GetComponent<BagDetail>().StorgeType == 2)
        {
            if (HaveSpace)
            {
                PD.GetComponent<BagDetail>().BGear = gear;
                // Armour uses Drop(n) where weapons use DropW(n); BGear is copied first in the
                // same way.
                OD.GetComponent<OtherMenu>().Drop(n);
                SetGear("DAS", PD.GetComponent<Bag>().FirstEmpty(PD.GetComponent<Bag>().ArmorStorgeSpace), PD.GetComponent<BagDetail>().BGear);
                SetGear("AS", n, new Vector3(0, 0, 0));
            }
            else
            {
                NoSpace();
            }
        }
        else
        {
            // NowOpen2 is the armour counterpart of NowOpen and becomes ChangeArmor's source slot.
            OD.GetComponent<SetGameMenu>().NowOpen2 = n;
            OD.GetComponent<SetGameMenu>().NowArmor = gear;
            OpenOnce(UD.GetComponent<UIPrefab>().EquipArmor);
        }
    }

    /// <summary>
    /// Swaps the weapon ChangePositionW recorded (slot NowOpen) with slot n; what was equipped stays
    /// equipped where it went, and EquipWeapon follows the moved weapon.
    /// </summary>
    void ChangeWeapon(int n)
    {
        // Without a valid source slot nothing changes and the ChangeWeapon panel stays open.
        int from = OD.GetComponent<SetGameMenu>().NowOpen;
        if (from < 1 || from > 10)
        {
            return;
        }
        // The TargetW values are n when slot n is the matching equipped slot and 0 otherwise, so
        // Follow can see whether the piece being displaced was equipped.
        PD.GetComponent<BagDetail>().TargetWeapon = PD.GetComponent<Bag>().WeaponSpace[n - 1];
        PD.GetComponent<BagDetail>().TargetW1 = OD.GetComponent<SetGameMenu>().NowEquip1 == n ? n : 0;
        PD.GetComponent<BagDetail>().TargetW2 = OD.GetComponent<SetGameMenu>().NowEquip2 == n ? n : 0;
        PD.GetComponent<BagDetail>().TargetW3 = OD.GetComponent<SetGameMenu>().NowEquip3 == n ? n : 0;
        // The target's old contents go to the source slot, and the piece recorded in ThisWeapon
        // goes to n. When n equals from, the second write wins, so the slot ends up holding
        // ThisWeapon.
        SetGear("WS", from, PD.GetComponent<BagDetail>().TargetWeapon);
        SetGear("WS", n, PD.GetComponent<BagDetail>().ThisWeapon);
        // Example: NowEquip1 is 3, ThisW1 is 3, from is 3 and n is 7, so NowEquip1 becomes 7. If
        // instead TargetW1 is 7, it becomes 3. If neither is set, it is left unchanged.
        OD.GetComponent<SetGameMenu>().NowEquip1 = Follow(OD.GetComponent<SetGameMenu>().NowEquip1, PD.GetComponent<BagDetail>().ThisW1, PD.GetComponent<BagDetail>().TargetW1, from, n);
        OD.GetComponent<SetGameMenu>().NowEquip2 = Follow(OD.GetComponent<SetGameMenu>().NowEquip2, PD.GetComponent<BagDetail>().ThisW2, PD.GetComponent<BagDetail>().TargetW2, from, n);
        OD.GetComponent<SetGameMenu>().NowEquip3 = Follow(OD.GetComponent<SetGameMenu>().NowEquip3, PD.GetComponent<BagDetail>().ThisW3, PD.GetComponent<BagDetail>().TargetW3, from, n);
        // NowOpen moves with the weapon, so EquipWeapon now points at the slot it went to.
        OD.GetComponent<SetGameMenu>().NowOpen = n;
        // The records are cleared so the next swap cannot reuse this one's values.
        PD.GetComponent<BagDetail>().ClearThisAndTarget();
        // Destroying the panel ends swap mode, so later slot clicks go back to sell, store or
        // equip. Unity carries out Destroy at the end of the frame.
        Destroy(GameObject.Find("ChangeWeapon(Clone)"));
    }

    /// <summary>
    /// Swaps the armour ChangePosition recorded (slot NowOpen2) with slot n, as ChangeWeapon does.
    /// </summary>
    void ChangeArmor(int n)
    {
        int from = OD.GetComponent<SetGameMenu>().NowOpen2;
        if (from < 1 || from > 10)
        {
            return;
        }
        PD.GetComponent<BagDetail>().TargetArmor = PD.GetComponent<Bag>().ArmorSpace[n - 1];
        // Hat, body and foot play the roles that the three weapon equipment slots play in
        // ChangeWeapon.
        PD.GetComponent<BagDetail>().TargetAHI = OD.GetComponent<SetGameMenu>().NowHat == n ? n : 0;
        PD.GetComponent<BagDetail>().TargetABI = OD.GetComponent<SetGameMenu>().NowBody == n ? n : 0;
        PD.GetComponent<BagDetail>().TargetAFI = OD.GetComponent<SetGameMenu>().NowFoot == n ? n : 0;
        SetGear("AS", from, PD.GetComponent<BagDetail>().TargetArmor);
        SetGear("AS", n, PD.GetComponent<BagDetail>().ThisArmor);
        OD.GetComponent<SetGameMenu>().NowHat = Follow(OD.GetComponent<SetGameMenu>().NowHat, PD.GetComponent<BagDetail>().ThisAHI, PD.GetComponent<BagDetail>().TargetAHI, from, n);
        OD.GetComponent<SetGameMenu>().NowBody = Follow(OD.GetComponent<SetGameMenu>().NowBody, PD.GetComponent<BagDetail>().ThisABI, PD.GetComponent<BagDetail>().TargetABI, from, n);
        OD.GetComponent<SetGameMenu>().NowFoot = Follow(OD.GetComponent<SetGameMenu>().NowFoot, PD.GetComponent<BagDetail>().ThisAFI, PD.GetComponent<BagDetail>().TargetAFI, from, n);
        OD.GetComponent<SetGameMenu>().NowOpen2 = n;
        PD.GetComponent<BagDetail>().ClearThisAndTarget();
        Destroy(GameObject.Find("ChangeArmor(Clone)"));
    }

    /// <summary>
    /// An equipment slot after a swap of slots from and to: it goes with the piece it held.
    /// </summary>
    int Follow(int equipped, int thisHeld, int targetHeld, int from, int to)
    {
        // The moved piece is checked first: if this slot was equipped with it, the slot follows it
        // to to, and otherwise it follows the displaced piece back to from.
        if (thisHeld > 0)
        {
            return to;
        }
        if (targetHeld > 0)
        {
            return from;
        }
        return equipped;
    }

    /// <summary>
    /// A stored consumable: one unit goes back into the bag through GetItem.
    /// </summary>
    void ClickItemStorge(int n)
    {
        if (n == 0 || new int[] { ISto1, ISto2, ISto3, ISto4, ISto5, ISto6, ISto7, ISto8, ISto9, ISto10 }[n - 1] == 0)
        {
            return;
        }
        // The storage rank is ten a page, so page 1, slot 3 gives 3; it is set before GetItem is
        // called.
        PD.GetComponent<BagDetail>().StorgeSpace = (PD.GetComponent<BagDetail>().NowIStoPage - 1) * 10 + n;
        GetItem();
    }

    /// <summary>
    /// With SOG 2 a stored weapon on its page goes to the first free bag slot, if FindGSSpace found
    /// one.
    /// </summary>
    void ClickWeaponStorge(int n)
    {
        // Three cases are ignored: a non-DWS object, a slot off NowWStoPage, and an empty slot.
        if (n == 0 || !OnPage(n, PD.GetComponent<BagDetail>().NowWStoPage) || PD.GetComponent<Bag>().WeaponStorgeSpace[n - 1].x <= 0)
        {
            return;
        }
        if (PD.GetComponent<BagDetail>().SOG == 2 && PD.GetComponent<BagDetail>().StorgeType == 1)
        {
            if (HaveSpace)
            {
                // SGear copies the piece before its storage slot is cleared below.
                PD.GetComponent<BagDetail>().SGear = PD.GetComponent<Bag>().WeaponStorgeSpace[n - 1];
                // WeaponSpacePosition comes from Bag's last Update and is 0 when the bag is full;
                // SetGear writes nothing for 0.
                SetGear("WS", PD.GetComponent<Bag>().WeaponSpacePosition, PD.GetComponent<BagDetail>().SGear);
                SetGear("DWS", n, new Vector3(0, 0, 0));
            }
            else
            {
                NoSpace();
            }
        }
    }

    /// <summary>
    /// The same for stored armour.
    /// </summary>
    void ClickArmorStorge(int n)
    {
        if (n == 0 || !OnPage(n, PD.GetComponent<BagDetail>().NowAStoPage) || PD.GetComponent<Bag>().ArmorStorgeSpace[n - 1].x <= 0)
        {
            return;
        }
        if (PD.GetComponent<BagDetail>().SOG == 2 && PD.GetComponent<BagDetail>().StorgeType == 2)
        {
            if (HaveSpace)
            {
                PD.GetComponent<BagDetail>().SGear = PD.GetComponent<Bag>().ArmorStorgeSpace[n - 1];
                // ArmorSpacePosition follows the same rule as the weapon slot: the first empty
                // slot as of Bag's last Update.
                SetGear("AS", PD.GetComponent<Bag>().ArmorSpacePosition, PD.GetComponent<BagDetail>().SGear);
                SetGear("DAS", n, new Vector3(0, 0, 0));
            }
            else
            {
                NoSpace();
            }
        }
    }

    /// <summary>
    /// The shop's warning for a full bag or storage.
    /// </summary>
    void NoSpace()
    {
        // The text is set before the panel is created so the Warning panel finds it.
        OD.GetComponent<TalkStr>().Warning = "装不下了。";
        // Instantiate is used here instead of OpenOnce, so each failed attempt adds another
        // warning.
        Instantiate(UD.GetComponent<UIPrefab>().Warning, GameObject.Find("1").transform);
    }

    /// <summary>
    /// A goods slot of the open shop. Goods (NowShop 1) open BAS with GoodsPosition numbered as
    /// Config reads it: 1-10 over both pages for items, 1-5 on each page for special items. Gear
    /// opens SellAndBuyWA with SelectGoods and its shop position 1-10.
    /// </summary>
    void ClickGoods(int n)
    {
        // GetGoods(0) returns a zero vector whose name is empty, so an object that is not a Goods
        // slot returns at the next check.
        Vector3 good = GetGoods(n);
        if (n == 0 || string.IsNullOrEmpty(GetGoodsName(good)))
        {
            return;
        }
        // Example: page 2, slot 3 gives position 8.
        int position = ((int)GetShopPage() - 1) * 5 + n;
        if (OD.GetComponent<InStory>().NowShop == 1)
        {
            // Goods with stock 0 or below cannot be chosen.
            if (good.z <= 0)
            {
                return;
            }
            // For items, page 2, slot 3 gives GoodsPosition 8; for special items it gives 3.
            OD.GetComponent<InStory>().GoodsPosition = OD.GetComponent<GoodsList>().ItemType == 1 ? position : n;
            OD.GetComponent<InStory>().GoodsCount = (int)good.z;
            OD.GetComponent<InStory>().GoodsPrice = OD.GetComponent<GoodsList>().GetPrice(good);
            OD.GetComponent<SetGameMenu>().GoodsStr = GetGoodsString(good);
            OpenOnce(UD.GetComponent<UIPrefab>().BAS);
        }
        else
        {
            OD.GetComponent<InStory>().SelectGoods = good;
            OD.GetComponent<InStory>().GoodsPosition = position;
            // Gear prices come from the open gear shop: the smithy, or the DKP shop when NowShop
            // is 3.
            OD.GetComponent<InStory>().GoodsPrice = GetGearPrice(good);
            OD.GetComponent<SetGameMenu>().GoodsStr = GetGoodsString(good);
            OpenOnce(UD.GetComponent<UIPrefab>().SellAndBuyWA);
        }
    }

    /// <summary>
    /// The open shop's list: GoodsList's SI (ItemType 1) or SS (ItemType 2) at NowShop 1, the
    /// smithy's (2) or the DKP shop's (3) SW (GearType 1) or SA (GearType 2).
    /// </summary>
    Vector3[] GetShopList()
    {
        GoodsList g = OD.GetComponent<GoodsList>();
        Smithy s = OD.GetComponent<Smithy>();
        DKPShop d = OD.GetComponent<DKPShop>();
        // NowShop and the open shop's type together choose exactly one list.
        if (OD.GetComponent<InStory>().NowShop == 1 && g.ItemType == 1)
        {
            return new Vector3[] { g.SI1, g.SI2, g.SI3, g.SI4, g.SI5, g.SI6, g.SI7, g.SI8, g.SI9, g.SI10 };
        }
        if (OD.GetComponent<InStory>().NowShop == 1 && g.ItemType == 2)
        {
            return new Vector3[] { g.SS1, g.SS2, g.SS3, g.SS4, g.SS5, g.SS6, g.SS7, g.SS8, g.SS9, g.SS10 };
        }
        if (OD.GetComponent<InStory>().NowShop == 2 && s.GearType == 1)
        {
            return new Vector3[] { s.SW1, s.SW2, s.SW3, s.SW4, s.SW5, s.SW6, s.SW7, s.SW8, s.SW9, s.SW10 };
        }
        if (OD.GetComponent<InStory>().NowShop == 2 && s.GearType == 2)
        {
            return new Vector3[] { s.SA1, s.SA2, s.SA3, s.SA4, s.SA5, s.SA6, s.SA7, s.SA8, s.SA9, s.SA10 };
        }
        if (OD.GetComponent<InStory>().NowShop == 3 && d.GearType == 1)
        {
            return new Vector3[] { d.SW1, d.SW2, d.SW3, d.SW4, d.SW5, d.SW6, d.SW7, d.SW8, d.SW9, d.SW10 };
        }
        if (OD.GetComponent<InStory>().NowShop == 3 && d.GearType == 2)
        {
            return new Vector3[] { d.SA1, d.SA2, d.SA3, d.SA4, d.SA5, d.SA6, d.SA7, d.SA8, d.SA9, d.SA10 };
        }
        // When no shop or type matches, the list is ten zero vectors, so every goods slot shows
        // blank.
        return new Vector3[10];
    }

    /// <summary>
    /// Goods slot n (1-5) on the open shop's page; an empty vector when there is none.
    /// </summary>
    Vector3 GetGoods(int n)
    {
        // Example: page 2, n 5 gives i 10. A page above 2 puts i past 10, which also yields the
        // empty vector.
        int i = ((int)GetShopPage() - 1) * 5 + n;
        if (n < 1 || i < 1 || i > 10)
        {
            return new Vector3(0, 0, 0);
        }
        return GetShopList()[i - 1];
    }

    float GetShopPage()
    {
        // A NowShop other than 2 or 3, including 0, falls through to GoodsList's page.
        if (OD.GetComponent<InStory>().NowShop == 2)
        {
            return OD.GetComponent<Smithy>().NowPage;
        }
        if (OD.GetComponent<InStory>().NowShop == 3)
        {
            return OD.GetComponent<DKPShop>().NowPage;
        }
        return OD.GetComponent<GoodsList>().NowPage;
    }

    void SetShopPage(float page)
    {
        // A NowShop outside 1-3 changes no page.
        if (OD.GetComponent<InStory>().NowShop == 1)
        {
            OD.GetComponent<GoodsList>().NowPage = page;
        }
        if (OD.GetComponent<InStory>().NowShop == 2)
        {
            OD.GetComponent<Smithy>().NowPage = page;
        }
        if (OD.GetComponent<InStory>().NowShop == 3)
        {
            OD.GetComponent<DKPShop>().NowPage = page;
        }
    }

    /// <summary>
    /// Gear is priced in Food at the smithy and in DKP at the DKP shop.
    /// </summary>
    float GetGearPrice(Vector3 gear)
    {
        if (OD.GetComponent<InStory>().NowShop == 3)
        {
            return OD.GetComponent<DKPShop>().GetGearPriceDKP(gear);
        }
        return OD.GetComponent<Smithy>().GetGearPrice(gear);
    }

    /// <summary>
    /// The name of a good of the open shop list; nothing for an empty slot or a good the bag has no
    /// place for (GoodsList's item 10, special goods from 101).
    /// </summary>
    string GetGoodsName(Vector3 good)
    {
        if (OD.GetComponent<InStory>().NowShop == 1)
        {
            // GetItemNameByCode and GetSpecialItemNameByCode return "" for codes outside 1-9, so
            // such goods, and empty slots, show as no goods.
            return OD.GetComponent<GoodsList>().ItemType == 1 ? GetItemNameByCode((int)good.x) : GetSpecialItemNameByCode((int)good.x);
        }
        // For any NowShop other than 1 or 2, this reads the DKP shop's GearType.
        bool weapon = (OD.GetComponent<InStory>().NowShop == 2 ? OD.GetComponent<Smithy>().GearType : OD.GetComponent<DKPShop>().GearType) == 1;
        // Passing true means only an empty slot, or an unknown code giving null, leaves the name
        // empty.
        return GetGearName(weapon ? 1 : 2, good, true);
    }

    /// <summary>
    /// A goods line: name, stock and price; gear is one piece, shown with its price.
    /// </summary>
    string GetGoodsString(Vector3 good)
    {
        if (string.IsNullOrEmpty(GetGoodsName(good)))
        {
            return "";
        }
        // The line built for the goods shop is the name, " 库存:" with the stock z, and " 价格:" with
        // GoodsList's price.
        if (OD.GetComponent<InStory>().NowShop == 1)
        {
            return GetGoodsName(good) + " 库存:" + good.z + " 价格:" + OD.GetComponent<GoodsList>().GetPrice(good);
        }
        return GetGoodsName(good) + " 价格:" + GetGearPrice(good);
    }

    /// <summary>
    /// Item ids 1-9 in ItemSpace's order.
    /// </summary>
    string GetItemNameByCode(int code)
    {
        // Ids are 1-based in ItemSpace's order, so id 7 is the HeavyAmmo entry.
        string[] names = { "绷带", "止痛药", "废酸", "咖啡", "烟雾弹", "特制爆裂弹", "大口径子弹", "小口径子弹", "霰弹枪子弹" };
        if (code >= 1 && code <= names.Length)
        {
            return names[code - 1];
        }
        return "";
    }

    /// <summary>
    /// Special item ids 1-9 in SpecialItemSpace's order.
    /// </summary>
    string GetSpecialItemNameByCode(int code)
    {
        // Ids are 1-based in SpecialItemSpace's order, so id 4 is the Iron entry.
        string[] names = { "银", "金", "钻石", "铁", "种子", "肥料", "盐", "糖", "香料" };
        if (code >= 1 && code <= names.Length)
        {
            return names[code - 1];
        }
        return "";
    }

    /// <summary>
    /// "name x count" for the entry code (1-based) of space, or nothing for code 0.
    /// </summary>
    string GetCountString(string name, int[] space, int code)
    {
        // An out-of-range code, including the 0 left by an empty slot, gives an empty string
        // rather than an index error.
        if (code < 1 || code > space.Length)
        {
            return "";
        }
        // Example: code 4 with space[3] equal to 3 gives the name followed by "x3".
        return name + "x" + space[code - 1];
    }

    /// <summary>
    /// A weapon's (kind 1) or armour's (kind 2) name, or nothing for an empty slot or one off the
    /// page.
    /// </summary>
    string GetGearName(int kind, Vector3 gear, bool shown)
    {
        if (!shown || gear.x <= 0)
        {
            return "";
        }
        if (kind == 1)
        {
            // The code and quality are cut from float to int before lookup, so 2.0 becomes code 2.
            return GetWeaponNameByCode((int)gear.x, (int)gear.y);
        }
        return GetArmorNameByCode((int)gear.x, (int)gear.y);
    }

    void SetGearColor(Vector3 gear, bool shown)
    {
        if (gameObject.GetComponent<Image>() != null)
        {
            // Objects without an Image are left alone. Hidden or empty gear passes quality 0,
            // which gives white.
            SetColor(SetColorByQuality(shown && gear.x > 0 ? gear.y : 0));
        }
    }

    /// <summary>
    /// The 1-based index of the rank-th entry above zero, or 0 when there are fewer.
    /// </summary>
    int GetSlotByRank(int[] space, int rank)
    {
        // Example: for {0, 5, 0, 2}, rank 1 returns 2, rank 2 returns 4, and rank 3 returns 0.
        int j = 0;
        for (int i = 1; i <= space.Length; i++)
        {
            if (space[i - 1] > 0)
            {
                j++;
                if (j == rank)
                {
                    return i;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// n when this object is named prefix + n (1..max), else 0.
    /// </summary>
    int SlotOf(string prefix, int max)
    {
        // Names are matched whole, so "WS10" matches only at n 10 and never at n 1.
        for (int n = 1; n <= max; n++)
        {
            if (gameObject.name.Equals(prefix + n))
            {
                return n;
            }
        }
        return 0;
    }

    /// <summary>
    /// Gear slots go five a page: slot n is on page (n - 1) / 5 + 1.
    /// </summary>
    bool OnPage(int n, int page)
    {
        // Integer division puts slots 1-5 on page 1 and 6-10 on page 2; slot 11 would be on page
        // 3.
        return (n - 1) / 5 + 1 == page;
    }

    void OpenOnce(GameObject panel)
    {
        // Unity names an instantiated copy with "(Clone)" appended, so this finds an open, active
        // copy of the prefab. New copies are parented under "1", where Host.Panels looks for them.
        if (GameObject.Find(panel.name + "(Clone)") == null)
        {
            Instantiate(panel, GameObject.Find("1").transform);
        }
    }

    /// <summary>
    /// Writes Bag's gear slot kind + n (kind WS, AS, DWS or DAS); the arrays are rebuilt from these
    /// fields every frame.
    /// </summary>
    public void SetGear(string kind, int n, Vector3 gear)
    {
        // Every line is checked, and any kind or n outside the listed pairs, including the 0 that
        // FirstEmpty returns for a full space, writes nothing.
        if (kind.Equals("WS") && n == 1) PD.GetComponent<Bag>().WS1 = gear;
        if (kind.Equals("WS") && n == 2) PD.GetComponent<Bag>().WS2 = gear;
        if (kind.Equals("WS") && n == 3) PD.GetComponent<Bag>().WS3 = gear;
        if (kind.Equals("WS") && n == 4) PD.GetComponent<Bag>().WS4 = gear;
        if (kind.Equals("WS") && n == 5) PD.GetComponent<Bag>().WS5 = gear;
        if (kind.Equals("WS") && n == 6) PD.GetComponent<Bag>().WS6 = gear;
        if (kind.Equals("WS") && n == 7) PD.GetComponent<Bag>().WS7 = gear;
        if (kind.Equals("WS") && n == 8) PD.GetComponent<Bag>().WS8 = gear;
        if (kind.Equals("WS") && n == 9) PD.GetComponent<Bag>().WS9 = gear;
        if (kind.Equals("WS") && n == 10) PD.GetComponent<Bag>().WS10 = gear;
        if (kind.Equals("AS") && n == 1) PD.GetComponent<Bag>().AS1 = gear;
        if (kind.Equals("AS") && n == 2) PD.GetComponent<Bag>().AS2 = gear;
        if (kind.Equals("AS") && n == 3) PD.GetComponent<Bag>().AS3 = gear;
        if (kind.Equals("AS") && n == 4) PD.GetComponent<Bag>().AS4 = gear;
        if (kind.Equals("AS") && n == 5) PD.GetComponent<Bag>().AS5 = gear;
        if (kind.Equals("AS") && n == 6) PD.GetComponent<Bag>().AS6 = gear;
        if (kind.Equals("AS") && n == 7) PD.GetComponent<Bag>().AS7 = gear;
        if (kind.Equals("AS") && n == 8) PD.GetComponent<Bag>().AS8 = gear;
        if (kind.Equals("AS") && n == 9) PD.GetComponent<Bag>().AS9 = gear;
        if (kind.Equals("AS") && n == 10) PD.GetComponent<Bag>().AS10 = gear;
        if (kind.Equals("DWS") && n == 1) PD.GetComponent<Bag>().DWS1 = gear;
        if (kind.Equals("DWS") && n == 2) PD.GetComponent<Bag>().DWS2 = gear;
        if (kind.Equals("DWS") && n == 3) PD.GetComponent<Bag>().DWS3 = gear;
        if (kind.Equals("DWS") && n == 4) PD.GetComponent<Bag>().DWS4 = gear;
        if (kind.Equals("DWS") && n == 5) PD.GetComponent<Bag>().DWS5 = gear;
        if (kind.Equals("DWS") && n == 6) PD.GetComponent<Bag>().DWS6 = gear;
        if (kind.Equals("DWS") && n == 7) PD.GetComponent<Bag>().DWS7 = gear;
        if (kind.Equals("DWS") && n == 8) PD.GetComponent<Bag>().DWS8 = gear;
        if (kind.Equals("DWS") && n == 9) PD.GetComponent<Bag>().DWS9 = gear;
        if (kind.Equals("DWS") && n == 10) PD.GetComponent<Bag>().DWS10 = gear;
        if (kind.Equals("DWS") && n == 11) PD.GetComponent<Bag>().DWS11 = gear;
        if (kind.Equals("DWS") && n == 12) PD.GetComponent<Bag>().DWS12 = gear;
        if (kind.Equals("DWS") && n == 13) PD.GetComponent<Bag>().DWS13 = gear;
        if (kind.Equals("DWS") && n == 14) PD.GetComponent<Bag>().DWS14 = gear;
        if (kind.Equals("DWS") && n == 15) PD.GetComponent<Bag>().DWS15 = gear;
        if (kind.Equals("DWS") && n == 16) PD.GetComponent<Bag>().DWS16 = gear;
        if (kind.Equals("DWS") && n == 17) PD.GetComponent<Bag>().DWS17 = gear;
        if (kind.Equals("DWS") && n == 18) PD.GetComponent<Bag>().DWS18 = gear;
        if (kind.Equals("DWS") && n == 19) PD.GetComponent<Bag>().DWS19 = gear;
        if (kind.Equals("DWS") && n == 20) PD.GetComponent<Bag>().DWS20 = gear;
        if (kind.Equals("DAS") && n == 1) PD.GetComponent<Bag>().DAS1 = gear;
        if (kind.Equals("DAS") && n == 2) PD.GetComponent<Bag>().DAS2 = gear;
        if (kind.Equals("DAS") && n == 3) PD.GetComponent<Bag>().DAS3 = gear;
        if (kind.Equals("DAS") && n == 4) PD.GetComponent<Bag>().DAS4 = gear;
        if (kind.Equals("DAS") && n == 5) PD.GetComponent<Bag>().DAS5 = gear;
        if (kind.Equals("DAS") && n == 6) PD.GetComponent<Bag>().DAS6 = gear;
        if (kind.Equals("DAS") && n == 7) PD.GetComponent<Bag>().DAS7 = gear;
        if (kind.Equals("DAS") && n == 8) PD.GetComponent<Bag>().DAS8 = gear;
        if (kind.Equals("DAS") && n == 9) PD.GetComponent<Bag>().DAS9 = gear;
        if (kind.Equals("DAS") && n == 10) PD.GetComponent<Bag>().DAS10 = gear;
        if (kind.Equals("DAS") && n == 11) PD.GetComponent<Bag>().DAS11 = gear;
        if (kind.Equals("DAS") && n == 12) PD.GetComponent<Bag>().DAS12 = gear;
        if (kind.Equals("DAS") && n == 13) PD.GetComponent<Bag>().DAS13 = gear;
        if (kind.Equals("DAS") && n == 14) PD.GetComponent<Bag>().DAS14 = gear;
        if (kind.Equals("DAS") && n == 15) PD.GetComponent<Bag>().DAS15 = gear;
        if (kind.Equals("DAS") && n == 16) PD.GetComponent<Bag>().DAS16 = gear;
        if (kind.Equals("DAS") && n == 17) PD.GetComponent<Bag>().DAS17 = gear;
        if (kind.Equals("DAS") && n == 18) PD.GetComponent<Bag>().DAS18 = gear;
        if (kind.Equals("DAS") && n == 19) PD.GetComponent<Bag>().DAS19 = gear;
        if (kind.Equals("DAS") && n == 20) PD.GetComponent<Bag>().DAS20 = gear;
    }
}
