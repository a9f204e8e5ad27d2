/*
 * Resolves the player's side of a turn-based fight and keeps the numbers it needs up to date. Each
 * frame, Update copies base stats (B-prefixed) for the active weapon slot from PlayerData and the
 * SetGameMenu slot indexes. It then builds adjusted stats (A-prefixed) from sect skill levels and
 * skill and item timers, and refreshes the SpecialWeapon and SpecialArmor flags. A player action
 * enters through ATK1 or Reload: ATK1 resets the per-action totals and runs ATK2, ATK3 and
 * DoubleATK as ammo and equipment allow, rolling each shot against the enemy's EDEF and lowering
 * EHP, then spends ammo, heals from the damage dealt and calls NextRound. NextRound ticks the
 * timers, restores SP and HP and passes the turn to the enemy; BattleFinish returns loaded rounds
 * to the bag and clears battle state. Skill timers and skill flags are read and written through
 * the Battle component found on the OtherData object.
 */
using System;
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Keeps all battle state in public fields, visible to any script holding this component. The B and
/// A stats and the special flags are overwritten every frame, while ammo counts, EHP and the timers
/// persist between frames and change only on actions, NextRound or BattleFinish.
/// </summary>
public class Battle : MonoBehaviour
{
    /// <summary>
    /// Found by name in Start; every PlayerData, Bag and BagDetail read in this class goes through
    /// this object.
    /// </summary>
    public GameObject PD;
    /// <summary>
    /// Found by name in Start; SetGameMenu, Enemy, GetWeaponAndArmor, TalkStr, OtherMenu and a
    /// Battle component are all fetched from it.
    /// </summary>
    public GameObject OD;
    public GameObject UD;
    /// <summary>
    /// Magazine size of the slot 1 weapon, refreshed every frame through GetWeaponAmmo; 0 marks a
    /// weapon that takes no ammo or an empty slot, and the ammo checks below treat it that way.
    /// </summary>
    public int MaxAmmo1;
    /// <summary>
    /// Rounds loaded in slot 1: ATK2 fires at most this many shots, AmmoCount lowers it,
    /// ReloadWithBag raises it and BattleFinish returns it to the bag.
    /// </summary>
    public int Ammo1;
    /// <summary>
    /// The slot 2 and slot 3 pairs follow the same rules as slot 1.
    /// </summary>
    public int MaxAmmo2;
    public int Ammo2;
    public int MaxAmmo3;
    public int Ammo3;
    /// <summary>
    /// Base stats of the active slot, copied from PlayerData by GetStatus before any skill or timer
    /// bonus; BASPE is the number of shots per attack.
    /// </summary>
    public int BATK;
    public int BDEF;
    public int BSPE;
    public int BCRI;
    public int BCDMG;
    public int BDOD;
    public int BASPE;
    /// <summary>
    /// Ammo type codes for slots 1 to 3, filled by GetAmmoType; codes 1, 2 and 3 pick the heavy,
    /// light and shotgun pools of the bag.
    /// </summary>
    public int AmmoType;
    public int AmmoType2;
    public int AmmoType3;
    /// <summary>
    /// Outcome of the last Reload: Reload sets 1, ReloadWithBag lowers it to 2 when the bag ran
    /// short or 3 when the pool was empty, and Reload picks its message from it.
    /// </summary>
    public int ReloadType;
    /// <summary>
    /// Enemy HP as tracked here; every damage path subtracts from it and clamps at 0 instead of
    /// going negative.
    /// </summary>
    public int EHP;
    /// <summary>
    /// Adjusted stats rebuilt each frame from the B values; ATK2 and BreakCount read these, while
    /// ATK3 and DoubleATK read PlayerData directly.
    /// </summary>
    public int AATK;
    public int ADEF;
    public int ASPE;
    public int ACRI;
    public int ACDMG;
    public int ADOD;
    public int AASPE;
    /// <summary>
    /// Shots still to fire in the ATK2 or ATK3 loop; each loop counts it down to 0.
    /// </summary>
    public int ATKTime;
    /// <summary>
    /// Shots still to fire in the DoubleATK off-hand loop.
    /// </summary>
    public int ATKTime2;
    /// <summary>
    /// Shots fired across one ATK1 action: ATK1 resets it, and ATK2, ATK3 and DoubleATK each add
    /// their shot count.
    /// </summary>
    public int TotalATKTime;
    /// <summary>
    /// Latest Random.value roll, between 0 and 1; ATK2, ATK3, DoubleATK and BreakCount all write
    /// it, so it only holds the most recent roll.
    /// </summary>
    public float isCritical;
    /// <summary>
    /// Roll for the 15% bleed chance in BleedCount while sect 3 skill 1 is off.
    /// </summary>
    public float isBleed;
    /// <summary>
    /// Critical chance as a fraction, so ACRI 25 becomes 0.25. ATK2 sets it from ACRI, ATK3 to a
    /// fixed 0.15 and DoubleATK to the off-hand slot's chance, so it reflects whichever loop ran
    /// last.
    /// </summary>
    public double PlayerCRI;
    public int ReloadCount;
    /// <summary>
    /// Criticals landed in the current attack; ATK2 and ATK3 each reset it to 0 when they start,
    /// and DoubleATK adds to it.
    /// </summary>
    public int CriticalTime;
    public int CriticalTime2;
    /// <summary>
    /// Critical bleed bursts in this action; BreakStart resets it and BreakCount adds one per
    /// critical burst.
    /// </summary>
    public int BreakCritical;
    /// <summary>
    /// Damage dealt by the current action. ATK2 restarts it from 0 while ATK3 and DoubleATK add to
    /// it, so ATK2 must come first in a turn.
    /// </summary>
    public int TotalDMG;
    /// <summary>
    /// Damage from ATK3's two hits, added to TotalDMG when ATK3 ends.
    /// </summary>
    public int PunchDMG;
    /// <summary>
    /// Off-hand damage from DoubleATK, added to TotalDMG and taken from EHP at the end of its loop.
    /// </summary>
    public int TotalDMG2;
    /// <summary>
    /// Bleed burst damage before EDEF for the latest BreakCount; BleedCount zeroes it on every
    /// shot.
    /// </summary>
    public int BreakDMG;
    /// <summary>
    /// Bleed damage after EDEF summed over one ATK1 action; ATKRecover heals from it together with
    /// TotalDMG.
    /// </summary>
    public int TotalBreakDMG;
    /// <summary>
    /// Cleared by BattleFinish; PainKillerRecover needs it true for the sect 2 overheal branch.
    /// </summary>
    public bool isBattle;
    /// <summary>
    /// Set true at the start of ATK1, and false on the branches where a weapon that takes ammo had
    /// no rounds and ATK3 ran instead.
    /// </summary>
    public bool HaveAmmo;
    /// <summary>
    /// Active slot, 1 to 3. It picks the stat set in GetStatus, the branch in ATK1 and ATK2, and
    /// the slot that AmmoCount and Reload touch. Start and BattleFinish set it to 1.
    /// </summary>
    public int NowWeapon;
    /// <summary>
    /// Turn flag consumed by EnemyRound: while true, EnemyRound clears it and tells the enemy to
    /// act.
    /// </summary>
    public bool PlayerRound;
    /// <summary>
    /// Rounds left on the two sect skills; BuffTime lowers each by 1 per round.
    /// </summary>
    public int Skill1Time;
    public int Skill2Time;
    /// <summary>
    /// One-shot flag for the extra AsS4 term on a sect 2 critical; ATK2 clears it once the bonus is
    /// used, and BattleFinish clears it as well.
    /// </summary>
    public bool SpecialSkill;
    /// <summary>
    /// Set by Reload in sect 1 when MeS5 is above 0; while true, GetStatus adds 12 + MeS5 × 2 to
    /// ADOD.
    /// </summary>
    public bool SpecialSkillM;
    public bool SpecialSkillW;
    /// <summary>
    /// Recomputed each frame by isSpecial. When true, ATK1 can follow up with the off-hand,
    /// AmmoCount charges both slot 1 and slot 2, and Reload refills both.
    /// </summary>
    public bool SpecialWeapon;
    /// <summary>
    /// Recomputed each frame by isSpecial from the hat, body and foot armor codes.
    /// </summary>
    public bool SpecialArmor;
    /// <summary>
    /// Rounds of painkiller healing left; BuffTime lowers it and PainKillerRecover heals while it
    /// is above 0.
    /// </summary>
    public int PainKillerTime;
    /// <summary>
    /// While above 0, GetStatus adds a flat 30 to ADOD.
    /// </summary>
    public int SmokeTime;
    /// <summary>
    /// While above 0, GetStatus doubles AATK; it drops by 1 for each shot fired and by 1 per round
    /// in BuffTime.
    /// </summary>
    public int BurstAmmoTime;
    /// <summary>
    /// This class only lowers it in BuffTime and zeroes it in BattleFinish.
    /// </summary>
    public int BurstAmmoCold;

