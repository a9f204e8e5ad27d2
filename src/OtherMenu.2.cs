using UnityEngine;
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

    public void Save1() { }
    public void Save2() { }
    public void Save3() { }
    public void GetItem(Vector3 goods, int count) { }
    public void FindSpace() { }
    public void BuyWA(Vector3 gear) { }
    public void SellWA(int position) { }
    public void ClearGoods(float position) { }
    public void Drop(int slot) { }
    public void DropW(int slot) { }
    public void GetThisArmor(int slot) { }
    public void GetThisWeapon(int slot) { }
    void GMToMainMenu() { }
    void InStoryByTM() { }
    public void InStoryByTMInv() { }
    void WalkDestroy() { }
    void WalkDestroy2() { }
    void StoryMove() { }
    void BattleFinish() { }
    void Dead() { }
}
