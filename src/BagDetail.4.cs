using UnityEngine;
using UnityEngine.UI;

public partial class BagDetail : MonoBehaviour
{
    /// <summary>
    /// BagDetail's own buttons, by object name as OtherMenu's are: the bag, storage and shop slots
    /// (BagDetail.5.cs), their page buttons and the exits of the panels they sit in.
    /// </summary>
    void Click()
    {
        if (gameObject.GetComponent<Button>() != null)
        {
            gameObject.GetComponent<Button>().onClick.AddListener(delegate ()
            {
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
                    SetShopPage(GetShopPage() + 1);
                }
                if (gameObject.name.Equals("GPD") && GetShopPage() > 1)
                {
                    SetShopPage(GetShopPage() - 1);
                }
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
        int first = (PD.GetComponent<BagDetail>().NowPage - 1) * 5;
        II1 = GetSlotByRank(PD.GetComponent<Bag>().ItemSpace, first + 1);
        II2 = GetSlotByRank(PD.GetComponent<Bag>().ItemSpace, first + 2);
        II3 = GetSlotByRank(PD.GetComponent<Bag>().ItemSpace, first + 3);
        II4 = GetSlotByRank(PD.GetComponent<Bag>().ItemSpace, first + 4);
        II5 = GetSlotByRank(PD.GetComponent<Bag>().ItemSpace, first + 5);
        int n = SlotOf("II", 5);
        if (n > 0 && gameObject.GetComponent<Text>() != null)
        {
            int code = new int[] { II1, II2, II3, II4, II5 }[n - 1];
            gameObject.GetComponent<Text>().text = GetCountString(GetItemNameByCode(code), PD.GetComponent<Bag>().ItemSpace, code);
        }
    }

    /// <summary>
    /// SII1-SII5 do the same for SpecialItemSpace on SINowPage.
    /// </summary>
    void GetSpecialItemName()
    {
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
            gameObject.GetComponent<Text>().text = GetCountString(GetItemNameByCode(code), PD.GetComponent<Bag>().ItemStorgeSpace, code);
        }
    }

    /// <summary>
    /// A text named DWS1-DWS20 or DAS1-DAS20 shows that storage slot's name while it is on the
    /// storage's page (five a page), else nothing.
    /// </summary>
    void GetGearStoNameByInt()
    {
        if (gameObject.GetComponent<Text>() == null)
        {
            return;
        }
        int n = SlotOf("DWS", 20);
        if (n > 0)
        {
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
            gameObject.GetComponent<Text>().text = GetGoodsString(GetGoods(n));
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
}