    /// <summary>
    /// Looks up the three data objects by scene name once. GameObject.Find returns null when no
    /// object has that name, and every later GetComponent call on the field would then throw, so
    /// these objects must exist when this component starts.
    /// </summary>
    void Start()
    {
        PD = GameObject.Find ("PlayerData");
        OD = GameObject.Find ("OtherData");
        UD = GameObject.Find ("UIdata");
        NowWeapon = 1;
    }
    /// <summary>
    /// Runs every frame, so an action method sees the A stats and special flags from the last
    /// frame. Changes made during an action, such as BurstAmmoTime dropping, reach AATK only on the
    /// next frame.
    /// </summary>
    void Update()
    {
        GetStatus ();
        isSpecial ();
    }
    /// <summary>
    /// Rebuilds the B stats for the active slot, then layers timers and sect skills on top to get
    /// the A stats. Each bonus block assigns rather than adds, so a later block replaces the result
    /// of an earlier one, and the block order decides which bonus wins.
    /// </summary>
    void GetStatus()
    {
        BDEF = (int)PD.GetComponent<PlayerData> ().DEF;
        BSPE = (int)PD.GetComponent<PlayerData> ().SPE;
        // The slot index goes through GetWeaponAmmo, so index 0 or anything above 10 gives a
        // magazine of 0.
        MaxAmmo1 = GetWeaponAmmo (OD.GetComponent<SetGameMenu>().NowEquip1);
        MaxAmmo2 = GetWeaponAmmo (OD.GetComponent<SetGameMenu>().NowEquip2);
        MaxAmmo3 = GetWeaponAmmo (OD.GetComponent<SetGameMenu>().NowEquip3);

        // A NowWeapon outside 1 to 3 leaves the B stats as they were on the last frame.
        if (NowWeapon == 1)
        {
            // An empty slot 1 (index 0) falls back to the Base stats and two shots, matching
            // ATK3's fixed two hits.
            if (OD.GetComponent<SetGameMenu>().NowEquip1 != 0)
            {
                BATK = (int)PD.GetComponent<PlayerData> ().ATK;
                BCRI = (int)PD.GetComponent<PlayerData> ().Critical;
                BCDMG = (int)PD.GetComponent<PlayerData> ().CriticalDMG;
                BDOD = (int)PD.GetComponent<PlayerData> ().Dodge;
                BASPE = GetWeaponSPE (OD.GetComponent<SetGameMenu>().NowEquip1);
            }
            else
            {
                BATK = (int)PD.GetComponent<PlayerData> ().BaseATK;
                BCRI = (int)PD.GetComponent<PlayerData> ().BaseCritical;
                BCDMG = (int)PD.GetComponent<PlayerData> ().BaseCriticalDMG;
                BDOD = (int)PD.GetComponent<PlayerData> ().BaseDodge;
                BASPE = 2;
            }
        }
        else if (NowWeapon == 2)
        {
                // Slots 2 and 3 have no separate empty case; with index 0, GetWeaponSPE still
                // returns 2 shots.
                BATK = (int)PD.GetComponent<PlayerData> ().ATK2;
                BCRI = (int)PD.GetComponent<PlayerData> ().Critical2;
                BCDMG = (int)PD.GetComponent<PlayerData> ().CriticalDMG2;
                BDOD = (int)PD.GetComponent<PlayerData> ().Dodge2;
                BASPE = GetWeaponSPE (OD.GetComponent<SetGameMenu>().NowEquip2);
        }
        else if (NowWeapon == 3)
        {
            BATK = (int)PD.GetComponent<PlayerData> ().ATK3;
            BCRI = (int)PD.GetComponent<PlayerData> ().Critical3;
            BCDMG = (int)PD.GetComponent<PlayerData> ().CriticalDMG3;
            BDOD = (int)PD.GetComponent<PlayerData> ().Dodge3;
            BASPE = GetWeaponSPE (OD.GetComponent<SetGameMenu>().NowEquip3);
        }



        //AATK 技能獵人
        AATK = BATK;
        // AATK starts at BATK; an active burst doubles it, so BATK 40 gives 80.
        if (BurstAmmoTime > 0)
        {
            AATK = BATK * 2;
        }
        // Sect 1 and 2 raise AATK while skill 1 runs. Sect 1 adds 5 points per MeS1 level above 1:
        // BATK 40 at MeS1 3 gives 40 × 140 / 100 = 56, or 112 with a burst. The multiplication
        // happens before the division, and the cast truncates.
        if (OD.GetComponent<Battle> ().Skill1Time > 0)
        {
            if (OD.GetComponent<SetGameMenu>().NowSect == 1)
            {
                if (BurstAmmoTime > 0)
                {
                    AATK = (int)(BATK * 2 * (130 + (PD.GetComponent<PlayerData> ().MeS1 - 1) * 5) / 100f);
                }
                else
                {
                    AATK = (int)(BATK * (130 + (PD.GetComponent<PlayerData> ().MeS1 - 1) * 5) / 100f);
                }
            }
            else if (OD.GetComponent<SetGameMenu>().NowSect == 2)
            {
                // Sect 2 starts at 160% and adds 10 per AsS1 level above 1: BATK 40 at AsS1 2
                // gives 40 × 170 / 100 = 68.
                if (BurstAmmoTime > 0)
                {
                    AATK = (int)(BATK * 2 * (160 + (PD.GetComponent<PlayerData> ().AsS1 - 1) * 10) / 100f);
                }
                else
                {
                    AATK = (int)(BATK * (160 + (PD.GetComponent<PlayerData> ().AsS1 - 1) * 10) / 100f);
                }
            }
        }
        // Sect 3 also needs WaS1 above 0, which the sect 1 and 2 blocks do not check.
        if (OD.GetComponent<SetGameMenu>().NowSect == 3)
        {
            if (PD.GetComponent<PlayerData> ().WaS1 > 0)
            {
                if (OD.GetComponent<Battle> ().Skill1Time > 0)
                {
                    if (BurstAmmoTime > 0)
                    {
                        // Sect 3's fury (skill 11) gives 130% plus 5% per WaS1 level above 1, as
                        // its text, the punches and the bleed use.
                        AATK = (int)(BATK * 2 * (130 + (PD.GetComponent<PlayerData> ().WaS1 - 1) * 5) / 100f);
                    }
                    else
                    {
                        AATK = (int)(BATK * (130 + (PD.GetComponent<PlayerData> ().WaS1 - 1) * 5) / 100f);
                    }
                }
            }
        }
        //AATK 被擊暈的敵人
        if (OD.GetComponent<SetGameMenu>().NowSect == 1)
        {
            // Against a debuffed enemy in sect 1 with MeS4 learned, AATK is scaled by 1 + Debuff ×
            // (7 + (MeS4 − 1) × 2) / 100 and rounded up. This replaces any AATK set above; only
            // the nested branch applies the skill 1 and burst factors again.
            if (OD.GetComponent<Enemy> ().Debuff > 0 && PD.GetComponent<PlayerData> ().MeS4 > 0)
            {
                AATK = (int)Mathf.Ceil (BATK * (1 + OD.GetComponent<Enemy> ().Debuff * (7 + (PD.GetComponent<PlayerData> ().MeS4 - 1) * 2) / 100));
                if (OD.GetComponent<Battle> ().Skill1Time > 0)
                {
                    if (BurstAmmoTime > 0)
                    {
                        AATK = (int)Mathf.Ceil (BATK * 2 * (130 + (PD.GetComponent<PlayerData> ().MeS1 - 1) * 5) / 100f * (1 + OD.GetComponent<Enemy> ().Debuff * (7 + (PD.GetComponent<PlayerData> ().MeS4 - 1) * 2) / 100));
                    }
                    else
                    {
                        AATK = (int)Mathf.Ceil (BATK * (130 + (PD.GetComponent<PlayerData> ().MeS1 - 1) * 5) / 100f * (1 + OD.GetComponent<Enemy> ().Debuff * (7 + (PD.GetComponent<PlayerData> ().MeS4 - 1) * 2) / 100));
                    }
                }
            }
        }



        //ACRI ACRI ACRI ACRI//
        ACRI = BCRI;
        ACDMG = BCDMG;
        ADOD = BDOD;
        // Smoke adds a flat 30. The sect 1 branches below repeat the +30 because they assign ADOD
        // from BDOD again.
        if (SmokeTime > 0)
        {
            ADOD =BDOD+30;
        }
        //ADOD 技能獵人

        if (OD.GetComponent<SetGameMenu>().NowSect == 1)
        {
            // Sect 1 dodge adds separate terms to BDOD: 30 for smoke, 12 + MeS5 × 2 while
            // SpecialSkillM holds, and 7 + (MeS2 − 1) × 2 while skill 2 runs. BDOD 10 with smoke,
            // MeS5 1 and MeS2 2 gives 10 + 30 + 14 + 9 = 63.
            if (PD.GetComponent<PlayerData> ().MeS2 > 0 && OD.GetComponent<Battle> ().Skill2Time > 0)
            {
                if (PD.GetComponent<PlayerData> ().MeS5 > 0 && OD.GetComponent<Battle> ().SpecialSkillM)
                {
                    if (SmokeTime > 0)
                    {
                        ADOD = BDOD + 30 + (int)(12 + PD.GetComponent<PlayerData> ().MeS5 * 2) + 7 + (int)((PD.GetComponent<PlayerData> ().MeS2 - 1) * 2);
                    }
                    else
                    {
                        ADOD = BDOD + (int)(12 + PD.GetComponent<PlayerData> ().MeS5 * 2) + 7 + (int)((PD.GetComponent<PlayerData> ().MeS2 - 1) * 2);
                    }

                }
                else
                {
                    if (SmokeTime > 0)
                    {
                        ADOD = BDOD + 30 + 7 + (int)((PD.GetComponent<PlayerData> ().MeS2 - 1) * 2);
                    }
                    else
                    {
                        ADOD = BDOD + 7 + (int)((PD.GetComponent<PlayerData> ().MeS2 - 1) * 2);
                    }

                }
            }
            else
            {
                // With skill 2 off, only the SpecialSkillM term can apply; without it, ADOD keeps
                // the smoke value set above.
                if (PD.GetComponent<PlayerData> ().MeS5 > 0 && OD.GetComponent<Battle> ().SpecialSkillM)
                {
                    if (SmokeTime > 0)
                    {
                        ADOD = BDOD + 30+ (int)(12 + PD.GetComponent<PlayerData> ().MeS5 * 2);
                    }
                    else
                    {
                        ADOD = BDOD + (int)(12 + PD.GetComponent<PlayerData> ().MeS5 * 2);
                    }

                }
            }
        }


        //ADEF 技能獵人
        ADEF = BDEF;
        // Sect 2 raises defence while skill 2 runs, by 132 + MeS2 percent: BDEF 50 with MeS2 3
        // gives 50 × 135 / 100 = 67.5, truncated to 67.
        if (OD.GetComponent<SetGameMenu>().NowSect == 2)
        {
            if (PD.GetComponent<PlayerData> ().MeS2 > 0 && OD.GetComponent<Battle> ().Skill2Time > 0)
            {
                ADEF = (int)(BDEF * (132 + PD.GetComponent<PlayerData> ().MeS2 * 1) / 100f);
            }
        }

        //ASPE 技能獵人

        ASPE = BSPE;
        //AASPE 技能獵人
        AASPE = BASPE;
    }

    /// <summary>
    /// Scrolls the three battle message lines down by one. BIF3 must take BIF2 before BIF2 takes
    /// BIF1; in the other order BIF1 would land in both lines and BIF2 would be lost. BIF1 keeps
    /// its old text until the caller writes the new message, as Reload does.
    /// </summary>
    public void ClearBIF()
    {

        OD.GetComponent<TalkStr> ().BIF3 = OD.GetComponent<TalkStr> ().BIF2;
        OD.GetComponent<TalkStr> ().BIF2 = OD.GetComponent<TalkStr> ().BIF1;
    }

