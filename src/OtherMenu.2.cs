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

    void InStoryByTM() { }
    public void InStoryByTMInv() { }
    void WalkDestroy() { }
    void WalkDestroy2() { }
    void StoryMove() { }
    void BattleFinish() { }

    /// <summary>
    /// After death the scene loads anew, which is a fresh game.
    /// </summary>
    void Dead()
    {
        SceneManager.LoadScene(0);
    }
}
