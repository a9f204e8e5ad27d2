/*
 * Plays fights through the battle menu, reaching them with MeetEnemy. MeetEnemy picks destination
 * D1, seeds UnityEngine.Random and takes one step, so the same enemy roll happens on every run.
 * Checks compare Battle's live fields, such as EHP, Ammo1 and the skill timers, with the Enemy
 * component's base figures and with the log lines BIF1 and BIF2.
 */
using UnityEngine;
using Xunit;

public class BattleTests : GameTest
{
    /// <summary>One step into the wasteland, seeded so that it meets an enemy.</summary>
    static void MeetEnemy(int seed)
    {
        // The seed is set after the destination is chosen and just before the step, so only the
        // step's rolls depend on it.
        Click("Walk", "NextPosition", "D1");
        Random.InitState(seed);
        Click("Walk");
        Assert.Contains("BattleMenu(Clone)", Host.Panels());
    }

    [Fact]
    public void AFightPlayedToAWin()
    {
        MeetEnemy(3);
        Assert.Equal("Ename: 废土盗贼", Host.Show("Ename"));
        Assert.Equal(Other<Enemy>().EHP, Other<Battle>().EHP);
        // The bandit is faster than a level 1 player, so it has moved already.
        Assert.StartsWith("BIF1: 废土盗贼", Host.Show("BIF1"));
        Click("Attack");
        Assert.True(Other<Battle>().EHP < Other<Enemy>().EHP);
        Assert.StartsWith("BIF2: 你对敌人造成", Host.Show("BIF2"));
        Assert.StartsWith("BIF1: 废土盗贼", Host.Show("BIF1"));
        while (!Host.Panels().Contains("BattleFinishMenu(Clone)"))
        {
            Click("Attack");
        }
        Assert.Equal(Other<Enemy>().EExp, Player.EXP);
        Assert.Contains("经验值:" + Other<Enemy>().EExp, Host.Show("BattleFinishStr"));
        // Bag rounds and the loaded magazine are totalled before leaving. After ExitBFM the bag
        // alone holds that total, so the magazine's rounds have gone back into the bag.
        int rounds = Bag.LightAmmo + Other<Battle>().Ammo1;
        Click("ExitBFM");
        Assert.Equal(new[] { "StoryMenu(Clone)", "GWAB(Clone)" }, Host.Panels());
        Assert.Equal(rounds, Bag.LightAmmo);
        // Getg takes the reward gear, which with this seed lands in WS2 as (12, 1, 1).
        Click("Getg");
        Assert.Equal(new Vector3(12, 1, 1), Bag.WS2);
    }

    [Fact]
    public void ALostFightEndsOnDeadMenuAndToMainMenuStartsAFreshGame()
    {
        MeetEnemy(5);
        // With HP at 1, one enemy turn is enough to kill the player. ToMainMenu then starts over,
        // shown by Area 2 and 10 Food, the values a new game starts with.
        Player.HP = 1;
        Click("Attack");
        Assert.Equal("DeadStr: 你死了", Host.Show("DeadStr"));
        Assert.Contains("DeadMenu(Clone)", Host.Panels());
        Click("ToMainMenu");
        Assert.Equal(new[] { "StoryMenu(Clone)" }, Host.Panels());
        Assert.Equal(2, Player.Area);
        Assert.Equal(10, Bag.Food);
    }

    [Fact]
    public void ShortOfSpOrRoundsTheFightSaysSoAndEscapeEndsIt()
    {
        Click("Skill", "Mercenary", "USY");
        MeetEnemy(1);
        // SP 2 falls short of Skill1's cost, which raises the warning. Emptying LightAmmo then
        // makes the first Reload fail.
        Player.SP = 2;
        Click("UseSkill", "Skill1");
        Assert.Equal("Warning: 行动点数不足", Host.Show("Warning"));
        Click("Attack");
        Bag.LightAmmo = 0;
        Click("Reload");
        Assert.Equal("BIF2: 你想给武器重新填装，但是没有子弹了", Host.Show("BIF2"));
        // Exactly the rounds missing fill the magazine, and that is said.
        Bag.LightAmmo = Other<Battle>().MaxAmmo1 - Other<Battle>().Ammo1;
        Click("Reload");
        Assert.Equal("BIF2: 你给武器重新填装", Host.Show("BIF2"));
        Assert.Equal(Other<Battle>().MaxAmmo1, Other<Battle>().Ammo1);
        // The refill took every round in the bag, so the 20 rounds found there after Escape came
        // back from the magazine.
        Click("Escape", "ExitBFM");
        Assert.False(Other<Battle>().isBattle);
        Assert.DoesNotContain("BattleMenu(Clone)", Host.Panels());
        Assert.Equal(20, Bag.LightAmmo);
    }

    [Fact]
    public void ABoltActionAssassinMovesFirstInStealth()
    {
        Click("Skill", "Assassin", "USY");
        // With AsS4 at 1 and the weapon in WS1, the player gets the first turn, Skill2Time is 3
        // and SpecialSkill is on. Full HP shows the enemy has not struck.
        Player.AsS4 = 1;
        Bag.WS1 = new Vector3(2, 1, 1);
        MeetEnemy(1);
        Assert.True(Other<Battle>().PlayerRound);
        Assert.Equal(3, Other<Battle>().Skill2Time);
        Assert.True(Other<Battle>().SpecialSkill);
        Assert.Equal(Player.MaxHP, Player.HP);
    }

    [Fact]
    public void FuryRaisesAttackAsItsTextSays()
    {
        Click("Skill", "Warrior", "USY");
        Player.WaS1 = 2;
        // Skill1Time is set so the buff counts as active when Settle runs. AATK must equal BATK
        // times 1.35 cut to an int: a BATK of 50 gives 67.
        Other<Battle>().Skill1Time = 5;
        Host.Settle();

        Assert.Equal((int)(Other<Battle>().BATK * 135 / 100f), Other<Battle>().AATK);
        Click("Fury");
        Assert.Contains("当前等级:五回合内基础攻击力提升35%", Host.Show("SkillText"));
    }

    [Fact]
    public void DualPistolsSpendTheOtherHandsRoundsWhenTheHandInUseIsEmpty()
    {
        Click("Skill", "Warrior", "USY");
        Player.WaS3 = 1;
        Bag.WS2 = new Vector3(1, 1, 1);
        Click("Bag", "Weapon", "WS2", "EquipAndUnequip", "Main2");
        MeetEnemy(1);
        // Hand 2 is chosen with an empty magazine, so the attack must draw on hand 1's rounds, and
        // bag plus Ammo1 drops below its earlier total.
        Other<Battle>().NowWeapon = 2;
        Other<Battle>().Ammo2 = 0;
        int rounds = Bag.LightAmmo + Other<Battle>().Ammo1;

        Click("Attack");

        Assert.True(Bag.LightAmmo + Other<Battle>().Ammo1 < rounds);
    }

    [Fact]
    public void PastStory700TheRicherQualityRollNeverFallsToOne()
    {
        Player.Story = 701;
        // The roll is random, so it is drawn 50 times, which gives a 1 many chances to show up.
        for (int i = 0; i < 50; i++)
        {
            Assert.NotEqual(1, Other<GetWeaponAndArmor>().GetQuality2());
        }
    }
}
