/*
 * Saves to a slot, changes the state, then loads and checks what comes back. Each test has its own
 * working folder from GameTest, so the only saves present are the ones the test itself wrote.
 */
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
    [Fact]
    public void LoadingBringsBackWhatWasSaved()
    {
        Click("SaveGame", "Save1");
        Bag.Food = 3;
        Player.HP = 40;
        Bag.WS1 = new Vector3(0, 0, 0);
        // Main1, LoadGame and Load1 must undo all three changes: Food back to 10, HP back to 100,
        // and the pistol back in WS1 and equipped.
        Click("Main1", "LoadGame", "Load1");

        Assert.Equal(10, Bag.Food);
        Assert.Equal(100, Player.HP);
        Assert.Equal(new Vector3(1, 1, 1), Bag.WS1);
        Assert.Equal(1, Other<SetGameMenu>().NowEquip1);
        // The new game's opening is closed with SelectLoad, so its end can't move Story.
        Assert.Empty(Host.Panels());
    }

    [Fact]
    public void LoadGameIsLockedUntilASaveExistsAndStaysUnlockedInAFreshGame()
    {
        // Click returns the host's report, which names a disabled button. After a save, BTMY from
        // the main menu starts a new game with Food reset, yet LoadGame stays enabled.
        Assert.Contains("LoadGame is disabled", Click("LoadGame"));
        Click("SaveGame", "Save2");
        Assert.Equal("GMS: 游戏已保存到存档2。", Host.Show("GMS"));
        Bag.Food = 3;
        Click("MainMenu", "BTMY");

        Assert.Equal(10, Bag.Food);
        Assert.DoesNotContain("disabled", Click("LoadGame"));
    }

    [Fact]
    public void LoadingAnEmptySlotWarns()
    {
        // Slot 1 is saved but slot 3 is not, so loading slot 3 opens the warning.
        Click("SaveGame", "Save1", "LoadGame", "Load3");

        Assert.Equal("Warning: 该存档为空。", Host.Show("Warning"));
        Assert.Contains("Warning(Clone)", Host.Panels());
    }
}