    /// <summary>
    /// Resolves one attack action. After resetting the per-action totals it picks hits by the
    /// active slot: ATK2 for a loaded weapon or one that takes no ammo, ATK3 when rounds are out or
    /// the bag entry has a zero code, DoubleATK for the off-hand follow-up, and AmmoCount to spend
    /// rounds. It ends with ATKRecover, which heals from this action's totals, and NextRound.
    /// </summary>
    public void ATK1()
    {
        TotalATKTime = 0;
        TotalDMG = 0;
        TotalBreakDMG = 0;
        HaveAmmo = true;
        // Zeroes the bleed totals so that ATKRecover sees only this action's bleed damage.
        BreakStart ();
        if (NowWeapon == 1)
        {
            // Slot 1 takes ammo. With rounds loaded, ATK2 fires and AmmoCount spends what it
            // fired; when the slot is empty, the SpecialWeapon path lets the off-hand's rounds
            // decide what follows ATK3.
            if (MaxAmmo1 != 0)
            {
                if (Ammo1 != 0)
                {
                    ATK2 ();
                    DoubleATK ();
                    AmmoCount ();
                }
                else if (SpecialWeapon)
                {
                    // The off-hand takes ammo: with rounds, DoubleATK fires it and AmmoCount
                    // charges it; without rounds, only ATK3 runs.
                    if (MaxAmmo2 > 0)
                    {
                        if (Ammo2 > 0)
                        {
                            ATK3 ();
                            DoubleATK ();
                            AmmoCount ();
                        }
                        else
                        {
                            ATK3 ();
                            HaveAmmo = false;
                        }
                    }
                    else
                    {
                        // The off-hand takes no ammo, so DoubleATK runs without AmmoCount; the
                        // empty slot 1 has nothing to charge either.
                        ATK3 ();
                        DoubleATK ();
                    }

                }
                else
                {
                    // AmmoCount skips a slot with 0 rounds, so it charges nothing here; HaveAmmo
                    // reports the empty weapon.
                    ATK3 ();
                    DoubleATK ();
                    AmmoCount ();
                    HaveAmmo = false;
                }
            }
            else
            {
                // Slot 1 takes no ammo. Each sub-branch picks ATK2 when the bag entry for the
                // equipped index has a nonzero x and ATK3 otherwise; index 0 always gets ATK3.
                if (SpecialWeapon)
                {
                    if (MaxAmmo2 > 0)
                    {
                        if (Ammo2 > 0)
                        {
                            if (OD.GetComponent<SetGameMenu>().NowEquip1 != 0)
                            {
                                // NowEquip1 counts from 1 while WeaponSpace is indexed from 0,
                                // hence the − 1.
                                if (PD.GetComponent<Bag> ().WeaponSpace [OD.GetComponent<SetGameMenu>().NowEquip1 - 1].x != 0)
                                {
                                    ATK2 ();
                                }
                                else
                                {
                                    ATK3 ();
                                }
                            }
                            else
                            {
                                ATK3 ();
                            }
                            // AmmoCount skips slot 1 because MaxAmmo1 is 0, so only the off-hand's
                            // rounds are spent.
                            DoubleATK ();
                            AmmoCount ();
                        }
                        else
                        {
                            if (OD.GetComponent<SetGameMenu>().NowEquip1 != 0)
                            {
                                if (PD.GetComponent<Bag> ().WeaponSpace [OD.GetComponent<SetGameMenu>().NowEquip1 - 1].x != 0)
                                {
                                    ATK2 ();
                                }
                                else
                                {
                                    ATK3 ();
                                }
                            }
                            else
                            {
                                ATK3 ();
                            }
                            ATK3 ();
                        }
                    }
                    else
                    {
                        if (OD.GetComponent<SetGameMenu>().NowEquip1 != 0)
                        {
                            if (PD.GetComponent<Bag> ().WeaponSpace [OD.GetComponent<SetGameMenu>().NowEquip1 - 1].x != 0)
                            {
                                ATK2 ();
                            }
                            else
                            {
                                ATK3 ();
                            }
                        }
                        else
                        {
                            ATK3 ();
                        }
                        DoubleATK ();
                    }

                }
                else
                {
                    // Without SpecialWeapon this is a single ATK2 or ATK3, with no follow-up and
                    // no ammo to spend.
                    if (OD.GetComponent<SetGameMenu>().NowEquip1 != 0)
                    {
                        if (PD.GetComponent<Bag> ().WeaponSpace [OD.GetComponent<SetGameMenu>().NowEquip1 - 1].x != 0)
                        {
                            ATK2 ();
                        }
                        else
                        {
                            ATK3 ();
                        }
                    }
                    else
                    {
                        ATK3 ();
                    }
                }
            }
        }
        else if (NowWeapon == 2)
        {
            // Slot 2 mirrors slot 1 without the off-hand fallback; DoubleATK can still fire slot 1
            // as the off-hand.
            if (MaxAmmo2 != 0)
            {
                if (Ammo2 != 0)
                {
                    ATK2 ();
                    DoubleATK ();
                    AmmoCount ();
                }
                else
                {
                    ATK3 ();
                    DoubleATK ();
                    AmmoCount ();
                    HaveAmmo = false;
                }
            }
            else
            {
                if (OD.GetComponent<SetGameMenu>().NowEquip2 != 0)
                {
                    if (PD.GetComponent<Bag> ().WeaponSpace [OD.GetComponent<SetGameMenu>().NowEquip2 - 1].x != 0)
                    {
                        ATK2 ();
                    }
                    else
                    {
                        ATK3 ();
                    }
                }
                else
                {
                    ATK3 ();
                }
                DoubleATK ();
            }
        }
        else if (NowWeapon == 3)
        {
            // Slot 3 has no DoubleATK call; DoubleATK does nothing while slot 3 is active.
            if (MaxAmmo3 != 0)
            {
                if (Ammo3 != 0)
                {
                    ATK2 ();
                    AmmoCount ();
                }
                else
                {
                    ATK3 ();
                    HaveAmmo = false;
                }
            }
            else
            {
                if (OD.GetComponent<SetGameMenu>().NowEquip3 != 0)
                {
                    if (PD.GetComponent<Bag> ().WeaponSpace [OD.GetComponent<SetGameMenu>().NowEquip3 - 1].x != 0)
                    {
                        ATK2 ();
                    }
                    else
                    {
                        ATK3 ();
                    }
                }
                else
                {
                    ATK3 ();
                }
            }
        }

        // ATKRecover must follow every hit method because it heals from the final TotalDMG and
        // TotalBreakDMG; NextRound then ticks the timers and hands over the turn.
        ATKRecover ();
        NextRound ();
    }



    /// <summary>
    /// Fires the active weapon for AASPE shots, capped by the rounds loaded when the weapon takes
    /// ammo. Each shot is rolled for a critical against ACRI and reduced by EDEF. It zeroes
    /// TotalDMG first, which is why ATK1 always runs it before ATK3 or DoubleATK. The total comes
    /// off EHP once, after the loop.
    /// </summary>
    public void ATK2()
    {

        TotalDMG = 0;

        // AASPE 3 with 2 rounds loaded gives 2 shots; for a weapon that takes no ammo the cap is
        // skipped.
        ATKTime = AASPE;

        if (NowWeapon == 1)
        {
            if (MaxAmmo1 > 0)
            {
                if (Ammo1 < AASPE)
                {
                    ATKTime = Ammo1;
                }
            }
        }
        else if (NowWeapon == 2)
        {
            if (MaxAmmo2 > 0)
            {
                if (Ammo2 < AASPE)
                {
                    ATKTime = Ammo2;
                }
            }
        }
        else if (NowWeapon == 3)
        {
            if (MaxAmmo3 > 0)
            {
                if (Ammo3 < AASPE)
                {
                    ATKTime = Ammo3;
                }
            }
        }

        TotalATKTime += ATKTime;

        CriticalTime = 0;
        // ACRI is a percent. Random.value lies in 0 to 1 inclusive and a roll above this fraction
        // is a normal hit, so ACRI 100 makes every shot critical.
        PlayerCRI = ACRI / 100f;
        while (ATKTime > 0)
        {

            isCritical = (UnityEngine.Random.value);
            if (isCritical > PlayerCRI)
            {
                // Normal hit: AATK minus EDEF, but at least 1, so AATK 56 against EDEF 20 adds 36.
                if (AATK > OD.GetComponent<Enemy> ().EDEF)
                {
                    TotalDMG = TotalDMG + AATK - OD.GetComponent<Enemy> ().EDEF;
                }
                else
                {
                    TotalDMG = TotalDMG + 1;
                }
            }
            else
            {
                // Sect 2 criticals add the skill's bonus percent while skill 2 runs.
                if (OD.GetComponent<SetGameMenu>().NowSect == 2)
                {
                    if (OD.GetComponent<Battle> ().Skill2Time > 0)
                    {
                        if (OD.GetComponent<Battle> ().SpecialSkill)
                        {
                            // The percent is ACDMG plus 100 + (AsS2 − 1) × 15 plus, once, 90 +
                            // (AsS4 − 1) × 15. AATK 56, ACDMG 150, AsS2 1 and AsS4 1 give 56 × 340
                            // / 100 = 190.4, truncated to 190, minus EDEF 20 = 170.
                            if (AATK * (ACDMG + (100 + (PD.GetComponent<PlayerData> ().AsS2 - 1) * 15) + (90 + (PD.GetComponent<PlayerData> ().AsS4 - 1) * 15)) / 100f > OD.GetComponent<Enemy> ().EDEF)
                            {
                                TotalDMG = TotalDMG + (int)(AATK * (ACDMG + (100 + (PD.GetComponent<PlayerData> ().AsS2 - 1) * 15) + (90 + (PD.GetComponent<PlayerData> ().AsS4 - 1) * 15)) / 100f) - OD.GetComponent<Enemy> ().EDEF;
                            }
                            else
                            {
                                TotalDMG = TotalDMG + 1;
                            }
                            // The AsS4 term applies to a single critical.
                            OD.GetComponent<Battle> ().SpecialSkill = false;
                        }
                        else
                        {
                            // Without the one-shot term, AATK 56, ACDMG 150 and AsS2 1 give 56 ×
                            // 250 / 100 − 20 = 120.
                            if (AATK * (ACDMG + (100 + (PD.GetComponent<PlayerData> ().AsS2 - 1) * 15)) / 100f > OD.GetComponent<Enemy> ().EDEF)
                            {
                                TotalDMG = TotalDMG + (int)(AATK * (ACDMG + (100 + (PD.GetComponent<PlayerData> ().AsS2 - 1) * 15)) / 100f) - OD.GetComponent<Enemy> ().EDEF;
                            }
                            else
                            {
                                TotalDMG = TotalDMG + 1;
                            }

                        }


                    }
                    else
                    {
                        // Integer division: AATK 56 with ACDMG 150 gives 84, minus EDEF 20 = 64.
                        if (((AATK * ACDMG) / 100) > OD.GetComponent<Enemy> ().EDEF)
                        {
                            TotalDMG = TotalDMG + (AATK * ACDMG) / 100 - OD.GetComponent<Enemy> ().EDEF;
                        }
                        else
                        {
                            TotalDMG = TotalDMG + 1;
                        }
                    }
                    // Clearing here means the sect 2 critical bonus is spent on the first critical
                    // that lands while the skill is active. The per-shot clear
                    // below clears it again for the same shot.
                    OD.GetComponent<Battle> ().Skill2Time = 0;
                }
                else
                {
                    // Other sects use the plain critical, AATK × ACDMG / 100 − EDEF, with at least
                    // 1.
                    if (((AATK * ACDMG) / 100) > OD.GetComponent<Enemy> ().EDEF)
                    {
                        TotalDMG = TotalDMG + (AATK * ACDMG) / 100 - OD.GetComponent<Enemy> ().EDEF;
                    }
                    else
                    {
                        TotalDMG = TotalDMG + 1;
                    }
                }
                // Counts the critical and, in sect 2, grants SP through AssassinRecover at one
                // point per critical.
                CriticalTime = CriticalTime + 1;
                AssassinRecover ();
            }
            if (OD.GetComponent<SetGameMenu>().NowSect == 2)
            {
                // In sect 2 this clears Skill2Time after every shot, critical or not. So the sect
                // 2 skill bonus on a critical can only apply to the first shot of a volley, and
                // ADEF drops back to the base formula from the next frame.
                OD.GetComponent<Battle> ().Skill2Time = 0;
            }
            // The burst is spent per shot, but AATK is not recomputed inside this loop, so the
            // doubled value holds for the rest of the volley and drops on the next frame.
            if (BurstAmmoTime > 0)
            {
                BurstAmmoTime--;
            }
            // Each shot may add a bleed and a bleed burst through BleedCount, which lowers EHP on
            // its own.
            BleedCount ();
            ATKTime--;

        }

        // Clamps at 0: EHP 30 with TotalDMG 45 ends at 0.
        if (EHP > TotalDMG)
        {
            EHP = EHP - TotalDMG;
        }
        else
        {
            EHP = 0;
        }
    }
    /// <summary>
    /// Lowers each round-based timer by one per round, never below 0. NextRound calls it first, so
    /// a timer that was 1 has already run out when the recovery steps check it in the same round.
    /// </summary>
    public void BuffTime()
    {
        if (OD.GetComponent<Battle> ().Skill1Time > 0)
        {
            OD.GetComponent<Battle> ().Skill1Time--; //如果技能獵人剩餘技能時間 > 0DNT，剩餘技能時間 - 1
        }
        if (OD.GetComponent<Battle> ().Skill2Time > 0)
        {
            OD.GetComponent<Battle> ().Skill2Time--; //如果技能獵人剩餘技能時間 > 0DNT，剩餘技能時間 - 1
        }
        if (PainKillerTime > 0)
        {
            PainKillerTime--;
        }
        if (SmokeTime > 0)
        {
            SmokeTime--;
        }
        if (BurstAmmoTime > 0)
        {
            // BurstAmmoTime also drops per shot in the hit loops, so it runs out at whichever
            // limit comes first.
            BurstAmmoTime--;
        }
        if (BurstAmmoCold > 0)
        {
            BurstAmmoCold--;
        }
    }

