using UnityEngine;
using UnityEngine.UI;

public partial class OtherMenu : MonoBehaviour
{
    /// <summary>
    /// Puts count units of a bought good in the bag: ItemType 1 by item id 1-9, ammo in the rounds
    /// a unit sells for (40 heavy, 60 light, 40 shotgun); ItemType 2 into the special items 1-9.
    /// </summary>
    public void GetItem(Vector3 goods, int count)
    {
        if (OD.GetComponent<GoodsList>().ItemType == 1)
        {
            if (goods.x == 1) PD.GetComponent<Bag>().Bandage += count;
            if (goods.x == 2) PD.GetComponent<Bag>().PainKiller += count;
            if (goods.x == 3) PD.GetComponent<Bag>().WasteAcid += count;
            if (goods.x == 4) PD.GetComponent<Bag>().Coffee += count;
            if (goods.x == 5) PD.GetComponent<Bag>().Smoke += count;
            if (goods.x == 6) PD.GetComponent<Bag>().BurstAmmo += count;
            if (goods.x == 7) PD.GetComponent<Bag>().HeavyAmmo += count * 40;
            if (goods.x == 8) PD.GetComponent<Bag>().LightAmmo += count * 60;
            if (goods.x == 9) PD.GetComponent<Bag>().ShotgunAmmo += count * 40;
        }
        else if (OD.GetComponent<GoodsList>().ItemType == 2)
        {
            AddSpecialItem(goods.x, count);
        }
    }

    /// <summary>
    /// Adds count (less when negative) of the special item code 1-9, in SpecialItemSpace's order.
    /// </summary>
    void AddSpecialItem(float code, int count)
    {
        if (code == 1) PD.GetComponent<Bag>().Sliver += count;
        if (code == 2) PD.GetComponent<Bag>().Gold += count;
        if (code == 3) PD.GetComponent<Bag>().Diamond += count;
        if (code == 4) PD.GetComponent<Bag>().Iron += count;
        if (code == 5) PD.GetComponent<Bag>().Seed += count;
        if (code == 6) PD.GetComponent<Bag>().Fertilizer += count;
        if (code == 7) PD.GetComponent<Bag>().Salt += count;
        if (code == 8) PD.GetComponent<Bag>().Suger += count;
        if (code == 9) PD.GetComponent<Bag>().Spice += count;
    }

    /// <summary>
    /// NowBagSpace of the open gear shop is the first free bag slot of the kind it sells (GearType 1
    /// weapons, else armour), 0 when the bag is full.
    /// </summary>
    public void FindSpace()
    {
        if (OD.GetComponent<InStory>().NowShop == 2)
        {
            OD.GetComponent<Smithy>().NowBagSpace = OD.GetComponent<Smithy>().GearType == 1 ? PD.GetComponent<Bag>().WeaponSpacePosition : PD.GetComponent<Bag>().ArmorSpacePosition;
        }
        else if (OD.GetComponent<InStory>().NowShop == 3)
        {
            OD.GetComponent<DKPShop>().NowBagSpace = OD.GetComponent<DKPShop>().GearType == 1 ? PD.GetComponent<Bag>().WeaponSpacePosition : PD.GetComponent<Bag>().ArmorSpacePosition;
        }
    }

    /// <summary>
    /// Puts the bought gear in the bag slot FindSpace found.
    /// </summary>
    public void BuyWA(Vector3 gear)
    {
        if (OD.GetComponent<InStory>().NowShop == 2)
        {
            PD.GetComponent<BagDetail>().SetGear(OD.GetComponent<Smithy>().GearType == 1 ? "WS" : "AS", (int)OD.GetComponent<Smithy>().NowBagSpace, gear);
        }
        else if (OD.GetComponent<InStory>().NowShop == 3)
        {
            PD.GetComponent<BagDetail>().SetGear(OD.GetComponent<DKPShop>().GearType == 1 ? "WS" : "AS", (int)OD.GetComponent<DKPShop>().NowBagSpace, gear);
        }
    }

