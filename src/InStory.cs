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
    bool FillNewGameHP;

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
        else if (FillNewGameHP)
        {
            // MaxHP follows the new level from PlayerData's next frame, so HP is filled then.
            PD.GetComponent<PlayerData>().HP = PD.GetComponent<PlayerData>().MaxHP;
            FillNewGameHP = false;
        }
        GetNPC();
        DestinationMaxPage = 2;
    }

    void NewGame()
    {
        PD.GetComponent<PlayerData>().Level = 1;
        PD.GetComponent<PlayerData>().Area = 2;
        PD.GetComponent<PlayerData>().Story = 0;
        FillNewGameHP = true;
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
        // The opening: NGS, NGS2, then the Story 0 scene, line by line.
        Instantiate(UD.GetComponent<UIPrefab>().StoryMenu, GameObject.Find("1").transform);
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

    /// <summary>
    /// 【前进】: in a settlement it opens the walk menu; in the wasteland it is one step of the
    /// trip, which arrives past step 3 and may otherwise meet an enemy.
    /// </summary>
    public void Walk()
    {
        PainKillerRecover();
        EatFood();
        if (PD.GetComponent<PlayerData>().HP <= 0)
        {
            return;
        }
        if (PD.GetComponent<PlayerData>().Area != 1)
        {
            if (GameObject.Find("WalkMenu(Clone)") == null)
            {
                Instantiate(UD.GetComponent<UIPrefab>().WalkMenu, GameObject.Find("1").transform);
            }
            return;
        }
        NowStep += 1;
        if (NowStep > 3)
        {
            // Arriving restocks the shops and refreshes the bounty board (NHS[3]).
            PD.GetComponent<PlayerData>().Area = Destination;
            OD.GetComponent<GoodsList>().GetGoods();
            OD.GetComponent<Smithy>().GetGear();
            OD.GetComponent<DKPShop>().GetGear();
            OD.GetComponent<Enemy>().GetWanted();
            if (PD.GetComponent<PlayerData>().Story == 202)
            {
                PD.GetComponent<PlayerData>().Story = 203;
            }
            OD.GetComponent<TalkStr>().GMS += "你到达了" + GetPlaceName(Destination);
        }
        else if (Random.value < 0.5f)
        {
            OD.GetComponent<Enemy>().GetEnemy();
            BattleStart();
            OD.GetComponent<TalkStr>().GMS += "你在废土中遭遇了" + OD.GetComponent<Enemy>().Ename;
        }
        else
        {
            OD.GetComponent<TalkStr>().GMS += "你在废土中前进，离" + GetPlaceName(Destination) + "还有" + (4 - NowStep) + "段路";
        }
    }

    /// <summary>
    /// 【探索】 in the wasteland: an enemy less often than a step of Walk, else supplies.
    /// </summary>
    public void GetExploreEvent()
    {
        if (Random.value < 0.3f)
        {
            OD.GetComponent<Enemy>().GetEnemy();
            BattleStart();
            OD.GetComponent<TalkStr>().GMS += "你在探索时遭遇了" + OD.GetComponent<Enemy>().Ename;
        }
        else
        {
            if (Random.value < 0.5f)
            {
                OD.GetComponent<Enemy>().GetFoodDrop(1);
            }
            else
            {
                OD.GetComponent<Enemy>().GetlItem(2);
            }
            OD.GetComponent<TalkStr>().GMS += "你在周围探索，找到了" + OD.GetComponent<TalkStr>().DIS1;
        }
    }

    /// <summary>
    /// Each Walk and Explore eats one Food; with none, 20% of MaxHP is lost instead, and at 0 HP
    /// the player starves (NHS[0]). GMS starts over here, with the hunger if any.
    /// </summary>
    public void EatFood()
    {
        if (PD.GetComponent<Bag>().Food > 0)
        {
            PD.GetComponent<Bag>().Food -= 1;
            OD.GetComponent<TalkStr>().GMS = null;
        }
        else
        {
            PD.GetComponent<PlayerData>().HP -= Mathf.Ceil(PD.GetComponent<PlayerData>().MaxHP * 0.2f);
            OD.GetComponent<TalkStr>().GMS = "物资不足，你饿着肚子行动，失去了" + Mathf.Ceil(PD.GetComponent<PlayerData>().MaxHP * 0.2f) + "点生命值\n";
            if (PD.GetComponent<PlayerData>().HP <= 0)
            {
                PD.GetComponent<PlayerData>().HP = 0;
                OD.GetComponent<TalkStr>().DeadStr = "你饿死了";
                Instantiate(UD.GetComponent<UIPrefab>().DeadMenu, GameObject.Find("1").transform);
            }
        }
    }

    /// <summary>
    /// Outside battle a painkiller still heals 10% of MaxHP per Walk or Explore while it lasts.
    /// </summary>
    public void PainKillerRecover()
    {
        if (OD.GetComponent<Battle>().PainKillerTime > 0)
        {
            OD.GetComponent<Battle>().PainKillerRecover();
            OD.GetComponent<Battle>().PainKillerTime -= 1;
        }
    }

    /// <summary>
    /// A black overlay under "2" that goes two seconds later.
    /// </summary>
    public void InsBlack()
    {
        GameObject black = Instantiate(UD.GetComponent<UIPrefab>().Black, GameObject.Find("2").transform);
        Destroy(black, 2);
    }

    /// <summary>
    /// Starts a fight with Enemy.BEnemy as WantedBattle does: the enemy's pattern, the black
    /// overlay, then the battle menu two seconds later.
    /// </summary>
    public void BattleStart()
    {
        OD.GetComponent<Enemy>().GetAction();
        if (!OD.GetComponent<Battle>().isBattle)
        {
            Instantiate(UD.GetComponent<UIPrefab>().Black, GameObject.Find("2").transform);
            OD.GetComponent<Battle>().isBattle = true;
            BattleStart2();
            OD.GetComponent<Enemy>().Invoke("InBattle", 2f);
        }
    }

    /// <summary>
    /// Rolls the enemy, refills SP (BHS[1]) and each equipped magazine from the bag (BHS[2]),
    /// clears the last fight's turn state and gives the first move to the faster side (BHS[0]).
    /// </summary>
    public void BattleStart2()
    {
        OD.GetComponent<Enemy>().GetEStatus();
        OD.GetComponent<Battle>().EHP = OD.GetComponent<Enemy>().EHP;
        PD.GetComponent<PlayerData>().SP = PD.GetComponent<PlayerData>().MaxSP;
        OD.GetComponent<Battle>().GetAmmoType();
        if (OD.GetComponent<Battle>().MaxAmmo1 != 0)
        {
            OD.GetComponent<Battle>().ReloadWithBag(OD.GetComponent<Battle>().AmmoType, 1, OD.GetComponent<Battle>().MaxAmmo1 - OD.GetComponent<Battle>().Ammo1);
        }
        if (OD.GetComponent<Battle>().MaxAmmo2 != 0)
        {
            OD.GetComponent<Battle>().ReloadWithBag(OD.GetComponent<Battle>().AmmoType2, 2, OD.GetComponent<Battle>().MaxAmmo2 - OD.GetComponent<Battle>().Ammo2);
        }
        if (OD.GetComponent<Battle>().MaxAmmo3 != 0)
        {
            OD.GetComponent<Battle>().ReloadWithBag(OD.GetComponent<Battle>().AmmoType3, 3, OD.GetComponent<Battle>().MaxAmmo3 - OD.GetComponent<Battle>().Ammo3);
        }
        OD.GetComponent<Enemy>().DropWA = 0;
        OD.GetComponent<Enemy>().EnemyRound = 0;
        OD.GetComponent<Battle>().PlayerRound = true;
        // Skill 9: with a bolt-action rifle (code 2) equipped, sect 2 moves first in stealth, cast
        // for free, and its first bullet is the special one.
        if (OD.GetComponent<SetGameMenu>().NowSect == 2 && PD.GetComponent<PlayerData>().AsS4 > 0 && (OD.GetComponent<Battle>().GetWeaponV(OD.GetComponent<SetGameMenu>().NowEquip1).x == 2 || OD.GetComponent<Battle>().GetWeaponV(OD.GetComponent<SetGameMenu>().NowEquip2).x == 2 || OD.GetComponent<Battle>().GetWeaponV(OD.GetComponent<SetGameMenu>().NowEquip3).x == 2))
        {
            OD.GetComponent<Battle>().Skill2Time = 3;
            OD.GetComponent<Battle>().SpecialSkill = true;
        }
        else if (PD.GetComponent<PlayerData>().SPE < OD.GetComponent<Enemy>().ESPE)
        {
            OD.GetComponent<Battle>().PlayerRound = false;
            OD.GetComponent<Enemy>().EnemyRound = 1;
        }
    }

    /// <summary>
    /// Invoked through Enemy two seconds after the start: the start's black overlay goes and the
    /// battle menu opens.
    /// </summary>
    public void InBattle()
    {
        if (GameObject.Find("Black(Clone)") != null)
        {
            Destroy(GameObject.Find("Black(Clone)"));
        }
        if (GameObject.Find("BattleMenu(Clone)") == null)
        {
            Instantiate(UD.GetComponent<UIPrefab>().BattleMenu, GameObject.Find("1").transform);
        }
    }

    /// <summary>
    /// The name GMS gives a place: the home village, the mercenary settlement, or a numbered one.
    /// </summary>
    public string GetPlaceName(float area)
    {
        if (area == 1)
        {
            return "废土";
        }
        if (area == 2)
        {
            return "家乡的村子";
        }
        if (area == 3)
        {
            return "佣兵集落";
        }
        return "集落" + area;
    }
}