    /// <summary>
    /// Fires the other slot's weapon as a follow-up when sect 3 and WaS3 hold and both slots carry
    /// weapon code 1, 10, 11 or 12, the test isSpecial uses for SpecialWeapon. It spends no rounds
    /// itself; ATK1 calls AmmoCount afterwards, which charges both slots while SpecialWeapon is
    /// set. Its damage is collected in TotalDMG2 and taken from EHP separately, because ATK2 or
    /// ATK3 already applied their own part.
    /// </summary>
    private void DoubleATK()
    {
        if (OD.GetComponent<Battle> ().NowWeapon != 3)
        {
            if (OD.GetComponent<SetGameMenu>().NowSect == 3)
            {
                if (PD.GetComponent<PlayerData> ().WaS3 > 0)
                {
                    if (GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip1).x == 1 || GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip1).x == 10 || GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip1).x == 11 || GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip1).x == 12)
                    {
                        if (GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip2).x == 1 || GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip2).x == 10 || GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip2).x == 11 || GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip2).x == 12)
                        {
                            if (NowWeapon == 1)
                            {
                                TotalDMG2 = 0;
                                // Shots come from the off-hand's own speed and are capped by its
                                // rounds only if it takes ammo: speed 3 with 1 round loaded gives
                                // 1 shot.
                                ATKTime2 = GetWeaponSPE (OD.GetComponent<SetGameMenu>().NowEquip2);

                                if (Ammo2 < GetWeaponSPE (OD.GetComponent<SetGameMenu>().NowEquip2) && MaxAmmo2 > 0)
                                {
                                    ATKTime2 = Ammo2;
                                }

                                TotalATKTime += ATKTime2;

                                CriticalTime2 = 0;
                                // Each off-hand branch rolls against the off-hand slot's own
                                // critical chance and damage.
                                PlayerCRI = PD.GetComponent<PlayerData> ().Critical2 / 100f;
                                while (ATKTime2 > 0)
                                {

                                    isCritical = (UnityEngine.Random.value);
                                    if (isCritical > PlayerCRI)
                                    {
                                        // Off-hand normal hit: ATK2 minus EDEF, at least 1, so 40
                                        // against 20 adds 20.
                                        if (PD.GetComponent<PlayerData> ().ATK2 > OD.GetComponent<Enemy> ().EDEF)
                                        {
                                            TotalDMG2 = TotalDMG2 + (int)PD.GetComponent<PlayerData> ().ATK2 - OD.GetComponent<Enemy> ().EDEF;
                                        }
                                        else
                                        {
                                            TotalDMG2 = TotalDMG2 + 1;
                                        }
                                    }
                                    else
                                    {
                                        // Off-hand criticals go straight into CriticalTime and
                                        // also feed AssassinRecover.
                                        CriticalTime = CriticalTime + 1;
                                        AssassinRecover ();
                                        if ((int)PD.GetComponent<PlayerData> ().ATK2 * 2 > OD.GetComponent<Enemy> ().EDEF)
                                        {
                                            // A critical adds ATK2 × CriticalDMG2 / 100, e.g. 40 ×
                                            // 150 / 100 = 60, when twice ATK2 beats EDEF;
                                            // otherwise it adds 1.
                                            TotalDMG2 = TotalDMG2 + (int)(PD.GetComponent<PlayerData> ().ATK2 * PD.GetComponent<PlayerData> ().CriticalDMG2 / 100f);
                                        }
                                        else
                                        {
                                            TotalDMG2 = TotalDMG2 + 1;
                                        }
                                    }
                                    if (BurstAmmoTime > 0)
                                    {
                                        BurstAmmoTime--;
                                    }
                                    BleedCount ();
                                    ATKTime2--;

                                }
                            }
                            else
                            {
                                // With slot 2 active the off-hand is slot 1, read with the slot 1
                                // stats ATK, Critical and CriticalDMG.
                                TotalDMG2 = 0;
                                ATKTime2 = GetWeaponSPE (OD.GetComponent<SetGameMenu>().NowEquip1);

                                if (Ammo1 < GetWeaponSPE (OD.GetComponent<SetGameMenu>().NowEquip1) && MaxAmmo1 > 0)
                                {
                                    ATKTime2 = Ammo1;
                                }

                                TotalATKTime += ATKTime2;

                                CriticalTime2 = 0;
                                PlayerCRI = PD.GetComponent<PlayerData> ().Critical / 100f;
                                while (ATKTime2 > 0)
                                {

                                    isCritical = (UnityEngine.Random.value);
                                    if (isCritical > PlayerCRI)
                                    {
                                        if (PD.GetComponent<PlayerData> ().ATK > OD.GetComponent<Enemy> ().EDEF)
                                        {
                                            TotalDMG2 = TotalDMG2 + (int)PD.GetComponent<PlayerData> ().ATK - OD.GetComponent<Enemy> ().EDEF;
                                        }
                                        else
                                        {
                                            TotalDMG2 = TotalDMG2 + 1;
                                        }
                                    }
                                    else
                                    {
                                        CriticalTime = CriticalTime + 1;
                                        AssassinRecover ();
                                        // A critical adds ATK × CriticalDMG / 100 when that value
                                        // beats EDEF, so ATK 40 at 150 adds 60.
                                        if ((int)PD.GetComponent<PlayerData> ().ATK * PD.GetComponent<PlayerData> ().CriticalDMG / 100f > OD.GetComponent<Enemy> ().EDEF)
                                        {
                                            TotalDMG2 = TotalDMG2 + (int)(PD.GetComponent<PlayerData> ().ATK * PD.GetComponent<PlayerData> ().CriticalDMG / 100f);
                                        }
                                        else
                                        {
                                            TotalDMG2 = TotalDMG2 + 1;
                                        }
                                    }
                                    if (BurstAmmoTime > 0)
                                    {
                                        BurstAmmoTime--;
                                    }
                                    BleedCount ();
                                    ATKTime2--;

                                }
                            }
                            // ATK2 or ATK3 already took their damage from EHP, so only the
                            // off-hand part is subtracted here.
                            TotalDMG = TotalDMG + TotalDMG2;
                            if (EHP > TotalDMG2)
                            {
                                EHP = EHP - TotalDMG2;
                            }
                            else
                            {
                                EHP = 0;
                            }
                            CriticalTime = CriticalTime + CriticalTime2;
                        }


                    }
                }
            }
        }
    }
    /// <summary>
    /// In sect 3 with WaS4, heals a share of this action's weapon and bleed damage: 0.6% at level 1
    /// plus 0.1% per further level, rounded up. 200 damage at WaS4 1 gives 200 × 0.6 / 100 = 1.2,
    /// so 2 HP. The heal stops at MaxHP, and HP already above MaxHP fails the test and is set to
    /// MaxHP.
    /// </summary>
    private void ATKRecover()
    {
        if (OD.GetComponent<SetGameMenu>().NowSect == 3)
        {
            if (PD.GetComponent<PlayerData> ().WaS4 > 0)
            {

                if (PD.GetComponent<PlayerData> ().HP + Mathf.Ceil ((TotalDMG + TotalBreakDMG) * (0.6f + (PD.GetComponent<PlayerData> ().WaS4 - 1) * 0.1f) / 100f) <= PD.GetComponent<PlayerData> ().MaxHP)
                {
                    PD.GetComponent<PlayerData> ().HP = PD.GetComponent<PlayerData> ().HP + Mathf.Ceil ((TotalDMG + TotalBreakDMG) * (0.6f + (PD.GetComponent<PlayerData> ().WaS4 - 1) * 0.1f) / 100f);

                }
                else
                {
                    PD.GetComponent<PlayerData> ().HP = PD.GetComponent<PlayerData> ().MaxHP;

                }
            }
        }
    }
    /// <summary>
    /// Gives 1 SP per critical in sect 2 once AsS4 is learned, up to MaxSP; the hit loops call it
    /// for each critical, so a volley with 3 criticals can give 3 SP.
    /// </summary>
    private void AssassinRecover()
    {
        if (OD.GetComponent<SetGameMenu>().NowSect == 2)
        {
            if (PD.GetComponent<PlayerData> ().AsS4 > 0)
            {
                if (PD.GetComponent<PlayerData> ().SP < PD.GetComponent<PlayerData> ().MaxSP)
                {
                    PD.GetComponent<PlayerData> ().SP = PD.GetComponent<PlayerData> ().SP + 1;
                }
            }
        }
    }
    /// <summary>
    /// In sect 3 with WaS3 and armor codes 4, 8 and 12 in the hat, body and foot slots, heals MaxHP
    /// × (1.2 + (WaS3 − 1) × 0.2) / 100 once per round, rounded up and capped at MaxHP. MaxHP 300
    /// at WaS3 1 gives 3.6, so 4 HP.
    /// </summary>
    private void WarriorRecover()
    {
        if (OD.GetComponent<SetGameMenu>().NowSect == 3)
        {
            if (PD.GetComponent<PlayerData> ().WaS3 > 0)
            {
                if (OD.GetComponent<Battle> ().GetArmorV (OD.GetComponent<SetGameMenu>().NowHat).x == 4 && OD.GetComponent<Battle> ().GetArmorV (OD.GetComponent<SetGameMenu>().NowBody).x == 8 && OD.GetComponent<Battle> ().GetArmorV (OD.GetComponent<SetGameMenu>().NowFoot).x == 12)
                {
                    if (PD.GetComponent<PlayerData> ().HP + Mathf.Ceil (PD.GetComponent<PlayerData> ().MaxHP * (1.2f + (PD.GetComponent<PlayerData> ().WaS3 - 1) * 0.2f) / 100f) <= PD.GetComponent<PlayerData> ().MaxHP)
                    {
                        PD.GetComponent<PlayerData> ().HP = PD.GetComponent<PlayerData> ().HP + Mathf.Ceil (PD.GetComponent<PlayerData> ().MaxHP * (1.2f + (PD.GetComponent<PlayerData> ().WaS3 - 1) * 0.2f) / 100f);

                    }
                    else
                    {
                        PD.GetComponent<PlayerData> ().HP = PD.GetComponent<PlayerData> ().MaxHP;

                    }
                }
            }
        }
    }


    /// <summary>
    /// Deals two fixed hits from BaseATK with a 15% critical chance. A normal hit deals BaseATK −
    /// EDEF, at least 1; a critical adds twice BaseATK when that beats EDEF, otherwise 1. Unlike
    /// ATK2 it does not zero TotalDMG, so PunchDMG adds to whatever ATK2 dealt earlier in the same
    /// action.
    /// </summary>
    public void ATK3()
    {

        PunchDMG = 0;

        ATKTime = 2;

        // TotalATKTime gains 2 per call, the same count as the loop below.
        TotalATKTime += 2;

        CriticalTime = 0;
        // Fixed 15%: a roll of 0.15 or less is a critical.
        PlayerCRI = 15.00f / 100f;

        while (ATKTime > 0)
        {

            isCritical = (UnityEngine.Random.value);
            if (OD.GetComponent<SetGameMenu>().NowSect == 3)
            {
                // Sect 3 skill 1 scales BaseATK by (130 + (WaS1 − 1) × 5) percent. BaseATK 20 at
                // WaS1 1 gives 26, so a normal hit on EDEF 10 adds 16 and a critical adds 52.
                if (OD.GetComponent<Battle> ().Skill1Time > 0)
                {
                    if (isCritical > PlayerCRI)
                    {
                        if ((PD.GetComponent<PlayerData> ().BaseATK * (130 + (PD.GetComponent<PlayerData> ().WaS1 - 1) * 5) / 100f) > OD.GetComponent<Enemy> ().EDEF)
                        {
                            PunchDMG = PunchDMG + (int)(PD.GetComponent<PlayerData> ().BaseATK * (130 + (PD.GetComponent<PlayerData> ().WaS1 - 1) * 5) / 100f) - OD.GetComponent<Enemy> ().EDEF;
                        }
                        else
                        {
                            PunchDMG = PunchDMG + 1;
                        }
                    }
                    else
                    {
                        CriticalTime = CriticalTime + 1;
                        AssassinRecover ();

                        if (((int)PD.GetComponent<PlayerData> ().BaseATK * (130 + (PD.GetComponent<PlayerData> ().WaS1 - 1) * 5) / 100f * 2) > OD.GetComponent<Enemy> ().EDEF)
                        {
                            PunchDMG = PunchDMG + (int)(PD.GetComponent<PlayerData> ().BaseATK * 2 * (130 + (PD.GetComponent<PlayerData> ().WaS1 - 1) * 5) / 100f);
                        }
                        else
                        {
                            PunchDMG = PunchDMG + 1;
                        }
                    }
                }
                else
                {
                    if (isCritical > PlayerCRI)
                    {
                        if (PD.GetComponent<PlayerData> ().BaseATK > OD.GetComponent<Enemy> ().EDEF)
                        {
                            PunchDMG = PunchDMG + (int)PD.GetComponent<PlayerData> ().BaseATK - OD.GetComponent<Enemy> ().EDEF;
                        }
                        else
                        {
                            PunchDMG = PunchDMG + 1;
                        }
                    }
                    else
                    {
                        CriticalTime = CriticalTime + 1;
                        AssassinRecover ();
                        if ((int)PD.GetComponent<PlayerData> ().BaseATK * 2 > OD.GetComponent<Enemy> ().EDEF)
                        {
                            PunchDMG = PunchDMG + (int)PD.GetComponent<PlayerData> ().BaseATK * 2;
                        }
                        else
                        {
                            PunchDMG = PunchDMG + 1;
                        }
                    }
                }
            }
            else
            {
                if (isCritical > PlayerCRI)
                {
                    if (PD.GetComponent<PlayerData> ().BaseATK > OD.GetComponent<Enemy> ().EDEF)
                    {
                        PunchDMG = PunchDMG + (int)PD.GetComponent<PlayerData> ().BaseATK - OD.GetComponent<Enemy> ().EDEF;
                    }
                    else
                    {
                        PunchDMG = PunchDMG + 1;
                    }
                }
                else
                {
                    CriticalTime = CriticalTime + 1;
                    AssassinRecover ();
                    if ((int)PD.GetComponent<PlayerData> ().BaseATK * 2 > OD.GetComponent<Enemy> ().EDEF)
                    {
                        PunchDMG = PunchDMG + (int)PD.GetComponent<PlayerData> ().BaseATK * 2;
                    }
                    else
                    {
                        PunchDMG = PunchDMG + 1;
                    }
                }
            }
            // In sect 2, Skill2Time is cleared after each hit here as well, as in ATK2.
            if (OD.GetComponent<SetGameMenu>().NowSect == 2)
            {
                OD.GetComponent<Battle> ().Skill2Time = 0;
            }
            if (BurstAmmoTime > 0)
            {
                BurstAmmoTime--;
            }
            BleedCount ();
            ATKTime--;

        }

        // EHP loses only PunchDMG here, since any ATK2 damage was already taken.
        if (EHP > PunchDMG)
        {
            EHP = EHP - PunchDMG;
        }
        else
        {
            EHP = 0;
        }
        TotalDMG = TotalDMG + PunchDMG;
    }



    /// <summary>
    /// Ends the player's round in a fixed order: timers tick, then SP, painkiller and sect 3 armor
    /// healing apply, and finally the turn passes. ATK1 and Reload both finish here, so an attack
    /// and a reload each cost one round.
    /// </summary>
    public void NextRound()
    {
        BuffTime ();
        SkillPointRecover ();
        PainKillerRecover ();
        WarriorRecover ();
        EnemyRound ();
    }
    /// <summary>
    /// Ends a battle. It clears timers, flags and enemy debuffs, and clamps HP over MaxHP back to
    /// MaxHP. PainKillerTime is left running: a painkiller heals for six actions, in battle or out. Rounds still loaded go back to the bag by each weapon's ammo type before the slot
    /// counts are zeroed, so unused ammo is not lost.
    /// </summary>
    public void BattleFinish()
    {
        // These fields are written on the Battle component of OtherData, like the other skill
        // timer reads in this class.
        OD.GetComponent<Battle> ().Skill1Time = 0;
        OD.GetComponent<Battle> ().Skill2Time = 0;
        OD.GetComponent<Battle> ().SmokeTime = 0;
        OD.GetComponent<Battle> ().BurstAmmoTime = 0;
        OD.GetComponent<Battle> ().BurstAmmoCold = 0;
        OD.GetComponent<Battle> ().SpecialSkill = false;
        OD.GetComponent<Battle> ().isBattle = false;
        OD.GetComponent<Enemy> ().Trap = 0;
        OD.GetComponent<Enemy> ().Debuff = 0;
        OD.GetComponent<Enemy> ().WasteAcidTime = 0;
        // Trims HP above MaxHP, such as the sect 2 painkiller overheal up to twice MaxHP.
        if (PD.GetComponent<PlayerData> ().HP > PD.GetComponent<PlayerData> ().MaxHP)
        {
            PD.GetComponent<PlayerData> ().HP = PD.GetComponent<PlayerData> ().MaxHP;
        }
        // Each slot's weapon code picks the bag pool by its ammo type: 1 heavy, 2 light, 3
        // shotgun; any other type code adds nothing.
        if (OD.GetComponent<GetWeaponAndArmor> ().GetAmmoType (GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip1).x) == 1)
        {
            PD.GetComponent<Bag> ().HeavyAmmo = PD.GetComponent<Bag> ().HeavyAmmo + Ammo1;
        }
        else if (OD.GetComponent<GetWeaponAndArmor> ().GetAmmoType (GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip1).x) == 2)
        {
            PD.GetComponent<Bag> ().LightAmmo = PD.GetComponent<Bag> ().LightAmmo + Ammo1;
        }
        else if (OD.GetComponent<GetWeaponAndArmor> ().GetAmmoType (GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip1).x) == 3)
        {
            PD.GetComponent<Bag> ().ShotgunAmmo = PD.GetComponent<Bag> ().ShotgunAmmo + Ammo1;
        }

        if (OD.GetComponent<GetWeaponAndArmor> ().GetAmmoType (GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip2).x) == 1)
        {
            PD.GetComponent<Bag> ().HeavyAmmo = PD.GetComponent<Bag> ().HeavyAmmo + Ammo2;
        }
        else if (OD.GetComponent<GetWeaponAndArmor> ().GetAmmoType (GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip2).x) == 2)
        {
            PD.GetComponent<Bag> ().LightAmmo = PD.GetComponent<Bag> ().LightAmmo + Ammo2;
        }
        else if (OD.GetComponent<GetWeaponAndArmor> ().GetAmmoType (GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip2).x) == 3)
        {
            PD.GetComponent<Bag> ().ShotgunAmmo = PD.GetComponent<Bag> ().ShotgunAmmo + Ammo2;
        }

        if (OD.GetComponent<GetWeaponAndArmor> ().GetAmmoType (GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip3).x) == 1)
        {
            PD.GetComponent<Bag> ().HeavyAmmo = PD.GetComponent<Bag> ().HeavyAmmo + Ammo3;
        }
        else if (OD.GetComponent<GetWeaponAndArmor> ().GetAmmoType (GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip3).x) == 2)
        {
            PD.GetComponent<Bag> ().LightAmmo = PD.GetComponent<Bag> ().LightAmmo + Ammo3;
        }
        else if (OD.GetComponent<GetWeaponAndArmor> ().GetAmmoType (GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip3).x) == 3)
        {
            PD.GetComponent<Bag> ().ShotgunAmmo = PD.GetComponent<Bag> ().ShotgunAmmo + Ammo3;
        }

        // The counts are zeroed only after the transfer above, so the loaded rounds reach the bag
        // first.
        OD.GetComponent<Battle> ().Ammo1 = 0;
        OD.GetComponent<Battle> ().Ammo2 = 0;
        OD.GetComponent<Battle> ().Ammo3 = 0;
        OD.GetComponent<Battle> ().NowWeapon = 1;




        // Clears all three message lines so the next battle starts with an empty log.
        OD.GetComponent<TalkStr> ().BIF1 = null;
        OD.GetComponent<TalkStr> ().BIF2 = null;
        OD.GetComponent<TalkStr> ().BIF3 = null;

        // Unity names instantiated copies with a (Clone) suffix, so the menus are looked up by
        // that name and destroyed if present.
        if (GameObject.Find ("BattleFinishMenu(Clone)") != null)
        {
            Destroy (GameObject.Find ("BattleFinishMenu(Clone)"));
        }

        if (GameObject.Find ("BattleMenu(Clone)") != null)
        {
            Destroy (GameObject.Find ("BattleMenu(Clone)"));
        }
        // When Story equals 212, control passes to OtherMenu.InStoryByTMInv.
        if (PD.GetComponent<PlayerData> ().Story == 212)
        {
            OD.GetComponent<OtherMenu> ().InStoryByTMInv ();
        }
    }
    /// <summary>
    /// Maps an equip index 1 to 10 onto bag slots WS1 to WS10 and asks GetWeaponAndArmor for the
    /// magazine size of that slot's weapon code, its x component. Any other index, including 0 for
    /// an empty slot, returns 0, which this class reads as a weapon that takes no ammo.
    /// </summary>
    private int GetWeaponAmmo(int p)
    {
        if (p == 1)
        {
            return (int)OD.GetComponent<GetWeaponAndArmor> ().GetWeaponAmmo (PD.GetComponent<Bag> ().WS1.x);
        }
        else if (p == 2)
        {
            return (int)OD.GetComponent<GetWeaponAndArmor> ().GetWeaponAmmo (PD.GetComponent<Bag> ().WS2.x);
        }
        else if (p == 3)
        {
            return (int)OD.GetComponent<GetWeaponAndArmor> ().GetWeaponAmmo (PD.GetComponent<Bag> ().WS3.x);
        }
        else if (p == 4)
        {
            return (int)OD.GetComponent<GetWeaponAndArmor> ().GetWeaponAmmo (PD.GetComponent<Bag> ().WS4.x);
        }
        else if (p == 5)
        {
            return (int)OD.GetComponent<GetWeaponAndArmor> ().GetWeaponAmmo (PD.GetComponent<Bag> ().WS5.x);
        }
        else if (p == 6)
        {
            return (int)OD.GetComponent<GetWeaponAndArmor> ().GetWeaponAmmo (PD.GetComponent<Bag> ().WS6.x);
        }
        else if (p == 7)
        {
            return (int)OD.GetComponent<GetWeaponAndArmor> ().GetWeaponAmmo (PD.GetComponent<Bag> ().WS7.x);
        }
        else if (p == 8)
        {
            return (int)OD.GetComponent<GetWeaponAndArmor> ().GetWeaponAmmo (PD.GetComponent<Bag> ().WS8.x);
        }
        else if (p == 9)
        {
            return (int)OD.GetComponent<GetWeaponAndArmor> ().GetWeaponAmmo (PD.GetComponent<Bag> ().WS9.x);
        }
        else if (p == 10)
        {
            return (int)OD.GetComponent<GetWeaponAndArmor> ().GetWeaponAmmo (PD.GetComponent<Bag> ().WS10.x);
        }
        return 0;
    }
    /// <summary>
    /// Same lookup for shots per attack. An unmatched index returns 2, the same count GetStatus
    /// gives an empty slot 1 and ATK3 fires.
    /// </summary>
    private int GetWeaponSPE(int p)
    {
        if (p == 1)
        {
            return (int)OD.GetComponent<GetWeaponAndArmor> ().GetWeaponSPE (PD.GetComponent<Bag> ().WS1.x);
        }
        else if (p == 2)
        {
            return (int)OD.GetComponent<GetWeaponAndArmor> ().GetWeaponSPE (PD.GetComponent<Bag> ().WS2.x);
        }
        else if (p == 3)
        {
            return (int)OD.GetComponent<GetWeaponAndArmor> ().GetWeaponSPE (PD.GetComponent<Bag> ().WS3.x);
        }
        else if (p == 4)
        {
            return (int)OD.GetComponent<GetWeaponAndArmor> ().GetWeaponSPE (PD.GetComponent<Bag> ().WS4.x);
        }
        else if (p == 5)
        {
            return (int)OD.GetComponent<GetWeaponAndArmor> ().GetWeaponSPE (PD.GetComponent<Bag> ().WS5.x);
        }
        else if (p == 6)
        {
            return (int)OD.GetComponent<GetWeaponAndArmor> ().GetWeaponSPE (PD.GetComponent<Bag> ().WS6.x);
        }
        else if (p == 7)
        {
            return (int)OD.GetComponent<GetWeaponAndArmor> ().GetWeaponSPE (PD.GetComponent<Bag> ().WS7.x);
        }
        else if (p == 8)
        {
            return (int)OD.GetComponent<GetWeaponAndArmor> ().GetWeaponSPE (PD.GetComponent<Bag> ().WS8.x);
        }
        else if (p == 9)
        {
            return (int)OD.GetComponent<GetWeaponAndArmor> ().GetWeaponSPE (PD.GetComponent<Bag> ().WS9.x);
        }
        else if (p == 10)
        {
            return (int)OD.GetComponent<GetWeaponAndArmor> ().GetWeaponSPE (PD.GetComponent<Bag> ().WS10.x);
        }
        return 2;
    }
    /// <summary>
    /// Builds the display name from the weapon code (x) and quality (y) of bag slot 1 to 10; any
    /// other index returns the fixed empty-hand name.
    /// </summary>
    public string GetWeaponName(int p)
    {
        if (p == 1)
        {
            return PD.GetComponent<BagDetail> ().GetWeaponNameByCode ((int)PD.GetComponent<Bag> ().WS1.x, (int)PD.GetComponent<Bag> ().WS1.y);
        }
        else if (p == 2)
        {
            return PD.GetComponent<BagDetail> ().GetWeaponNameByCode ((int)PD.GetComponent<Bag> ().WS2.x, (int)PD.GetComponent<Bag> ().WS2.y);
        }
        else if (p == 3)
        {
            return PD.GetComponent<BagDetail> ().GetWeaponNameByCode ((int)PD.GetComponent<Bag> ().WS3.x, (int)PD.GetComponent<Bag> ().WS3.y);
        }
        else if (p == 4)
        {
            return PD.GetComponent<BagDetail> ().GetWeaponNameByCode ((int)PD.GetComponent<Bag> ().WS4.x, (int)PD.GetComponent<Bag> ().WS4.y);
        }
        else if (p == 5)
        {
            return PD.GetComponent<BagDetail> ().GetWeaponNameByCode ((int)PD.GetComponent<Bag> ().WS5.x, (int)PD.GetComponent<Bag> ().WS5.y);
        }
        else if (p == 6)
        {
            return PD.GetComponent<BagDetail> ().GetWeaponNameByCode ((int)PD.GetComponent<Bag> ().WS6.x, (int)PD.GetComponent<Bag> ().WS6.y);
        }
        else if (p == 7)
        {
            return PD.GetComponent<BagDetail> ().GetWeaponNameByCode ((int)PD.GetComponent<Bag> ().WS7.x, (int)PD.GetComponent<Bag> ().WS7.y);
        }
        else if (p == 8)
        {
            return PD.GetComponent<BagDetail> ().GetWeaponNameByCode ((int)PD.GetComponent<Bag> ().WS8.x, (int)PD.GetComponent<Bag> ().WS8.y);
        }
        else if (p == 9)
        {
            return PD.GetComponent<BagDetail> ().GetWeaponNameByCode ((int)PD.GetComponent<Bag> ().WS9.x, (int)PD.GetComponent<Bag> ().WS9.y);
        }
        else if (p == 10)
        {
            return PD.GetComponent<BagDetail> ().GetWeaponNameByCode ((int)PD.GetComponent<Bag> ().WS10.x, (int)PD.GetComponent<Bag> ().WS10.y);
        }
        return "拳头";
    }

    /// <summary>
    /// Picks the color for the quality (y) of bag slot 1 to 10; any other index gets opaque white.
    /// </summary>
    public Color GetWeaponColor(int p)
    {
        if (p == 1)
        {
            return PD.GetComponent<BagDetail> ().SetColorByQuality (PD.GetComponent<Bag> ().WS1.y);
        }
        else if (p == 2)
        {
            return PD.GetComponent<BagDetail> ().SetColorByQuality (PD.GetComponent<Bag> ().WS2.y);
        }
        else if (p == 3)
        {
            return PD.GetComponent<BagDetail> ().SetColorByQuality (PD.GetComponent<Bag> ().WS3.y);
        }
        else if (p == 4)
        {
            return PD.GetComponent<BagDetail> ().SetColorByQuality (PD.GetComponent<Bag> ().WS4.y);
        }
        else if (p == 5)
        {
            return PD.GetComponent<BagDetail> ().SetColorByQuality (PD.GetComponent<Bag> ().WS5.y);
        }
        else if (p == 6)
        {
            return PD.GetComponent<BagDetail> ().SetColorByQuality (PD.GetComponent<Bag> ().WS6.y);
        }
        else if (p == 7)
        {
            return PD.GetComponent<BagDetail> ().SetColorByQuality (PD.GetComponent<Bag> ().WS7.y);
        }
        else if (p == 8)
        {
            return PD.GetComponent<BagDetail> ().SetColorByQuality (PD.GetComponent<Bag> ().WS8.y);
        }
        else if (p == 9)
        {
            return PD.GetComponent<BagDetail> ().SetColorByQuality (PD.GetComponent<Bag> ().WS9.y);
        }
        else if (p == 10)
        {
            return PD.GetComponent<BagDetail> ().SetColorByQuality (PD.GetComponent<Bag> ().WS10.y);
        }
        return new Color (1f, 1f, 1f, 1f);
    }
    /// <summary>
    /// Returns the raw slot vector, whose x is the code read by DoubleATK, isSpecial and the ammo
    /// type lookups. The float index is compared exactly, so 1.5 matches nothing and gives the zero
    /// vector, whose x of 0 fails every code test.
    /// </summary>
    public Vector3 GetWeaponV(float p)
    {
        if (p == 1)
        {
            return PD.GetComponent<Bag> ().WS1;
        }
        else if (p == 2)
        {
            return PD.GetComponent<Bag> ().WS2;
        }
        else if (p == 3)
        {
            return PD.GetComponent<Bag> ().WS3;
        }
        else if (p == 4)
        {
            return PD.GetComponent<Bag> ().WS4;
        }
        else if (p == 5)
        {
            return PD.GetComponent<Bag> ().WS5;
        }
        else if (p == 6)
        {
            return PD.GetComponent<Bag> ().WS6;
        }
        else if (p == 7)
        {
            return PD.GetComponent<Bag> ().WS7;
        }
        else if (p == 8)
        {
            return PD.GetComponent<Bag> ().WS8;
        }
        else if (p == 9)
        {
            return PD.GetComponent<Bag> ().WS9;
        }
        else if (p == 10)
        {
            return PD.GetComponent<Bag> ().WS10;
        }
        return new Vector3 (0f, 0f, 0f);
    }
    /// <summary>
    /// Armor counterpart over AS1 to AS10; index 0 or any unmatched index returns the zero vector.
    /// </summary>
    public Vector3 GetArmorV(float p)
    {
        if (p == 1)
        {
            return PD.GetComponent<Bag> ().AS1;
        }
        else if (p == 2)
        {
            return PD.GetComponent<Bag> ().AS2;
        }
        else if (p == 3)
        {
            return PD.GetComponent<Bag> ().AS3;
        }
        else if (p == 4)
        {
            return PD.GetComponent<Bag> ().AS4;
        }
        else if (p == 5)
        {
            return PD.GetComponent<Bag> ().AS5;
        }
        else if (p == 6)
        {
            return PD.GetComponent<Bag> ().AS6;
        }
        else if (p == 7)
        {
            return PD.GetComponent<Bag> ().AS7;
        }
        else if (p == 8)
        {
            return PD.GetComponent<Bag> ().AS8;
        }
        else if (p == 9)
        {
            return PD.GetComponent<Bag> ().AS9;
        }
        else if (p == 10)
        {
            return PD.GetComponent<Bag> ().AS10;
        }
        return new Vector3 (0f, 0f, 0f);
    }

    /// <summary>
    /// Runs once per shot from every hit loop. In sect 3 with skill 1 on, each shot costs the
    /// player ceil(1% of MaxHP) but never takes HP below 1. With WaS5 learned a shot also applies a
    /// bleed: on every shot while skill 1 runs, on 15% of shots otherwise. BreakCount runs first,
    /// so an existing bleed bursts with its old BleedDMG and Debuff before they are reset to the
    /// new value and 3.
    /// </summary>
    private void BleedCount()
    {
        BreakDMG = 0;
        if (OD.GetComponent<SetGameMenu>().NowSect == 3)
        {
            if (OD.GetComponent<Battle> ().Skill1Time > 0)
            {
                // MaxHP 250 costs ceil(2.5) = 3 HP per shot; at HP 3 or less the else branch
                // leaves 1 HP.
                if (PD.GetComponent<PlayerData> ().HP > Mathf.Ceil (PD.GetComponent<PlayerData> ().MaxHP * 0.01f))
                {
                    PD.GetComponent<PlayerData> ().HP = PD.GetComponent<PlayerData> ().HP - Mathf.Ceil (PD.GetComponent<PlayerData> ().MaxHP * 0.01f);
                }
                else
                {
                    PD.GetComponent<PlayerData> ().HP = 1;
                }
            }

            if (PD.GetComponent<PlayerData> ().WaS5 > 0)
            {
                if (OD.GetComponent<Battle> ().Skill1Time > 0)
                {
                    // BreakCount runs only on this branch and still needs Debuff above 0 itself,
                    // so a target without a bleed takes the new one without a burst.
                    if (OD.GetComponent<Enemy> ().Debuff >= 0)
                    {
                        BreakCount ();
                        // BaseATK 20, WaS1 1 and WaS5 1 give 20 × 130 / 100 = 26, then 26 × 60 /
                        // 100 = 15.6, rounded up to 16.
                        OD.GetComponent<Enemy> ().BleedDMG = (int)Mathf.Ceil(PD.GetComponent<PlayerData> ().BaseATK * (130 + (PD.GetComponent<PlayerData> ().WaS1 - 1) * 5) / 100f * (60 + (PD.GetComponent<PlayerData> ().WaS5 - 1) * 10) / 100f);
                        OD.GetComponent<Enemy> ().Debuff = 3;
                    }
                    else
                    {
                        OD.GetComponent<Enemy> ().BleedDMG = (int)Mathf.Ceil(PD.GetComponent<PlayerData> ().BaseATK * (130 + (PD.GetComponent<PlayerData> ().WaS1 - 1) * 5) / 100f * (60 + (PD.GetComponent<PlayerData> ().WaS5 - 1) * 10) / 100f);
                        OD.GetComponent<Enemy> ().Debuff = 3;
                    }
                }
                else
                {
                    isBleed = (UnityEngine.Random.value);
                    // Without skill 1 the bleed skips the skill multiplier: BaseATK 20 at WaS5 1
                    // gives 20 × 60 / 100 = 12.
                    if (isBleed < 0.15f)
                    {
                        if (OD.GetComponent<Enemy> ().Debuff > 0)
                        {
                            BreakCount ();
                            OD.GetComponent<Enemy> ().BleedDMG = (int)Mathf.Ceil(PD.GetComponent<PlayerData> ().BaseATK * (60 + (PD.GetComponent<PlayerData> ().WaS5 - 1) * 10) / 100f);
                            OD.GetComponent<Enemy> ().Debuff = 3;
                        }
                        else
                        {
                            OD.GetComponent<Enemy> ().BleedDMG = (int)Mathf.Ceil(PD.GetComponent<PlayerData> ().BaseATK * (60 + (PD.GetComponent<PlayerData> ().WaS5 - 1) * 10) / 100f);
                            OD.GetComponent<Enemy> ().Debuff = 3;
                        }
                    }
                }

            }
        }
    }