    /// <summary>
    /// Empties the sold bag slot, unequipping it first.
    /// </summary>
    public void SellWA(int position)
    {
        if (OD.GetComponent<InStory>().SellArmor)
        {
            Drop(position);
            PD.GetComponent<BagDetail>().SetGear("AS", position, new Vector3(0, 0, 0));
        }
        else if (OD.GetComponent<InStory>().SellWeapon)
        {
            DropW(position);
            PD.GetComponent<BagDetail>().SetGear("WS", position, new Vector3(0, 0, 0));
        }
    }

    /// <summary>
    /// Empties the bought slot (1-10) of the open gear shop's list.
    /// </summary>
    public void ClearGoods(float position)
    {
        if (OD.GetComponent<InStory>().NowShop == 2)
        {
            if (OD.GetComponent<Smithy>().GearType == 1)
            {
                if (position == 1) OD.GetComponent<Smithy>().SW1 = new Vector3(0, 0, 0);
                if (position == 2) OD.GetComponent<Smithy>().SW2 = new Vector3(0, 0, 0);
                if (position == 3) OD.GetComponent<Smithy>().SW3 = new Vector3(0, 0, 0);
                if (position == 4) OD.GetComponent<Smithy>().SW4 = new Vector3(0, 0, 0);
                if (position == 5) OD.GetComponent<Smithy>().SW5 = new Vector3(0, 0, 0);
                if (position == 6) OD.GetComponent<Smithy>().SW6 = new Vector3(0, 0, 0);
                if (position == 7) OD.GetComponent<Smithy>().SW7 = new Vector3(0, 0, 0);
                if (position == 8) OD.GetComponent<Smithy>().SW8 = new Vector3(0, 0, 0);
                if (position == 9) OD.GetComponent<Smithy>().SW9 = new Vector3(0, 0, 0);
                if (position == 10) OD.GetComponent<Smithy>().SW10 = new Vector3(0, 0, 0);
            }
            if (OD.GetComponent<Smithy>().GearType != 1)
            {
                if (position == 1) OD.GetComponent<Smithy>().SA1 = new Vector3(0, 0, 0);
                if (position == 2) OD.GetComponent<Smithy>().SA2 = new Vector3(0, 0, 0);
                if (position == 3) OD.GetComponent<Smithy>().SA3 = new Vector3(0, 0, 0);
                if (position == 4) OD.GetComponent<Smithy>().SA4 = new Vector3(0, 0, 0);
                if (position == 5) OD.GetComponent<Smithy>().SA5 = new Vector3(0, 0, 0);
                if (position == 6) OD.GetComponent<Smithy>().SA6 = new Vector3(0, 0, 0);
                if (position == 7) OD.GetComponent<Smithy>().SA7 = new Vector3(0, 0, 0);
                if (position == 8) OD.GetComponent<Smithy>().SA8 = new Vector3(0, 0, 0);
                if (position == 9) OD.GetComponent<Smithy>().SA9 = new Vector3(0, 0, 0);
                if (position == 10) OD.GetComponent<Smithy>().SA10 = new Vector3(0, 0, 0);
            }
        }
        else if (OD.GetComponent<InStory>().NowShop == 3)
        {
            if (OD.GetComponent<DKPShop>().GearType == 1)
            {
                if (position == 1) OD.GetComponent<DKPShop>().SW1 = new Vector3(0, 0, 0);
                if (position == 2) OD.GetComponent<DKPShop>().SW2 = new Vector3(0, 0, 0);
                if (position == 3) OD.GetComponent<DKPShop>().SW3 = new Vector3(0, 0, 0);
                if (position == 4) OD.GetComponent<DKPShop>().SW4 = new Vector3(0, 0, 0);
                if (position == 5) OD.GetComponent<DKPShop>().SW5 = new Vector3(0, 0, 0);
                if (position == 6) OD.GetComponent<DKPShop>().SW6 = new Vector3(0, 0, 0);
                if (position == 7) OD.GetComponent<DKPShop>().SW7 = new Vector3(0, 0, 0);
                if (position == 8) OD.GetComponent<DKPShop>().SW8 = new Vector3(0, 0, 0);
                if (position == 9) OD.GetComponent<DKPShop>().SW9 = new Vector3(0, 0, 0);
                if (position == 10) OD.GetComponent<DKPShop>().SW10 = new Vector3(0, 0, 0);
            }
            if (OD.GetComponent<DKPShop>().GearType != 1)
            {
                if (position == 1) OD.GetComponent<DKPShop>().SA1 = new Vector3(0, 0, 0);
                if (position == 2) OD.GetComponent<DKPShop>().SA2 = new Vector3(0, 0, 0);
                if (position == 3) OD.GetComponent<DKPShop>().SA3 = new Vector3(0, 0, 0);
                if (position == 4) OD.GetComponent<DKPShop>().SA4 = new Vector3(0, 0, 0);
                if (position == 5) OD.GetComponent<DKPShop>().SA5 = new Vector3(0, 0, 0);
                if (position == 6) OD.GetComponent<DKPShop>().SA6 = new Vector3(0, 0, 0);
                if (position == 7) OD.GetComponent<DKPShop>().SA7 = new Vector3(0, 0, 0);
                if (position == 8) OD.GetComponent<DKPShop>().SA8 = new Vector3(0, 0, 0);
                if (position == 9) OD.GetComponent<DKPShop>().SA9 = new Vector3(0, 0, 0);
                if (position == 10) OD.GetComponent<DKPShop>().SA10 = new Vector3(0, 0, 0);
            }
        }
    }

