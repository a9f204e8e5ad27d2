using UnityEngine;
using UnityEngine.UI;

public partial class OtherMenu : MonoBehaviour
{
    public void GetItem(Vector3 goods, int count) { }
    public void FindSpace() { }
    public void BuyWA(Vector3 gear) { }
    public void SellWA(int position) { }
    public void ClearGoods(float position) { }
    public void Drop(int slot) { }
    public void DropW(int slot) { }
    public void GetThisArmor(int slot) { }
    public void GetThisWeapon(int slot) { }
}