//WaS5 痛擊 BleedDMG = BATK*(130+(WaS1-1)*5)/100*(60+(WaS5-1)*10)/100 Debuff = 3

    public void BreakStart()
    {
        // ATK1 calls this first, so the break totals cover a single action.
        TotalBreakDMG = 0;
        BreakDMG = 0;
        BreakCritical = 0;
    }
    /// <summary>
    /// Bursts an existing bleed in sect 3 with WaS5: BleedDMG × Debuff, rolled for a critical
    /// against ACRI, multiplied on a critical by CriticalDMG0 percent and rounded up. The result is
    /// reduced by EDEF, with at least 1, then added to TotalBreakDMG and taken from EHP at once.
    /// BleedDMG 16 and Debuff 3 give 48, or 72 on a critical at 150, so against EDEF 20 it deals 28
    /// or 52.
    /// </summary>
    public void BreakCount()
    {
        if (OD.GetComponent<SetGameMenu>().NowSect == 3)
        {
            if (PD.GetComponent<PlayerData> ().WaS5 > 0)
            {
                if(OD.GetComponent<Enemy> ().Debuff > 0)
                {
                    isCritical = (UnityEngine.Random.value);
                    // Here a roll below the chance is the critical, the reverse of the comparison
                    // in the hit loops.
                    if (isCritical < ACRI / 100f)
                    {
                        BreakCritical++;
                        BreakDMG = (int)Mathf.Ceil(OD.GetComponent<Enemy> ().BleedDMG * OD.GetComponent<Enemy> ().Debuff * PD.GetComponent<PlayerData> ().CriticalDMG0 / 100f);
                    }
                    else
                    {
                        BreakDMG = OD.GetComponent<Enemy> ().BleedDMG * OD.GetComponent<Enemy> ().Debuff;
                    }
                    if (BreakDMG > OD.GetComponent<Enemy> ().EDEF)
                    {
                        TotalBreakDMG = TotalBreakDMG + BreakDMG - OD.GetComponent<Enemy> ().EDEF;
                        if (BreakDMG - OD.GetComponent<Enemy> ().EDEF < EHP)
                        {
                            // Equal to EHP − (BreakDMG − EDEF); the test above keeps the result
                            // from going below 0.
                            EHP = EHP - BreakDMG + OD.GetComponent<Enemy> ().EDEF;
                        }
                        else
                        {
                            EHP = 0;
                        }
                    }
                    else
                    {
                        TotalBreakDMG = TotalBreakDMG + 1;
                        if (1 < EHP)
                        {
                            EHP = EHP - 1;
                        }
                        else
                        {
                            EHP = 0;
                        }
                    }
                }


            }
        }
    }


    /// <summary>
    /// Heals ceil(10% of MaxHP) per round while PainKillerTime is above 0. NextRound calls it after
    /// BuffTime, so the round that lowers the timer to 0 gives no heal. With MaxHP 250 the heal is
    /// 25: HP 200 becomes 225, and HP 240 is set to 250.
    /// </summary>
    public void PainKillerRecover()
    {
        if (OD.GetComponent<Battle> ().PainKillerTime > 0)
        {
            if (OD.GetComponent<Battle> ().isBattle && PD.GetComponent<PlayerData> ().AsS5 > 0 && OD.GetComponent<Battle> ().Skill2Time > 0 && OD.GetComponent<SetGameMenu>().NowSect == 2)
            {
                // During the sect 2 skill with AsS5, the painkiller heals 10% of MaxHP and may
                // push HP up to twice MaxHP. Otherwise it stops at MaxHP. The else branch below
                // leaves HP already above MaxHP untouched.
                if (PD.GetComponent<PlayerData> ().HP + PD.GetComponent<PlayerData> ().MaxHP * 0.1f < PD.GetComponent<PlayerData> ().MaxHP * 2f)
                {
                    PD.GetComponent<PlayerData> ().HP = PD.GetComponent<PlayerData> ().HP + (int)Mathf.Ceil(PD.GetComponent<PlayerData> ().MaxHP * 0.1f);
                }
                else
                {
                    // Overheal cap: with MaxHP 250 and HP 480, 480 + 25 is not below 500, so HP
                    // becomes 500.
                    PD.GetComponent<PlayerData> ().HP = PD.GetComponent<PlayerData> ().MaxHP * 2f;
                }
            }
            else
            {
                if (PD.GetComponent<PlayerData> ().HP + PD.GetComponent<PlayerData> ().MaxHP * 0.1f < PD.GetComponent<PlayerData> ().MaxHP)
                {
                    PD.GetComponent<PlayerData> ().HP = PD.GetComponent<PlayerData> ().HP + (int)Mathf.Ceil(PD.GetComponent<PlayerData> ().MaxHP * 0.1f);
                }
                else
                {
                    if (!(PD.GetComponent<PlayerData> ().HP > PD.GetComponent<PlayerData> ().MaxHP))
                    {
                        PD.GetComponent<PlayerData> ().HP = PD.GetComponent<PlayerData> ().MaxHP;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Restores 1 SP per round until MaxSP, on top of any sect 2 critical SP from AssassinRecover.
    /// </summary>
    public void SkillPointRecover()
    {
        if (PD.GetComponent<PlayerData> ().SP < PD.GetComponent<PlayerData> ().MaxSP)
        {
            PD.GetComponent<PlayerData> ().SP = PD.GetComponent<PlayerData> ().SP + 1;
        }
    }

    /// <summary>
    /// Recomputes SpecialWeapon and SpecialArmor every frame. Both need sect 3 and WaS3 above 0.
    /// SpecialWeapon also needs weapon code 1, 10, 11 or 12 in both slot 1 and slot 2 with slot 1
    /// or 2 active, and SpecialArmor needs armor codes 4, 8 and 12 in hat, body and foot. Each
    /// branch sets both flags, so a change of sect or equipment leaves no stale value.
    /// </summary>
    public void isSpecial()
    {
        if (OD.GetComponent<SetGameMenu>().NowSect == 3)
        {
            if (PD.GetComponent<PlayerData> ().WaS3 > 0)
            {
                if (GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip1).x == 1 || GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip1).x == 10 || GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip1).x == 11 || GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip1).x == 12)
                {
                    if (GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip2).x == 1 || GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip2).x == 10 || GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip2).x == 11 || GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip2).x == 12)
                    {
                        if (OD.GetComponent<Battle> ().NowWeapon == 1 || OD.GetComponent<Battle> ().NowWeapon == 2)
                        {
                            SpecialWeapon = true;
                        }
                        else
                        {
                            SpecialWeapon = false;
                        }
                    }
                    else
                    {
                        SpecialWeapon = false;
                    }
                }
                else
                {
                    SpecialWeapon = false;
                }
                if (GetArmorV (OD.GetComponent<SetGameMenu>().NowHat).x == 4 && GetArmorV (OD.GetComponent<SetGameMenu>().NowBody).x == 8 && GetArmorV (OD.GetComponent<SetGameMenu>().NowFoot).x == 12)
                {
                    SpecialArmor = true;
                }
                else
                {
                    SpecialArmor = false;
                }
            }
            else
            {
                SpecialWeapon = false;
                SpecialArmor = false;
            }
        }
        else
        {
            SpecialWeapon = false;
            SpecialArmor = false;
        }
    }

    /// <summary>
    /// Spends the rounds just fired, never going below 0. With SpecialWeapon, slot 1 and slot 2
    /// each lose their own weapon's speed; otherwise the active slot loses AASPE, which matches
    /// ATK2's shot count because a shortfall empties the slot. Slots with no magazine or no rounds
    /// are skipped.
    /// </summary>
    public void AmmoCount()
    {
        if (SpecialWeapon)
        {
            if (MaxAmmo1 != 0 && Ammo1 != 0)
            {
                // Ammo1 5 at speed 3 leaves 2; the next call finds 2 not above 3 and empties the
                // slot.
                if (Ammo1 > GetWeaponSPE (OD.GetComponent<SetGameMenu>().NowEquip1))
                {
                    Ammo1 = Ammo1 - GetWeaponSPE (OD.GetComponent<SetGameMenu>().NowEquip1);
                }
                else
                {
                    Ammo1 = 0;
                }
            }
            if (MaxAmmo2 != 0 && Ammo2 != 0)
            {
                if (Ammo2 > GetWeaponSPE (OD.GetComponent<SetGameMenu>().NowEquip2))
                {
                    Ammo2 = Ammo2 - GetWeaponSPE (OD.GetComponent<SetGameMenu>().NowEquip2);
                }
                else
                {
                    Ammo2 = 0;
                }
            }
        }
        else
        {
            if (NowWeapon == 1)
            {
                if (MaxAmmo1 != 0 && Ammo1 != 0)
                {
                    if (Ammo1 > AASPE)
                    {
                        Ammo1 = Ammo1 - AASPE;
                    }
                    else
                    {
                        Ammo1 = 0;
                    }
                }
            }
            else if (NowWeapon == 2)
            {
                if (MaxAmmo2 != 0 && Ammo2 != 0)
                {
                    if (Ammo2 > AASPE)
                    {
                        Ammo2 = Ammo2 - AASPE;
                    }
                    else
                    {
                        Ammo2 = 0;
                    }
                }
            }
            else if (NowWeapon == 3)
            {
                if (MaxAmmo3 != 0 && Ammo3 != 0)
                {
                    if (Ammo3 > AASPE)
                    {
                        Ammo3 = Ammo3 - AASPE;
                    }
                    else
                    {
                        Ammo3 = 0;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Caches each slot's ammo type from its weapon code; an empty slot passes code 0 to the
    /// lookup.
    /// </summary>
    public void GetAmmoType()
    {
        AmmoType = (int)OD.GetComponent<GetWeaponAndArmor> ().GetAmmoType (GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip1).x);
        AmmoType2 = (int)OD.GetComponent<GetWeaponAndArmor> ().GetAmmoType (GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip2).x);
        AmmoType3 = (int)OD.GetComponent<GetWeaponAndArmor> ().GetAmmoType (GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip3).x);
    }

    /// <summary>
    /// Moves rounds from the bag into a slot. t is the ammo type (1 heavy, 2 light, 3 shotgun), p
    /// is the slot (1 to 3) and c is the number missing. When the bag holds fewer than c, it is
    /// emptied into the slot and ReloadType becomes 2 (partial) or 3 (nothing left).
    /// </summary>
    public void ReloadWithBag(int t, int p, int c)
    {
        // All nine branches do the same transfer on a different pool and slot, and a t or p
        // outside 1 to 3 moves nothing. A full slot passes c = 0, which takes nothing and leaves
        // ReloadType as it was.
        if (t == 1)
        {
            if (p == 1)
            {
                // Bag 30 with c 8: the bag drops to 22 and the slot gains 8. Bag 5 with c 8: the
                // slot gains 5, the bag goes to 0 and ReloadType becomes 2.
                if (PD.GetComponent<Bag> ().HeavyAmmo >= c)
                {
                    PD.GetComponent<Bag> ().HeavyAmmo = PD.GetComponent<Bag> ().HeavyAmmo - c;
                    Ammo1 = Ammo1 + c;
                }
                else
                {
                    if (PD.GetComponent<Bag> ().HeavyAmmo == 0)
                    {
                        ReloadType = 3;
                    }
                    else
                    {
                        ReloadType = 2;
                    }
                    Ammo1 = Ammo1 + PD.GetComponent<Bag> ().HeavyAmmo;
                    PD.GetComponent<Bag> ().HeavyAmmo = 0;
                }
            }
            else if (p == 2)
            {
                if (PD.GetComponent<Bag> ().HeavyAmmo >= c)
                {
                    PD.GetComponent<Bag> ().HeavyAmmo = PD.GetComponent<Bag> ().HeavyAmmo - c;
                    Ammo2 = Ammo2 + c;
                }
                else
                {
                    if (PD.GetComponent<Bag> ().HeavyAmmo == 0)
                    {
                        ReloadType = 3;
                    }
                    else
                    {
                        ReloadType = 2;
                    }
                    Ammo2 = Ammo2 + PD.GetComponent<Bag> ().HeavyAmmo;
                    PD.GetComponent<Bag> ().HeavyAmmo = 0;
                }
            }
            else if (p == 3)
            {
                if (PD.GetComponent<Bag> ().HeavyAmmo >= c)
                {
                    PD.GetComponent<Bag> ().HeavyAmmo = PD.GetComponent<Bag> ().HeavyAmmo - c;
                    Ammo3 = Ammo3 + c;
                }
                else
                {
                    if (PD.GetComponent<Bag> ().HeavyAmmo == 0)
                    {
                        ReloadType = 3;
                    }
                    else
                    {
                        ReloadType = 2;
                    }
                    Ammo3 = Ammo3 + PD.GetComponent<Bag> ().HeavyAmmo;
                    PD.GetComponent<Bag> ().HeavyAmmo = 0;
                }
            }
        }
        else if (t == 2)
        {
            if (p == 1)
            {
                if (PD.GetComponent<Bag> ().LightAmmo >= c)
                {
                    PD.GetComponent<Bag> ().LightAmmo = PD.GetComponent<Bag> ().LightAmmo - c;
                    Ammo1 = Ammo1 + c;
                }
                else
                {
                    if (PD.GetComponent<Bag> ().LightAmmo == 0)
                    {
                        ReloadType = 3;
                    }
                    else
                    {
                        ReloadType = 2;
                    }
                    Ammo1 = Ammo1 + PD.GetComponent<Bag> ().LightAmmo;
                    PD.GetComponent<Bag> ().LightAmmo = 0;
                }
            }
            else if (p == 2)
            {
                if (PD.GetComponent<Bag> ().LightAmmo >= c)
                {
                    PD.GetComponent<Bag> ().LightAmmo = PD.GetComponent<Bag> ().LightAmmo - c;
                    Ammo2 = Ammo2 + c;
                }
                else
                {
                    if (PD.GetComponent<Bag> ().LightAmmo == 0)
                    {
                        ReloadType = 3;
                    }
                    else
                    {
                        ReloadType = 2;
                    }
                    Ammo2 = Ammo2 + PD.GetComponent<Bag> ().LightAmmo;
                    PD.GetComponent<Bag> ().LightAmmo = 0;
                }
            }
            else if (p == 3)
            {
                if (PD.GetComponent<Bag> ().LightAmmo >= c)
                {
                    PD.GetComponent<Bag> ().LightAmmo = PD.GetComponent<Bag> ().LightAmmo - c;
                    Ammo3 = Ammo3 + c;
                }
                else
                {
                    if (PD.GetComponent<Bag> ().LightAmmo == 0)
                    {
                        ReloadType = 3;
                    }
                    else
                    {
                        ReloadType = 2;
                    }
                    Ammo3 = Ammo3 + PD.GetComponent<Bag> ().LightAmmo;
                    PD.GetComponent<Bag> ().LightAmmo = 0;
                }
            }
        }
        else if (t == 3)
        {
            if (p == 1)
            {
                if (PD.GetComponent<Bag> ().ShotgunAmmo >= c)
                {
                    PD.GetComponent<Bag> ().ShotgunAmmo = PD.GetComponent<Bag> ().ShotgunAmmo - c;
                    Ammo1 = Ammo1 + c;
                }
                else
                {
                    if (PD.GetComponent<Bag> ().ShotgunAmmo == 0)
                    {
                        ReloadType = 3;
                    }
                    else
                    {
                        ReloadType = 2;
                    }
                    Ammo1 = Ammo1 + PD.GetComponent<Bag> ().ShotgunAmmo;
                    PD.GetComponent<Bag> ().ShotgunAmmo = 0;
                }
            }
            else if (p == 2)
            {
                if (PD.GetComponent<Bag> ().ShotgunAmmo >= c)
                {
                    PD.GetComponent<Bag> ().ShotgunAmmo = PD.GetComponent<Bag> ().ShotgunAmmo - c;
                    Ammo2 = Ammo2 + c;
                }
                else
                {
                    if (PD.GetComponent<Bag> ().ShotgunAmmo == 0)
                    {
                        ReloadType = 3;
                    }
                    else
                    {
                        ReloadType = 2;
                    }
                    Ammo2 = Ammo2 + PD.GetComponent<Bag> ().ShotgunAmmo;
                    PD.GetComponent<Bag> ().ShotgunAmmo = 0;
                }
            }
            else if (p == 3)
            {
                if (PD.GetComponent<Bag> ().ShotgunAmmo >= c)
                {
                    PD.GetComponent<Bag> ().ShotgunAmmo = PD.GetComponent<Bag> ().ShotgunAmmo - c;
                    Ammo3 = Ammo3 + c;
                }
                else
                {
                    if (PD.GetComponent<Bag> ().ShotgunAmmo == 0)
                    {
                        ReloadType = 3;
                    }
                    else
                    {
                        ReloadType = 2;
                    }
                    Ammo3 = Ammo3 + PD.GetComponent<Bag> ().ShotgunAmmo;
                    PD.GetComponent<Bag> ().ShotgunAmmo = 0;
                }
            }
        }
    }

    /// <summary>
    /// Refills the active slot, or both slot 1 and slot 2 while SpecialWeapon is set, writes a
    /// message about the result and ends the round. ReloadType starts at 1 and only ReloadWithBag
    /// lowers it, so with two slots the later shortfall decides the message: slot 1 partly filled
    /// from the last 5 rounds sets 2, then slot 2 of the same type finds the pool at 0 and sets 3.
    /// </summary>
    public void Reload()
    {
        ReloadType = 1;

        if (OD.GetComponent<Battle> ().SpecialWeapon)
        {
            if (OD.GetComponent<Battle> ().MaxAmmo1 != 0)
            {
                // The amount asked for is the gap to a full magazine, so MaxAmmo1 12 with 4 loaded
                // asks for 8.
                ReloadWithBag ((int)OD.GetComponent<GetWeaponAndArmor> ().GetAmmoType (GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip1).x), 1, MaxAmmo1 - Ammo1);
            }
            if (OD.GetComponent<Battle> ().MaxAmmo2 != 0)
            {
                ReloadWithBag ((int)OD.GetComponent<GetWeaponAndArmor> ().GetAmmoType (GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip2).x), 2, MaxAmmo2 - Ammo2);
            }
        }
        else if (OD.GetComponent<Battle> ().NowWeapon == 1)
        {
            if (OD.GetComponent<Battle> ().MaxAmmo1 != 0)
            {
                ReloadWithBag ((int)OD.GetComponent<GetWeaponAndArmor> ().GetAmmoType (GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip1).x), 1, MaxAmmo1 - Ammo1);
            }
        }
        else if (OD.GetComponent<Battle> ().NowWeapon == 2)
        {
            if (OD.GetComponent<Battle> ().MaxAmmo2 != 0)
            {
                ReloadWithBag ((int)OD.GetComponent<GetWeaponAndArmor> ().GetAmmoType (GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip2).x), 2, MaxAmmo2 - Ammo2);
            }
        }
        else if (OD.GetComponent<Battle> ().NowWeapon == 3)
        {
            if (OD.GetComponent<Battle> ().MaxAmmo3 != 0)
            {
                ReloadWithBag ((int)OD.GetComponent<GetWeaponAndArmor> ().GetAmmoType (GetWeaponV (OD.GetComponent<SetGameMenu>().NowEquip3).x), 3, MaxAmmo3 - Ammo3);
            }
        }
        // Reloading in sect 1 with MeS5 learned sets SpecialSkillM, which GetStatus turns into
        // extra dodge.
        if (OD.GetComponent<SetGameMenu>().NowSect == 1)
        {
            if (PD.GetComponent<PlayerData> ().MeS5 > 0)
            {
                OD.GetComponent<Battle> ().SpecialSkillM = true;
            }
        }
        // Shifts the log first, so the old BIF1 survives in BIF2 before the new message replaces
        // it.
        OD.GetComponent<Battle> ().ClearBIF ();
        if (ReloadType == 1)
        {
            OD.GetComponent<TalkStr> ().BIF1 = "你给武器重新填装";
        }
        else if (ReloadType == 2)
        {
            OD.GetComponent<TalkStr> ().BIF1 = "你给武器重新填装，但是子弹不足，无法装满";
        }
        else if (ReloadType == 3)
        {
            OD.GetComponent<TalkStr> ().BIF1 = "你想给武器重新填装，但是没有子弹了";
        }
        // A reload uses up the round just like an attack.
        OD.GetComponent<Battle> ().NextRound ();
    }
        
    /// <summary>
    /// Hands the turn over once: only while PlayerRound is set does it clear the flag and set
    /// Enemy.EnemyRound to 1, so a call with PlayerRound already false does nothing.
    /// </summary>
    private void EnemyRound()
    {
        if (PlayerRound)
        {
            PlayerRound = false;
            OD.GetComponent<Enemy> ().EnemyRound = 1;
            return;
        }
    }



}
