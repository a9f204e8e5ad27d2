/*
 * Runs one enemy in a turn-based battle. GetEnemy picks an enemy id from story progress, GetAction
 * loads that id's name, action pattern and loot tier, and GetEStatus rolls its stats from the
 * player's level. Update polls EnemyRound, and the enemy turn then runs as two Invoke calls one
 * second apart: EnemyAction ticks acid and debuff and performs the next pattern action, then
 * PlayerAction fires traps and hands the turn back. On a kill the same code rolls loot, awards
 * experience, opens the result menus, keeps any weapon or armor pending until it is stored in the
 * bag, and advances the bounty chain that WantedBattle starts. All state is shared through
 * components on the scene objects PlayerData, OtherData and UIdata.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Enemy : MonoBehaviour
{
    /// <summary>
    /// Scene objects looked up by name in Start. Most methods read or write components on them:
    /// PlayerData and Bag on PD; Battle, TalkStr, SetGameMenu and this class on OD; UIPrefab on UD.
    /// None of the battle methods can work before Start has run.
    /// </summary>
    public GameObject PD;
    public GameObject OD;
    public GameObject UD;

    /// <summary>
    /// Action codes for the enemy's repeating pattern, copied in by GetAction and dispatched by
    /// GetEnemyNowAction: 1 attack, 2 triple attack, 3 charge, 4 heavy hit, 5 heal, 6 trap. Any
    /// other code makes the enemy do nothing that turn, although the index still advances.
    /// </summary>
    public int[] Action;
    public Vector2[] Item;
    /// <summary>
    /// Quantities rolled by the drop methods. DI1 holds food and the DropType 2 item, DI2 holds the
    /// DropType 3 item, and DI3 holds its ammo.
    /// </summary>
    public int DI1, DI2, DI3;
    /// <summary>
    /// Pending loot stored as (item code, quality, third value). A weapon uses 1 as the third value
    /// and armor uses GetStatuType. An x above 0 means a drop is waiting; GetDropWeapon and
    /// GetDropArmor zero it after storing.
    /// </summary>
    public Vector3 DropWeapon,DropArmor;
    /// <summary>
    /// Loot tier set by GetAction. Tier 1 gives food only. Tier 2 gives an item plus a weapon and
    /// armor. Tier 3 gives food, an item, and a weapon and armor rolled with GetQuality2. The tier
    /// also selects the stat formulas in GetEStatus and the heal wording in Action5Recover.
    /// </summary>
    public int DropType;
    public string DWStr, DAStr;
    public float RE;
    /// <summary>
    /// BEnemy is the id that GetAction and GetEStatus switch on, and ids above 200 mark bounty
    /// fights. EHP here is the rolled maximum, while current HP lives in Battle.EHP. EDEF1 is the
    /// rolled defense and EDEF the effective value Update derives from it. EnemyRound is the turn
    /// phase: Update reacts to 1, 2 means EnemyAction is pending, 3 means PlayerAction is pending,
    /// and 0 means the player's turn.
    /// </summary>
    public int BEnemy, EHP, EATK, EDEF1, EDEF, ESPE, ELevel, EExp, EnemyRound, EnemyDMG, DropWA;
    public string Ename;
    /// <summary>
    /// BleedDMG is the damage dealt per bleed turn. isBleed marks that the current action started a
    /// bleed, so the bleed message gets appended.
    /// </summary>
    public int BleedDMG, BreakDmg;
    public bool isBleed;
    public float DropR;
    /// <summary>
    /// Debuff counts weak points in sect 1 and bleed turns elsewhere, and EnemyAction lowers it
    /// once per enemy turn. WasteAcidTime counts enemy turns of halved defense. DodgeTime counts
    /// dodged swings within one action.
    /// </summary>
    public int Debuff, WasteAcidTime, DodgeTime;
    /// <summary>
    /// EnemyThisAction indexes Action and wraps to 0 after EnemyActionLoop entries, which is the
    /// pattern length.
    /// </summary>
    public int EnemyActionLoop, EnemyThisAction;
    /// <summary>
    /// Three bounty offers rolled by GetWanted, each one a bounty type from 1 to 3.
    /// </summary>
    public int Wanted1, Wanted2, Wanted3;
    /// <summary>
    /// NowWanted is the active bounty type, with 0 meaning none. NowWantedStep counts bounty fights
    /// won, MaxWantedStep is the chain length, WantedTarget is the kills needed and WantedNowCount
    /// the kills counted. TotalExp is scratch space for GetExp.
    /// </summary>
    public int NowWanted, NowChooseWanted, NowSelectWanted, NowWantedStep, MaxWantedStep, WantedTarget, WantedNowCount, TotalExp;
    /// <summary>
    /// Trap countdown. It is 0 when no trap is set, Action6Trap sets it to 3, PlayerAction lowers
    /// it at the end of each enemy turn, and the trap fires when the count reaches 1.
    /// </summary>
    public int Trap;

    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find returns null when no active object has the name. These three objects
        // must therefore exist when Start runs, or the first GetComponent call on them throws.
        PD = GameObject.Find("PlayerData");
        OD = GameObject.Find("OtherData");
        UD = GameObject.Find("UIdata");
    }

    // Update is called once per frame
    void Update()
    {
        // Bounty length and target are recomputed every frame from NowWanted, so changing
        // NowWanted updates them without any other call.
        GetWantedMaxStep();
        GetTargetCount();
        isEnemyRound();
        // Defense is rebuilt from EDEF1 every frame rather than changed in place, so the halving
        // ends on the first frame after WasteAcidTime reaches 0. With EDEF1 21 the halved value is
        // (int)10.5 = 10.
        if (WasteAcidTime>0)
        {
            EDEF = (int)(EDEF1 * 0.5f);
        }
        else
        {
            EDEF = EDEF1;
        }
    }

    /// <summary>
    /// Rolls the enemy's level, experience, attack, maximum HP, defense and speed. It reads
    /// DropType, so GetAction must already have run for the current BEnemy. Id 122 skips the rolls
    /// and uses fixed stats.
    /// </summary>
    public void GetEStatus()
    {
        if (BEnemy == 122)
        {
            ELevel = 6;
            // Fixed boss. ELevel 6 gives ceil(6*(9+16)/2) = 75 experience.
            EExp = (int)Mathf.Ceil(ELevel * (ELevel * 1.5f + 16f) / 2f);
            EATK = 110;
            EHP = 3600;
            EDEF1 = 20;
        }
        else if (DropType < 3)//1,2
        {
            // Enemy level is drawn around the player's level. Above level 3, ceil(Random.value*4)
            // is 1 to 4 for a non-zero roll, so player level 5 yields 3 to 6. Level 3 yields 2 to
            // 4, and level 2 yields 2 (1 on a zero roll). A player level below 1 leaves ELevel at
            // its previous value.
            if (PD.GetComponent<PlayerData>().Level > 3)
            {
                ELevel = (int)PD.GetComponent<PlayerData>().Level + (int)Mathf.Ceil(Random.value * 4) - 3;
            }
            else if (PD.GetComponent<PlayerData>().Level == 3)
            {
                ELevel = (int)PD.GetComponent<PlayerData>().Level + (int)Mathf.Ceil(Random.value * 3) - 2;
            }
            else if (PD.GetComponent<PlayerData>().Level == 2)
            {
                ELevel = (int)PD.GetComponent<PlayerData>().Level + (int)Mathf.Ceil(Random.value * 1) - 1;
            }
            else if (PD.GetComponent<PlayerData>().Level == 1)
            {
                ELevel = (int)PD.GetComponent<PlayerData>().Level;
            }
            // Before story 300, enemy level is capped at 8 whatever the player's level.
            if (PD.GetComponent<PlayerData>().Story < 300 && ELevel > 8)
            {
                ELevel = 8;
            }
            // Experience for the ordinary tiers. ELevel 4 gives ceil(4*(6+16)/16) = ceil(5.5) = 6.
            EExp = (int)Mathf.Ceil(ELevel * (ELevel * 1.5f + 16f) / 16f);

            // The stat band is picked by the player's level, not ELevel: below 11, 11 to 20, and
            // 21 up. For ELevel 4 in the first band, attack is ceil(7.2*(8..9)) = 58 to 65,
            // maximum HP is ceil(80*(3..4)) = 240 to 320, and defense is ceil(4..8) - 3 = 1 to 5.
            if (PD.GetComponent<PlayerData>().Level < 11)
            {
                EATK = (int)Mathf.Ceil(ELevel * 1.8f * (8 + Random.value));
                EHP = (int)Mathf.Ceil((1 + ELevel) * 16 * (3 + Random.value));
                EDEF1 = (int)Mathf.Ceil(ELevel * (1f + Random.value)) - 3;
            }
            else if (PD.GetComponent<PlayerData>().Level < 21)
            {
                EATK = (int)Mathf.Ceil(ELevel * 2f * (8 + Random.value));
                EHP = (int)Mathf.Ceil((10 + ELevel) * 20 * (3 + Random.value));
                EDEF1 = (int)Mathf.Ceil(ELevel * (1f + Random.value)) - 3;
            }
            else
            {
                EATK = (int)Mathf.Ceil(ELevel * 2.2f * (8 + Random.value));
                EHP = (int)Mathf.Ceil((15 + ELevel) * 50 * (3 + Random.value));
                EDEF1 = (int)Mathf.Ceil(ELevel * (1f + Random.value)) - 3;
            }

        }
        else if (DropType == 3)
        {
            // The elite tier uses the same level roll and cap but larger multipliers. With ELevel
            // 4 and player level below 11, maximum HP is ceil(480*(3..4)) = 1440 to 1920.
            if (PD.GetComponent<PlayerData>().Level > 3)
            {
                ELevel = (int)PD.GetComponent<PlayerData>().Level + (int)Mathf.Ceil(Random.value * 4) - 3;
            }
            else if (PD.GetComponent<PlayerData>().Level == 3)
            {
                ELevel = (int)PD.GetComponent<PlayerData>().Level + (int)Mathf.Ceil(Random.value * 3) - 2;
            }
            else if (PD.GetComponent<PlayerData>().Level == 2)
            {
                ELevel = (int)PD.GetComponent<PlayerData>().Level + (int)Mathf.Ceil(Random.value * 1) - 1;
            }
            else if (PD.GetComponent<PlayerData>().Level == 1)
            {
                ELevel = (int)PD.GetComponent<PlayerData>().Level;
            }
            if (PD.GetComponent<PlayerData>().Story < 300 && ELevel > 8)
            {
                ELevel = 8;
            }
            if (PD.GetComponent<PlayerData>().Level < 11)
            {
                EATK = (int)Mathf.Ceil(ELevel * 2.2f * (8 + Random.value));
                EHP = (int)Mathf.Ceil(ELevel * 120 * (3 + Random.value));
                EDEF1 = (int)Mathf.Ceil(ELevel * 1.5f * (2 + Random.value)) - 3;
            }
            else if (PD.GetComponent<PlayerData>().Level < 21)
            {
                EATK = (int)Mathf.Ceil(ELevel * 2.2f * (8 + Random.value));
                EHP = (int)Mathf.Ceil(ELevel * 180 * (3 + Random.value));
                EDEF1 = (int)Mathf.Ceil(ELevel * 1.5f * (2 + Random.value)) - 3;
            }
            else
            {
                EATK = (int)Mathf.Ceil(ELevel * 2.2f * (8 + Random.value));
                EHP = (int)Mathf.Ceil(ELevel * 260 * (3 + Random.value));
                EDEF1 = (int)Mathf.Ceil(ELevel * 1.5f * (2 + Random.value)) - 3;
            }
            // Elite experience divides by 3 instead of 16, so ELevel 4 gives ceil(88/3) = 30.
            EExp = (int)Mathf.Ceil(ELevel * (ELevel * 1.5f + 16f) / 3f);
        }
        // Speed follows level in every branch, including the fixed boss, where it is 2 + 6 = 8.
        ESPE = 2 + ELevel;

    }
    void DebuffCount()
    {
        Debuff-=1;
    }

    /// <summary>
    /// Update calls this every frame. Moving EnemyRound to 2 before scheduling stops later frames
    /// from scheduling EnemyAction again during the one-second delay.
    /// </summary>
    void isEnemyRound()
    {
        if (EnemyRound == 1)
        {
            EnemyRound = 2;
            // Invoke finds the method by this string, so renaming EnemyAction without updating the
            // string silently stops enemy turns.
            Invoke("EnemyAction", 1f);
        }
    }

    /// <summary>
    /// First half of the enemy turn. It clears the battle text and ticks acid and debuff. Then it
    /// either performs the next pattern action and schedules PlayerAction, or, if the enemy is at 0
    /// HP, runs victory handling. Because the status ticks come first, a bleed that takes the enemy
    /// to 0 ends the fight before the enemy acts.
    /// </summary>
    void EnemyAction()
    {
        OD.GetComponent<Battle>().ClearBIF();
        OD.GetComponent<TalkStr>().BIF1 = null;



        // Acid lasts a set number of enemy turns. Update restores full defense on the frame after
        // this count reaches 0.
        if (WasteAcidTime > 0)
        {
            WasteAcidTime--;
        }

        // Debuff means different things depending on NowSect. In sect 1 it counts exposed weak
        // points, which go down with no damage. Everywhere else it counts bleed turns, and each
        // one deals BleedDMG.
        if (Debuff>0)
        {
            //这里用的NowSect，避免打野战防守的时候，敌人的防守计数器出现混乱
            //基地战防守（逻辑1）
            if (OD.GetComponent<SetGameMenu>().NowSect == 1)
            {
                Debuff--;
                OD.GetComponent<TalkStr>().BIF1 =  Ename + "保护了自己一个弱点，";
            }
            else//其他的战斗都是一般流血逻辑
            {
                Debuff--;
                // Bleed cannot push current HP below 0. With 20 HP left and BleedDMG 30, HP
                // becomes 0.
                if(OD.GetComponent<Battle>().EHP> BleedDMG)
                {
                    OD.GetComponent<Battle>().EHP -= BleedDMG;
                }else
                {
                    OD.GetComponent<Battle>().EHP = 0;
                }
                OD.GetComponent<TalkStr>().BIF1 = Ename + "流血了，受到" + BleedDMG + "点伤害，";
            }
        }

        if (OD.GetComponent<Battle>().EHP > 0)
        {
            // Moving the phase to 3 before scheduling PlayerAction is what lets PlayerAction close
            // the turn; PlayerAction only hands the turn back when it sees phase 3.
            if (EnemyRound == 2)
            {
                GetEnemyNowAction();
                EnemyRound = 3;
                // Invoked by name, like EnemyAction, so the string must match the method name.
                Invoke("PlayerAction", 1f);
            }
        }
        else
        {
            // Loot is rolled first so DIS1 to DIS3, DropWeapon and DropArmor are filled before the
            // summary text reads them.
            OD.GetComponent<Enemy>().MonsterDrop();
            //当野外漫游率胜利的时候，for循环记数
            if (OD.GetComponent<Enemy>().BEnemy>200)
            {
                if (NowWanted == 2)
                {
                    WantedNowCount++;
                }
                else
                {
                    if (OD.GetComponent<Enemy>().NowWantedStep == OD.GetComponent<Enemy>().MaxWantedStep - 1)
                    {
                        WantedNowCount++;
                    }
                }
                OD.GetComponent<Enemy>().NowWantedStep++;

            }


            // Experience is applied before the menu opens. The text still reports this enemy's
            // EExp, not the remainder after a level-up.
            GetExp();
            // A null DIS string concatenates as empty text in C#, so a missing line shows as a
            // blank line rather than causing an error.
            if (OD.GetComponent<TalkStr>().DIS1 != null || OD.GetComponent<TalkStr>().DIS2 != null)
            {
                OD.GetComponent<TalkStr>().BattleFinishStr = Ename + "倒下了，你获得了" + "\n\n经验值:" + EExp + "\n" + OD.GetComponent<TalkStr>().DIS1 +
                "\n" + OD.GetComponent<TalkStr>().DIS2 + "\n" + OD.GetComponent<TalkStr>().DIS3;
            }
            else
            {
                OD.GetComponent<TalkStr>().BattleFinishStr = Ename + "倒下了，你获得了" +"\n\n经验值:" + EExp;

            }
            // Menus are parented under the object named "1", which must exist in the scene.
            Instantiate(UD.GetComponent<UIPrefab>().BattleFinishMenu, GameObject.Find("1").transform);
            // DropWA gains one for each pending weapon or armor.
            if (DropWeapon.x > 0)
            {
                DropWA++;
            }
            if (DropArmor.x > 0)
            {
                DropWA++;
            }
            // Only one pickup prompt opens. A weapon takes priority, and the armor prompt appears
            // here only when no weapon dropped.
            if (DropWeapon.x > 0)
            {
                OD.GetComponent<TalkStr>().DropStr = "缴获了\n\n" + DWStr + "\n\n要拿走吗";
                Instantiate(UD.GetComponent<UIPrefab>().GWAB, GameObject.Find("1").transform);

            }
            else if (DropArmor.x > 0)
            {
                OD.GetComponent<TalkStr>().DropStr = "缴获了\n\n" + DAStr +  "\n\n要拿走吗";
                Instantiate(UD.GetComponent<UIPrefab>().GWAB, GameObject.Find("1").transform);
            }
        }

    }

    /// <summary>
    /// Second half of the enemy turn, run one second after the action. Player death is checked
    /// before enemy death, so if both are at 0 the death menu wins. If Battle.EHP reached 0 after
    /// EnemyAction checked it, the same victory handling runs here.
    /// </summary>
    void PlayerAction()
    {
        if (PD.GetComponent<PlayerData>().HP <= 0)
        {
            OD.GetComponent<TalkStr>().DeadStr = "你死了";
            Instantiate(UD.GetComponent<UIPrefab>().DeadMenu, GameObject.Find("1").transform);
        }
        else if (OD.GetComponent<Battle>().EHP <= 0)
        {
            OD.GetComponent<Enemy>().MonsterDrop();

            //当野外漫游率胜利的时候，for循环记数
            if (OD.GetComponent<Enemy>().BEnemy>200)
            {
                if (NowWanted == 2)
                {
                    WantedNowCount++;
                }
                else
                {
                    if (OD.GetComponent<Enemy>().NowWantedStep == OD.GetComponent<Enemy>().MaxWantedStep - 1)
                    {
                        WantedNowCount++;
                    }
                }
                OD.GetComponent<Enemy>().NowWantedStep++;

            }

            GetExp();
            if (OD.GetComponent<TalkStr>().DIS1 != null || OD.GetComponent<TalkStr>().DIS2 != null)
            {
                OD.GetComponent<TalkStr>().BattleFinishStr = Ename + "倒下了，你获得了" + "\n\n经验值:" + EExp + "\n" + OD.GetComponent<TalkStr>().DIS1 +
                "\n" + OD.GetComponent<TalkStr>().DIS2 + "\n" + OD.GetComponent<TalkStr>().DIS3;
            }
            else
            {
                OD.GetComponent<TalkStr>().BattleFinishStr = Ename + "倒下了，你获得了" +"\n\n经验值:" + EExp;
            }
            Instantiate(UD.GetComponent<UIPrefab>().BattleFinishMenu, GameObject.Find("1").transform);
            if (DropWeapon.x > 0)
            {
                DropWA++;
            }
            if (DropArmor.x > 0)
            {
                DropWA++;
            }
            if (DropWeapon.x > 0)
            {
                OD.GetComponent<TalkStr>().DropStr = "缴获了\n\n" + DWStr + "\n\n要拿走吗";
                Instantiate(UD.GetComponent<UIPrefab>().GWAB, GameObject.Find("1").transform);
            }
            else if (DropArmor.x > 0)
            {
                OD.GetComponent<TalkStr>().DropStr = "缴获了\n\n" + DAStr + "\n\n要拿走吗";
                Instantiate(UD.GetComponent<UIPrefab>().GWAB, GameObject.Find("1").transform);
            }


        }
        else if (EnemyRound == 3)
        {
            // A new trap holds 3. The decrement runs before the fire check, so 3 becomes 2 on the
            // first turn end and 2 becomes 1 on the next, firing then. A trap therefore explodes
            // at the end of the second enemy turn after it is planted.
            if (Trap>1)
            {
                Trap--;
            }
            if (Trap == 1)
            {
                OD.GetComponent<Battle>().ClearBIF();
                OD.GetComponent<TalkStr>().BIF1 = null;
                Trap = 0;
                // Trap damage uses PlayerData.DEF, not Battle.ADEF: ceil(EATK*1.5) - DEF, at least
                // 1, and HP never drops below 0. With EATK 110 and DEF 40, the trap deals 165 - 40
                // = 125.
                if (Mathf.Ceil(EATK * 1.5f) > PD.GetComponent<PlayerData>().DEF)
                {
                    OD.GetComponent<TalkStr>().BIF1 = Ename + "埋下的诡雷爆炸了，你受到了" + (Mathf.Ceil(EATK * 1.5f) - PD.GetComponent<PlayerData>().DEF) + "点伤害";
                    if (PD.GetComponent<PlayerData>().HP - Mathf.Ceil(EATK * 1.5f) + PD.GetComponent<PlayerData>().DEF >= 0)
                    {
                        PD.GetComponent<PlayerData>().HP -= Mathf.Ceil(EATK * 1.5f) - PD.GetComponent<PlayerData>().DEF;
                    }
                    else
                    {
                        PD.GetComponent<PlayerData>().HP = 0;
                    }
                }
                else
                {
                    OD.GetComponent<TalkStr>().BIF1 = Ename + "埋下的诡雷爆炸了，你受到了1点伤害";
                    if (PD.GetComponent<PlayerData>().HP - 1 >= 0)
                    {
                        PD.GetComponent<PlayerData>().HP -= 1;
                    }
                    else
                    {
                        PD.GetComponent<PlayerData>().HP = 0;
                    }
                }
            }
            // Checked again because the trap may have just killed the player.
            if (PD.GetComponent<PlayerData>().HP <= 0)
            {
                OD.GetComponent<TalkStr>().DeadStr = "你死了";
                Instantiate(UD.GetComponent<UIPrefab>().DeadMenu, GameObject.Find("1").transform);
            }
            else
            {
                // The special-skill flags are cleared and the turn handed back only when the
                // player survives. EnemyRound 0 keeps Update idle until the next enemy turn.
                OD.GetComponent<Battle>().SpecialSkillW = false;
                OD.GetComponent<Battle>().SpecialSkillM = false;
                EnemyRound = 0;
                OD.GetComponent<Battle>().PlayerRound = true;
            }
        }

    }

    /// <summary>
    /// Performs the action at the current pattern index, then ATKRecover, then advances the index.
    /// Battle.BreakStart is called before any BreakCount call or TotalBreakDMG read in the actions
    /// and in ATKRecover. With a pattern of length 4, the index runs 0, 1, 2, 3, 0 and so on.
    /// </summary>
    void GetEnemyNowAction()
    {
        OD.GetComponent<Battle>().BreakStart();
        if (Action[EnemyThisAction] == 1)
        {
            Action1ATK();
        }
        else if (Action[EnemyThisAction] == 2)
        {
            Action2TripleAtk();
        }
        else if (Action[EnemyThisAction] == 3)
        {
            Action3Charge();
        }
        else if (Action[EnemyThisAction] == 4)
        {
            Action4Critical();
        }
        else if (Action[EnemyThisAction] == 5)
        {
            Action5Recover();
        }
        else if (Action[EnemyThisAction] == 6)
        {
            Action6Trap();
        }

        ATKRecover();

        if (EnemyThisAction + 1 < EnemyActionLoop)
        {
            EnemyThisAction++;
        }
        else if(EnemyThisAction+1 == EnemyActionLoop)
        {
            EnemyThisAction = 0;
        }
    }

    /// <summary>
    /// Single attack. Damage is EATK minus the player's armor ADEF, with a minimum of 1. In sect
    /// 2 under Skill2 the player cannot be found and takes no damage.
    /// </summary>
    void Action1ATK()
    {

        // Reset for each action; it becomes true only when this hit starts a bleed.
        isBleed = false;

        // Damage is computed before the hit check, so EnemyDMG holds a value even when the attack
        // misses. With EATK 60 and ADEF 25 it is 35; with ADEF 60 or more it is 1.
        if (EATK > OD.GetComponent<Battle>().ADEF)
        {
            EnemyDMG = EATK - OD.GetComponent<Battle>().ADEF;
        }
        else
        {
            EnemyDMG = 1;
        }
        //闪避机制
        if (OD.GetComponent<SetGameMenu>().NowSect == 2 && OD.GetComponent<Battle>().Skill2Time > 0)
        {
            OD.GetComponent<TalkStr>().BIF1 += Ename + "攻击了你！但是找不到你在哪里。。。";
        }
        else if (Random.value < OD.GetComponent<Battle>().ADOD / 100f)
        {
            // ADOD is a percentage, so ADOD 30 dodges when Random.value is below 0.3. In sect 1
            // with MeS4, each dodge adds 3 weak points capped at 5, so 0 becomes 3 and 3 becomes
            // 5.
            if(OD.GetComponent<SetGameMenu>().NowSect == 1 && PD.GetComponent<PlayerData>().MeS4>0)//野外状态下，基地战历练的内容，敌人会暴露自己的弱点
            {
                if(Debuff+3<6)
                {
                    Debuff += 3;
                }
                else
                {
                    Debuff = 5;
                }
                OD.GetComponent<TalkStr>().BIF1 += (Ename + "攻击了你！但是你躲开了！" +Ename+"暴露了自己的弱点！");
            }
            else//否则就是躲开
            {
                OD.GetComponent<TalkStr>().BIF1 += Ename + "攻击了你！但是你躲开了！";
            }
        }
        else
        {
            // In sect 3 under Skill2 each hit on the player also makes the enemy bleed for 3
            // turns and triggers break damage.
            if (OD.GetComponent<SetGameMenu>().NowSect == 3 && OD.GetComponent<Battle>().Skill2Time > 0)
            {
                // A lethal hit either sets HP to 0 or, with SpecialSkillW, leaves
                // ceil(MaxHP*(7+2*WaS2)/100). MaxHP 200 with WaS2 1 leaves 18.
                if (EnemyDMG < PD.GetComponent<PlayerData>().HP)
                {
                    PD.GetComponent<PlayerData>().HP -= EnemyDMG;
                }
                else
                {

                    if (OD.GetComponent<Battle>().SpecialSkillW)
                    {
                        PD.GetComponent<PlayerData>().HP = Mathf.Ceil(PD.GetComponent<PlayerData>().MaxHP * (7 + (PD.GetComponent<PlayerData>().WaS2 * 2)) / 100);
                    }
                    else
                    {
                        PD.GetComponent<PlayerData>().HP = 0;
                    }

                }
                //野外状态下的流血判定存在
                OD.GetComponent<TalkStr>().BIF1 += (Ename + "攻击了你！造成了" + EnemyDMG + "点伤害");
                // Every hit that lands in this branch starts a bleed.
                isBleed = true;


                //当你处于破绽的状态下
                if (Debuff > 0)
                {
                    // BreakCount runs only when a debuff was already active, and before Debuff is
                    // reset to 3 below.
                    OD.GetComponent<Battle>().BreakCount();
                }

                // Bleed damage comes from the player's BaseATK. With BaseATK 100 and WaS5 1 it is
                // 60 per turn. Under Skill1 with WaS1 1 it is first scaled to 130%, giving 78.
                if (OD.GetComponent<Battle>().Skill1Time > 0)
                {
                    BleedDMG = (int)Mathf.Ceil(PD.GetComponent<PlayerData>().BaseATK * (130 + ((PD.GetComponent<PlayerData>().WaS1 - 1) * 5)) / 100 * (60f + (PD.GetComponent<PlayerData>().WaS5 - 1) * 10) / 100);
                    // Debuff is set, not added, so a new bleed refreshes the count to 3 instead of
                    // stacking.
                    Debuff = 3;
                }
                else
                {
                    BleedDMG = (int)Mathf.Ceil(PD.GetComponent<PlayerData>().BaseATK * (60f + (PD.GetComponent<PlayerData>().WaS5 - 1) * 10) / 100);
                    Debuff = 3;
                }
                if (isBleed)
                {
                    OD.GetComponent<TalkStr>().BIF1 += ("，" + Ename + "开始流血");
                }

                // Break damage is reported only when Battle holds a positive TotalBreakDMG for
                // this turn.
                if (OD.GetComponent<Battle>().TotalBreakDMG > 0)
                {
                    if (OD.GetComponent<Battle>().BreakCritical>0)
                    {
                        OD.GetComponent<TalkStr>().BIF1 += ("，" + Ename + "伤口破裂，暴击" + OD.GetComponent<Battle>().BreakCritical + "次，受到了" + OD.GetComponent<Battle>().TotalBreakDMG + "点伤害");
                    }
                    else
                    {
                        OD.GetComponent<TalkStr>().BIF1 += ("，" + Ename + "伤口破裂，受到了" + OD.GetComponent<Battle>().TotalBreakDMG + "点伤害");
                    }
                }
            }
            else
            {
                if (EnemyDMG < PD.GetComponent<PlayerData>().HP)
                {
                    PD.GetComponent<PlayerData>().HP -= EnemyDMG;
                }
                else
                {
                    if (OD.GetComponent<Battle>().SpecialSkillW)
                    {
                        PD.GetComponent<PlayerData>().HP = Mathf.Ceil(PD.GetComponent<PlayerData>().MaxHP * (7 + (PD.GetComponent<PlayerData>().WaS2 * 2)) / 100);
                    }
                    else
                    {
                        PD.GetComponent<PlayerData>().HP = 0;
                    }
                }
                OD.GetComponent<TalkStr>().BIF1 += (Ename + "攻击了你！对你造成了" + EnemyDMG + "点伤害！");
            }
        }

    }

    /// <summary>
    /// Three swings at 80% attack, each with its own dodge roll, summed into EnemyDMG and applied
    /// once at the end after the text is built. With EATK 60 and ADEF 25 each hit is ceil(48-25) =
    /// 23, so one dodge gives 46. In sect 2 under Skill2 no swing lands and DodgeTime stays 0.
    /// </summary>
    void Action2TripleAtk()
    {
        // These are fields, so they are reset here or they would carry over from the previous
        // action.
        isBleed = false;
        DodgeTime = 0;
        EnemyDMG = 0;
        BreakDmg = 0;

        for (int i = 3; i > 0; i--)
        {
            //闪避机制
            if (OD.GetComponent<SetGameMenu>().NowSect == 2 && OD.GetComponent<Battle>().Skill2Time > 0)//在基地战下，具有猫状态的话则无法对你造成任何伤害（状态数值为0）
            {
                EnemyDMG = 0;
            }
            else if (Random.value < OD.GetComponent<Battle>().ADOD / 100f)//闪避机制
            {
                DodgeTime++;
            }
            else
            {
                if ((EATK * 0.8f) > OD.GetComponent<Battle>().ADEF)
                {
                    EnemyDMG += (int)Mathf.Ceil((EATK * 0.8f) - OD.GetComponent<Battle>().ADEF);

                }
                else if ((EATK * 0.8f) <= OD.GetComponent<Battle>().ADEF)
                {
                    EnemyDMG += 1;
                }
            }
        }

        if (OD.GetComponent<SetGameMenu>().NowSect == 2 && OD.GetComponent<Battle>().Skill2Time > 0)//基地战计数器文本
        {
            // The elite with this exact name gets different wording; the mechanics are the same.
            if(Ename.Equals("精英:流浪剑客"))
            {
                OD.GetComponent<TalkStr>().BIF1 += Ename + "大喊时代变了然后掏枪射击！但是找不到你在哪里。。。";
            }
            else
            {
                OD.GetComponent<TalkStr>().BIF1 += Ename + "三连击！但是找不到你在哪里。。。";
            }
        }
        else if (DodgeTime == 3)//基地战以外的全部都是这个系列文本，有武器熟练的话则可以制造破绽
        {
            // Dodging all three swings in sect 1 with MeS4 sets weak points straight to 5.
            if (OD.GetComponent<SetGameMenu>().NowSect == 1 && PD.GetComponent<PlayerData>().MeS4 > 0)
            {
                Debuff = 5;
                if(Ename.Equals("精英:流浪剑客"))
                {
                    OD.GetComponent<TalkStr>().BIF1 += Ename + "大喊时代变了掏枪射击！但是你都躲开了！" + Ename + "暴露了自己的弱点！";
                }
                else
                {
                    OD.GetComponent<TalkStr>().BIF1 += Ename + "三连击！但是你都躲开了！" + Ename + "暴露了自己的弱点！";
                }

            }
            else
            {
                if(Ename.Equals("精英:流浪剑客"))
                {
                    OD.GetComponent<TalkStr>().BIF1 += Ename + "大喊时代变了掏枪射击！但是你都躲开了！";
                }
                else
                {
                    OD.GetComponent<TalkStr>().BIF1 += Ename + "三连击！但是你都躲开了！";
                }
            }
        }
        else if (DodgeTime > 0)//基地战以外的闪避文本
        {
            if (OD.GetComponent<SetGameMenu>().NowSect == 1 && PD.GetComponent<PlayerData>().MeS4 > 0)//基地战敌方弱点暴露流程
            {
                // Partial dodges add 3 weak points per dodge, capped at 5. One dodge from 0 gives
                // 3, and two dodges give 5.
                if(Debuff+DodgeTime*3<5)
                {
                    Debuff += DodgeTime * 3;
                }
                else
                {
                    Debuff = 5;
                }
                if(Ename.Equals("精英:流浪剑客"))
                {
                    OD.GetComponent<TalkStr>().BIF1 += Ename + "大喊时代变了掏枪射击！你躲开了" + DodgeTime + "次！，受到了" + EnemyDMG + "点伤害" + Ename + "暴露了自己的弱点！";
                }
                else
                {
                    OD.GetComponent<TalkStr>().BIF1 += Ename + "三连击！你躲开了" + DodgeTime + "次！，受到了" + EnemyDMG + "点伤害" + Ename + "暴露了自己的弱点！";
                }
                
            }
            else
            {
                if(Ename.Equals("精英:流浪剑客"))
                {
                    OD.GetComponent<TalkStr>().BIF1 += Ename + "大喊时代变了掏枪射击！你躲开了" + DodgeTime + "次！，受到了" + EnemyDMG + "点伤害";
                }
                else
                {
                    OD.GetComponent<TalkStr>().BIF1 += Ename + "三连击！你躲开了" + DodgeTime + "次！，受到了" + EnemyDMG + "点伤害";
                }
                
            }
        }
        else if (DodgeTime == 0)//全部命中的文本
        {
            if(Ename.Equals("精英:流浪剑客"))
            {
                OD.GetComponent<TalkStr>().BIF1 += Ename + "大喊时代变了掏枪射击！你受到了" + EnemyDMG + "点伤害";
            }
            else
            {
                OD.GetComponent<TalkStr>().BIF1 += Ename + "三连击！你受到了" + EnemyDMG + "点伤害";
            }
            
        }



        if (OD.GetComponent<SetGameMenu>().NowSect == 3 && OD.GetComponent<Battle>().Skill2Time > 0)//野外
        {
            // Runs 3 - DodgeTime times, once per landed swing. Each landed hit calls BreakCount
            // and refreshes bleed to 3 turns. DodgeTime serves as the loop counter, so it ends at
            // 3.
            while (3 - DodgeTime > 0)
            {
                OD.GetComponent<Battle>().BreakCount();
                isBleed = true;
                if (OD.GetComponent<Battle>().Skill1Time > 0)
                {
                    BleedDMG = (int)Mathf.Ceil(PD.GetComponent<PlayerData>().BaseATK * (130 + ((PD.GetComponent<PlayerData>().WaS1 - 1) * 5)) / 100 * (60f + (PD.GetComponent<PlayerData>().WaS5 - 1) * 10) / 100);
                    Debuff = 3;
                }
                else
                {
                    BleedDMG = (int)Mathf.Ceil(PD.GetComponent<PlayerData>().BaseATK * (60f + (PD.GetComponent<PlayerData>().WaS5 - 1) * 10) / 100);
                    Debuff = 3;
                }
                DodgeTime++;
            }
        }
        if (isBleed)
        {
            OD.GetComponent<TalkStr>().BIF1 += ("，" + Ename + "开始流血");
        }

        if(OD.GetComponent<Battle>().TotalBreakDMG>0)
        {
            if(OD.GetComponent<Battle>().BreakCritical>0)
            {
                OD.GetComponent<TalkStr>().BIF1 += ("，" + Ename + "伤口破裂，暴击" + OD.GetComponent<Battle>().BreakCritical + "次，受到了" + OD.GetComponent<Battle>().TotalBreakDMG + "点伤害");
            }
            else
            {
                OD.GetComponent<TalkStr>().BIF1 += ("，" + Ename + "伤口破裂，受到了" + OD.GetComponent<Battle>().TotalBreakDMG + "点伤害");
            }
        }

        // In sect 3 under Skill2, SpecialSkillW can prevent death. Everywhere else a lethal
        // total sets HP to 0.
        if (OD.GetComponent<SetGameMenu>().NowSect == 3 && OD.GetComponent<Battle>().Skill2Time > 0)//州立野外的伤害减免
        {
            if (EnemyDMG < PD.GetComponent<PlayerData>().HP)
            {
                PD.GetComponent<PlayerData>().HP -= EnemyDMG;
            }
            else
            {
                if (OD.GetComponent<Battle>().SpecialSkillW)
                {
                    PD.GetComponent<PlayerData>().HP = Mathf.Ceil(PD.GetComponent<PlayerData>().MaxHP * (7 + (PD.GetComponent<PlayerData>().WaS2 * 2)) / 100);
                }
                else
                {
                    PD.GetComponent<PlayerData>().HP = 0;
                }

            }
        }
        else//其他地方的平常伤害结算
        {
            if (EnemyDMG < PD.GetComponent<PlayerData>().HP)
            {
                PD.GetComponent<PlayerData>().HP -= EnemyDMG;
            }
            else
            {
                PD.GetComponent<PlayerData>().HP = 0;
            }
        }

    }

    /// <summary>
    /// Only sets the turn text; no damage or state changes. BIF1 is assigned, not appended, so text
    /// written earlier in EnemyAction this turn is replaced.
    /// </summary>
    void Action3Charge()
    {
        if(Ename.Equals("精英:流浪剑客"))
        {
            OD.GetComponent<TalkStr>().BIF1 = Ename + "收刀入鞘，心如明镜止水";
        }
        else
        {
            OD.GetComponent<TalkStr>().BIF1 = Ename + "正在寻找你的破绽";
        }
    }

    /// <summary>
    /// One heavy swing at double attack with a single dodge roll; with EATK 60 and ADEF 25 it deals
    /// ceil(120-25) = 95. As in the triple attack, the total is applied after the text and the sect
    /// 3 bleed step.
    /// </summary>
    void Action4Critical()
    {
        isBleed = false;
        DodgeTime = 0;
        EnemyDMG = 0;
        BreakDmg = 0;


        if (OD.GetComponent<SetGameMenu>().NowSect == 2 && OD.GetComponent<Battle>().Skill2Time > 0)//基地战下，具有猫状态的话则无法对你造成任何伤害（状态数值为0）
        {
            EnemyDMG = 0;
        }
        else if (Random.value < OD.GetComponent<Battle>().ADOD / 100f)
        {
            DodgeTime++;
        }
        else
        {
            if ((EATK * 2f) > OD.GetComponent<Battle>().ADEF)
            {
                EnemyDMG += (int)Mathf.Ceil((EATK * 2f) - OD.GetComponent<Battle>().ADEF);

            }
            else if ((EATK * 1.8f) <= OD.GetComponent<Battle>().ADEF)
            {
                EnemyDMG += 1;
            }
        }

        if (OD.GetComponent<SetGameMenu>().NowSect == 2 && OD.GetComponent<Battle>().Skill2Time > 0)//基地战计数器文本
        {
            if(Ename.Equals("精英:流浪剑客"))
            {
                OD.GetComponent<TalkStr>().BIF1 += Ename + "放出了斩钢断铁的居合斩！但是找不到你在哪里。。。";
            }
            else
            {
                OD.GetComponent<TalkStr>().BIF1 += Ename + "放出了沉重的一击！但是找不到你在哪里。。。";
            }
            
        }
        else if (DodgeTime > 0)//基地战以外的全部都是这个系列文本，有武器熟练的话则可以制造破绽
        {
            // Any dodge of this swing in sect 1 with MeS4 sets weak points to 5.
            if (OD.GetComponent<SetGameMenu>().NowSect == 1 && PD.GetComponent<PlayerData>().MeS4 > 0)
            {
                Debuff = 5;
                if(Ename.Equals("精英:流浪剑客"))
                {
                    OD.GetComponent<TalkStr>().BIF1 += Ename + "放出了斩钢断铁的居合斩！但是你躲开了！" + Ename + "暴露了自己的弱点！";
                }
                else
                {
                    OD.GetComponent<TalkStr>().BIF1 += Ename + "放出了沉重的一击！但是你躲开了！" + Ename + "暴露了自己的弱点！";
                }
                
            }
            else
            {
                if(Ename.Equals("精英:流浪剑客"))
                {
                    OD.GetComponent<TalkStr>().BIF1 += Ename + "放出了斩钢断铁的居合斩！但是你躲开了！";
                }
                else
                {
                    OD.GetComponent<TalkStr>().BIF1 += Ename + "放出了沉重的一击！但是你躲开了！";
                }
            }
        }
        else if (DodgeTime == 0)//基地战以外的伤害文本
        {
            if(Ename.Equals("精英:流浪剑客"))
            {
                OD.GetComponent<TalkStr>().BIF1 += Ename + "放出了斩钢断铁的居合斩！你受到了" + EnemyDMG + "点伤害";
            }
            else
            {
                OD.GetComponent<TalkStr>().BIF1 += Ename + "放出了沉重的一击！你受到了" + EnemyDMG + "点伤害";
            }
            
        }


        if (OD.GetComponent<SetGameMenu>().NowSect == 3 && OD.GetComponent<Battle>().Skill2Time > 0)//野外的debuff给予生成
        {
            // Runs exactly once when the swing was not dodged, because DodgeTime goes from 0 to 1.
            // A dodged swing skips it.
            while (DodgeTime <= 0)
            {
                isBleed = true;
                OD.GetComponent<Battle>().BreakCount();

                if (OD.GetComponent<Battle>().Skill1Time > 0)
                {
                    BleedDMG = (int)Mathf.Ceil(PD.GetComponent<PlayerData>().BaseATK * (130 + ((PD.GetComponent<PlayerData>().WaS1 - 1) * 5)) / 100 * (60f + (PD.GetComponent<PlayerData>().WaS5 - 1) * 10) / 100);
                    Debuff = 3;
                }
                else
                {
                    BleedDMG = (int)Mathf.Ceil(PD.GetComponent<PlayerData>().BaseATK * (60f + (PD.GetComponent<PlayerData>().WaS5 - 1) * 10) / 100);
                    Debuff = 3;
                }

                DodgeTime++;
            }

        }

        if (isBleed)
        {
            OD.GetComponent<TalkStr>().BIF1 += ("，" + Ename + "开始流血");
        }


        if (OD.GetComponent<Battle>().TotalBreakDMG > 0)
        {
            if (OD.GetComponent<Battle>().BreakCritical>0)
            {
                OD.GetComponent<TalkStr>().BIF1 += ("，" + Ename + "伤口破裂，暴击" + OD.GetComponent<Battle>().BreakCritical + "次，受到了" + OD.GetComponent<Battle>().TotalBreakDMG + "点伤害");
            }
            else
            {
                OD.GetComponent<TalkStr>().BIF1 += ("，" + Ename + "伤口破裂，受到了" + OD.GetComponent<Battle>().TotalBreakDMG + "点伤害");
            }
        }

        if (OD.GetComponent<SetGameMenu>().NowSect == 3 && OD.GetComponent<Battle>().Skill2Time > 0)//州立野外的伤害减免
        {
            if (EnemyDMG < PD.GetComponent<PlayerData>().HP)
            {
                PD.GetComponent<PlayerData>().HP -= EnemyDMG;
            }
            else
            {
                if (OD.GetComponent<Battle>().SpecialSkillW)
                {
                    PD.GetComponent<PlayerData>().HP = Mathf.Ceil(PD.GetComponent<PlayerData>().MaxHP * (7 + (PD.GetComponent<PlayerData>().WaS2 * 2)) / 100);
                }
                else
                {
                    PD.GetComponent<PlayerData>().HP = 0;
                }

            }
        }
        else//其他地方的平常伤害结算
        {
            if (EnemyDMG < PD.GetComponent<PlayerData>().HP)
            {
                PD.GetComponent<PlayerData>().HP -= EnemyDMG;
            }
            else
            {
                PD.GetComponent<PlayerData>().HP = 0;
            }
        }

    }

    /// <summary>
    /// Heals current HP in Battle by 30% of the rolled maximum, rounded up, never past the maximum.
    /// A maximum of 300 gives a 90 heal, so 180 becomes 270 and 250 becomes 300. DropType 1 enemies
    /// get the first wording.
    /// </summary>
    void Action5Recover()
    {
        if (OD.GetComponent<Battle>().EHP + (int)Mathf.Ceil(OD.GetComponent<Enemy>().EHP * 0.3f) < OD.GetComponent<Enemy>().EHP)
        {
            OD.GetComponent<Battle>().EHP += (int)Mathf.Ceil(OD.GetComponent<Enemy>().EHP * 0.3f);
        }
        else
        {
            OD.GetComponent<Battle>().EHP = OD.GetComponent<Enemy>().EHP;
        }

        if (DropType == 1)
        {
            OD.GetComponent<TalkStr>().BIF1 = Ename + "舔舐伤口，回复了" + (int)Mathf.Ceil(OD.GetComponent<Enemy>().EHP * 0.3f) + "点生命值";
        }
        else
        {
            OD.GetComponent<TalkStr>().BIF1 = Ename + "治疗伤势，回复了" + (int)Mathf.Ceil(OD.GetComponent<Enemy>().EHP * 0.3f) + "点生命值";
        }
    }

    void Action6Trap()
    {
        // Planting while a trap is already counting down leaves that countdown unchanged. Only an
        // empty trap slot is set to 3.
        if (Trap <= 0)
        {
            Trap = 3;
        }
        OD.GetComponent<TalkStr>().BIF1 = Ename + "埋下了诡雷，不知道什么时候会炸";
    }

    /// <summary>
    /// Loads the name, action pattern and DropType for BEnemy, and restarts the pattern at index 0.
    /// Each literal is copied into a fresh array so Action has its own storage. An id not listed
    /// leaves all of these as they were.
    /// </summary>
    public void GetAction()
    {
        if (BEnemy == 1)//野狼
        {
            Ename = "野狼";
            // Pattern example: {1,1,3,4} attacks twice, charges, lands a heavy hit, then repeats.
            int[] Acti = new int[] { 1, 1, 3, 4 };
            Action = new int[Acti.Length];
            Acti.CopyTo(Action, 0);
            DropType = 1;
            EnemyActionLoop = Acti.Length;
            EnemyThisAction = 0;
        }
        else if (BEnemy == 2)//鬣狗
        {
            Ename = "鬣狗";
            int[] Acti = new int[] { 1, 1, 2, 5 };
            Action = new int[Acti.Length];
            Acti.CopyTo(Action, 0);
            DropType = 1;
            EnemyActionLoop = Acti.Length;
            EnemyThisAction = 0;
        }
        else if (BEnemy == 3)//秃鹫
        {
            Ename = "秃鹫";
            int[] Acti = new int[] { 1, 1, 2 };
            Action = new int[Acti.Length];
            Acti.CopyTo(Action, 0);
            DropType = 1;
            EnemyActionLoop = Acti.Length;
            EnemyThisAction = 0;
        }
        else if (BEnemy == 4)//废土盗贼
        {
            Ename = "废土盗贼";
            int[] Acti = new int[] { 1, 2, 2, 5 };
            Action = new int[Acti.Length];
            Acti.CopyTo(Action, 0);
            DropType = 2;
            EnemyActionLoop = Acti.Length;
            EnemyThisAction = 0;
        }
        else if (BEnemy == 5)//流浪剑客
        {
            // The action methods compare Ename against this exact string to pick alternative
            // wording, so changing it here changes those texts.
            Ename = "精英:流浪剑客";
            int[] Acti = new int[] { 1, 2, 3, 4, 2, 2, 3, 4 };
            Action = new int[Acti.Length];
            Acti.CopyTo(Action, 0);
            DropType = 3;
            EnemyActionLoop = Acti.Length;
            EnemyThisAction = 0;
        }
        else if (BEnemy == 121)
        {
            Ename = "组织小兵";
            int[] Acti = new int[] { 1, 1, 2, 2 };
            Action = new int[Acti.Length];
            Acti.CopyTo(Action, 0);
            DropType = 2;
            EnemyActionLoop = Acti.Length;
            EnemyThisAction = 0;
        }
        else if (BEnemy == 122)
        {
            Ename = "阿库玛";
            int[] Acti = new int[] { 1, 1, 2, 2, 6 };
            Action = new int[Acti.Length];
            Acti.CopyTo(Action, 0);
            DropType = 3;
            EnemyActionLoop = Acti.Length;
            EnemyThisAction = 0;
        }
        else if (BEnemy == 211)
        {
            Ename = "土匪小兵";
            int[] Acti = new int[] { 1, 1, 2 };
            Action = new int[Acti.Length];
            Acti.CopyTo(Action, 0);
            DropType = 2;
            EnemyActionLoop = Acti.Length;
            EnemyThisAction = 0;
        }
        else if (BEnemy ==212)
        {
            Ename = "土匪首领";
            int[] Acti = new int[] { 1, 2, 2,3 ,4 };
            Action = new int[Acti.Length];
            Acti.CopyTo(Action, 0);
            DropType = 3;
            EnemyActionLoop = Acti.Length;
            EnemyThisAction = 0;
        }
        else if(BEnemy == 221)
        {
            Ename = "邪教教徒";
            int[] Acti = new int[] { 1, 1, 2 };
            Action = new int[Acti.Length];
            Acti.CopyTo(Action, 0);
            DropType = 2;
            EnemyActionLoop = Acti.Length;
            EnemyThisAction = 0;
        }
        else if(BEnemy == 231)
        {
            Ename = "黑恶势力小兵";
            int[] Acti = new int[] { 1, 2, 2 };
            Action = new int[Acti.Length];
            Acti.CopyTo(Action, 0);
            DropType = 2;
            EnemyActionLoop = Acti.Length;
            EnemyThisAction = 0;
        }
        else if(BEnemy == 232)
        {
            Ename = "神秘杀手";
            int[] Acti = new int[] { 1, 3, 4, 5,3,4 };
            Action = new int[Acti.Length];
            Acti.CopyTo(Action, 0);
            DropType = 3;
            EnemyActionLoop = Acti.Length;
            EnemyThisAction = 0;
        }

    }

    /// <summary>
    /// Picks BEnemy from story progress. The 209 to 217 range is tested first, so those values
    /// always yield id 121 even though they also fall in the 201 to 300 band. Stories above 400
    /// leave BEnemy unchanged. Thresholds are cumulative; in the first table, rolls from 0.30 to
    /// 0.45 give the third id, a 15% share.
    /// </summary>
    public void GetEnemy()
    {
        //基地防守
        if (PD.GetComponent<PlayerData>().Story >= 209 && PD.GetComponent<PlayerData>().Story <= 217)
        {
            RE = Random.value;
            BEnemy = 121;//组织小兵
        }
        //野外漫游
        else if (PD.GetComponent<PlayerData>().Story <= 200)
        {
            RE = Random.value;
            if (RE < 0.15f)
            {
                BEnemy = 1;//野狼15%
            }
            else if (RE < 0.30f)
            {
                BEnemy = 2;//鬣狗15%
            }
            else if (RE < 0.45f)
            {
                BEnemy = 3;//秃鹫15%
            }
            else if (RE < 0.95f)
            {
                BEnemy = 4;//废墟盗贼遇敌50%
            }
            else if (RE < 1)
            {
                BEnemy = 5;//流浪剑客遇敌5%
            }


        }
        //州立监狱
        else if (PD.GetComponent<PlayerData>().Story > 200 && PD.GetComponent<PlayerData>().Story <= 300)
        {
            RE = Random.value;
            if (RE < 0.33f)
            {
                BEnemy = 2;//鬣狗
            }
            else if (RE < 0.66f)
            {
                BEnemy = 3;//秃鹫
            }
            else if (RE < 1)
            {
                BEnemy = 4;//废墟盗贼
            }
        }
        //第四章
        else if (PD.GetComponent<PlayerData>().Story > 300 && PD.GetComponent<PlayerData>().Story <= 400)
        {
            RE = Random.value;
            if (RE < 0.33f)
            {
                BEnemy = 3;//秃鹫
            }
            else if (RE < 0.66f)
            {
                BEnemy = 4;//废墟盗贼
            }
            else if (RE < 1)
            {
                BEnemy = 5;//流浪剑客
            }
        }


    }

    /// <summary>
    /// Clears the three loot text lines before rolling, so a tier that fills fewer lines leaves the
    /// rest null. Food writes DIS1, GetlItem(2) writes DIS1, and GetlItem(3) writes DIS2 and DIS3,
    /// so no tier writes the same line twice.
    /// </summary>
    public void MonsterDrop()
    {
        OD.GetComponent<TalkStr>().DIS1 = null;
        OD.GetComponent<TalkStr>().DIS2 = null;
        OD.GetComponent<TalkStr>().DIS3 = null;

        if (DropType == 1)
        {
            GetFoodDrop(1);
        }
        else if (DropType == 2)
        {
            GetlItem(2);
            SetDropWeapon();
            SetDropArmor();
        }
        else if (DropType == 3)
        {
            GetFoodDrop(3);
            GetlItem(3);
            SetDropWeapon2();
            SetDropArmor2();
        }
    }

    /// <summary>
    /// Adds EExp to the player's EXP and levels up while the total reaches NextLevel, subtracting
    /// NextLevel each time and keeping the remainder. EXP 40 plus 30 with NextLevel 50 gives one
    /// level and EXP 20. NextLevel is re-read on each pass. At level 25 the level stays put but
    /// experience is still spent.
    /// </summary>
    public void GetExp()
    {
        
        TotalExp = (int)PD.GetComponent<PlayerData>().EXP + EExp;
        if (TotalExp >= PD.GetComponent<PlayerData>().NextLevel)
        {
            while (TotalExp >= PD.GetComponent<PlayerData>().NextLevel)
            {
                if (PD.GetComponent<PlayerData>().Level<25)
                {
                    PD.GetComponent<PlayerData>().Level++;
                }
                TotalExp -= (int)PD.GetComponent<PlayerData>().NextLevel;
                PD.GetComponent<PlayerData>().EXP = TotalExp;
            }
        }
        else
        {
            PD.GetComponent<PlayerData>().EXP = TotalExp;
        }
    }

    /// <summary>
    /// Rolls a weapon code and quality from GetWeaponAndArmor and builds the display name from
    /// those same two values. The variant ending in 2 differs only in using GetQuality2 and is
    /// called for DropType 3.
    /// </summary>
    public void SetDropWeapon()
    {
        DropWeapon = new Vector3(OD.GetComponent<GetWeaponAndArmor>().GetWeapon(), OD.GetComponent<GetWeaponAndArmor>().GetQuality(), 1);
        DWStr = PD.GetComponent<BagDetail>().GetWeaponNameByCode((int)DropWeapon.x, (int)DropWeapon.y);
    }

    public void SetDropWeapon2()
    {
        DropWeapon = new Vector3(OD.GetComponent<GetWeaponAndArmor>().GetWeapon(), OD.GetComponent<GetWeaponAndArmor>().GetQuality2(), 1);
        DWStr = PD.GetComponent<BagDetail>().GetWeaponNameByCode((int)DropWeapon.x, (int)DropWeapon.y);
    }

    /// <summary>
    /// The third component comes from GetStatuType. The display text adds a second line built from
    /// GetArmorPoint on all three components.
    /// </summary>
    public void SetDropArmor()
    {
        DropArmor = new Vector3(OD.GetComponent<GetWeaponAndArmor>().GetArmor(), OD.GetComponent<GetWeaponAndArmor>().GetQuality(), OD.GetComponent<GetWeaponAndArmor>().GetStatuType());
        DAStr = PD.GetComponent<BagDetail>().GetArmorNameByCode((int)DropArmor.x, (int)DropArmor.y) +"\n"+ OD.GetComponent<GetWeaponAndArmor>().GetPointString(OD.GetComponent<GetWeaponAndArmor>().GetArmorPoint(DropArmor.x, DropArmor.y, DropArmor.z));
    }

    public void SetDropArmor2()
    {
        DropArmor = new Vector3(OD.GetComponent<GetWeaponAndArmor>().GetArmor(), OD.GetComponent<GetWeaponAndArmor>().GetQuality2(), OD.GetComponent<GetWeaponAndArmor>().GetStatuType());
        DAStr = PD.GetComponent<BagDetail>().GetArmorNameByCode((int)DropArmor.x, (int)DropArmor.y) + "\n" + OD.GetComponent<GetWeaponAndArmor>().GetPointString(OD.GetComponent<GetWeaponAndArmor>().GetArmorPoint(DropArmor.x, DropArmor.y, DropArmor.z));
    }

    /// <summary>
    /// One roll in DropR picks the item, and a second roll picks the quantity. For t 2, the six
    /// items below 0.30 take 5% each, then heavy ammo runs to 0.70, light ammo to 0.90 and shotgun
    /// ammo above that. Counts are 2 to 4, multiplied by 5 for ammo, giving 10 to 20 rounds.
    /// </summary>
    public void GetlItem(float t)
    {
        DropR = Random.value;
        if (t == 2)
        {
            if (DropR < 0.05f)
            {
                DI1 = 1 + (int)Mathf.Ceil(3 * Random.value);
                PD.GetComponent<Bag>().PainKiller += DI1;
                OD.GetComponent<TalkStr>().DIS1 = "止痛药x" + DI1;
            }
            else if (DropR < 0.1f)
            {
                DI1 = 1 + (int)Mathf.Ceil(3 * Random.value);
                PD.GetComponent<Bag>().WasteAcid += DI1;
                OD.GetComponent<TalkStr>().DIS1 = "废酸x" + DI1;
            }
            else if (DropR < 0.15f)
            {
                DI1 = 1 + (int)Mathf.Ceil(3 * Random.value);
                PD.GetComponent<Bag>().Coffee += DI1;
                OD.GetComponent<TalkStr>().DIS1 = "咖啡x" + DI1;
            }
            else if (DropR < 0.20f)
            {
                DI1 = 1 + (int)Mathf.Ceil(3 * Random.value);
                PD.GetComponent<Bag>().Smoke += DI1;
                OD.GetComponent<TalkStr>().DIS1 = "烟雾弹x" + DI1;
            }
            else if (DropR < 0.25f)
            {
                DI1 = 1 + (int)Mathf.Ceil(3 * Random.value);
                PD.GetComponent<Bag>().BurstAmmo += DI1;
                OD.GetComponent<TalkStr>().DIS1 = "特制爆裂弹x" + DI1;
            }
            else if (DropR < 0.30f)
            {
                DI1 = 1 + (int)Mathf.Ceil(3 * Random.value);
                PD.GetComponent<Bag>().Bandage += DI1;
                OD.GetComponent<TalkStr>().DIS1 = "绷带x" + DI1;
            }
            else if (DropR < 0.70f)
            {
                DI1 = 1 + (int)Mathf.Ceil(3 * Random.value);
                PD.GetComponent<Bag>().HeavyAmmo += DI1 * 5;
                OD.GetComponent<TalkStr>().DIS1 = "大口径子弹x" + DI1 * 5;
            }
            else if (DropR < 0.9f)
            {
                DI1 = 1 + (int)Mathf.Ceil(3 * Random.value);
                PD.GetComponent<Bag>().LightAmmo += DI1 * 5;
                OD.GetComponent<TalkStr>().DIS1 = "小口径子弹x" + DI1 * 5;
            }
            else if (DropR >0)
            {
                DI1 = 1 + (int)Mathf.Ceil(3 * Random.value);
                PD.GetComponent<Bag>().ShotgunAmmo += DI1 * 5;
                OD.GetComponent<TalkStr>().DIS1 = "霰弹枪子弹x" + DI1 * 5;
            }
            else
            {
                OD.GetComponent<TalkStr>().DIS1 = null;
            }
        }

        // For t 3 the same DropR picks both an item, in six bands of about 16.6%, and an ammo
        // type, so the two are linked. For example, DropR 0.4 always gives Coffee together with
        // HeavyAmmo. Item counts are 3 to 6 and ammo counts 10 to 20.
        if (t == 3)
        {
            if (DropR < 0.166f)
            {
                DI2 = 2 + (int)Mathf.Ceil(4 * Random.value);
                PD.GetComponent<Bag>().PainKiller += DI2;
                OD.GetComponent<TalkStr>().DIS2 = "止痛药x" + DI2;
            }
            else if (DropR < 0.332f)
            {
                DI2 = 2 + (int)Mathf.Ceil(4 * Random.value);
                PD.GetComponent<Bag>().WasteAcid += DI2;
                OD.GetComponent<TalkStr>().DIS2 = "废酸x" + DI2;
            }
            else if (DropR < 0.498f)
            {
                DI2 = 2 + (int)Mathf.Ceil(4 * Random.value);
                PD.GetComponent<Bag>().Coffee += DI2;
                OD.GetComponent<TalkStr>().DIS2 = "咖啡x" + DI2;
            }
            else if (DropR < 0.664f)
            {
                DI2 = 2 + (int)Mathf.Ceil(4 * Random.value);
                PD.GetComponent<Bag>().Smoke += DI2;
                OD.GetComponent<TalkStr>().DIS2 = "烟雾弹x" + DI2;
            }
            else if (DropR < 0.83f)
            {
                DI2 = 2 + (int)Mathf.Ceil(4 * Random.value);
                PD.GetComponent<Bag>().BurstAmmo += DI2;
                OD.GetComponent<TalkStr>().DIS2 = "特制爆裂弹x" + DI2;
            }
            else if (DropR <= 1f)
            {
                DI2 = 2 + (int)Mathf.Ceil(4 * Random.value);
                PD.GetComponent<Bag>().Bandage += DI2;
                OD.GetComponent<TalkStr>().DIS2 = "绷带x" + DI2;
            }
            else
            {
                OD.GetComponent<TalkStr>().DIS2 = null;
            }

            if (DropR < 0.5f)
            {
                DI3 = 1 + (int)Mathf.Ceil(3 * Random.value);
                PD.GetComponent<Bag>().HeavyAmmo += DI3 * 5;
                OD.GetComponent<TalkStr>().DIS3 = "大口径子弹x" + DI3 * 5;
            }
            else if (DropR < 0.8f)
            {
                DI3 = 1 + (int)Mathf.Ceil(3 * Random.value);
                PD.GetComponent<Bag>().LightAmmo += DI3 * 5;
                OD.GetComponent<TalkStr>().DIS3 = "小口径子弹x" + DI3 * 5;
            }
            else if (DropR >0)
            {
                DI3 = 1 + (int)Mathf.Ceil(3 * Random.value);
                PD.GetComponent<Bag>().ShotgunAmmo += DI3 * 5;
                OD.GetComponent<TalkStr>().DIS3 = "霰弹枪子弹x" + DI3 * 5;
            }
            else
            {
                OD.GetComponent<TalkStr>().DIS3 = null;
            }

        }
    }

    /// <summary>
    /// Food amount grows with story progress and is larger for t 3. For t 1 the bands give 2 to 3,
    /// 3, 3 to 4 and 4. For t 3 they give 3 to 4, 4 to 6, 5 to 7 and 6 to 8, assuming a non-zero
    /// roll. Any t other than 1 or 3 adds nothing.
    /// </summary>
    public void GetFoodDrop(float t)
    {
        if (t == 1)
        {
            if (PD.GetComponent<PlayerData>().Story < 300)
            {
                DI1 = 1 + (int)Mathf.Ceil(2 * Random.value);
                PD.GetComponent<Bag>().Food += DI1;
                OD.GetComponent<TalkStr>().DIS1 = "物资x" + DI1;
            }
            else if (PD.GetComponent<PlayerData>().Story < 600)
            {
                DI1 = 2 + (int)Mathf.Ceil(1 * Random.value);
                PD.GetComponent<Bag>().Food += DI1;
                OD.GetComponent<TalkStr>().DIS1 = "物资x" + DI1;
            }
            else if (PD.GetComponent<PlayerData>().Story < 900)
            {
                DI1 = 2 + (int)Mathf.Ceil(2 * Random.value);
                PD.GetComponent<Bag>().Food += DI1;
                OD.GetComponent<TalkStr>().DIS1 = "物资x" + DI1;
            }
            else if (PD.GetComponent<PlayerData>().Story >= 900)
            {
                DI1 = 3 + (int)Mathf.Ceil(1 * Random.value);
                PD.GetComponent<Bag>().Food += DI1;
                OD.GetComponent<TalkStr>().DIS1 = "物资x" + DI1;
            }
            else
            {
                OD.GetComponent<TalkStr>().DIS1 = null;
            }
        }
        else if (t == 3)
        {
            if (PD.GetComponent<PlayerData>().Story < 300)
            {
                DI1 = 2 + (int)Mathf.Ceil(2 * Random.value);
                PD.GetComponent<Bag>().Food += DI1;
                OD.GetComponent<TalkStr>().DIS1 = "物资x" + DI1;
            }
            else if (PD.GetComponent<PlayerData>().Story < 600)
            {
                DI1 = 3 + (int)Mathf.Ceil(3 * Random.value);
                PD.GetComponent<Bag>().Food += DI1;
                OD.GetComponent<TalkStr>().DIS1 = "物资x" + DI1;
            }
            else if (PD.GetComponent<PlayerData>().Story < 900)
            {
                DI1 = 4 + (int)Mathf.Ceil(3 * Random.value);
                PD.GetComponent<Bag>().Food += DI1;
                OD.GetComponent<TalkStr>().DIS1 = "物资x" + DI1;
            }
            else if (PD.GetComponent<PlayerData>().Story >= 900)
            {
                DI1 = 5 + (int)Mathf.Ceil(3 * Random.value);
                PD.GetComponent<Bag>().Food += DI1;
                OD.GetComponent<TalkStr>().DIS1 = "物资x" + DI1;
            }
            else
            {
                OD.GetComponent<TalkStr>().DIS1 = null;
            }
        }
    }

    public void GetDropWeapon()//获得武器设置
    {
        // Stores the pending weapon in the bag slot named by WeaponSpacePosition (1 to 10),
        // overwriting whatever was there; any other position stores nothing. The pending drop on
        // OD's Enemy component is then zeroed so its x no longer reads as a drop.
        if(PD.GetComponent<Bag>().WeaponSpacePosition == 1)
        {
            PD.GetComponent<Bag>().WS1 = DropWeapon;
        }
        else if(PD.GetComponent<Bag>().WeaponSpacePosition ==2)
        {
            PD.GetComponent<Bag>().WS2 = DropWeapon;
        }
        else if (PD.GetComponent<Bag>().WeaponSpacePosition ==3)
        {
            PD.GetComponent<Bag>().WS3 = DropWeapon;
        }
        else if (PD.GetComponent<Bag>().WeaponSpacePosition ==4)
        {
            PD.GetComponent<Bag>().WS4 = DropWeapon;
        }
        else if (PD.GetComponent<Bag>().WeaponSpacePosition ==5)
        {
            PD.GetComponent<Bag>().WS5 = DropWeapon;
        }
        else if (PD.GetComponent<Bag>().WeaponSpacePosition ==6)
        {
            PD.GetComponent<Bag>().WS6 = DropWeapon;
        }
        else if (PD.GetComponent<Bag>().WeaponSpacePosition ==7)
        {
            PD.GetComponent<Bag>().WS7 = DropWeapon;
        }
        else if (PD.GetComponent<Bag>().WeaponSpacePosition ==8)
        {
            PD.GetComponent<Bag>().WS8 = DropWeapon;
        }
        else if (PD.GetComponent<Bag>().WeaponSpacePosition ==9)
        {
            PD.GetComponent<Bag>().WS9 = DropWeapon;
        }
        else if (PD.GetComponent<Bag>().WeaponSpacePosition ==10)
        {
            PD.GetComponent<Bag>().WS10 = DropWeapon;
        }
        OD.GetComponent<Enemy>().DropWeapon = new Vector3(0, 0, 0);
    }

    public void GetDropArmor()//获得防具设置
    {
        // Same slot rule as for weapons, using ArmorSpacePosition and the AS slots, after which
        // the pending armor is zeroed.
        if (PD.GetComponent<Bag>().ArmorSpacePosition == 1)
        {
            PD.GetComponent<Bag>().AS1 = DropArmor;
        }
        else if (PD.GetComponent<Bag>().ArmorSpacePosition == 2)
        {
            PD.GetComponent<Bag>().AS2 = DropArmor;
        }
        else if (PD.GetComponent<Bag>().ArmorSpacePosition == 3)
        {
            PD.GetComponent<Bag>().AS3 = DropArmor;
        }
        else if (PD.GetComponent<Bag>().ArmorSpacePosition == 4)
        {
            PD.GetComponent<Bag>().AS4 = DropArmor;
        }
        else if (PD.GetComponent<Bag>().ArmorSpacePosition == 5)
        {
            PD.GetComponent<Bag>().AS5 = DropArmor;
        }
        else if (PD.GetComponent<Bag>().ArmorSpacePosition == 6)
        {
            PD.GetComponent<Bag>().AS6 = DropArmor;
        }
        else if (PD.GetComponent<Bag>().ArmorSpacePosition == 7)
        {
            PD.GetComponent<Bag>().AS7 = DropArmor;
        }
        else if (PD.GetComponent<Bag>().ArmorSpacePosition == 8)
        {
            PD.GetComponent<Bag>().AS8 = DropArmor;
        }
        else if (PD.GetComponent<Bag>().ArmorSpacePosition == 9)
        {
            PD.GetComponent<Bag>().AS9 = DropArmor;
        }
        else if (PD.GetComponent<Bag>().ArmorSpacePosition == 10)
        {
            PD.GetComponent<Bag>().AS10 = DropArmor;
        }
        OD.GetComponent<Enemy>().DropArmor = new Vector3(0, 0, 0);
    }

    /// <summary>
    /// In sect 3 with WaS4, the player heals (0.6 + 0.1*WaS4)% of this turn's break damage,
    /// rounded up and capped at MaxHP. For example, 500 break damage with WaS4 4 heals 5.
    /// </summary>
    void ATKRecover()
    {

        //回复结算
        if (OD.GetComponent<SetGameMenu>().NowSect == 3 && PD.GetComponent<PlayerData>().WaS4>0 && OD.GetComponent<Battle>().TotalBreakDMG > 0)
        {
            // The sum is tested before adding, so a heal that would pass MaxHP sets HP to MaxHP
            // instead.
            if (PD.GetComponent<PlayerData>().HP + Mathf.Ceil(OD.GetComponent<Battle>().TotalBreakDMG * ((PD.GetComponent<PlayerData>().WaS4 * .1f) + .6f) / 100) <= PD.GetComponent<PlayerData>().MaxHP)
            {
                PD.GetComponent<PlayerData>().HP += Mathf.Ceil(OD.GetComponent<Battle>().TotalBreakDMG * ((PD.GetComponent<PlayerData>().WaS4 * .1f) + .6f) / 100);
            }
            else
            {
                PD.GetComponent<PlayerData>().HP = PD.GetComponent<PlayerData>().MaxHP;
            }
        }
    }

    /// <summary>
    /// Chain length per bounty type: 5 fights for types 1 and 3, 7 for type 2. NowWanted 0 leaves
    /// the last value in place.
    /// </summary>
    public void GetWantedMaxStep()
    {
        //悬赏步数

        if (NowWanted == 1)
        {
            MaxWantedStep = 5;
        }
        else if (NowWanted == 2)
        {
            MaxWantedStep = 7;
        }
        else if (NowWanted == 3)
        {
            MaxWantedStep = 5;
        }

    }
    /// <summary>
    /// Starts the next fight of the active bounty. Types 1 and 3 use a minion id before step
    /// MaxWantedStep - 1 and the leader id on that step; with 5 steps that means minions on steps 0
    /// to 3 and the leader on step 4. Type 2 always uses the same id. The fight opens only when
    /// Battle.isBattle is false, and InBattle follows two seconds later.
    /// </summary>
    public void WantedBattle()//悬赏战斗
    {
        if (NowWanted == 1)
        {
            if (NowWantedStep < (MaxWantedStep - 1))
            {
                BEnemy = 211;//土匪小兵id
                GetAction();
                // isBattle is set before the delayed call, so a second call during the two seconds
                // does not open another fight.
                if (!OD.GetComponent<Battle>().isBattle)
                {
                    Instantiate(UD.GetComponent<UIPrefab>().Black, GameObject.Find("2").transform);
                    OD.GetComponent<Battle>().isBattle = true;
                    OD.GetComponent<InStory>().BattleStart2();
                    Invoke("InBattle", 2f);
                }

            }
            else
            {
                BEnemy = 212;//土匪首领id
                GetAction();
                if (!OD.GetComponent<Battle>().isBattle)
                {
                    Instantiate(UD.GetComponent<UIPrefab>().Black, GameObject.Find("2").transform);
                    OD.GetComponent<Battle>().isBattle = true;
                    OD.GetComponent<InStory>().BattleStart2();
                    Invoke("InBattle", 2f);
                }
            }
        }
        else if (NowWanted == 2)
        {
            BEnemy = 221;//教徒id
            GetAction();
            if (!OD.GetComponent<Battle>().isBattle)
            {
                Instantiate(UD.GetComponent<UIPrefab>().Black, GameObject.Find("2").transform);
                OD.GetComponent<Battle>().isBattle = true;
                OD.GetComponent<InStory>().BattleStart2();
                Invoke("InBattle", 2f);
            }
        }
        else if (NowWanted == 3)
        {
            if (NowWantedStep < (MaxWantedStep - 1))
            {
                BEnemy = 231;//黑恶势力小兵
                GetAction();
                if (!OD.GetComponent<Battle>().isBattle)
                {
                    Instantiate(UD.GetComponent<UIPrefab>().Black, GameObject.Find("2").transform);
                    OD.GetComponent<Battle>().isBattle = true;
                    OD.GetComponent<InStory>().BattleStart2();
                    Invoke("InBattle", 2f);
                }
            }
            else
            {
                BEnemy = 232;//神祕杀手
                GetAction();
                if (!OD.GetComponent<Battle>().isBattle)
                {
                    Instantiate(UD.GetComponent<UIPrefab>().Black, GameObject.Find("2").transform);
                    OD.GetComponent<Battle>().isBattle = true;
                    OD.GetComponent<InStory>().BattleStart2();
                    Invoke("InBattle", 2f);
                }
            }
        }

    }

    /// <summary>
    /// Target of the delayed Invoke in WantedBattle; it forwards to InStory.
    /// </summary>
    public void InBattle()
    {
        OD.GetComponent<InStory>().InBattle();
    }

    /// <summary>
    /// Rolls the three bounty offers only while no bounty is active. The first two offers are type
    /// 1 or 2 at 45% each and type 3 at 10%. The third offer uses 40%, 40% and 20%. Each roll
    /// overwrites DropR.
    /// </summary>
    public void GetWanted()
    {
        if (NowWanted == 0)
        {
            DropR = Random.value;
            if (DropR < 0.45f)
            {
                Wanted1 = 1;
            }
            else if (DropR < 0.9f)
            {
                Wanted1 = 2;
            }
            else if (DropR < 1)
            {
                Wanted1 = 3;
            }
        }
        if (NowWanted == 0)
        {
            DropR = Random.value;
            if (DropR < 0.45f)
            {
                Wanted2 = 1;
            }
            else if (DropR < 0.9f)
            {
                Wanted2 = 2;
            }
            else if (DropR < 1)
            {
                Wanted2 = 3;
            }
        }
        if (NowWanted == 0)
        {
            DropR = Random.value;
            if (DropR < 0.4f)
            {
                Wanted3 = 1;
            }
            else if (DropR < 0.8f)
            {
                Wanted3 = 2;
            }
            else if (DropR < 1)
            {
                Wanted3 = 3;
            }
        }
    }

    /// <summary>
    /// Kills needed per bounty type, matching how EnemyAction counts them. Types 1 and 3 count only
    /// the leader, so they need 1. Type 2 counts every kill, so it needs 7, equal to its
    /// MaxWantedStep.
    /// </summary>
    public void GetTargetCount()
    {
        if (NowWanted == 1)
        {
            WantedTarget = 1;
        }
        else if (NowWanted == 2)
        {
            WantedTarget = 7;
        }
        else if (NowWanted == 3)
        {
            WantedTarget = 1;
        }
    }
}
