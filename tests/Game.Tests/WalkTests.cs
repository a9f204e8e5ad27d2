/*
 * Walks between areas with Walk, NextPosition and the destination buttons, checking Area, Food,
 * the GMS message and the starving death.
 */
using UnityEngine;
using Xunit;

public class WalkTests : GameTest
{
    [Fact]
    public void ATripFromTheVillageArrivesAfterThreeSteps()
    {
        Click("Walk", "NextPosition");
        Assert.Contains("DestinationMenu(Clone)", Host.Panels());
        // Choosing D2 closes both menus and spends 1 Food. Food then falls from 9 to 6 by the time
        // the player reaches Area 3.
        Click("D2");
        Assert.DoesNotContain("DestinationMenu(Clone)", Host.Panels());
        Assert.DoesNotContain("WalkMenu(Clone)", Host.Panels());
        Assert.Equal(1, Player.Area);
        Assert.Equal(9, Bag.Food);
        // Seeded so that no step meets an enemy.
        Random.InitState(4);
        Click("Walk", "Walk");
        Assert.Equal(1, Player.Area);
        Click("Walk");
        Assert.Equal(3, Player.Area);
        Assert.Equal(6, Bag.Food);
        Assert.Equal("GMS: 你到达了佣兵集落", Host.Show("GMS"));
    }

    [Fact]
    public void WithoutFoodExploringCostsAFifthOfMaxHpUntilThePlayerStarves()
    {
        Click("Walk", "NextPosition", "D1");
        Bag.Food = 0;
        // A fifth of 100 max HP is 20, so HP goes from 100 to 80. At 20 HP, the next hungry
        // Explore kills the player.
        Random.InitState(2);
        Click("Explore");
        Assert.Equal(80, Player.HP);
        Assert.StartsWith("GMS: 物资不足，你饿着肚子行动，失去了20点生命值", Host.Show("GMS"));
        Bag.Food = 0;
        Player.HP = 20;
        Click("Explore");
        Assert.Equal("DeadStr: 你饿死了", Host.Show("DeadStr"));
        Assert.Contains("DeadMenu(Clone)", Host.Panels());
    }

    [Fact]
    public void ExploreIsLockedOutsideTheWasteland()
    {
        // In the starting area Explore is disabled, and Food stays at 10.
        Assert.StartsWith("Explore is disabled", Host.Click("Explore"));
        Assert.Equal(10, Bag.Food);
    }
}
