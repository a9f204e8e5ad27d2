/*
 * Opens the skill, status, help and bounty menus through Click and checks the chosen sect, the
 * figures shown and the payouts. MenuTests covers joining a sect, status figures and the effect of
 * a sect reset. SkillAndBountyTests covers skill points, the Food cost of a sect switch, bounty
 * rewards and help paging.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void JoiningASectFromTheSkillMenu()
    {
        // Mercenary followed by USY joins the sect, which sets NowSect to 1 and opens its skill
        // panel.
        Click("Skill", "Mercenary", "USY");

        Assert.Equal(1, Other<SetGameMenu>().NowSect);
        Assert.Contains("MercenarySkill(Clone)", Host.Panels());
    }

    [Fact]
    public void StatusShowsTheFiguresOfTheChosenWeapon()
    {
        Click("Status", "MainWeapon1");

        Assert.Equal("ATK: 攻击力:" + Player.ATK, Host.Show("ATK"));
        // The starting pistol adds 15 to dodge; bare hands don't.
        Assert.Equal("DOD: 闪避率:25%", Host.Show("DOD"));
        Click("NoWeapon");
        Assert.Equal("DOD: 闪避率:10%", Host.Show("DOD"));
    }

    [Fact]
    public void AResetAssassinLosesTheSetsBareHandCriticalDamage()
    {
        Bag.AS1 = new Vector3(2, 1, 1);
        Bag.AS2 = new Vector3(6, 1, 1);
        Bag.AS3 = new Vector3(10, 1, 1);
        // Armour codes 2, 6 and 10 go into the three slots and are all worn before the assassin
        // sect is joined. Bare-handed CRIDMG reads 230%, which is 30 points above the 200% left
        // after ResetAssassin.
        Click("Bag", "Armor", "AS1", "EAUA", "AS2", "EAUA", "AS3", "EAUA", "ExitAB", "ExitSB");
        Click("Skill", "Assassin", "USY", "BestGearAs", "SLUP", "ExitSD");
        Click("Status", "NoWeapon");
        Assert.Equal("CRIDMG: 暴击伤害:230%", Host.Show("CRIDMG"));

        Click("ResetAssassin");

        Assert.Equal("CRIDMG: 暴击伤害:200%", Host.Show("CRIDMG"));
    }
}

public class SkillAndBountyTests : GameTest
{
    [Fact]
    public void SkillLevelsRiseOnlyWithinThePointsLeft()
    {
        // Level 1 gives each sect one point.
        Click("Skill", "Mercenary", "ISeeU", "SLUP", "SLUP");

        // The second SLUP finds no point left, so MeS1 stays at 1.
        Assert.Equal(1, Player.MeS1);
        Assert.StartsWith("SkillLevel: 等级:1", Host.Show("SkillLevel"));
        Assert.Contains("当前等级:五回合内造成的伤害提升30%", Host.Show("SkillText"));
    }

    [Fact]
    public void SwitchingSectCostsTenFood()
    {
        // The first join costs nothing, while the switch to Assassin takes Food from 10 to 0.
        Click("Skill", "Mercenary", "USY", "Assassin", "USY");

        Assert.Equal(2, Other<SetGameMenu>().NowSect);
        Assert.Equal(0, Bag.Food);
        // With no Food left the switch back is refused and the dialog stays open.
        Click("Mercenary", "UseMercenary", "USY");
        Assert.Equal(2, Other<SetGameMenu>().NowSect);
        Assert.Contains("UseSect(Clone)", Host.Panels());
    }

    [Fact]
    public void FinishingABountyPaysByItsTarget()
    {
        // Wanted1 is read first because the payout tables below are indexed by it. GOC accepts
        // that bounty.
        int wanted = Other<Enemy>().Wanted1;
        Click("Wanted1", "GOC");
        Assert.Equal(wanted, Other<Enemy>().NowWanted);

        Click("Finish");

        // Index 0 is never used. Target 3, for example, pays 48 DKP and raises Food from 10 to 32.
        int[] dkp = { 0, 26, 20, 48 };
        int[] food = { 0, 12, 16, 22 };
        Assert.Equal(dkp[wanted], Bag.DKP);
        Assert.Equal(10 + food[wanted], Bag.Food);
        Assert.Equal(0, Other<Enemy>().NowWanted);
    }

    [Fact]
    public void HelpShowsNoPagePastTheLast()
    {
        // Three NextTips clicks reach the last tip page, and a fourth shows empty text.
        Click("Help", "NormalHelp", "NHMNextTips", "NHMNextTips", "NHMNextTips");
        Assert.StartsWith("NHS: 商店和悬赏任务的更新", Host.Show("NHS"));

        Click("NHMNextTips");
        Assert.Equal("NHS: ", Host.Show("NHS"));
    }
}
