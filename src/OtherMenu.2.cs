using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class OtherMenu : MonoBehaviour
{
    GameObject OD;
    GameObject PD;
    GameObject UD;

    void Start()
    {
        OD = GameObject.Find("OtherData");
        PD = GameObject.Find("PlayerData");
        UD = GameObject.Find("UIdata");
        Click();
    }

    /// <summary>
    /// Invoked by name after InsBlack: Story goes to the next checkpoint above it and that scene
    /// plays.
    /// </summary>
    void InStoryByTM()
    {
        int[] checkpoints = { 0, 102, 201, 204, 207, 209, 211, 213, 215, 217 };
        foreach (int checkpoint in checkpoints)
        {
            if (checkpoint > PD.GetComponent<PlayerData>().Story)
            {
                PD.GetComponent<PlayerData>().Story = checkpoint;
                break;
            }
        }
        PlayStory();
    }

    /// <summary>
    /// Battle.BattleFinish calls this at Story 212, after the fight with Akuma.
    /// </summary>
    public void InStoryByTMInv()
    {
        OD.GetComponent<InStory>().InsBlack();
        Invoke("InStoryByTM", 1);
    }

    void WalkDestroy()
    {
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
        if (GameObject.Find("DestinationMenu(Clone)") != null)
        {
            Destroy(GameObject.Find("DestinationMenu(Clone)"));
        }
        WalkDestroy();
        OD.GetComponent<TalkStr>().GMS = "你踏入了废土，前往" + OD.GetComponent<InStory>().GetPlaceName(OD.GetComponent<InStory>().Destination);
    }

    /// <summary>
    /// DSp's story move: 102-200 reach the mercenary settlement (201, Area 3); 210, 214 and 216
    /// go up by one. Each then plays its scene; other values change nothing.
    /// </summary>
    void StoryMove()
    {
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
        OD.GetComponent<TalkStr>().GetStoryStr();
        if (GetStoryLines().Length > 0)
        {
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
        if (PD.GetComponent<PlayerData>().Story == 0)
        {
            List<string> lines = new List<string>(OD.GetComponent<TalkStr>().NGS);
            lines.AddRange(OD.GetComponent<TalkStr>().NGS2);
            lines.AddRange(OD.GetComponent<TalkStr>().SMS);
            return lines.ToArray();
        }
        return OD.GetComponent<TalkStr>().SMS;
    }

    /// <summary>
    /// After death the scene loads anew, which is a fresh game.
    /// </summary>
    void Dead()
    {
        SceneManager.LoadScene(0);
    }
}
