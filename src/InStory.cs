using UnityEngine;

/// <summary>
/// The trip and talk state: NPC slots, destinations, steps in the wasteland, and the goods a shop
/// or sale has selected.
/// </summary>
public class InStory : MonoBehaviour
{
    GameObject PD;
    GameObject OD;
    GameObject UD;

    public int T1, T2, T3, T4, T5, T6, T7, T8;
    public int NPCNowPage, NPCMaxPage;
    public int Destination, DestinationNowPage, DestinationMaxPage;
    public int NowStep;
    public int NowShop;
    public int GoodsCode, GoodsCount;
    public float GoodsPosition, GoodsPrice;
    public Vector3 SelectGoods;
    public bool SellItem, SellSpecialItem, SellArmor, SellWeapon;
    bool NewGameHP;

    void Start()
    {
        PD = GameObject.Find("PlayerData");
        OD = GameObject.Find("OtherData");
        UD = GameObject.Find("UIdata");
    }

    void Update()
    {
        // PlayerData starts at level 0 only in a new game, after every Start has run.
        if (PD.GetComponent<PlayerData>().Level == 0)
        {
            NewGame();
        }
        else if (NewGameHP)
        {
            // MaxHP follows the new level from PlayerData's next frame, so HP is filled then.
            PD.GetComponent<PlayerData>().HP = PD.GetComponent<PlayerData>().MaxHP;
            NewGameHP = false;
        }
        GetNPC();
        DestinationMaxPage = 2;
    }

    void NewGame()
    {
        PD.GetComponent<PlayerData>().Level = 1;
        PD.GetComponent<PlayerData>().Area = 2;
        PD.GetComponent<PlayerData>().Story = 0;
        NewGameHP = true;
        PD.GetComponent<Bag>().Food = 10;
        PD.GetComponent<Bag>().WS1 = new Vector3(1, 1, 1);
        OD.GetComponent<SetGameMenu>().NowEquip1 = 1;
        PD.GetComponent<Bag>().LightAmmo = 60;
        PD.GetComponent<Bag>().Bandage = 2;
        // The shops and the bounty board are filled as on arriving at a settlement.
        OD.GetComponent<GoodsList>().GetGoods();
        OD.GetComponent<Smithy>().GetGear();
        OD.GetComponent<DKPShop>().GetGear();
        OD.GetComponent<Enemy>().GetWanted();
    }

    /// <summary>
    /// The NPC codes of the talk slots for the place and the story: 1-3 shops, 4 storage, 5 the
    /// bounty board, 101 the bookseller, 201-203 the mercenaries. The wasteland has none.
    /// </summary>
    void GetNPC()
    {
        T1 = 0; T2 = 0; T3 = 0; T4 = 0; T5 = 0; T6 = 0; T7 = 0; T8 = 0;
        NPCMaxPage = 1;
        if (PD.GetComponent<PlayerData>().Area == 1)
        {
            return;
        }
        T1 = 1;
        if (PD.GetComponent<PlayerData>().Story < 201)
        {
            T4 = 101;
            return;
        }
        T2 = 2;
        T3 = 3;
        T4 = 4;
        T5 = 5;
        if (PD.GetComponent<PlayerData>().Story == 203)
        {
            T5 = 202;
        }
        T6 = 201;
        T7 = 202;
        if (PD.GetComponent<PlayerData>().Story >= 214)
        {
            T8 = 203;
        }
        NPCMaxPage = 2;
    }

    public void Walk()
    {
    }

    public void GetExploreEvent()
    {
    }

    public void EatFood()
    {
    }

    public void PainKillerRecover()
    {
    }

    public void InsBlack()
    {
    }

    public void BattleStart2()
    {
    }

    public void InBattle()
    {
    }
}
