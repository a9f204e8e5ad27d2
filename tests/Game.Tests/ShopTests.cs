/*
 * Trades at the shops reached through Talk. T1 buys and sells items for Food, while T2 and T3 sell
 * gear for Food or DKP once Story is 201. Counts are typed into the Count field before Config
 * confirms. Prices show in the Food totals: a bandage costs 2 Food and sells for 1.
 */
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
    [Fact]
    public void BuyingTwoBandagesWithFood()
    {
        Click("Talk", "T1", "Type1", "Goods1");
        // Two bandages cost 4 Food, taking it from 10 to 6. The shop's SI1 stock, held in the z
        // part, drops by 2.
        float stock = Other<GoodsList>().SI1.z;
        Host.Type("Count", "2");

        Click("Config");

        Assert.Equal(6, Bag.Food);
        Assert.Equal(stock - 2, Other<GoodsList>().SI1.z);
        Assert.Equal(4, Bag.Bandage);
    }

    [Fact]
    public void SellingAnItemAndASpecialItem()
    {
        Bag.Gold = 2;
        // Gold is set first so the later special-item sale has something to sell. One bandage
        // sells for 1 Food.
        Click("Talk", "T1", "Sell", "SellItem", "II1");
        Host.Type("Count", "1");
        Click("Config");
        Assert.Equal(1, Bag.Bandage);
        Assert.Equal(11, Bag.Food);

        // Gold sells for half its price in Area 2 (90), rounded up; the bandages stay.
        Click("ExitIB", "SellSpecialItem", "SII1", "Config");
        Assert.Equal(1, Bag.Gold);
        Assert.Equal(1, Bag.Bandage);
        Assert.Equal(56, Bag.Food);
    }

    [Fact]
    public void LightAmmoSellsInUnitsOfSixtyRounds()
    {
        Bag.LightAmmo = 120;
        Click("Talk", "T1", "Sell", "SellItem", "II2");
        // 120 rounds give a sellable count of 2, so one unit is 60 rounds, and selling 2 units
        // empties LightAmmo.
        Assert.Equal(2, Other<InStory>().GoodsCount);
        Host.Type("Count", "2");

        Click("Config");

        Assert.Equal(0, Bag.LightAmmo);
    }

    [Fact]
    public void LeavingTheSellMenuEndsSelling()
    {
        // After both sell menus are left, Config buys instead of sells: one bandage for 2 Food,
        // giving 3 bandages and 8 Food.
        Click("Talk", "T1", "Sell", "SellItem", "ExitIB", "ExitSeSe", "Type1", "Goods1");
        Host.Type("Count", "1");

        Click("Config");

        Assert.Equal(3, Bag.Bandage);
        Assert.Equal(8, Bag.Food);
    }

    [Fact]
    public void SellingTheEquippedPistolUnequipsIt()
    {
        // Selling the pistol in WS1 empties the slot, clears NowEquip1 and pays 2 Food.
        Click("Talk", "T1", "Sell", "SellWeapon", "WS1", "SABWAY");

        Assert.Equal(new Vector3(0, 0, 0), Bag.WS1);
        Assert.Equal(0, Other<SetGameMenu>().NowEquip1);
        Assert.Equal(12, Bag.Food);
    }

    [Fact]
    public void BuyingAWeaponAtTheSmithyIntoAFreeSlot()
    {
        Player.Story = 201;
        Bag.Food = 50;
        // The gear is read before the purchase because buying clears SW1. It lands in WS2, the
        // first slot after the pistol.
        Vector3 gear = Other<Smithy>().SW1;
        Click("Talk", "T2", "Type1", "Goods1");
        float price = Other<Smithy>().GetGearPrice(gear);

        Click("SABWAY");

        Assert.Equal(gear, Bag.WS2);
        Assert.Equal(50 - price, Bag.Food);
        Assert.Equal(new Vector3(0, 0, 0), Other<Smithy>().SW1);
        Assert.Equal("Goods1: ", Host.Show("Goods1"));
    }

    [Fact]
    public void BuyingArmourAtTheDKPShopPaysDKP()
    {
        Player.Story = 201;
        Bag.DKP = 50;
        Vector3 gear = Other<DKPShop>().SA6;
        // GPU turns to the next page, where Goods1 is SA6. The price is read from InStory before
        // buying.
        Click("Talk", "T3", "Type2", "GPU", "Goods1");
        float price = Other<InStory>().GoodsPrice;

        Click("SABWAY");

        Assert.Equal(gear, Bag.AS1);
        Assert.Equal(50 - price, Bag.DKP);
        Assert.Equal(new Vector3(0, 0, 0), Other<DKPShop>().SA6);
    }

    [Fact]
    public void TheSmithyRefusesAFullBagOrTooLittleFood()
    {
        Player.Story = 201;
        Bag.Food = 0;
        Vector3 gear = Other<Smithy>().SW1;
        // With Food at 0 the purchase is refused. Then, with WS2 to WS10 filled and the pistol in
        // WS1, all ten slots are taken, and neither Food nor SW1 changes.
        Click("Talk", "T2", "Type1", "Goods1", "SABWAY");
        Assert.Equal("Warning: 你买不起。", Host.Show("Warning"));

        Bag.Food = 50;
        Bag.WS2 = Bag.WS3 = Bag.WS4 = Bag.WS5 = Bag.WS6 = Bag.WS7 = Bag.WS8 = Bag.WS9 = Bag.WS10 = new Vector3(2, 1, 1);
        Click("WaCon", "SABWAY");
        Assert.Equal("Warning: 装不下了。", Host.Show("Warning"));
        Assert.Equal(50, Bag.Food);
        Assert.Equal(gear, Other<Smithy>().SW1);
    }

    [Fact]
    public void ConfigTradesNoCountPastStockFoodOrHoldings()
    {
        Click("Talk", "T1", "Type1", "Goods1");
        float stock = Other<GoodsList>().SI1.z;
        Bag.Food = 100;
        // A count of stock + 1 and a count of -1 are both refused. Then 6 bandages would cost 12
        // Food against 10 held, and selling 3 is more than the 2 held. None of the four trades
        // changes anything.
        foreach (string count in new[] { (stock + 1).ToString(), "-1" })
        {
            Host.Type("Count", count);
            Click("Config", "Goods1");
        }
        Bag.Food = 10;
        Host.Type("Count", "6");
        Click("Config", "ExitShop", "Sell", "SellItem", "II1");
        Host.Type("Count", "3");
        Click("Config");

        Assert.Equal(stock, Other<GoodsList>().SI1.z);
        Assert.Equal(2, Bag.Bandage);
        Assert.Equal(10, Bag.Food);
    }

    [Fact]
    public void TheSellBagPagesToASixthItem()
    {
        Click("Talk", "T1");
        Bag.PainKiller = 1;
        Bag.WasteAcid = 1;
        Bag.Coffee = 1;
        Bag.Smoke = 1;

        // Four more item kinds are added so that the sell list runs past five entries onto page 2.
        Click("Sell", "SellItem", "IBPU");

        Assert.Equal(2, Player.gameObject.GetComponent<BagDetail>().NowPage);
    }
}
