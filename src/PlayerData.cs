/*
 * Recomputes the player's combat and progression stats every frame from level, skill points,
 * equipped weapons and armour. Update runs GetStatus, which writes level-based bases, skill
 * budgets, defence and each weapon slot's B values. SectCount then turns those B values into
 * sect-adjusted C values according to NowSect and the learned skills, calls GetArmorStatus to
 * total the armour bonuses, and sums everything into the final figures. Equipment and sect choices
 * come from SetGameMenu on the object found as OtherData, bag contents come from Bag on the object
 * found as PlayerData, and item numbers come from GetWeaponAndArmor and Battle. GetMainStr is a
 * separate public call that fills quest text.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Per-frame stat calculator. GetStatus builds the base values and each weapon slot's "B" values.
/// SectCount turns those into the sect-adjusted "C" values, then adds the armour bonuses to give
/// the final ATK, Critical, CriticalDMG and Dodge figures. Slot 0 (Critical0, ATK0, Dodge0,
/// CriticalDMG0) describes the player with no weapon factor applied.
/// </summary>
public class PlayerData : MonoBehaviour
{
    /// <summary>
    /// Both are found by name in Start and used by every later method. Each call fetches components
    /// from them again instead of keeping the components in fields.
    /// </summary>
    GameObject OD, PD;
    /// <summary>
    /// Zero-based indices into Bag.WeaponSpace for the three weapon slots. Each one is written as
    /// NowEquip minus one, and only while that slot points at a non-zero entry.
    /// </summary>
    public int Equip1, Equip2, Equip3;
    /// <summary>
    /// Kind (x) and second value (y) of the weapon in each slot, copied from WeaponSpace. The x
    /// value picks the B-stat branch in GetStatus, and both values go to GetWeaponATK for the final
    /// ATK. They keep their last values when the slot is later emptied.
    /// </summary>
    float Weapon1x, Weapon1y, Weapon2x, Weapon2y, Weapon3x, Weapon3y;
    /// <summary>
    /// Status codes read for the hat, body and foot pieces in GetArmorStatus, then matched against
    /// the bonus table there.
    /// </summary>
    public int ArmorStatus1, ArmorStatus2, ArmorStatus3;
    /// <summary>
    /// The fourth code of a status group sets this flag to 1, 2 or 3, and every other code leaves
    /// it at 0. No sum in this class reads it.
    /// </summary>
    public int ArmorLegends1, ArmorLegends2, ArmorLegends3;
    /// <summary>
    /// Per-piece ATK bonus, used as a percentage of BaseATK. The total is summed once per frame at
    /// the end of GetArmorStatus.
    /// </summary>
    public int ArmorAtk, ArmorAtk2, ArmorAtk3, TotalArmorAtk;
    /// <summary>
    /// Per-piece flat Critical bonus. The total is added unchanged to slot 0 and to every weapon
    /// slot's Critical.
    /// </summary>
    public int ArmorCri, ArmorCri2, ArmorCri3, TotalArmorCri;
    /// <summary>
    /// Per-piece flat CriticalDMG bonus. The total is added to every slot's CriticalDMG, including
    /// slot 0.
    /// </summary>
    public int ArmorCdmg, ArmorCdmg2, ArmorCdmg3, TotalArmorCdmg;
    public string Name;
    /// <summary>
    /// Level drives almost every derived stat. Story and HuntingQ only gate the quest text in
    /// GetMainStr.
    /// </summary>
    public float Level, Story, HuntingQ;
    public float HP, MaxHP;
    public float SP, MaxSP;
    /// <summary>
    /// Points spent on skills 1 to 5 of each group, that group's budget (Max) and what remains
    /// (Left). Max and Left are rewritten every frame. MeS3 feeds the sect 1 bonuses, and AsS3 and
    /// AsS4 feed the sect 2 bonuses.
    /// </summary>
    public float MeS1, MeS2, MeS3, MeS4, MeS5, MeMax, MeLeft;
    public float AsS1, AsS2, AsS3, AsS4, AsS5, AsMax, AsLeft;
    /// <summary>
    /// WaS1 to WaS5 only count toward WaLeft. No bonus in this class reads them.
    /// </summary>
    public float WaS1, WaS2, WaS3, WaS4, WaS5, WaMax, WaLeft;
    /// <summary>
    /// Level-based bases plus the slot 0 results. ArmorDEF is a multiplier that starts at 1.
    /// CriticalDMG0B is the sect-adjusted base CriticalDMG before armour is added.
    /// </summary>
    public float BaseATK,ATK0,BaseDEF,ArmorDEF,BaseSPE,BaseCritical,Critical0,BaseCriticalDMG,BaseDodge,Dodge0,CriticalDMG0,CriticalDMG0B;
    /// <summary>
    /// Slot 1 pipeline: B fields are the bases with the weapon kind applied, C fields add the sect
    /// bonus, and the unsuffixed fields add armour (for ATK, the weapon factor as well). Dodge has
    /// no C stage, because SectCount writes Dodge from DodgeB directly.
    /// </summary>
    public float ATK,ATKB,ATKC,Critical,CriticalDMG,CriticalB,CriticalDMGB,CriticalC,CriticalDMGC,Dodge,DodgeB;
    /// <summary>
    /// Same pipeline for weapon slot 2, with its own fields.
    /// </summary>
    public float ATK2,ATK2B,ATK2C,Critical2,CriticalDMG2,Critical2B,CriticalDMG2B,Critical2C,CriticalDMG2C,Dodge2,Dodge2B;
    /// <summary>
    /// Same pipeline for weapon slot 3, with its own fields.
    /// </summary>
    public float ATK3,ATK3B,ATK3C,Critical3,CriticalDMG3,Critical3B,CriticalDMG3B,Critical3C,CriticalDMG3C,Dodge3,Dodge3B;
    /// <summary>
    /// SPE equals BaseSPE every frame, DEF is the armour-scaled defence and NextLevel is the level
    /// threshold. EXP and Area are not written in this class.
    /// </summary>
    public float SPE,DEF,EXP,NextLevel,Area;
    /// <summary>
    /// Unity runs this once before the first Update. Both named objects must exist at that point,
    /// because every later method reads components from OD and PD.
    /// </summary>
    void Start()
    {
        OD = GameObject.Find("OtherData");
        PD = GameObject.Find("PlayerData");
    }
    /// <summary>
    /// GetStatus must run before SectCount. SectCount reads the B values and the BaseATK, BaseDodge
    /// and BaseCriticalDMG values that GetStatus has just written. In the other order, the final
    /// figures would mix this frame's sect choice with last frame's bases.
    /// </summary>
    void Update()
    {
        GetStatus();
        SectCount();
    }
    /// <summary>
    /// Writes the level-based bases, skill budgets and DEF. Then, for each weapon slot that points
    /// at a non-zero bag entry, it sets that slot's B values from the weapon kind. At level 10 this
    /// gives MaxHP 460, BaseATK and BaseDEF 23, BaseSPE 11 and NextLevel 280.
    /// </summary>
    void GetStatus()
    {
        MaxHP = 60 + Level * 40;
        // The extra skill points apply only while sect 2 is selected, so switching sect drops
        // MaxSP back to the plain formula on the next frame.
        if (OD.GetComponent<SetGameMenu>().NowSect == 2 && AsS4 > 0)
        {
            // Sect 2 with AsS4 learned adds AsS4 - 1 extra skill points, so the first rank adds
            // nothing. At level 10 with AsS4 = 3: 4 + ceil(1.3) + 2 = 8.
            MaxSP = 4 + Mathf.Ceil(Level * 0.13f) + AsS4 - 1;
        }
        else
        {
            // At level 10 this gives 4 + ceil(1.3) = 6. At level 1 it gives 4 + ceil(0.13) = 5,
            // because any positive fraction rounds up to 1.
            MaxSP = 4 + Mathf.Ceil(Level * 0.13f);
        }
        // BaseATK and BaseDEF grow by 2 per level from 3, so level 1 gives 5 and level 10 gives
        // 23.
        BaseATK = 3 + Level * 2;
        BaseDEF = 3 + Level * 2;
        BaseSPE = 1 + Level;
        BaseDodge = 10;
        BaseCritical = 15;
        // BaseCriticalDMG uses the same scale as the weapon adjustments below, so 200 rises to 225
        // for kind 2 and falls to 150 for kinds 6 and 7.
        BaseCriticalDMG = 200;
        // Grows with the square of the level: Level × Level × 2.8, rounded up, so level 10 needs
        // 280.
        NextLevel = Mathf.Ceil(Level * (Level * 2.8f));

        //萌新
        if (PD.GetComponent<PlayerData>().Level <= 25)
        {
            // Each sect's skill budget equals the level up to level 25, and stays at 25 after
            // that. The Left values are the budget minus the points spent on skills 1 to 5.
            MeMax = Level;
            AsMax = Level;
            WaMax = Level;
            // The budget minus the five spent values is not clamped. Spending more than the budget
            // gives a negative Left, and spending less leaves the difference, e.g. budget 10 minus
            // 3, 2, 2, 0, 0 leaves 3.
            MeLeft = MeMax - MeS1 - MeS2 - MeS3 - MeS4 - MeS5;
            AsLeft = AsMax - AsS1 - AsS2 - AsS3 - AsS4 - AsS5;
            WaLeft = WaMax - WaS1 - WaS2 - WaS3 - WaS4 - WaS5;
        }
        else
        {
            MeMax = 25;
            AsMax = 25;
            WaMax = 25;
            // Past level 25 the same subtraction uses the fixed budget of 25. For example, 5, 5,
            // 5, 5 and 3 spent leave 2.
            MeLeft = MeMax - MeS1 - MeS2 - MeS3 - MeS4 - MeS5;
            AsLeft = AsMax - AsS1 - AsS2 - AsS3 - AsS4 - AsS5;
            WaLeft = WaMax - WaS1 - WaS2 - WaS3 - WaS4 - WaS5;
        }

        //SPE
        SPE = BaseSPE;

        //DEF
        ArmorDEF = 1;
        // Each worn piece adds its GetArmorDEF value to ArmorDEF, so ArmorDEF works as a
        // multiplier on BaseDEF, and with no armour DEF equals BaseDEF. NowHat, NowBody and
        // NowFoot are one-based: 0 means the piece is empty, and the value minus one indexes
        // ArmorSpace.
        if (OD.GetComponent<SetGameMenu>().NowHat > 0)
        {
            // The kind (x) and second value (y) stored for the hat in ArmorSpace select its
            // defence value.
            ArmorDEF = ArmorDEF + OD.GetComponent<GetWeaponAndArmor>().GetArmorDEF(PD.GetComponent<Bag>().ArmorSpace[OD.GetComponent<SetGameMenu>().NowHat - 1].x, PD.GetComponent<Bag>().ArmorSpace[OD.GetComponent<SetGameMenu>().NowHat - 1].y);
        }
        if (OD.GetComponent<SetGameMenu>().NowBody > 0)
        {
            ArmorDEF = ArmorDEF + OD.GetComponent<GetWeaponAndArmor>().GetArmorDEF(PD.GetComponent<Bag>().ArmorSpace[OD.GetComponent<SetGameMenu>().NowBody - 1].x, PD.GetComponent<Bag>().ArmorSpace[OD.GetComponent<SetGameMenu>().NowBody - 1].y);
        }
        if (OD.GetComponent<SetGameMenu>().NowFoot > 0)
        {
            ArmorDEF = ArmorDEF + OD.GetComponent<GetWeaponAndArmor>().GetArmorDEF(PD.GetComponent<Bag>().ArmorSpace[OD.GetComponent<SetGameMenu>().NowFoot - 1].x, PD.GetComponent<Bag>().ArmorSpace[OD.GetComponent<SetGameMenu>().NowFoot - 1].y);
        }
        // Example: BaseDEF 23 with pieces adding 0.2, 0.2 and 0.1 gives 23 × 1.5 = 34.5, rounded
        // up to 35.
        DEF = Mathf.Ceil(BaseDEF * ArmorDEF);

        //有装备
        DodgeB = BaseDodge;
        // All three Dodge B values go back to BaseDodge every frame before any slot is checked. A
        // slot with no weapon, or with a kind outside 1 to 12, therefore keeps base dodge. The
        // Critical, CriticalDMG and ATK B values get no such reset and are written only inside the
        // slot branches below.
        Dodge2B = BaseDodge;
        Dodge3B = BaseDodge;
        // Skips all slot reads when the bag has no weapon entries. The Dodge B values then stay at
        // BaseDodge and the other B values keep whatever they last held.
        if (PD.GetComponent<Bag>().WeaponSpace.Length != 0)
        {
            // A slot counts as equipped only when NowEquip1 is positive and the one-based bag
            // entry it points at is not the zero vector, which marks an empty bag place.
            if (OD.GetComponent<SetGameMenu>().NowEquip1 > 0 && PD.GetComponent<Bag>().WeaponSpace[OD.GetComponent<SetGameMenu>().NowEquip1 - 1] != new Vector3(0, 0, 0))
            {
                DodgeB = BaseDodge;
                // Turns the one-based menu slot into the zero-based index kept in Equip1.
                Equip1 = OD.GetComponent<SetGameMenu>().NowEquip1 - 1;
                if (Equip1 >= 0)
                {
                    Weapon1x = PD.GetComponent<Bag>().WeaponSpace[Equip1].x;
                    Weapon1y = PD.GetComponent<Bag>().WeaponSpace[Equip1].y;
                    // Weapon kinds set the B values as follows. Kind 2 adds 30 Critical and 25
                    // CriticalDMG, kind 3 adds 30 Critical, and kinds 4 and 5 add 20 Critical.
                    // Kinds 6 and 7 fix Critical at 100 and take 50 from CriticalDMG, kinds 8 and
                    // 9 raise ATK by 30 percent, and kinds 1 and 10 to 12 add 15 Dodge. Kinds
                    // outside 1 to 12 write nothing here.
                    if (Weapon1x == 2)
                    {
                        // With BaseCritical 15 and BaseCriticalDMG 200, kind 2 gives CriticalB 45
                        // and CriticalDMGB 225.
                        CriticalB = BaseCritical + 30;
                        CriticalDMGB = BaseCriticalDMG + 25;
                        ATKB = BaseATK;
                    }
                    else if (Weapon1x == 3)
                    {
                        CriticalB = BaseCritical + 30;
                        CriticalDMGB = BaseCriticalDMG;
                        ATKB = BaseATK;
                    }
                    else if (Weapon1x == 4 || Weapon1x == 5)
                    {
                        CriticalB = BaseCritical + 20;
                        CriticalDMGB = BaseCriticalDMG;
                        ATKB = BaseATK;
                    }
                    else if (Weapon1x == 6 || Weapon1x == 7)
                    {
                        // Critical is assigned 100 rather than added, so BaseCritical has no
                        // effect here. Armour bonuses added in SectCount can take the final
                        // Critical above 100.
                        CriticalB = 100;
                        CriticalDMGB = BaseCriticalDMG - 50;
                        ATKB = BaseATK;
                    }
                    else if (Weapon1x == 8 || Weapon1x == 9)
                    {
                        CriticalB = BaseCritical;
                        CriticalDMGB = BaseCriticalDMG;
                        // At BaseATK 23 this gives 23 + 6.9 = 29.9. The value stays fractional
                        // until the final ATK is rounded up with Mathf.Ceil.
                        ATKB = BaseATK + BaseATK * 0.3f;
                    }
                    else if (Weapon1x == 1 || Weapon1x == 10 || Weapon1x == 11 || Weapon1x == 12)
                    {
                        CriticalB = BaseCritical;
                        CriticalDMGB = BaseCriticalDMG;
                        // With the constant BaseDodge of 10, this gives DodgeB 25.
                        DodgeB = BaseDodge + 15;
                        ATKB = BaseATK;
                    }
                }
                else
                {
                    ATKC = BaseATK;
                    CriticalB = BaseCritical;
                    CriticalDMGB = BaseCriticalDMG;
                    DodgeB = BaseDodge;
                }

            }
            // Slot 2 uses slot 1's rules with its own fields, so the three slots are independent
            // and may hold different weapon kinds at once.
            if (OD.GetComponent<SetGameMenu>().NowEquip2 > 0 && PD.GetComponent<Bag>().WeaponSpace[OD.GetComponent<SetGameMenu>().NowEquip2 - 1] != new Vector3(0, 0, 0))
            {
                Equip2 = OD.GetComponent<SetGameMenu>().NowEquip2 - 1;
                if (Equip2 >= 0)
                {
                    Dodge2B = BaseDodge;
                    Weapon2x = PD.GetComponent<Bag>().WeaponSpace[Equip2].x;
                    Weapon2y = PD.GetComponent<Bag>().WeaponSpace[Equip2].y;
                    // Same kind table as slot 1. The result goes into the slot 2 B fields, which
                    // SectCount reads as Critical2B, CriticalDMG2B, ATK2B and Dodge2B.
                    if (Weapon2x == 2)
                    {
                        Critical2B = BaseCritical + 30;
                        CriticalDMG2B = BaseCriticalDMG + 25;
                        ATK2B = BaseATK;
                    }
                    else if (Weapon2x == 3)
                    {
                        Critical2B = BaseCritical + 30;
                        CriticalDMG2B = BaseCriticalDMG;
                        ATK2B = BaseATK;
                    }
                    else if (Weapon2x == 4 || Weapon2x == 5)
                    {
                        Critical2B = BaseCritical + 20;
                        CriticalDMG2B = BaseCriticalDMG;
                        ATK2B = BaseATK;
                    }
                    else if (Weapon2x == 6 || Weapon2x == 7)
                    {
                        Critical2B = 100;
                        CriticalDMG2B = BaseCriticalDMG - 50;
                        ATK2B = BaseATK;
                    }
                    else if (Weapon2x == 8 || Weapon2x == 9)
                    {
                        Critical2B = BaseCritical;
                        CriticalDMG2B = BaseCriticalDMG;
                        ATK2B = BaseATK + BaseATK * 0.3f;
                    }
                    else if (Weapon2x == 1 || Weapon2x == 10 || Weapon2x == 11 || Weapon2x == 12)
                    {
                        Critical2B = BaseCritical;
                        CriticalDMG2B = BaseCriticalDMG;
                        Dodge2B = BaseDodge + 15;
                        ATK2B = BaseATK;
                    }
                }
                else
                {
                    ATK2B = BaseATK;
                    Critical2B = BaseCritical;
                    CriticalDMG2B = BaseCriticalDMG;
                    Dodge2B = BaseDodge;
                }
            }
            // Slot 3 uses the same table again. Dodge3B is reset inside the branch before the kind
            // is matched, on top of the reset at the start of the method.
            if (OD.GetComponent<SetGameMenu>().NowEquip3 > 0 && PD.GetComponent<Bag>().WeaponSpace[OD.GetComponent<SetGameMenu>().NowEquip3 - 1] != new Vector3(0, 0, 0))
            {
                Equip3 = OD.GetComponent<SetGameMenu>().NowEquip3 - 1;
                if (Equip3 >= 0)
                {
                    // These two values are kept past this frame and later passed to GetWeaponATK
                    // for ATK3.
                    Weapon3x = PD.GetComponent<Bag>().WeaponSpace[Equip3].x;
                    Weapon3y = PD.GetComponent<Bag>().WeaponSpace[Equip3].y;
                    Dodge3B = BaseDodge;
                    if (Weapon3x == 2)
                    {
                        Critical3B = BaseCritical + 30;
                        CriticalDMG3B = BaseCriticalDMG + 25;
                        ATK3B = BaseATK;
                    }
                    else if (Weapon3x == 3)
                    {
                        Critical3B = BaseCritical + 30;
                        CriticalDMG3B = BaseCriticalDMG;
                        ATK3B = BaseATK;
                    }
                    else if (Weapon3x == 4 || Weapon3x == 5)
                    {
                        Critical3B = BaseCritical + 20;
                        CriticalDMG3B = BaseCriticalDMG;
                        ATK3B = BaseATK;
                    }
                    else if (Weapon3x == 6 || Weapon3x == 7)
                    {
                        Critical3B = 100;
                        CriticalDMG3B = BaseCriticalDMG - 50;
                        ATK3B = BaseATK;
                    }
                    else if (Weapon3x == 8 || Weapon3x == 9)
                    {
                        Critical3B = BaseCritical;
                        CriticalDMG3B = BaseCriticalDMG;
                        ATK3B = BaseATK + BaseATK * 0.3f;
                    }
                    else if (Weapon3x == 1 || Weapon3x == 10 || Weapon3x == 11 || Weapon3x == 12)
                    {
                        Critical3B = BaseCritical;
                        CriticalDMG3B = BaseCriticalDMG;
                        Dodge3B = BaseDodge + 15;
                        ATK3B = BaseATK;
                    }
                }
                else
                {
                    ATK2C = BaseATK;
                    Critical3B = BaseCritical;
                    CriticalDMG3B = BaseCriticalDMG;
                    Dodge3B = BaseDodge;
                }
            }
        }
    }
    /// <summary>
    /// Every branch for NowSect 0 to 3 writes all the C values, so the final sums below always see
    /// values from this frame. Any other NowSect value leaves the C values as they were on the last
    /// frame that had a valid sect.
    /// </summary>
    void SectCount()
    {
        //Sect
        if (OD.GetComponent<SetGameMenu>().NowSect == 1)
        {
            // Sect 1 bonuses apply only once MeS3 is above 0. Otherwise the else branch copies
            // every B value to C unchanged. The ATK bonus is a percentage of BaseATK added to
            // ATKB, and only for weapon kinds 3, 4 and 5.
            if (PD.GetComponent<PlayerData>().MeS3 > 0)
            {
                //ATK
                if (OD.GetComponent<SetGameMenu>().NowEquip1 > 0)
                {
                    // The kind is read again from WeaponSpace through NowEquip1 rather than taken
                    // from Weapon1x.
                    if (PD.GetComponent<Bag>().WeaponSpace[OD.GetComponent<SetGameMenu>().NowEquip1 - 1].x == 3 || PD.GetComponent<Bag>().WeaponSpace[OD.GetComponent<SetGameMenu>().NowEquip1 - 1].x == 4 || PD.GetComponent<Bag>().WeaponSpace[OD.GetComponent<SetGameMenu>().NowEquip1 - 1].x == 5)
                    {
                        // The percentage is 6 plus 1 for each MeS3 rank after the first. For
                        // example, MeS3 = 3 gives 8 percent, so with BaseATK 23 and ATKB 23, ATKC
                        // is 23 + 1.84 = 24.84.
                        ATKC = ATKB + BaseATK * (6 + (PD.GetComponent<PlayerData>().MeS3 - 1) * 1) / 100;
                    }
                    else
                    {
                        ATKC = ATKB;
                    }
                }
                else
                {
                    ATKC = ATKB;
                }
                if (OD.GetComponent<SetGameMenu>().NowEquip2 > 0)
                {
                    if (PD.GetComponent<Bag>().WeaponSpace[OD.GetComponent<SetGameMenu>().NowEquip2 - 1].x == 3 || PD.GetComponent<Bag>().WeaponSpace[OD.GetComponent<SetGameMenu>().NowEquip2 - 1].x == 4 || PD.GetComponent<Bag>().WeaponSpace[OD.GetComponent<SetGameMenu>().NowEquip2 - 1].x == 5)
                    {
                        // Same percentage of BaseATK as slot 1, added to ATK2B when slot 2 holds
                        // kind 3, 4 or 5.
                        ATK2C = ATK2B + BaseATK * (6 + (PD.GetComponent<PlayerData>().MeS3 - 1) * 1) / 100;
                    }
                    else
                    {
                        ATK2C = ATK2B;
                    }
                }
                else
                {
                    ATK2C = ATK2B;
                }
                if (OD.GetComponent<SetGameMenu>().NowEquip3 > 0)
                {
                    if (PD.GetComponent<Bag>().WeaponSpace[OD.GetComponent<SetGameMenu>().NowEquip3 - 1].x == 3 || PD.GetComponent<Bag>().WeaponSpace[OD.GetComponent<SetGameMenu>().NowEquip3 - 1].x == 4 || PD.GetComponent<Bag>().WeaponSpace[OD.GetComponent<SetGameMenu>().NowEquip3 - 1].x == 5)
                    {
                        // Same percentage again for slot 3. A slot with an empty menu value or
                        // another kind copies its B value unchanged.
                        ATK3C = ATK3B + BaseATK * (6 + (PD.GetComponent<PlayerData>().MeS3 - 1) * 1) / 100;
                    }
                    else
                    {
                        ATK3C = ATK3B;
                    }
                }
                else
                {
                    ATK3C = ATK3B;
                }
                //Dodge
                if (OD.GetComponent<SetGameMenu>().NowHat > 0 && OD.GetComponent<SetGameMenu>().NowBody > 0 && OD.GetComponent<SetGameMenu>().NowFoot > 0 && PD.GetComponent<PlayerData>().MeS3 > 0)
                {
                    // The Dodge bonus needs all three armour pieces worn, with hat kind 3, body
                    // kind 7 and foot kind 11. Any other mix leaves every Dodge at its base or B
                    // value. When it applies, the same bonus goes to slot 0 and to all three
                    // weapon slots.
                    if (PD.GetComponent<Bag>().ArmorSpace[OD.GetComponent<SetGameMenu>().NowHat-1].x == 3 && PD.GetComponent<Bag>().ArmorSpace[OD.GetComponent<SetGameMenu>().NowBody - 1].x==7 && PD.GetComponent<Bag>().ArmorSpace[OD.GetComponent<SetGameMenu>().NowFoot - 1].x==11)
                    {
                        // The bonus is 12 plus 2 for each MeS3 rank after the first. MeS3 = 3
                        // gives 16, so BaseDodge 10 becomes 26 and a DodgeB of 25 from a kind 1
                        // weapon becomes 41.
                        Dodge0 = BaseDodge + (12 + (PD.GetComponent<PlayerData>().MeS3 - 1) * 2);
                        Dodge = DodgeB + (12 + (PD.GetComponent<PlayerData>().MeS3 - 1) * 2);
                        Dodge2 = Dodge2B + (12 + (PD.GetComponent<PlayerData>().MeS3 - 1) * 2);
                        Dodge3 = Dodge3B + (12 + (PD.GetComponent<PlayerData>().MeS3 - 1) * 2);
                    }
                    else
                    {
                        Dodge0 = BaseDodge;
                        Dodge = DodgeB;
                        Dodge2 = Dodge2B;
                        Dodge3 = Dodge3B;
                    }
                }
                else
                {
                    Dodge0 = BaseDodge;
                    Dodge = DodgeB;
                    Dodge2 = Dodge2B;
                    Dodge3 = Dodge3B;
                }
                //Critical
                CriticalDMG0B = BaseCriticalDMG;
                // Sect 1 changes no critical figures, so every Critical and CriticalDMG C value
                // copies its B value.
                CriticalC = CriticalB;
                CriticalDMGC = CriticalDMGB;
                Critical2C = Critical2B;
                CriticalDMG2C = CriticalDMG2B;
                Critical3C = Critical3B;
                CriticalDMG3C = CriticalDMG3B;
            }
            else
            {
                // Without MeS3, every C value and Dodge equals its B or base value, so sect 1
                // gives the same results as sect 0.
                ATKC = ATKB;
                ATK2C = ATK2B;
                ATK3C = ATK3B;
                Dodge0= BaseDodge;
                Dodge = DodgeB;
                Dodge2 = Dodge2B;
                Dodge3 = Dodge3B;
                CriticalDMG0B= BaseCriticalDMG;
                CriticalC = CriticalB;
                CriticalDMGC = CriticalDMGB;
                Critical2C = Critical2B;
                CriticalDMG2C = CriticalDMG2B;
                Critical3C = Critical3B;
                CriticalDMG3C = CriticalDMG3B;
            }
        }
        else if (OD.GetComponent<SetGameMenu>().NowSect == 2)
        {
            // Sect 2 bonuses need AsS3 above 0. The Critical gain applies only to slots holding
            // weapon kind 2. The CriticalDMG gain needs a matching full armour set and applies to
            // slot 0 and every weapon slot.
            if (PD.GetComponent<PlayerData>().AsS3 > 0)
            {
                //Critical
                if (OD.GetComponent<SetGameMenu>().NowEquip1 > 0)
                {
                    if (PD.GetComponent<Bag>().WeaponSpace[OD.GetComponent<SetGameMenu>().NowEquip1 - 1].x == 2)
                    {
                        // The bonus is 18 plus 3 for each AsS3 rank after the first. AsS3 = 3
                        // gives 24, so a kind 2 weapon's CriticalB of 45 becomes CriticalC 69.
                        CriticalC = CriticalB + (18 + (PD.GetComponent<PlayerData>().AsS3 - 1) * 3);
                    }
                    else
                    {
                        CriticalC = CriticalB;
                    }
                }
                else
                {
                    CriticalC=CriticalB;
                }
                if (OD.GetComponent<SetGameMenu>().NowEquip2 > 0)
                {
                    if (PD.GetComponent<Bag>().WeaponSpace[OD.GetComponent<SetGameMenu>().NowEquip2 - 1].x == 2)
                    {
                        // Same Critical bonus for slot 2, again only for weapon kind 2.
                        Critical2C = Critical2B + (18 + (PD.GetComponent<PlayerData>().AsS3 - 1) * 3);
                    }
                    else
                    {
                        Critical2C = Critical2B;
                    }
                }
                else
                {
                    Critical2C=Critical2B;
                }
                if (OD.GetComponent<SetGameMenu>().NowEquip3 > 0)
                {
                    if (PD.GetComponent<Bag>().WeaponSpace[OD.GetComponent<SetGameMenu>().NowEquip3 - 1].x == 2)
                    {
                        Critical3C = Critical3B + (18 + (PD.GetComponent<PlayerData>().AsS3 - 1) * 3);
                    }
                    else
                    {
                        Critical3C = Critical3B;
                    }
                }
                else
                {
                    Critical3C=Critical3B;
                }
                //Critical DMG
                if (OD.GetComponent<SetGameMenu>().NowHat > 0 && OD.GetComponent<SetGameMenu>().NowBody > 0 && OD.GetComponent<SetGameMenu>().NowFoot > 0)
                {
                    // Matches hat kind 1 or 2, body kind 5 or 6 and foot kind 9 or 10. Any other
                    // mix, or any missing piece, leaves CriticalDMG at its B value.
                    if ((PD.GetComponent<Bag>().ArmorSpace[OD.GetComponent<SetGameMenu>().NowHat - 1].x == 2 || PD.GetComponent<Bag>().ArmorSpace[OD.GetComponent<SetGameMenu>().NowHat - 1].x == 1) && (PD.GetComponent<Bag>().ArmorSpace[OD.GetComponent<SetGameMenu>().NowBody - 1].x == 6 || PD.GetComponent<Bag>().ArmorSpace[OD.GetComponent<SetGameMenu>().NowBody - 1].x == 5) && (PD.GetComponent<Bag>().ArmorSpace[OD.GetComponent<SetGameMenu>().NowFoot - 1].x == 10 || PD.GetComponent<Bag>().ArmorSpace[OD.GetComponent<SetGameMenu>().NowFoot - 1].x == 9))
                    {
                        // The bonus is 30 plus 5 for each AsS3 rank after the first. AsS3 = 3
                        // gives 40, so base CriticalDMG 200 becomes 240 and a kind 2 weapon's 225
                        // becomes 265.
                        CriticalDMG0B= BaseCriticalDMG + (30 + (PD.GetComponent<PlayerData>().AsS3 - 1) * 5);
                        CriticalDMGC = CriticalDMGB + (30 + (PD.GetComponent<PlayerData>().AsS3 - 1) * 5);
                        CriticalDMG2C = CriticalDMG2B + (30 + (PD.GetComponent<PlayerData>().AsS3 - 1) * 5);
                        CriticalDMG3C = CriticalDMG3B + (30 + (PD.GetComponent<PlayerData>().AsS3 - 1) * 5);
                    }
                    else
                    {
                        CriticalDMG0B = BaseCriticalDMG;
                        CriticalDMGC = CriticalDMGB;
                        CriticalDMG2C = CriticalDMG2B;
                        CriticalDMG3C = CriticalDMG3B;
                    }
                }
                else
                {
                    CriticalDMG0B = BaseCriticalDMG;
                    CriticalDMGC = CriticalDMGB;
                    CriticalDMG2C = CriticalDMG2B;
                    CriticalDMG3C = CriticalDMG3B;
                }
                //ATK
                ATKC = ATKB;
                // Sect 2 leaves ATK and Dodge alone, so these copy straight across from the B and
                // base values.
                ATK2C = ATK2B;
                ATK3C = ATK3B;
                Dodge0 = BaseDodge;
                Dodge = DodgeB;
                Dodge2 = Dodge2B;
                Dodge3 = Dodge3B;
            }
            else
            {
                // Without AsS3, sect 2 gives the same results as sect 0, including the unchanged
                // MaxSP branch in GetStatus when AsS4 is also 0.
                ATKC = ATKB;
                ATK2C = ATK2B;
                ATK3C = ATK3B;
                Dodge0 = BaseDodge;
                Dodge = DodgeB;
                Dodge2 = Dodge2B;
                Dodge3 = Dodge3B;
                CriticalDMG0B = BaseCriticalDMG;
                CriticalC=CriticalB;
                CriticalDMGC = CriticalDMGB;
                Critical2C = Critical2B;
                CriticalDMG2C = CriticalDMG2B;
                Critical3C = Critical3B;
                CriticalDMG3C = CriticalDMG3B;
            }
        }
        else if (OD.GetComponent<SetGameMenu>().NowSect == 3)
        {
            // Sect 3 applies no bonus in this class. Every C value equals its B value, and every
            // Dodge equals its base or B value.
            CriticalC = CriticalB;
            Critical2C = Critical2B;
            Critical3C = Critical3B;
            CriticalDMG0B = BaseCriticalDMG;
            CriticalDMGC = CriticalDMGB;
            CriticalDMG2C = CriticalDMG2B;
            CriticalDMG3C = CriticalDMG3B;
            ATKC = ATKB;
            ATK2C = ATK2B;
            ATK3C = ATK3B;
            Dodge0 = BaseDodge;
            Dodge = DodgeB;
            Dodge2 = Dodge2B;
            Dodge3 = Dodge3B;
        }
        else if (OD.GetComponent<SetGameMenu>().NowSect == 0)
        {
            // Sect 0 also copies all B values unchanged, giving the plain weapon-only figures
            // before armour.
            ATKC = ATKB;
            ATK2C = ATK2B;
            ATK3C = ATK3B;
            Dodge0 = BaseDodge;
            Dodge = DodgeB;
            Dodge2 = Dodge2B;
            Dodge3 = Dodge3B;
            CriticalC = CriticalB;
            CriticalDMGC = CriticalDMGB;
            Critical2C = Critical2B;
            CriticalDMG2C = CriticalDMG2B;
            Critical3C = Critical3B;
            CriticalDMG3C = CriticalDMG3B;
            CriticalDMG0B = BaseCriticalDMG;
        }
        // The armour totals must be refreshed before the sums below, which add them to every slot.
        // Calling GetArmorStatus after the sums would leave this frame's final figures using the
        // previous frame's armour.
        GetArmorStatus();
        // Slot 0 starts from the bases rather than any B value, so no weapon kind is applied. It
        // still includes armour, and its CriticalDMG includes the sect 2 bonus through
        // CriticalDMG0B.
        Critical0 = BaseCritical + TotalArmorCri;
        // TotalArmorAtk is an int but BaseATK is a float, so the division is done in floating
        // point. For example, BaseATK 23 and TotalArmorAtk 30 give 6.9, rounded up to 7, so ATK0
        // is 30.
        ATK0 = BaseATK + Mathf.Ceil(BaseATK * TotalArmorAtk / 100);
        CriticalDMG0 = CriticalDMG0B + TotalArmorCdmg;
        // Armour Critical and CriticalDMG are flat additions, the same for every slot.
        Critical = CriticalC + TotalArmorCri;
        CriticalDMG = CriticalDMGC + TotalArmorCdmg;
        Critical2 = Critical2C + TotalArmorCri;
        CriticalDMG2 = CriticalDMG2C + TotalArmorCdmg;
        Critical3 = Critical3C + TotalArmorCri;
        CriticalDMG3 = CriticalDMG3C + TotalArmorCdmg;
        // The armour percentage is taken of BaseATK, not of ATKC. The sum is then scaled by
        // GetWeaponATK for the stored kind and second value and rounded up. Example: ATKC 24.84
        // plus 6.9 is 31.74, and with a factor of 2 that is 63.48, giving 64. Weapon1x and
        // Weapon1y keep their last values when the slot is empty.
        ATK = Mathf.Ceil((ATKC + (BaseATK * TotalArmorAtk / 100)) * OD.GetComponent<GetWeaponAndArmor>().GetWeaponATK(Weapon1x, Weapon1y));
        // Same formula for slot 2, with its own C value and weapon pair. The armour term is shared
        // by all three slots.
        ATK2 = Mathf.Ceil((ATK2C + (BaseATK * TotalArmorAtk / 100)) * OD.GetComponent<GetWeaponAndArmor>().GetWeaponATK(Weapon2x, Weapon2y));
        // Same formula for slot 3, using the weapon pair last copied into Weapon3x and Weapon3y.
        ATK3 = Mathf.Ceil((ATK3C + (BaseATK * TotalArmorAtk / 100)) * OD.GetComponent<GetWeaponAndArmor>().GetWeaponATK(Weapon3x, Weapon3y));
    }
    /// <summary>
    /// Reads a status code for each armour piece and maps it to ATK, Critical and CriticalDMG
    /// bonuses and a legend flag, then sums the three pieces into the totals.
    /// </summary>
    void GetArmorStatus()
    {
        // GetArmorV is called three times for the same slot, once per component, and the three
        // parts go to GetArmorPoint. The slot number is passed as stored, without subtracting one.
        // The cast to int drops any fraction before the code is matched.
        ArmorStatus1 = (int)OD.GetComponent<GetWeaponAndArmor>().GetArmorPoint(OD.GetComponent<Battle>().GetArmorV(OD.GetComponent<SetGameMenu>().NowHat).x, OD.GetComponent<Battle>().GetArmorV(OD.GetComponent<SetGameMenu>().NowHat).y, OD.GetComponent<Battle>().GetArmorV(OD.GetComponent<SetGameMenu>().NowHat).z);
        ArmorStatus2 = (int)OD.GetComponent<GetWeaponAndArmor>().GetArmorPoint(OD.GetComponent<Battle>().GetArmorV(OD.GetComponent<SetGameMenu>().NowBody).x, OD.GetComponent<Battle>().GetArmorV(OD.GetComponent<SetGameMenu>().NowBody).y, OD.GetComponent<Battle>().GetArmorV(OD.GetComponent<SetGameMenu>().NowBody).z);
        ArmorStatus3 = (int)OD.GetComponent<GetWeaponAndArmor>().GetArmorPoint(OD.GetComponent<Battle>().GetArmorV(OD.GetComponent<SetGameMenu>().NowFoot).x, OD.GetComponent<Battle>().GetArmorV(OD.GetComponent<SetGameMenu>().NowFoot).y, OD.GetComponent<Battle>().GetArmorV(OD.GetComponent<SetGameMenu>().NowFoot).z);

        // Status codes 1 to 36 come in groups of four, from weaker to stronger. The fourth code of
        // each group also sets a legend flag of 1, 2 or 3. Each piece's four fields are cleared
        // first, so a case gives only the bonuses it names and codes outside 1 to 36 give none.
        ArmorAtk = 0;
        ArmorCri = 0;
        ArmorCdmg = 0;
        ArmorLegends1 = 0;
        // Codes 1 to 12 give Critical, and the third and fourth codes of each group add
        // CriticalDMG. The top Critical falls across the three groups: 20 for codes 1 to 4, 16 for
        // 5 to 8 and 10 for 9 to 12. Codes 4, 8 and 12 set the legend flag to 1.
        if (ArmorStatus1 == 1)
        {
            ArmorCri = 10;
        }
        else if (ArmorStatus1 == 2)
        {
            ArmorCri = 15;
        }
        else if (ArmorStatus1 == 3)
        {
            ArmorCri = 20;
            ArmorCdmg = 15;
        }
        else if (ArmorStatus1 == 4)
        {
            ArmorCri = 20;
            ArmorCdmg = 15;
            ArmorLegends1 = 1;
        }
        else if (ArmorStatus1 == 5)
        {
            ArmorCri = 8;
        }
        else if (ArmorStatus1 == 6)
        {
            ArmorCri = 12;
        }
        else if (ArmorStatus1 == 7)
        {
            ArmorCri = 16;
            ArmorCdmg = 12;
        }
        else if (ArmorStatus1 == 8)
        {
            ArmorCri = 16;
            ArmorCdmg = 12;
            ArmorLegends1 = 1;
        }
        else if (ArmorStatus1 == 9)
        {
            ArmorCri = 5;
        }
        else if (ArmorStatus1 == 10)
        {
            ArmorCri = 8;
        }
        else if (ArmorStatus1 == 11)
        {
            ArmorCri = 10;
            ArmorCdmg = 8;
        }
        else if (ArmorStatus1 == 12)
        {
            ArmorCri = 10;
            ArmorCdmg = 8;
            ArmorLegends1 = 1;
        }
        else if (ArmorStatus1 == 13)
        {
            // Codes 13 to 24 give CriticalDMG, and the third and fourth codes of each group add
            // ATK. The legend flag is 1 for code 16 and 2 for codes 20 and 24.
            ArmorCdmg = 10;
        }
        else if (ArmorStatus1 == 14)
        {
            ArmorCdmg = 15;
        }
        else if (ArmorStatus1 == 15)
        {
            ArmorAtk = 15;
            ArmorCdmg = 20;
        }
        else if (ArmorStatus1 == 16)
        {
            ArmorAtk = 15;
            ArmorCdmg = 20;
            ArmorLegends1 = 1;
        }
        else if (ArmorStatus1 == 17)
        {
            ArmorCdmg = 8;
        }
        else if (ArmorStatus1 == 18)
        {
            ArmorCdmg = 12;
        }
        else if (ArmorStatus1 == 19)
        {
            ArmorAtk = 12; 
            ArmorCdmg = 16;
        }
        else if (ArmorStatus1 == 20)
        {
            ArmorAtk = 12;
            ArmorCdmg = 16;
            ArmorLegends1 = 2;
        }
        else if (ArmorStatus1 == 21)
        {
            ArmorCdmg = 5;
        }
        else if (ArmorStatus1 == 22)
        {
            ArmorCdmg = 8;
        }
        else if (ArmorStatus1 == 23)
        {
            ArmorAtk = 8;
            ArmorCdmg = 10;
        }
        else if (ArmorStatus1 == 24)
        {
            ArmorAtk = 8;
            ArmorCdmg = 10;
            ArmorLegends1 = 2;
        }
        else if (ArmorStatus1 == 25)
        {
            // Codes 25 to 36 give ATK, and the third and fourth codes of each group add Critical.
            // Codes 28, 32 and 36 set the legend flag to 3.
            ArmorAtk = 10;
        }
        else if (ArmorStatus1 == 26)
        {
            ArmorAtk = 15;
        }
        else if (ArmorStatus1 == 27)
        {
            ArmorAtk = 20;
            ArmorCri = 15;
        }
        else if (ArmorStatus1 == 28)
        {
            ArmorAtk = 20;
            ArmorCri = 15;
            ArmorLegends1 = 3;
        }
        else if (ArmorStatus1 == 29)
        {
            ArmorAtk = 8;
        }
        else if (ArmorStatus1 == 30)
        {
            ArmorAtk = 12;
        }
        else if (ArmorStatus1 == 31)
        {
            ArmorAtk = 16;
            ArmorCri = 12; 
        }
        else if (ArmorStatus1 == 32)
        {
            ArmorAtk = 16;
            ArmorCri = 12;
            ArmorLegends1 = 3;
        }
        else if (ArmorStatus1 == 33)
        {
            ArmorAtk = 5;
        }
        else if (ArmorStatus1 == 34)
        {
            ArmorAtk = 8;
        }
        else if (ArmorStatus1 == 35)
        {
            ArmorAtk = 10;
            ArmorCri = 8;
        }
        else if (ArmorStatus1 == 36)
        {
            ArmorAtk = 10;
            ArmorCri = 8;
            ArmorLegends1 = 3;
        }
        else
        {
            ArmorAtk = 0;
            ArmorCri = 0;
            ArmorCdmg = 0;
            ArmorLegends1 = 0;
        }
        // The body piece uses the same code table as the hat and writes to the second set of
        // fields.
        ArmorAtk2 = 0;
        ArmorCri2 = 0;
        ArmorCdmg2 = 0;
        ArmorLegends2 = 0;
        if (ArmorStatus2 == 1)
        {
            ArmorCri2 = 10;
        }
        else if (ArmorStatus2 == 2)
        {
            ArmorCri2 = 15;
        }
        else if (ArmorStatus2 == 3)
        {
            ArmorCri2 = 20;
            ArmorCdmg2 = 15;
        }
        else if (ArmorStatus2 == 4)
        {
            ArmorCri2 = 20;
            ArmorCdmg2 = 15;
            ArmorLegends2 = 1;
        }
        else if (ArmorStatus2 == 5)
        {
            ArmorCri2 = 8;
        }
        else if (ArmorStatus2 == 6)
        {
            ArmorCri2 = 12;
        }
        else if (ArmorStatus2 == 7)
        {
            ArmorCri2 = 16;
            ArmorCdmg2 = 12;
        }
        else if (ArmorStatus2 == 8)
        {
            ArmorCri2 = 16;
            ArmorCdmg2 = 12;
            ArmorLegends2 = 1;
        }
        else if (ArmorStatus2 == 9)
        {
            ArmorCri2 = 5;
        }
        else if (ArmorStatus2 == 10)
        {
            ArmorCri2 = 8;
        }
        else if (ArmorStatus2 == 11)
        {
            ArmorCri2 = 10;
            ArmorCdmg2 = 8;
        }
        else if (ArmorStatus2 == 12)
        {
            ArmorCri2 = 10;
            ArmorCdmg2 = 8;
            ArmorLegends2 = 1;
        }
        else if (ArmorStatus2 == 13)
        {
            ArmorCdmg2 = 10;
        }
        else if (ArmorStatus2 == 14)
        {
            ArmorCdmg2 = 15;
        }
        else if (ArmorStatus2 == 15)
        {
            ArmorAtk2 = 15;
            ArmorCdmg2 = 20;
        }
        else if (ArmorStatus2 == 16)
        {
            ArmorAtk2 = 15;
            ArmorCdmg2 = 20;
            ArmorLegends2 = 1;
        }
        else if (ArmorStatus2 == 17)
        {
            ArmorCdmg2 = 8;
        }
        else if (ArmorStatus2 == 18)
        {
            ArmorCdmg2 = 12;
        }
        else if (ArmorStatus2 == 19)
        {
            ArmorAtk2 = 12; 
            ArmorCdmg2 = 16;
        }
        else if (ArmorStatus2 == 20)
        {
            ArmorAtk2 = 12;
            ArmorCdmg2 = 16;
            ArmorLegends2 = 2;
        }
        else if (ArmorStatus2 == 21)
        {
            ArmorCdmg2 = 5;
        }
        else if (ArmorStatus2 == 22)
        {
            ArmorCdmg2 = 8;
        }
        else if (ArmorStatus2 == 23)
        {
            ArmorAtk2 = 8;
            ArmorCdmg2 = 10;
        }
        else if (ArmorStatus2 == 24)
        {
            ArmorAtk2 = 8;
            ArmorCdmg2 = 10;
            ArmorLegends2 = 2;
        }
        else if (ArmorStatus2 == 25)
        {
            ArmorAtk2 = 10;
        }
        else if (ArmorStatus2 == 26)
        {
            ArmorAtk2 = 15;
        }
        else if (ArmorStatus2 == 27)
        {
            ArmorAtk2 = 20;
            ArmorCri2 = 15;
        }
        else if (ArmorStatus2 == 28)
        {
            ArmorAtk2 = 20;
            ArmorCri2 = 15;
            ArmorLegends2 = 3;
        }
        else if (ArmorStatus2 == 29)
        {
            ArmorAtk2 = 8;
        }
        else if (ArmorStatus2 == 30)
        {
            ArmorAtk2 = 12;
        }
        else if (ArmorStatus2 == 31)
        {
            ArmorAtk2 = 16;
            ArmorCri2 = 12; 
        }
        else if (ArmorStatus2 == 32)
        {
            ArmorAtk2 = 16;
            ArmorCri2 = 12;
            ArmorLegends2 = 3;
        }
        else if (ArmorStatus2 == 33)
        {
            ArmorAtk2 = 5;
        }
        else if (ArmorStatus2 == 34)
        {
            ArmorAtk2 = 8;
        }
        else if (ArmorStatus2 == 35)
        {
            ArmorAtk2 = 10;
            ArmorCri2 = 8;
        }
        else if (ArmorStatus2 == 36)
        {
            ArmorAtk2 = 10;
            ArmorCri2 = 8;
            ArmorLegends2 = 3;
        }
        else
        {
            ArmorAtk2 = 0;
            ArmorCri2 = 0;
            ArmorCdmg2 = 0;
            ArmorLegends2 = 0;
        }
        // The foot piece uses the same table again and writes to the third set of fields.
        ArmorAtk3 = 0;
        ArmorCri3 = 0;
        ArmorCdmg3 = 0;
        ArmorLegends3 = 0;
        if (ArmorStatus3 == 1)
        {
            ArmorCri3 = 10;
        }
        else if (ArmorStatus3 == 2)
        {
            ArmorCri3 = 15;
        }
        else if (ArmorStatus3 == 3)
        {
            ArmorCri3 = 20;
            ArmorCdmg3 = 15;
        }
        else if (ArmorStatus3 == 4)
        {
            ArmorCri3 = 20;
            ArmorCdmg3 = 15;
            ArmorLegends3 = 1;
        }
        else if (ArmorStatus3 == 5)
        {
            ArmorCri3 = 8;
        }
        else if (ArmorStatus3 == 6)
        {
            ArmorCri3 = 12;
        }
        else if (ArmorStatus3 == 7)
        {
            ArmorCri3 = 16;
            ArmorCdmg3 = 12;
        }
        else if (ArmorStatus3 == 8)
        {
            ArmorCri3 = 16;
            ArmorCdmg3 = 12;
            ArmorLegends3 = 1;
        }
        else if (ArmorStatus3 == 9)
        {
            ArmorCri3 = 5;
        }
        else if (ArmorStatus3 == 10)
        {
            ArmorCri3 = 8;
        }
        else if (ArmorStatus3 == 11)
        {
            ArmorCri3 = 10;
            ArmorCdmg3 = 8;
        }
        else if (ArmorStatus3 == 12)
        {
            ArmorCri3 = 10;
            ArmorCdmg3 = 8;
            ArmorLegends3 = 1;
        }
        else if (ArmorStatus3 == 13)
        {
            ArmorCdmg3 = 10;
        }
        else if (ArmorStatus3 == 14)
        {
            ArmorCdmg3 = 15;
        }
        else if (ArmorStatus3 == 15)
        {
            ArmorAtk3 = 15;
            ArmorCdmg3 = 20;
        }
        else if (ArmorStatus3 == 16)
        {
            ArmorAtk3 = 15;
            ArmorCdmg3 = 20;
            ArmorLegends3 = 1;
        }
        else if (ArmorStatus3 == 17)
        {
            ArmorCdmg3 = 8;
        }
        else if (ArmorStatus3 == 18)
        {
            ArmorCdmg3 = 12;
        }
        else if (ArmorStatus3 == 19)
        {
            ArmorAtk3 = 12; 
            ArmorCdmg3 = 16;
        }
        else if (ArmorStatus3 == 20)
        {
            ArmorAtk3 = 12;
            ArmorCdmg3 = 16;
            ArmorLegends3 = 2;
        }
        else if (ArmorStatus3 == 21)
        {
            ArmorCdmg3 = 5;
        }
        else if (ArmorStatus3 == 22)
        {
            ArmorCdmg3 = 8;
        }
        else if (ArmorStatus3 == 23)
        {
            ArmorAtk3 = 8;
            ArmorCdmg3 = 10;
        }
        else if (ArmorStatus3 == 24)
        {
            ArmorAtk3 = 8;
            ArmorCdmg3 = 10;
            ArmorLegends3 = 2;
        }
        else if (ArmorStatus3 == 25)
        {
            ArmorAtk3 = 10;
        }
        else if (ArmorStatus3 == 26)
        {
            ArmorAtk3 = 15;
        }
        else if (ArmorStatus3 == 27)
        {
            ArmorAtk3 = 20;
            ArmorCri3 = 15;
        }
        else if (ArmorStatus3 == 28)
        {
            ArmorAtk3 = 20;
            ArmorCri3 = 15;
            ArmorLegends3 = 3;
        }
        else if (ArmorStatus3 == 29)
        {
            ArmorAtk3 = 8;
        }
        else if (ArmorStatus3 == 30)
        {
            ArmorAtk3 = 12;
        }
        else if (ArmorStatus3 == 31)
        {
            ArmorAtk3 = 16;
            ArmorCri3 = 12; 
        }
        else if (ArmorStatus3 == 32)
        {
            ArmorAtk3 = 16;
            ArmorCri3 = 12;
            ArmorLegends3 = 3;
        }
        else if (ArmorStatus3 == 33)
        {
            ArmorAtk3 = 5;
        }
        else if (ArmorStatus3 == 34)
        {
            ArmorAtk3 = 8;
        }
        else if (ArmorStatus3 == 35)
        {
            ArmorAtk3 = 10;
            ArmorCri3 = 8;
        }
        else if (ArmorStatus3 == 36)
        {
            ArmorAtk3 = 10;
            ArmorCri3 = 8;
            ArmorLegends3 = 3;
        }
        else
        {
            ArmorAtk3 = 0;
            ArmorCri3 = 0;
            ArmorCdmg3 = 0;
            ArmorLegends3 = 0;
        }
        // The totals are plain sums over the three pieces. For example, hat code 3 (Critical 20,
        // CriticalDMG 15), body code 27 (ATK 20, Critical 15) and foot code 14 (CriticalDMG 15)
        // give TotalArmorAtk 20, TotalArmorCri 35 and TotalArmorCdmg 30.
        TotalArmorAtk = ArmorAtk + ArmorAtk2 + ArmorAtk3;
        TotalArmorCri = ArmorCri + ArmorCri2 + ArmorCri3 ;
        TotalArmorCdmg = ArmorCdmg + ArmorCdmg2 + ArmorCdmg3;
    }
    /// <summary>
    /// A public call that Update does not run. It writes fixed quest text to TalkStr when Story or
    /// HuntingQ is above 0. When either value is 0 or less, the matching text is left as it was
    /// rather than cleared.
    /// </summary>
    public void GetMainStr()
    {
        if (PD.GetComponent<PlayerData>().Story > 0)
        {
            OD.GetComponent<TalkStr>().MainQuestStr = "主线:\n继续前进，生存下去\n";
        }
        // HuntingQ is checked separately from Story, so both texts can be filled by one call.
        if (PD.GetComponent<PlayerData>().HuntingQ > 0)
        {
            OD.GetComponent<TalkStr>().HuntingStr = "悬赏:\n找到并处理目标\n";
        }
    }
}
