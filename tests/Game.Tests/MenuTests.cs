using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void JoiningASectFromTheSkillMenu()
    {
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
}