    /// <summary>
    /// Unequips armour slot 1-10 from the hat, body or foot it is worn as.
    /// </summary>
    public void Drop(int slot)
    {
        if (OD.GetComponent<SetGameMenu>().NowHat == slot)
        {
            OD.GetComponent<SetGameMenu>().NowHat = 0;
        }
        if (OD.GetComponent<SetGameMenu>().NowBody == slot)
        {
            OD.GetComponent<SetGameMenu>().NowBody = 0;
        }
        if (OD.GetComponent<SetGameMenu>().NowFoot == slot)
        {
            OD.GetComponent<SetGameMenu>().NowFoot = 0;
        }
    }

    /// <summary>
    /// Unequips weapon slot 1-10 from the weapon positions it holds.
    /// </summary>
    public void DropW(int slot)
    {
        if (OD.GetComponent<SetGameMenu>().NowEquip1 == slot)
        {
            OD.GetComponent<SetGameMenu>().NowEquip1 = 0;
        }
        if (OD.GetComponent<SetGameMenu>().NowEquip2 == slot)
        {
            OD.GetComponent<SetGameMenu>().NowEquip2 = 0;
        }
        if (OD.GetComponent<SetGameMenu>().NowEquip3 == slot)
        {
            OD.GetComponent<SetGameMenu>().NowEquip3 = 0;
        }
    }

    /// <summary>
    /// Records armour slot 1-10 for ChangeArmor: the piece, and the slot in ThisAHI/ABI/AFI where
    /// it is worn as hat, body or foot.
    /// </summary>
    public void GetThisArmor(int slot)
    {
        if (slot < 1 || slot > 10)
        {
            return;
        }
        PD.GetComponent<BagDetail>().ThisArmor = PD.GetComponent<Bag>().ArmorSpace[slot - 1];
        PD.GetComponent<BagDetail>().ThisAHI = OD.GetComponent<SetGameMenu>().NowHat == slot ? slot : 0;
        PD.GetComponent<BagDetail>().ThisABI = OD.GetComponent<SetGameMenu>().NowBody == slot ? slot : 0;
        PD.GetComponent<BagDetail>().ThisAFI = OD.GetComponent<SetGameMenu>().NowFoot == slot ? slot : 0;
    }

    /// <summary>
    /// Records weapon slot 1-10 for ChangeWeapon: the piece, and the slot in ThisW1-3 where it is
    /// equipped as NowEquip1-3.
    /// </summary>
    public void GetThisWeapon(int slot)
    {
        if (slot < 1 || slot > 10)
        {
            return;
        }
        PD.GetComponent<BagDetail>().ThisWeapon = PD.GetComponent<Bag>().WeaponSpace[slot - 1];
        PD.GetComponent<BagDetail>().ThisW1 = OD.GetComponent<SetGameMenu>().NowEquip1 == slot ? slot : 0;
        PD.GetComponent<BagDetail>().ThisW2 = OD.GetComponent<SetGameMenu>().NowEquip2 == slot ? slot : 0;
        PD.GetComponent<BagDetail>().ThisW3 = OD.GetComponent<SetGameMenu>().NowEquip3 == slot ? slot : 0;
    }
}
