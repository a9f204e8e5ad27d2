/*
 * Drives the bag menus through GameTest.Click, then checks the Bag, PlayerData and SetGameMenu
 * components: using items, equipping, dropping, swapping slots, swapping hats and paging. Gear is
 * set up by writing a Vector3 straight into a Bag slot before the menu opens. Weapon, armour and
 * special-item lists are read back through Host.Show, which gives the button name, a colon and the
 * shown text.
 */
using UnityEngine;
using Xunit;

public class BagTests : GameTest
{
    [Fact]
    public void ABandageFromTheBagHealsOutsideBattle()
    {
        Click("Bag", "Item");
        // HP is lowered to 50 so the heal can be measured: one of the two starting bandages brings
        // it to 90, a 40 point heal, and one bandage is left.
        Player.HP = 50;
        Assert.Equal("II1: 绷带x2", Host.Show("II1"));

        Click("II1", "UseIt");

        Assert.Equal(90, Player.HP);
        Assert.Equal(1, Bag.Bandage);
    }

    [Fact]
    public void AWeaponEquippedAsMain2ChangesATK2()
    {
        // The slot is filled before the weapon menu opens. Equipping slot 2 as Main2 sets
        // NowEquip2 to that slot number, and ATK2 is compared with its value from before the
        // equip.
        Bag.WS2 = new Vector3(2, 1, 1);
        Click("Bag", "Weapon");
        float before = Player.ATK2;

        Click("WS2", "EquipAndUnequip", "Main2");

        Assert.Equal(2, Other<SetGameMenu>().NowEquip2);
        Assert.NotEqual(before, Player.ATK2);
    }

    [Fact]
    public void DroppingWornArmourUnequipsIt()
    {
        Bag.AS1 = new Vector3(2, 1, 1);
        // AS1 is worn first so that NowHat is 1. Dropping it must reset NowHat to 0 as well as
        // empty the slot.
        Click("Bag", "Armor", "AS1", "EAUA");
        Assert.Equal(1, Other<SetGameMenu>().NowHat);

        Click("AS1", "DropArmor", "DAMY");

        Assert.Equal(0, Other<SetGameMenu>().NowHat);
        Assert.Equal(new Vector3(0, 0, 0), Bag.AS1);
    }

    [Fact]
    public void ChangingPositionKeepsTheEquippedWeaponEquipped()
    {
        Bag.WS2 = new Vector3(2, 1, 1);
        // Slots 1 and 2 trade contents, and NowEquip1 follows the starting pistol from slot 1 to
        // slot 2.
        Click("Bag", "Weapon", "WS1", "ChangePositionW", "WS2");

        Assert.Equal(new Vector3(1, 1, 1), Bag.WS2);
        Assert.Equal(new Vector3(2, 1, 1), Bag.WS1);
        Assert.Equal(2, Other<SetGameMenu>().NowEquip1);
    }

    [Fact]
    public void WeaponSlotsShowOnTheirPageAndTheBagOpensAtPageOne()
    {
        // WS6 belongs to the second page, so page one shows it blank, and after paging WS1 is the
        // blank one. ExitWB followed by reopening resets WeaponNowPage to 1.
        Bag.WS6 = new Vector3(2, 2, 1);
        Click("Bag", "Weapon");
        Assert.Equal("WS6: ", Host.Show("WS6"));

        Click("WBPU", "WBPU");
        Assert.Equal(2, Player.gameObject.GetComponent<BagDetail>().WeaponNowPage);
        Assert.Equal("WS6: WMV [RGBA(0.00, 0.50, 1.00, 1.00)]", Host.Show("WS6"));
        Assert.Equal("WS1: ", Host.Show("WS1"));

        Click("ExitWB", "Weapon");
        Assert.Equal(1, Player.gameObject.GetComponent<BagDetail>().WeaponNowPage);
    }

    [Fact]
    public void AHatSwappedForAnotherKeepsNoneOfTheOldHatsBonus()
    {
        // Code 25 (attack +10%) for code 1 (critical +10%).
        Bag.AS1 = new Vector3(2, 1, 3);
        Bag.AS2 = new Vector3(2, 1, 1);
        Click("Bag", "Armor", "AS1", "EAUA");
        Assert.Equal(10, Player.TotalArmorAtk);

        Click("AS2", "EAUA");

        Assert.Equal(2, Other<SetGameMenu>().NowHat);
        Assert.Equal(0, Player.TotalArmorAtk);
        Assert.Equal(10, Player.TotalArmorCri);
    }

    [Fact]
    public void SpecialItemsPastFiveShowOnPageTwo()
    {
        // Gold is shown once and the menu closed before the other five kinds are added, so six
        // special items are waiting when the menu reopens, one more than page one holds.
        Bag.Gold = 1;
        Click("Bag", "SpecialItem", "ExitSIB");
        Bag.Sliver = 1;
        Bag.Diamond = 1;
        Bag.Iron = 1;
        Bag.Seed = 1;
        Bag.Salt = 1;

        Click("SpecialItem", "SIBPU");

        Assert.Equal(2, Player.gameObject.GetComponent<BagDetail>().SINowPage);
        Assert.NotEqual("SII1: ", Host.Show("SII1"));
    }
}
