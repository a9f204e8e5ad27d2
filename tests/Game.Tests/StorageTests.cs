/*
 * Moves items and gear between the bag and the storage opened through T4, then checks the storage
 * fields of Bag (StoBandage, DWS1) against the bag fields.
 */
using UnityEngine;
using Xunit;

public class StorageTests : GameTest
{
    /// <summary>
    /// The base constructor has already started the game, so Story is set after that start and
    /// before each test body.
    /// </summary>
    public StorageTests()
    {
        // Storage (T4 = 4) is offered from Story 201.
        Player.Story = 201;
    }

    [Fact]
    public void StoringABandageAndTakingItBack()
    {
        // SaveO followed by II1 stores one of the two bandages. GetO lists storage, and ISto1
        // brings the bandage back.
        Click("Talk", "T4", "ISto", "SaveO", "II1");
        Assert.Equal(1, Bag.StoBandage);
        Assert.Equal(1, Bag.Bandage);

        Click("GetO");
        Assert.Equal("ISto1: 绷带x1", Host.Show("ISto1"));
        Click("ISto1");
        Assert.Equal(0, Bag.StoBandage);
        Assert.Equal(2, Bag.Bandage);
    }

    [Fact]
    public void MovingTheEquippedPistolToStorageAndBack()
    {
        Click("Talk", "T4", "WSto", "SaveO", "WS1");
        Assert.Equal(new Vector3(1, 1, 1), Bag.DWS1);
        Assert.Equal(new Vector3(0, 0, 0), Bag.WS1);
        // Storing the equipped pistol also clears NowEquip1.
        Assert.Equal(0, Other<SetGameMenu>().NowEquip1);

        Click("ExitWB", "GetO");
        Assert.Equal("DWS1: P1551 [RGBA(0.00, 1.00, 0.00, 1.00)]", Host.Show("DWS1"));
        Click("DWS1");
        Assert.Equal(new Vector3(1, 1, 1), Bag.WS1);
        Assert.Equal(new Vector3(0, 0, 0), Bag.DWS1);
    }

    [Fact]
    public void GearIsNotTakenIntoAFullBag()
    {
        // The pistol in WS1 plus nine more copies fill all ten weapon slots, so DWS1 stays in
        // storage.
        Bag.WS2 = Bag.WS3 = Bag.WS4 = Bag.WS5 = Bag.WS6 = Bag.WS7 = Bag.WS8 = Bag.WS9 = Bag.WS10 = new Vector3(2, 1, 1);
        Bag.DWS1 = new Vector3(3, 1, 1);

        Click("Talk", "T4", "WSto", "GetO", "DWS1");

        Assert.Equal(new Vector3(3, 1, 1), Bag.DWS1);
        Assert.Equal("Warning: 装不下了。", Host.Show("Warning"));
    }
}
