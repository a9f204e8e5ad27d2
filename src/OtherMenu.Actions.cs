/*
 * Changes the shared game state for story progress, shop purchases and sales, equipment
 * bookkeeping, and save files. Start caches the OtherData, PlayerData and UIdata objects, and
 * every other method reads or writes their components. Story changes move PlayerData.Story, then
 * PlayStory opens the story panel on the lines GetStoryLines gives. A gear purchase runs FindSpace
 * before BuyWA, because BuyWA writes to the bag slot that FindSpace stored. WriteSave and ReadSave
 * copy the same field list in the same order, each through a BinaryFormatter that SaveFormatter
 * builds with a Vector3 surrogate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class OtherMenu : MonoBehaviour
{
    /// <summary>
    /// These three are found by name once in Start, and no other method looks them up again. A call
    /// that arrives before Start has run therefore dereferences null.
    /// </summary>
    GameObject OD;
    GameObject PD;
    GameObject UD;

    void Start()
    {
        OD = GameObject.Find("OtherData");
        PD = GameObject.Find("PlayerData");
        UD = GameObject.Find("UIdata");
        // Click is called last, after the three references are in place.
        Click();
    }

    /// <summary>
    /// Invoked by name after InsBlack: Story goes to the next checkpoint above it and that scene
    /// plays.
    /// </summary>
    void InStoryByTM()
    {
        // Ascending story values whose scenes this jump can reach. The loop takes the first one
        // strictly above the current Story. For example, Story 0 gives 102 (0 is not above 0), 150
        // gives 201, and 205 gives 207. From 217 up nothing matches, so Story stays where it is.
        int[] checkpoints = { 0, 102, 201, 204, 207, 209, 211, 213, 215, 217 };
        foreach (int checkpoint in checkpoints)
        {
            // The comparison is strict, so a Story already on a checkpoint moves past it: 204 goes
            // to 207, not back to 204.
            if (checkpoint > PD.GetComponent<PlayerData>().Story)
            {
                PD.GetComponent<PlayerData>().Story = checkpoint;
                // Without the break, each later checkpoint is above the value just set, so Story
                // would climb through the whole list and end at 217.
                break;
            }
        }
        // This runs even when no checkpoint matched, and then it replays the current Story's scene
        // if that scene has lines.
        PlayStory();
    }

    /// <summary>
    /// Battle.BattleFinish calls this at Story 212, after the fight with Akuma.
    /// </summary>
    public void InStoryByTMInv()
    {
        // InsBlack's overlay lasts two seconds and the jump comes after one, so the new scene
        // opens while the screen is still black. Invoke finds the method by its string name, so
        // the string must change if the method is renamed.
        OD.GetComponent<InStory>().InsBlack();
        Invoke("InStoryByTM", 1);
    }

    void WalkDestroy()
    {
        // The menu is matched by its clone name, so only an instance of the WalkMenu prefab is
        // found. With no menu open, nothing happens.
        if (GameObject.Find("WalkMenu(Clone)") != null)
        {
            Destroy(GameObject.Find("WalkMenu(Clone)"));
        }
    }

    /// <summary>
    /// After a destination or WalkAround the menus close; the trip has begun in the wasteland.
    /// </summary>
    void WalkDestroy2()
    {
        // The destination menu closes first and the walk menu after it, so both are gone whichever
        // one the player chose from.
        if (GameObject.Find("DestinationMenu(Clone)") != null)
        {
            Destroy(GameObject.Find("DestinationMenu(Clone)"));
        }
        WalkDestroy();
        // GMS is replaced, not appended, so the trip's first message stands alone. Destination
        // must already be set: 3 reads as 佣兵集落, and 5 reads as 集落5.
        OD.GetComponent<TalkStr>().GMS = "你踏入了废土，前往" + OD.GetComponent<InStory>().GetPlaceName(OD.GetComponent<InStory>().Destination);
    }

    /// <summary>
    /// DSp's story move: 102-200 reach the mercenary settlement (201, Area 3); 210, 214 and 216
    /// go up by one. Each then plays its scene; other values change nothing.
    /// </summary>
    void StoryMove()
    {
        // Both ends of the range are included. For example, Story 150 becomes 201 and Area becomes
        // 3 together. On InStory's next Update, GetNPC then fills T1-T7 over two pages, because
        // Story is at least 201 and Area is not 1.
        if (PD.GetComponent<PlayerData>().Story >= 102 && PD.GetComponent<PlayerData>().Story <= 200)
        {
            PD.GetComponent<PlayerData>().Story = 201;
            PD.GetComponent<PlayerData>().Area = 3;
            PlayStory();
        }
        else if (PD.GetComponent<PlayerData>().Story == 210 || PD.GetComponent<PlayerData>().Story == 214 || PD.GetComponent<PlayerData>().Story == 216)
        {
            PD.GetComponent<PlayerData>().Story += 1;
            PlayStory();
        }
    }

    /// <summary>
    /// Invoked by ExitBFM: its black overlay goes and the battle ends.
    /// </summary>
    void BattleFinish()
    {
        // Only the first Black clone that Find returns is removed. The overlay goes before
        // Battle.BattleFinish runs, so anything that method opens is not left under it.
        if (GameObject.Find("Black(Clone)") != null)
        {
            Destroy(GameObject.Find("Black(Clone)"));
        }
        OD.GetComponent<Battle>().BattleFinish();
    }

    /// <summary>
    /// Opens the story panel on the first line of the scene of the current Story, if it has one.
    /// </summary>
    void PlayStory()
    {
        // GetStoryStr runs before the lines are counted, so the count below reads SMS as it stands
        // after that call for the current Story.
        OD.GetComponent<TalkStr>().GetStoryStr();
        // A scene with no lines opens no panel and leaves NowStrG as it was.
        if (GetStoryLines().Length > 0)
        {
            // The line index goes back to 0 even when a panel is already open. In that case the
            // panel is not created again.
            OD.GetComponent<TalkStr>().NowStrG = 0;
            if (GameObject.Find("StoryMenu(Clone)") == null)
            {
                Instantiate(UD.GetComponent<UIPrefab>().StoryMenu, GameObject.Find("1").transform);
            }
        }
    }

    /// <summary>
    /// The lines the story panel plays: the scene in SMS, after NGS and NGS2 at Story 0 (a new
    /// game's opening).
    /// </summary>
    public string[] GetStoryLines()
    {
        // Story 0 is the one value where the opening texts come first. For example, with 3 NGS
        // lines, 2 NGS2 lines and 4 SMS lines, the panel gets 9 lines: indexes 0-2 are NGS, 3-4
        // are NGS2 and 5-8 are SMS.
        if (PD.GetComponent<PlayerData>().Story == 0)
        {
            // The List constructor copies NGS, so AddRange grows the copy and leaves TalkStr's
            // arrays unchanged. A null NGS or NGS2 makes the List calls throw
            // ArgumentNullException.
            List<string> lines = new List<string>(OD.GetComponent<TalkStr>().NGS);
            lines.AddRange(OD.GetComponent<TalkStr>().NGS2);
            lines.AddRange(OD.GetComponent<TalkStr>().SMS);
            return lines.ToArray();
        }
        // TalkStr's own array is returned, so a caller that writes to an element changes SMS
        // itself.
        return OD.GetComponent<TalkStr>().SMS;
    }

    /// <summary>
    /// After death the scene loads anew, which is a fresh game.
    /// </summary>
    void Dead()
    {
        // Build index 0 is loaded again, so every scene object is rebuilt and every value that
        // exists only in memory is lost.
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// Puts count units of a bought good in the bag: ItemType 1 by item id 1-9, ammo in the rounds
    /// a unit sells for (40 heavy, 60 light, 40 shotgun); ItemType 2 into the special items 1-9.
    /// </summary>
    public void GetItem(Vector3 goods, int count)
    {
        // The branch is chosen by GoodsList.ItemType, not by the goods vector, so the shop must
        // have set ItemType before this call.
        if (OD.GetComponent<GoodsList>().ItemType == 1)
        {
            // goods.x selects the bag field, and a code outside 1-9 adds nothing. For example, a
            // count of 3 with code 1 adds 3 bandages.
            if (goods.x == 1) PD.GetComponent<Bag>().Bandage += count;
            if (goods.x == 2) PD.GetComponent<Bag>().PainKiller += count;
            if (goods.x == 3) PD.GetComponent<Bag>().WasteAcid += count;
            if (goods.x == 4) PD.GetComponent<Bag>().Coffee += count;
            if (goods.x == 5) PD.GetComponent<Bag>().Smoke += count;
            if (goods.x == 6) PD.GetComponent<Bag>().BurstAmmo += count;
            // Ammo codes multiply the count by the rounds in one unit. For example, code 8 with a
            // count of 2 adds 120 light ammo, and code 7 with a count of 1 adds 40 heavy ammo.
            if (goods.x == 7) PD.GetComponent<Bag>().HeavyAmmo += count * 40;
            if (goods.x == 8) PD.GetComponent<Bag>().LightAmmo += count * 60;
            if (goods.x == 9) PD.GetComponent<Bag>().ShotgunAmmo += count * 40;
        }
        else if (OD.GetComponent<GoodsList>().ItemType == 2)
        {
            // Any ItemType other than 1 or 2 adds nothing.
            AddSpecialItem(goods.x, count);
        }
    }

    /// <summary>
    /// Adds count (less when negative) of the special item code 1-9, in SpecialItemSpace's order.
    /// </summary>
    void AddSpecialItem(float code, int count)
    {
        // The float code is compared exactly, so whole-number codes match and a value such as 5.5
        // matches none. A negative count subtracts from the stock, with no lower limit applied
        // here.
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
        // NowShop 2 is the Smithy and 3 is the DKPShop. Any other value leaves both NowBagSpace
        // fields untouched.
        if (OD.GetComponent<InStory>().NowShop == 2)
        {
            // The bag position is read at the moment of the call. FindSpace must therefore run
            // after the last bag change and before BuyWA uses NowBagSpace.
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
            // The (int) cast drops any fraction of NowBagSpace. GearType 1 chooses the weapon
            // slots ("WS"), and every other GearType chooses the armour slots ("AS").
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
        // Armour is checked first, so when both flags are set only the armour slot is emptied.
        if (OD.GetComponent<InStory>().SellArmor)
        {
            // The piece is unequipped before its slot is zeroed, so no hat, body or foot index is
            // left pointing at an empty slot.
            Drop(position);
            PD.GetComponent<BagDetail>().SetGear("AS", position, new Vector3(0, 0, 0));
        }
        else if (OD.GetComponent<InStory>().SellWeapon)
        {
            // In the same way, the weapon positions are cleared before the weapon slot becomes a
            // zero vector.
            DropW(position);
            PD.GetComponent<BagDetail>().SetGear("WS", position, new Vector3(0, 0, 0));
        }
    }

    /// <summary>
    /// Empties the bought slot (1-10) of the open gear shop's list.
    /// </summary>
    public void ClearGoods(float position)
    {
        // Only shops 2 and 3 hold gear lists. The two GearType tests below are complementary (== 1
        // and != 1), so exactly one list is touched. For example, the Smithy with GearType 2 and
        // position 4 zeroes SA4.
        if (OD.GetComponent<InStory>().NowShop == 2)
        {
            if (OD.GetComponent<Smithy>().GearType == 1)
            {
                // The position is matched one by one against 1-10. Any other value clears nothing.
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
            // The DKP shop follows the same rule as the Smithy: GearType 1 clears a weapon entry,
            // and any other GearType clears an armour entry.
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
        // The three checks are independent, so a slot worn in more than one position is cleared
        // from each of them, and 0 marks a position with nothing worn.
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
        // Each weapon position is tested on its own. For example, DropW(2) with NowEquip1 = 2 and
        // NowEquip3 = 2 sets both to 0 and leaves NowEquip2 alone.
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
        // The guard protects the slot - 1 index below. Slot 0 or 11 returns early and leaves the
        // previous This* values in BagDetail unchanged.
        if (slot < 1 || slot > 10)
        {
            return;
        }
        // Slots count from 1 while the array counts from 0, so slot 1 reads ArmorSpace[0].
        PD.GetComponent<BagDetail>().ThisArmor = PD.GetComponent<Bag>().ArmorSpace[slot - 1];
        // Each field holds the slot number when the piece is worn in that position, and 0
        // otherwise. For example, slot 3 worn as body gives ThisAHI 0, ThisABI 3 and ThisAFI 0.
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
        // The same 1-10 guard as GetThisArmor keeps WeaponSpace[slot - 1] within range.
        if (slot < 1 || slot > 10)
        {
            return;
        }
        PD.GetComponent<BagDetail>().ThisWeapon = PD.GetComponent<Bag>().WeaponSpace[slot - 1];
        // For example, slot 4 equipped as NowEquip2 only gives ThisW1 0, ThisW2 4 and ThisW3 0.
        PD.GetComponent<BagDetail>().ThisW1 = OD.GetComponent<SetGameMenu>().NowEquip1 == slot ? slot : 0;
        PD.GetComponent<BagDetail>().ThisW2 = OD.GetComponent<SetGameMenu>().NowEquip2 == slot ? slot : 0;
        PD.GetComponent<BagDetail>().ThisW3 = OD.GetComponent<SetGameMenu>().NowEquip3 == slot ? slot : 0;
    }

    /// <summary>
    /// Saves the game in slot 1 (save1.dat) and says so in GMS.
    /// </summary>
    public void Save1()
    {
        // WriteSave runs before isSaved is set. If the file write throws, the exception leaves
        // this method, so the slot keeps its old date and flag and GMS is not changed.
        GameObject.Find("SaveData").GetComponent<Save1>().date = WriteSave("save1.dat");
        GameObject.Find("SaveData").GetComponent<Save1>().isSaved = true;
        // The saved GMS is the message from before this line, because WriteSave stored it first.
        OD.GetComponent<TalkStr>().GMS = "游戏已保存到存档1。";
    }

    /// <summary>
    /// Saves the game in slot 2 (save2.dat) and says so in GMS.
    /// </summary>
    public void Save2()
    {
        // This method follows the same order as Save1, so a failed write leaves slot 2's flag and
        // date as they were.
        GameObject.Find("SaveData").GetComponent<Save2>().date = WriteSave("save2.dat");
        GameObject.Find("SaveData").GetComponent<Save2>().isSaved = true;
        OD.GetComponent<TalkStr>().GMS = "游戏已保存到存档2。";
    }

    /// <summary>
    /// Saves the game in slot 3 (save3.dat) and says so in GMS.
    /// </summary>
    public void Save3()
    {
        // This method follows the same order as Save1, so a failed write leaves slot 3's flag and
        // date as they were.
        GameObject.Find("SaveData").GetComponent<Save3>().date = WriteSave("save3.dat");
        GameObject.Find("SaveData").GetComponent<Save3>().isSaved = true;
        OD.GetComponent<TalkStr>().GMS = "游戏已保存到存档3。";
    }

    /// <summary>
    /// Loads slot 1, or warns when it holds no save.
    /// </summary>
    public void Load1()
    {
        // The decision rests on the isSaved flag of the Save1 component, not on whether save1.dat
        // exists. If the flag is set but the file is gone, File.OpenRead throws
        // FileNotFoundException.
        if (GameObject.Find("SaveData").GetComponent<Save1>().isSaved)
        {
            ReadSave("save1.dat");
        }
        else
        {
            EmptySlot();
        }
    }

    /// <summary>
    /// Loads slot 2, or warns when it holds no save.
    /// </summary>
    public void Load2()
    {
        // Slot 2 uses the same flag-before-file rule as Load1.
        if (GameObject.Find("SaveData").GetComponent<Save2>().isSaved)
        {
            ReadSave("save2.dat");
        }
        else
        {
            EmptySlot();
        }
    }

    /// <summary>
    /// Loads slot 3, or warns when it holds no save.
    /// </summary>
    public void Load3()
    {
        // Slot 3 uses the same flag-before-file rule as Load1.
        if (GameObject.Find("SaveData").GetComponent<Save3>().isSaved)
        {
            ReadSave("save3.dat");
        }
        else
        {
            EmptySlot();
        }
    }

    void EmptySlot()
    {
        // The text is stored in TalkStr.Warning first, and then the shared Warning prefab is
        // placed under "1".
        OD.GetComponent<TalkStr>().Warning = "该存档为空。";
        Instantiate(UD.GetComponent<UIPrefab>().Warning, GameObject.Find("1").transform);
    }

    /// <summary>
    /// Fills a TestSave from the game's objects, writes it to file with BinaryFormatter and closes
    /// SelectSave. StoBurstAmmo has no counterpart in the game and stays unwritten. Returns the
    /// save's date.
    /// </summary>
    DateTime WriteSave(string file)
    {
        // A TestSave field that is not assigned below keeps its default value in the file.
        TestSave save = new TestSave();
        save.isSaved = true;
        // The date is local time, and this same value is written to the file and returned to the
        // Save method that shows it.
        save.date = DateTime.Now;
        save.Name = PD.GetComponent<PlayerData>().Name;
        save.Level = PD.GetComponent<PlayerData>().Level;
        save.Story = PD.GetComponent<PlayerData>().Story;
        save.Exp = PD.GetComponent<PlayerData>().EXP;
        save.Area = PD.GetComponent<PlayerData>().Area;
        // The cast drops the fraction, so an HP of 37.6 is saved as 37 and loads back as 37.
        save.HP = (int)PD.GetComponent<PlayerData>().HP;
        save.Bandage = PD.GetComponent<Bag>().Bandage;
        save.PainKiller = PD.GetComponent<Bag>().PainKiller;
        save.WasteAcid = PD.GetComponent<Bag>().WasteAcid;
        save.Coffee = PD.GetComponent<Bag>().Coffee;
        save.Smoke = PD.GetComponent<Bag>().Smoke;
        save.Food = PD.GetComponent<Bag>().Food;
        save.DKP = PD.GetComponent<Bag>().DKP;
        // The ten weapon and ten armour bag slots are Vector3 values. They can be written only
        // through the surrogate that SaveFormatter registers.
        save.WS1 = PD.GetComponent<Bag>().WS1;
        save.WS2 = PD.GetComponent<Bag>().WS2;
        save.WS3 = PD.GetComponent<Bag>().WS3;
        save.WS4 = PD.GetComponent<Bag>().WS4;
        save.WS5 = PD.GetComponent<Bag>().WS5;
        save.WS6 = PD.GetComponent<Bag>().WS6;
        save.WS7 = PD.GetComponent<Bag>().WS7;
        save.WS8 = PD.GetComponent<Bag>().WS8;
        save.WS9 = PD.GetComponent<Bag>().WS9;
        save.WS10 = PD.GetComponent<Bag>().WS10;
        save.AS1 = PD.GetComponent<Bag>().AS1;
        save.AS2 = PD.GetComponent<Bag>().AS2;
        save.AS3 = PD.GetComponent<Bag>().AS3;
        save.AS4 = PD.GetComponent<Bag>().AS4;
        save.AS5 = PD.GetComponent<Bag>().AS5;
        save.AS6 = PD.GetComponent<Bag>().AS6;
        save.AS7 = PD.GetComponent<Bag>().AS7;
        save.AS8 = PD.GetComponent<Bag>().AS8;
        save.AS9 = PD.GetComponent<Bag>().AS9;
        save.AS10 = PD.GetComponent<Bag>().AS10;
        save.BurstAmmo = PD.GetComponent<Bag>().BurstAmmo;
        save.HeavyAmmo = PD.GetComponent<Bag>().HeavyAmmo;
        save.LightAmmo = PD.GetComponent<Bag>().LightAmmo;
        save.ShotgunAmmo = PD.GetComponent<Bag>().ShotgunAmmo;
        save.Sliver = PD.GetComponent<Bag>().Sliver;
        save.Gold = PD.GetComponent<Bag>().Gold;
        save.Diamond = PD.GetComponent<Bag>().Diamond;
        save.Iron = PD.GetComponent<Bag>().Iron;
        save.Seed = PD.GetComponent<Bag>().Seed;
        save.Fertilizer = PD.GetComponent<Bag>().Fertilizer;
        save.Salt = PD.GetComponent<Bag>().Salt;
        save.Suger = PD.GetComponent<Bag>().Suger;
        save.Spice = PD.GetComponent<Bag>().Spice;
        // The storage counts are copied here, next to the bag's own counts above.
        save.StoBandage = PD.GetComponent<Bag>().StoBandage;
        save.StoPainKiller = PD.GetComponent<Bag>().StoPainKiller;
        save.StoWasteAcid = PD.GetComponent<Bag>().StoWasteAcid;
        save.StoCoffee = PD.GetComponent<Bag>().StoCoffee;
        save.StoSmoke = PD.GetComponent<Bag>().StoSmoke;
        // DWS1-20 and DAS1-20 are twenty slots each, unlike the ten WS and AS slots above.
        save.DWS1 = PD.GetComponent<Bag>().DWS1;
        save.DWS2 = PD.GetComponent<Bag>().DWS2;
        save.DWS3 = PD.GetComponent<Bag>().DWS3;
        save.DWS4 = PD.GetComponent<Bag>().DWS4;
        save.DWS5 = PD.GetComponent<Bag>().DWS5;
        save.DWS6 = PD.GetComponent<Bag>().DWS6;
        save.DWS7 = PD.GetComponent<Bag>().DWS7;
        save.DWS8 = PD.GetComponent<Bag>().DWS8;
        save.DWS9 = PD.GetComponent<Bag>().DWS9;
        save.DWS10 = PD.GetComponent<Bag>().DWS10;
        save.DWS11 = PD.GetComponent<Bag>().DWS11;
        save.DWS12 = PD.GetComponent<Bag>().DWS12;
        save.DWS13 = PD.GetComponent<Bag>().DWS13;
        save.DWS14 = PD.GetComponent<Bag>().DWS14;
        save.DWS15 = PD.GetComponent<Bag>().DWS15;
        save.DWS16 = PD.GetComponent<Bag>().DWS16;
        save.DWS17 = PD.GetComponent<Bag>().DWS17;
        save.DWS18 = PD.GetComponent<Bag>().DWS18;
        save.DWS19 = PD.GetComponent<Bag>().DWS19;
        save.DWS20 = PD.GetComponent<Bag>().DWS20;
        save.DAS1 = PD.GetComponent<Bag>().DAS1;
        save.DAS2 = PD.GetComponent<Bag>().DAS2;
        save.DAS3 = PD.GetComponent<Bag>().DAS3;
        save.DAS4 = PD.GetComponent<Bag>().DAS4;
        save.DAS5 = PD.GetComponent<Bag>().DAS5;
        save.DAS6 = PD.GetComponent<Bag>().DAS6;
        save.DAS7 = PD.GetComponent<Bag>().DAS7;
        save.DAS8 = PD.GetComponent<Bag>().DAS8;
        save.DAS9 = PD.GetComponent<Bag>().DAS9;
        save.DAS10 = PD.GetComponent<Bag>().DAS10;
        save.DAS11 = PD.GetComponent<Bag>().DAS11;
        save.DAS12 = PD.GetComponent<Bag>().DAS12;
        save.DAS13 = PD.GetComponent<Bag>().DAS13;
        save.DAS14 = PD.GetComponent<Bag>().DAS14;
        save.DAS15 = PD.GetComponent<Bag>().DAS15;
        save.DAS16 = PD.GetComponent<Bag>().DAS16;
        save.DAS17 = PD.GetComponent<Bag>().DAS17;
        save.DAS18 = PD.GetComponent<Bag>().DAS18;
        save.DAS19 = PD.GetComponent<Bag>().DAS19;
        save.DAS20 = PD.GetComponent<Bag>().DAS20;
        // The equip indexes are saved under the TestSave names Main1, Main2 and Other3, and
        // ReadSave casts them back with (int).
        save.Main1 = OD.GetComponent<SetGameMenu>().NowEquip1;
        save.Main2 = OD.GetComponent<SetGameMenu>().NowEquip2;
        save.Other3 = OD.GetComponent<SetGameMenu>().NowEquip3;
        save.Hat = OD.GetComponent<SetGameMenu>().NowHat;
        save.Body = OD.GetComponent<SetGameMenu>().NowBody;
        save.Foot = OD.GetComponent<SetGameMenu>().NowFoot;
        save.NowSect = OD.GetComponent<SetGameMenu>().NowSect;
        // The fifteen skill values are saved in three groups of five. AsS4 decides whether
        // InStory.BattleStart2 opens a fight in stealth.
        save.MeS1 = PD.GetComponent<PlayerData>().MeS1;
        save.MeS2 = PD.GetComponent<PlayerData>().MeS2;
        save.MeS3 = PD.GetComponent<PlayerData>().MeS3;
        save.MeS4 = PD.GetComponent<PlayerData>().MeS4;
        save.MeS5 = PD.GetComponent<PlayerData>().MeS5;
        save.AsS1 = PD.GetComponent<PlayerData>().AsS1;
        save.AsS2 = PD.GetComponent<PlayerData>().AsS2;
        save.AsS3 = PD.GetComponent<PlayerData>().AsS3;
        save.AsS4 = PD.GetComponent<PlayerData>().AsS4;
        save.AsS5 = PD.GetComponent<PlayerData>().AsS5;
        save.WaS1 = PD.GetComponent<PlayerData>().WaS1;
        save.WaS2 = PD.GetComponent<PlayerData>().WaS2;
        save.WaS3 = PD.GetComponent<PlayerData>().WaS3;
        save.WaS4 = PD.GetComponent<PlayerData>().WaS4;
        save.WaS5 = PD.GetComponent<PlayerData>().WaS5;
        // Shop stock is saved so that a load shows the same goods. The lists are otherwise rolled
        // only by InStory's NewGame and on arrival at a settlement.
        save.SI1 = OD.GetComponent<GoodsList>().SI1;
        save.SI2 = OD.GetComponent<GoodsList>().SI2;
        save.SI3 = OD.GetComponent<GoodsList>().SI3;
        save.SI4 = OD.GetComponent<GoodsList>().SI4;
        save.SI5 = OD.GetComponent<GoodsList>().SI5;
        save.SI6 = OD.GetComponent<GoodsList>().SI6;
        save.SI7 = OD.GetComponent<GoodsList>().SI7;
        save.SI8 = OD.GetComponent<GoodsList>().SI8;
        save.SI9 = OD.GetComponent<GoodsList>().SI9;
        save.SI10 = OD.GetComponent<GoodsList>().SI10;
        save.SS1 = OD.GetComponent<GoodsList>().SS1;
        save.SS2 = OD.GetComponent<GoodsList>().SS2;
        save.SS3 = OD.GetComponent<GoodsList>().SS3;
        save.SS4 = OD.GetComponent<GoodsList>().SS4;
        save.SS5 = OD.GetComponent<GoodsList>().SS5;
        save.SS6 = OD.GetComponent<GoodsList>().SS6;
        save.SS7 = OD.GetComponent<GoodsList>().SS7;
        save.SS8 = OD.GetComponent<GoodsList>().SS8;
        save.SS9 = OD.GetComponent<GoodsList>().SS9;
        save.SS10 = OD.GetComponent<GoodsList>().SS10;
        save.SW1 = OD.GetComponent<Smithy>().SW1;
        save.SW2 = OD.GetComponent<Smithy>().SW2;
        save.SW3 = OD.GetComponent<Smithy>().SW3;
        save.SW4 = OD.GetComponent<Smithy>().SW4;
        save.SW5 = OD.GetComponent<Smithy>().SW5;
        save.SW6 = OD.GetComponent<Smithy>().SW6;
        save.SW7 = OD.GetComponent<Smithy>().SW7;
        save.SW8 = OD.GetComponent<Smithy>().SW8;
        save.SW9 = OD.GetComponent<Smithy>().SW9;
        save.SW10 = OD.GetComponent<Smithy>().SW10;
        save.SA1 = OD.GetComponent<Smithy>().SA1;
        save.SA2 = OD.GetComponent<Smithy>().SA2;
        save.SA3 = OD.GetComponent<Smithy>().SA3;
        save.SA4 = OD.GetComponent<Smithy>().SA4;
        save.SA5 = OD.GetComponent<Smithy>().SA5;
        save.SA6 = OD.GetComponent<Smithy>().SA6;
        save.SA7 = OD.GetComponent<Smithy>().SA7;
        save.SA8 = OD.GetComponent<Smithy>().SA8;
        save.SA9 = OD.GetComponent<Smithy>().SA9;
        save.SA10 = OD.GetComponent<Smithy>().SA10;
        save.DSW1 = OD.GetComponent<DKPShop>().SW1;
        save.DSW2 = OD.GetComponent<DKPShop>().SW2;
        save.DSW3 = OD.GetComponent<DKPShop>().SW3;
        save.DSW4 = OD.GetComponent<DKPShop>().SW4;
        save.DSW5 = OD.GetComponent<DKPShop>().SW5;
        save.DSW6 = OD.GetComponent<DKPShop>().SW6;
        save.DSW7 = OD.GetComponent<DKPShop>().SW7;
        save.DSW8 = OD.GetComponent<DKPShop>().SW8;
        save.DSW9 = OD.GetComponent<DKPShop>().SW9;
        save.DSW10 = OD.GetComponent<DKPShop>().SW10;
        save.DSA1 = OD.GetComponent<DKPShop>().SA1;
        save.DSA2 = OD.GetComponent<DKPShop>().SA2;
        save.DSA3 = OD.GetComponent<DKPShop>().SA3;
        save.DSA4 = OD.GetComponent<DKPShop>().SA4;
        save.DSA5 = OD.GetComponent<DKPShop>().SA5;
        save.DSA6 = OD.GetComponent<DKPShop>().SA6;
        save.DSA7 = OD.GetComponent<DKPShop>().SA7;
        save.DSA8 = OD.GetComponent<DKPShop>().SA8;
        save.DSA9 = OD.GetComponent<DKPShop>().SA9;
        save.DSA10 = OD.GetComponent<DKPShop>().SA10;
        // The bounty board and the progress of the current bounty travel with the save.
        save.Wanted1 = OD.GetComponent<Enemy>().Wanted1;
        save.Wanted2 = OD.GetComponent<Enemy>().Wanted2;
        save.Wanted3 = OD.GetComponent<Enemy>().Wanted3;
        save.NowWanted = OD.GetComponent<Enemy>().NowWanted;
        save.NowSelectWanted = OD.GetComponent<Enemy>().NowSelectWanted;
        save.WantedNowCount = OD.GetComponent<Enemy>().WantedNowCount;
        save.NowWantedStep = OD.GetComponent<Enemy>().NowWantedStep;
        save.MaxWantedStep = OD.GetComponent<Enemy>().MaxWantedStep;
        // Trip progress is saved, so a load resumes mid-trip. For example, with NowStep 2, Walk
        // raises it to 3 without arriving and to 4 with arrival, so two more steps reach
        // Destination.
        save.NowStep = OD.GetComponent<InStory>().NowStep;
        save.Destination = OD.GetComponent<InStory>().Destination;
        save.GMS = OD.GetComponent<TalkStr>().GMS;
        // File.Create overwrites an existing file. The bare file name resolves against the
        // process's current directory.
        using (FileStream stream = File.Create(file))
        {
            SaveFormatter().Serialize(stream, save);
        }
        // The save panel closes only after the write has succeeded, because an exception above
        // skips this step.
        if (GameObject.Find("SelectSave(Clone)") != null)
        {
            Destroy(GameObject.Find("SelectSave(Clone)"));
        }
        return save.date;
    }

    /// <summary>
    /// A BinaryFormatter that stores Vector3, which is not serializable, through Vector3Surrogate.
    /// </summary>
    BinaryFormatter SaveFormatter()
    {
        // The surrogate is registered for all streaming contexts. Reading must use the same setup,
        // or BinaryFormatter meets a Vector3, which is not marked serializable, and throws
        // SerializationException.
        SurrogateSelector selector = new SurrogateSelector();
        selector.AddSurrogate(typeof(Vector3), new StreamingContext(StreamingContextStates.All), new Vector3Surrogate());
        // A new formatter is built on each call, so WriteSave and ReadSave share no formatter
        // state.
        BinaryFormatter formatter = new BinaryFormatter();
        formatter.SurrogateSelector = selector;
        return formatter;
    }

    /// <summary>
    /// Reads a TestSave from file, puts every field back where WriteSave took it from and closes
    /// SelectLoad and a story scene still playing.
    /// </summary>
    void ReadSave(string file)
    {
        TestSave save;
        using (FileStream stream = File.OpenRead(file))
        {
            // The whole object is read and cast before any field is applied. A read or cast that
            // fails therefore throws with the game state unchanged.
            save = (TestSave)SaveFormatter().Deserialize(stream);
        }
        // Fields are restored in the same order WriteSave stored them, so a field added to one
        // list needs the same line in the other.
        PD.GetComponent<PlayerData>().Name = save.Name;
        PD.GetComponent<PlayerData>().Level = save.Level;
        PD.GetComponent<PlayerData>().Story = save.Story;
        PD.GetComponent<PlayerData>().EXP = save.Exp;
        PD.GetComponent<PlayerData>().Area = save.Area;
        // HP comes back as the whole number WriteSave saved, so any fraction from before the save
        // is gone.
        PD.GetComponent<PlayerData>().HP = save.HP;
        PD.GetComponent<Bag>().Bandage = save.Bandage;
        PD.GetComponent<Bag>().PainKiller = save.PainKiller;
        PD.GetComponent<Bag>().WasteAcid = save.WasteAcid;
        PD.GetComponent<Bag>().Coffee = save.Coffee;
        PD.GetComponent<Bag>().Smoke = save.Smoke;
        PD.GetComponent<Bag>().Food = save.Food;
        PD.GetComponent<Bag>().DKP = save.DKP;
        // The bag's Vector3 slots come back through the same surrogate that wrote them.
        PD.GetComponent<Bag>().WS1 = save.WS1;
        PD.GetComponent<Bag>().WS2 = save.WS2;
        PD.GetComponent<Bag>().WS3 = save.WS3;
        PD.GetComponent<Bag>().WS4 = save.WS4;
        PD.GetComponent<Bag>().WS5 = save.WS5;
        PD.GetComponent<Bag>().WS6 = save.WS6;
        PD.GetComponent<Bag>().WS7 = save.WS7;
        PD.GetComponent<Bag>().WS8 = save.WS8;
        PD.GetComponent<Bag>().WS9 = save.WS9;
        PD.GetComponent<Bag>().WS10 = save.WS10;
        PD.GetComponent<Bag>().AS1 = save.AS1;
        PD.GetComponent<Bag>().AS2 = save.AS2;
        PD.GetComponent<Bag>().AS3 = save.AS3;
        PD.GetComponent<Bag>().AS4 = save.AS4;
        PD.GetComponent<Bag>().AS5 = save.AS5;
        PD.GetComponent<Bag>().AS6 = save.AS6;
        PD.GetComponent<Bag>().AS7 = save.AS7;
        PD.GetComponent<Bag>().AS8 = save.AS8;
        PD.GetComponent<Bag>().AS9 = save.AS9;
        PD.GetComponent<Bag>().AS10 = save.AS10;
        PD.GetComponent<Bag>().BurstAmmo = save.BurstAmmo;
        PD.GetComponent<Bag>().HeavyAmmo = save.HeavyAmmo;
        PD.GetComponent<Bag>().LightAmmo = save.LightAmmo;
        PD.GetComponent<Bag>().ShotgunAmmo = save.ShotgunAmmo;
        PD.GetComponent<Bag>().Sliver = save.Sliver;
        PD.GetComponent<Bag>().Gold = save.Gold;
        PD.GetComponent<Bag>().Diamond = save.Diamond;
        PD.GetComponent<Bag>().Iron = save.Iron;
        PD.GetComponent<Bag>().Seed = save.Seed;
        PD.GetComponent<Bag>().Fertilizer = save.Fertilizer;
        PD.GetComponent<Bag>().Salt = save.Salt;
        PD.GetComponent<Bag>().Suger = save.Suger;
        PD.GetComponent<Bag>().Spice = save.Spice;
        PD.GetComponent<Bag>().StoBandage = save.StoBandage;
        PD.GetComponent<Bag>().StoPainKiller = save.StoPainKiller;
        PD.GetComponent<Bag>().StoWasteAcid = save.StoWasteAcid;
        PD.GetComponent<Bag>().StoCoffee = save.StoCoffee;
        PD.GetComponent<Bag>().StoSmoke = save.StoSmoke;
        PD.GetComponent<Bag>().DWS1 = save.DWS1;
        PD.GetComponent<Bag>().DWS2 = save.DWS2;
        PD.GetComponent<Bag>().DWS3 = save.DWS3;
        PD.GetComponent<Bag>().DWS4 = save.DWS4;
        PD.GetComponent<Bag>().DWS5 = save.DWS5;
        PD.GetComponent<Bag>().DWS6 = save.DWS6;
        PD.GetComponent<Bag>().DWS7 = save.DWS7;
        PD.GetComponent<Bag>().DWS8 = save.DWS8;
        PD.GetComponent<Bag>().DWS9 = save.DWS9;
        PD.GetComponent<Bag>().DWS10 = save.DWS10;
        PD.GetComponent<Bag>().DWS11 = save.DWS11;
        PD.GetComponent<Bag>().DWS12 = save.DWS12;
        PD.GetComponent<Bag>().DWS13 = save.DWS13;
        PD.GetComponent<Bag>().DWS14 = save.DWS14;
        PD.GetComponent<Bag>().DWS15 = save.DWS15;
        PD.GetComponent<Bag>().DWS16 = save.DWS16;
        PD.GetComponent<Bag>().DWS17 = save.DWS17;
        PD.GetComponent<Bag>().DWS18 = save.DWS18;
        PD.GetComponent<Bag>().DWS19 = save.DWS19;
        PD.GetComponent<Bag>().DWS20 = save.DWS20;
        PD.GetComponent<Bag>().DAS1 = save.DAS1;
        PD.GetComponent<Bag>().DAS2 = save.DAS2;
        PD.GetComponent<Bag>().DAS3 = save.DAS3;
        PD.GetComponent<Bag>().DAS4 = save.DAS4;
        PD.GetComponent<Bag>().DAS5 = save.DAS5;
        PD.GetComponent<Bag>().DAS6 = save.DAS6;
        PD.GetComponent<Bag>().DAS7 = save.DAS7;
        PD.GetComponent<Bag>().DAS8 = save.DAS8;
        PD.GetComponent<Bag>().DAS9 = save.DAS9;
        PD.GetComponent<Bag>().DAS10 = save.DAS10;
        PD.GetComponent<Bag>().DAS11 = save.DAS11;
        PD.GetComponent<Bag>().DAS12 = save.DAS12;
        PD.GetComponent<Bag>().DAS13 = save.DAS13;
        PD.GetComponent<Bag>().DAS14 = save.DAS14;
        PD.GetComponent<Bag>().DAS15 = save.DAS15;
        PD.GetComponent<Bag>().DAS16 = save.DAS16;
        PD.GetComponent<Bag>().DAS17 = save.DAS17;
        PD.GetComponent<Bag>().DAS18 = save.DAS18;
        PD.GetComponent<Bag>().DAS19 = save.DAS19;
        PD.GetComponent<Bag>().DAS20 = save.DAS20;
        // The (int) casts turn the saved equip values back into the menu's index fields.
        OD.GetComponent<SetGameMenu>().NowEquip1 = (int)save.Main1;
        OD.GetComponent<SetGameMenu>().NowEquip2 = (int)save.Main2;
        OD.GetComponent<SetGameMenu>().NowEquip3 = (int)save.Other3;
        OD.GetComponent<SetGameMenu>().NowHat = (int)save.Hat;
        OD.GetComponent<SetGameMenu>().NowBody = (int)save.Body;
        OD.GetComponent<SetGameMenu>().NowFoot = (int)save.Foot;
        OD.GetComponent<SetGameMenu>().NowSect = (int)save.NowSect;
        PD.GetComponent<PlayerData>().MeS1 = save.MeS1;
        PD.GetComponent<PlayerData>().MeS2 = save.MeS2;
        PD.GetComponent<PlayerData>().MeS3 = save.MeS3;
        PD.GetComponent<PlayerData>().MeS4 = save.MeS4;
        PD.GetComponent<PlayerData>().MeS5 = save.MeS5;
        PD.GetComponent<PlayerData>().AsS1 = save.AsS1;
        PD.GetComponent<PlayerData>().AsS2 = save.AsS2;
        PD.GetComponent<PlayerData>().AsS3 = save.AsS3;
        PD.GetComponent<PlayerData>().AsS4 = save.AsS4;
        PD.GetComponent<PlayerData>().AsS5 = save.AsS5;
        PD.GetComponent<PlayerData>().WaS1 = save.WaS1;
        PD.GetComponent<PlayerData>().WaS2 = save.WaS2;
        PD.GetComponent<PlayerData>().WaS3 = save.WaS3;
        PD.GetComponent<PlayerData>().WaS4 = save.WaS4;
        PD.GetComponent<PlayerData>().WaS5 = save.WaS5;
        // Shop stock is restored as saved, and nothing here rolls the lists again.
        OD.GetComponent<GoodsList>().SI1 = save.SI1;
        OD.GetComponent<GoodsList>().SI2 = save.SI2;
        OD.GetComponent<GoodsList>().SI3 = save.SI3;
        OD.GetComponent<GoodsList>().SI4 = save.SI4;
        OD.GetComponent<GoodsList>().SI5 = save.SI5;
        OD.GetComponent<GoodsList>().SI6 = save.SI6;
        OD.GetComponent<GoodsList>().SI7 = save.SI7;
        OD.GetComponent<GoodsList>().SI8 = save.SI8;
        OD.GetComponent<GoodsList>().SI9 = save.SI9;
        OD.GetComponent<GoodsList>().SI10 = save.SI10;
        OD.GetComponent<GoodsList>().SS1 = save.SS1;
        OD.GetComponent<GoodsList>().SS2 = save.SS2;
        OD.GetComponent<GoodsList>().SS3 = save.SS3;
        OD.GetComponent<GoodsList>().SS4 = save.SS4;
        OD.GetComponent<GoodsList>().SS5 = save.SS5;
        OD.GetComponent<GoodsList>().SS6 = save.SS6;
        OD.GetComponent<GoodsList>().SS7 = save.SS7;
        OD.GetComponent<GoodsList>().SS8 = save.SS8;
        OD.GetComponent<GoodsList>().SS9 = save.SS9;
        OD.GetComponent<GoodsList>().SS10 = save.SS10;
        OD.GetComponent<Smithy>().SW1 = save.SW1;
        OD.GetComponent<Smithy>().SW2 = save.SW2;
        OD.GetComponent<Smithy>().SW3 = save.SW3;
        OD.GetComponent<Smithy>().SW4 = save.SW4;
        OD.GetComponent<Smithy>().SW5 = save.SW5;
        OD.GetComponent<Smithy>().SW6 = save.SW6;
        OD.GetComponent<Smithy>().SW7 = save.SW7;
        OD.GetComponent<Smithy>().SW8 = save.SW8;
        OD.GetComponent<Smithy>().SW9 = save.SW9;
        OD.GetComponent<Smithy>().SW10 = save.SW10;
        OD.GetComponent<Smithy>().SA1 = save.SA1;
        OD.GetComponent<Smithy>().SA2 = save.SA2;
        OD.GetComponent<Smithy>().SA3 = save.SA3;
        OD.GetComponent<Smithy>().SA4 = save.SA4;
        OD.GetComponent<Smithy>().SA5 = save.SA5;
        OD.GetComponent<Smithy>().SA6 = save.SA6;
        OD.GetComponent<Smithy>().SA7 = save.SA7;
        OD.GetComponent<Smithy>().SA8 = save.SA8;
        OD.GetComponent<Smithy>().SA9 = save.SA9;
        OD.GetComponent<Smithy>().SA10 = save.SA10;
        OD.GetComponent<DKPShop>().SW1 = save.DSW1;
        OD.GetComponent<DKPShop>().SW2 = save.DSW2;
        OD.GetComponent<DKPShop>().SW3 = save.DSW3;
        OD.GetComponent<DKPShop>().SW4 = save.DSW4;
        OD.GetComponent<DKPShop>().SW5 = save.DSW5;
        OD.GetComponent<DKPShop>().SW6 = save.DSW6;
        OD.GetComponent<DKPShop>().SW7 = save.DSW7;
        OD.GetComponent<DKPShop>().SW8 = save.DSW8;
        OD.GetComponent<DKPShop>().SW9 = save.DSW9;
        OD.GetComponent<DKPShop>().SW10 = save.DSW10;
        OD.GetComponent<DKPShop>().SA1 = save.DSA1;
        OD.GetComponent<DKPShop>().SA2 = save.DSA2;
        OD.GetComponent<DKPShop>().SA3 = save.DSA3;
        OD.GetComponent<DKPShop>().SA4 = save.DSA4;
        OD.GetComponent<DKPShop>().SA5 = save.DSA5;
        OD.GetComponent<DKPShop>().SA6 = save.DSA6;
        OD.GetComponent<DKPShop>().SA7 = save.DSA7;
        OD.GetComponent<DKPShop>().SA8 = save.DSA8;
        OD.GetComponent<DKPShop>().SA9 = save.DSA9;
        OD.GetComponent<DKPShop>().SA10 = save.DSA10;
        // The bounty board is restored from the file rather than refreshed.
        OD.GetComponent<Enemy>().Wanted1 = save.Wanted1;
        OD.GetComponent<Enemy>().Wanted2 = save.Wanted2;
        OD.GetComponent<Enemy>().Wanted3 = save.Wanted3;
        OD.GetComponent<Enemy>().NowWanted = save.NowWanted;
        OD.GetComponent<Enemy>().NowSelectWanted = save.NowSelectWanted;
        OD.GetComponent<Enemy>().WantedNowCount = save.WantedNowCount;
        OD.GetComponent<Enemy>().NowWantedStep = save.NowWantedStep;
        OD.GetComponent<Enemy>().MaxWantedStep = save.MaxWantedStep;
        // NowStep and Destination resume the trip where the save was made. The NPC slots are not
        // stored, because InStory.GetNPC rebuilds them each frame from Area and Story.
        OD.GetComponent<InStory>().NowStep = save.NowStep;
        OD.GetComponent<InStory>().Destination = save.Destination;
        // The saved message replaces whatever GMS showed before the load.
        OD.GetComponent<TalkStr>().GMS = save.GMS;
        // The load panel closes only after every field has been set, because an exception during
        // the read skips this step.
        if (GameObject.Find("SelectLoad(Clone)") != null)
        {
            Destroy(GameObject.Find("SelectLoad(Clone)"));
        }
        // A scene still playing belongs to the game the load replaced; its end would move Story.
        if (GameObject.Find("StoryMenu(Clone)") != null)
        {
            Destroy(GameObject.Find("StoryMenu(Clone)"));
        }
    }

    /// <summary>
    /// Back to the main menu: the scene loads anew, a fresh game; the saves stay on disk.
    /// </summary>
    void GMToMainMenu()
    {
        // This loads the same build index 0 as Dead does.
        SceneManager.LoadScene(0);
    }
}
