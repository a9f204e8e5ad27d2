/*
 * Plays story scenes by clicking NextLine until StoryMenu closes. Shown lines are compared with
 * the TalkStr arrays, and Player.Story is checked after each step, including story moves made with
 * DSp and the Akuma fight.
 */
using Xunit;

public class StoryTests : GameTest
{
    /// <summary>Clicks the next-line button until the story panel closes.</summary>
    static void PlayScene()
    {
        while (Host.Panels().Contains("StoryMenu(Clone)"))
        {
            Click("NextLine");
        }
    }

    [Fact]
    public void TheOpeningPlaysToItsEndThenTheBooksellerTalks()
    {
        TalkStr talk = Other<TalkStr>();
        // The shown text is the StoryContent name followed by the TalkStr line: NGS[0] at first,
        // NGS[1] after one click.
        Assert.Equal("StoryContent: " + talk.NGS[0], Host.Show("StoryContent"));
        Click("NextLine");
        Assert.Equal("StoryContent: " + talk.NGS[1], Host.Show("StoryContent"));
        PlayScene();
        Assert.Equal(1, Player.Story);
        // Talking to T4 after the opening moves Story from 1 to 102 and starts Story2.
        Click("Talk", "T4");
        Assert.Equal(102, Player.Story);
        Assert.Equal("StoryContent: " + talk.Story2[0], Host.Show("StoryContent"));
    }

    [Fact]
    public void StoryMoveTakesTheTripToTheMercenarySettlement()
    {
        // The opening is played out first so that its panel is closed before Story is set.
        PlayScene();
        Player.Story = 150;
        Click("Walk", "DSp");
        Assert.Equal(201, Player.Story);
        Assert.Equal(3, Player.Area);
        Assert.Contains("StoryMenu(Clone)", Host.Panels());
        PlayScene();
        // Outside 102-200, 210, 214 and 216 DSp changes nothing.
        Player.Story = 205;
        Click("Walk", "DSp");
        Assert.Equal(205, Player.Story);
        Assert.DoesNotContain("StoryMenu(Clone)", Host.Panels());
    }

    [Fact]
    public void TheAkumaFightEndsInThe213Scene()
    {
        PlayScene();
        Player.Story = 210;
        // From 210, DSp plays a scene that ends at 212 and starts a battle. Escaping moves Story
        // to 213 and opens Story8.
        Click("Walk", "DSp");
        PlayScene();
        Assert.Equal(212, Player.Story);
        Assert.Equal("Ename: 阿库玛", Host.Show("Ename"));
        Assert.Contains("BattleMenu(Clone)", Host.Panels());
        Click("Escape", "ExitBFM");
        Assert.Equal(213, Player.Story);
        Assert.Equal("StoryContent: " + Other<TalkStr>().Story8[0], Host.Show("StoryContent"));
    }
}
