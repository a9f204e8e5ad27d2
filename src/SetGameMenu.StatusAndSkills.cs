using System;
using UnityEngine;
using UnityEngine.UI;
public partial class SetGameMenu : MonoBehaviour
{
    #region UI
    //按钮锁
    void LockButton()
    {
        // The button stays enabled only in area 1 and outside one stretch of story progress. Any
        // other Area value disables it regardless of Story, so the Story range is checked only
        // once Area is 1.
        if (PD.GetComponent<PlayerData>().Area != 1)
        {
            // Outside area 1 the Button on this same GameObject is made non-interactable. The
            // method only flips the interactable flag; it never hides the button.
            gameObject.GetComponent<Button>().interactable = false;
        }
        else
        {
            // Both bounds are inclusive. With Area 1, a Story of 209 or 217 locks the button,
            // while 208 or 218 falls to the else branch and unlocks it.
            if (PD.GetComponent<PlayerData>().Story >= 209 && PD.GetComponent<PlayerData>().Story <= 217)
            {
                gameObject.GetComponent<Button>().interactable = false;
            }
            else
            {
                // This path sets interactable back to true, so the lock lifts on its own once
                // Story leaves the range.
                gameObject.GetComponent<Button>().interactable = true;
            }
        }
    }

    //赋值文本
    void SetStatusText()
    {
        // NowChose is read from the SetGameMenu on OD, not from this instance. Every text object
        // running this method therefore follows one shared selection. Values 1, 2, 3 and 0 each
        // pick a different group of PlayerData fields. Any other value matches no branch and
        // leaves the text as it was.
        if (OD.GetComponent<SetGameMenu>().NowChose == 1)
        {
            // Which stat is written depends on this GameObject's name, so each Text object must be
            // named exactly ATK, SPE, CRI, CRIDMG or DOD. A name matching none of the checks is
            // left untouched.
            if (gameObject.name.Equals("ATK"))
            {
                gameObject.GetComponent<Text>().text = "攻击力:" + PD.GetComponent<PlayerData>().ATK;
            }
            if (gameObject.name.Equals("SPE"))
            {
                // SPE is written only under selection 1. Under selections 2, 3 and 0, an object
                // named SPE keeps whatever text it last held.
                gameObject.GetComponent<Text>().text = "速度:" + PD.GetComponent<PlayerData>().SPE;
            }
            if (gameObject.name.Equals("CRI"))
            {
                // The percent sign is added as text after the raw field value; no scaling is
                // applied. A Critical of 15 shows as 15%.
                gameObject.GetComponent<Text>().text = "暴击率:" + PD.GetComponent<PlayerData>().Critical + "%";
            }
            if (gameObject.name.Equals("CRIDMG"))
            {
                gameObject.GetComponent<Text>().text = "暴击伤害:" + PD.GetComponent<PlayerData>().CriticalDMG + "%";
            }
            if (gameObject.name.Equals("DOD"))
            {
                gameObject.GetComponent<Text>().text = "闪避率:" + PD.GetComponent<PlayerData>().Dodge + "%";
            }
        }
        else if (OD.GetComponent<SetGameMenu>().NowChose == 2)
        {
            // Selection 2 reads the fields suffixed 2, with the same name-to-field mapping as
            // selection 1 but without SPE.
            if (gameObject.name.Equals("ATK"))
            {
                gameObject.GetComponent<Text>().text = "攻击力:" + PD.GetComponent<PlayerData>().ATK2;
            }
            if (gameObject.name.Equals("CRI"))
            {
                gameObject.GetComponent<Text>().text = "暴击率:" + PD.GetComponent<PlayerData>().Critical2 + "%";
            }
            if (gameObject.name.Equals("CRIDMG"))
            {
                gameObject.GetComponent<Text>().text = "暴击伤害:" + PD.GetComponent<PlayerData>().CriticalDMG2 + "%";
            }
            if (gameObject.name.Equals("DOD"))
            {
                gameObject.GetComponent<Text>().text = "闪避率:" + PD.GetComponent<PlayerData>().Dodge2 + "%";
            }
        }
        else if (OD.GetComponent<SetGameMenu>().NowChose == 3)
        {
            // Selection 3 mirrors selection 2 but reads the fields suffixed 3.
            if (gameObject.name.Equals("ATK"))
            {
                gameObject.GetComponent<Text>().text = "攻击力:" + PD.GetComponent<PlayerData>().ATK3;
            }
            if (gameObject.name.Equals("CRI"))
            {
                gameObject.GetComponent<Text>().text = "暴击率:" + PD.GetComponent<PlayerData>().Critical3 + "%";
            }
            if (gameObject.name.Equals("CRIDMG"))
            {
                gameObject.GetComponent<Text>().text = "暴击伤害:" + PD.GetComponent<PlayerData>().CriticalDMG3 + "%";
            }
            if (gameObject.name.Equals("DOD"))
            {
                gameObject.GetComponent<Text>().text = "闪避率:" + PD.GetComponent<PlayerData>().Dodge3 + "%";
            }
        }
        else if (OD.GetComponent<SetGameMenu>().NowChose == 0)
        {
            // Selection 0 is checked last. Because the branches test distinct values of the same
            // field, their order does not change which one runs.
            if (gameObject.name.Equals("ATK"))
            {
                gameObject.GetComponent<Text>().text = "攻击力:" + PD.GetComponent<PlayerData>().ATK0;
            }
            if (gameObject.name.Equals("CRI"))
            {
                gameObject.GetComponent<Text>().text = "暴击率:" + PD.GetComponent<PlayerData>().Critical0 + "%";
            }
            if (gameObject.name.Equals("CRIDMG"))
            {
                gameObject.GetComponent<Text>().text = "暴击伤害:" + PD.GetComponent<PlayerData>().CriticalDMG0 + "%";
            }
            if (gameObject.name.Equals("DOD"))
            {
                gameObject.GetComponent<Text>().text = "闪避率:" + PD.GetComponent<PlayerData>().Dodge0 + "%";
            }
        }
    }

    //获取保存状态
    void GetSaveData()
    {
        // The button is enabled when at least one of the Save1, Save2 and Save3 components on SD
        // reports isSaved. It is disabled only when all three are false.
        if (SD.GetComponent<Save1>().isSaved == false && SD.GetComponent<Save2>().isSaved == false && SD.GetComponent<Save3>().isSaved == false)
        {
            gameObject.GetComponent<Button>().interactable = false;
        }
        else
        {
            gameObject.GetComponent<Button>().interactable = true;
        }
    }



    //获取技能说明
    string GetSkillText(float n)
    {
        // Skill ids 1–5 read MeS1–MeS5, 6–10 read AsS1–AsS5 and 11–15 read WaS1–WaS5, the same
        // numbering SetSkillLevel uses. n is a float compared by equality, so a value such as 1.5
        // matches no branch and reaches the null return.
        if (n == 1)
        {
            // Levels 1–4 show both the current and the next value. Each value is base + (level −
            // 1) × step for the current level and base + level × step for the next. For MeS1 = 3
            // the current line reads 30 + 2×5 = 40% and the next reads 45%.
            if (PD.GetComponent<PlayerData>().MeS1 > 0 && PD.GetComponent<PlayerData>().MeS1 < 5)
            {
                return "战术攻坚\n\n当前等级:五回合内造成的伤害提升" + (30 + (PD.GetComponent<PlayerData>().MeS1 - 1) * 5) + "%\n\n下一等级:五回合内造成的伤害提升" + (30 + PD.GetComponent<PlayerData>().MeS1 * 5) + "%"; ;
            }
            else if (PD.GetComponent<PlayerData>().MeS1 >= 5)
            {
                // At level 5 or above only the current value is shown, followed by a max-level
                // line. A level of 5 gives 30 + 4×5 = 50%.
                return "战术攻坚\n\n当前等级:五回合内造成的伤害提升" + (30 + (PD.GetComponent<PlayerData>().MeS1 - 1) * 5) + "%\n" + "下一等级:已满级";
            }
            else if (PD.GetComponent<PlayerData>().MeS1 <= 0)
            {
                // An unlearned skill (level 0 or below) shows only the next-level value. At level
                // 0, 30 + 0×5 yields the base 30%, which is the level-1 value.
                return "战术攻坚\n\n当前等级:未学习" + "\n\n下一等级:五回合内造成的伤害提升" + (30 + PD.GetComponent<PlayerData>().MeS1 * 5) + "%";
            }
        }
        else if (n == 2)
        {
            if (PD.GetComponent<PlayerData>().MeS2 > 0 && PD.GetComponent<PlayerData>().MeS2 < 5)
            {
                // Two stats grow together. Dodge starts at 7 and rises 2 per level; defense starts
                // at 32 and rises 7 per level. MeS2 = 2 reads 9% and 39% now, and 11% and 46%
                // next.
                return "全副武装" + "\n\n当前等级:五回合内闪避率提升" + (7+(PD.GetComponent<PlayerData>().MeS2 - 1) *2) + "%，防御力提升" + (32 + (PD.GetComponent<PlayerData>().MeS2 - 1) * 7) + "%\n\n下一等级:五回合内闪避率提升" + (7 + (PD.GetComponent<PlayerData>().MeS2) * 2) + "%，防御力提升" + (32 + (PD.GetComponent<PlayerData>().MeS2) * 7) + "%"; ;
            }
            else if (PD.GetComponent<PlayerData>().MeS2 >= 5)
            {
                return "全副武装" + "\n\n当前等级:五回合内闪避率提升" + (7 + (PD.GetComponent<PlayerData>().MeS2 - 1) * 2) + "%，防御力提升" + (32 + (PD.GetComponent<PlayerData>().MeS2 - 1) * 7) + "%" + "\n下一等级:已满级";
            }
            else if (PD.GetComponent<PlayerData>().MeS2 <= 0)
            {
                return "全副武装" + "\n\n当前等级:未学习" + "\n\n下一等级:五回合内闪避率提升" + (7 + PD.GetComponent<PlayerData>().MeS2 *2) + "%，防御力提升" + (32 + PD.GetComponent<PlayerData>().MeS2 * 7) + "%";
            }
        }
        else if (n == 3)
        {
            if (PD.GetComponent<PlayerData>().MeS3 > 0 && PD.GetComponent<PlayerData>().MeS3 < 5)
            {
                // Attack rises 1 per level from 6 and dodge rises 2 per level from 12. At MeS3 = 5
                // the max-level branch shows 10% and 14 + 6 = 20%.
                return "雇佣兵的挚友" + "\n\n当前等级:使用半自动步枪及自动步枪攻击时，攻击力提升" + (6 + (PD.GetComponent<PlayerData>().MeS3 - 1) * 1) + "%装备一套中级护甲时，闪避率提升" + (12 + (PD.GetComponent<PlayerData>().MeS3 - 1) * 2) + "%" + "\n\n下一等级:使用半自动步枪及自动步枪攻击时，攻击力提升" + (6 + (PD.GetComponent<PlayerData>().MeS3) * 1) + "%装备一套中型护甲时，闪避率提升" + (12 + (PD.GetComponent<PlayerData>().MeS3) * 2) + "%";
            }
            else if (PD.GetComponent<PlayerData>().MeS3 >= 5)
            {
                return "雇佣兵的挚友" + "\n\n当前等级:使用半自动步枪及自动步枪攻击时，攻击力提升" + (6 + (PD.GetComponent<PlayerData>().MeS3 - 1) * 1) + "%装备一套中型护甲时，闪避率提升" + (12 + (PD.GetComponent<PlayerData>().MeS3 - 1) * 2) + "%" + "\n\n下一等级:已满级";
            }
            else if (PD.GetComponent<PlayerData>().MeS3 <= 0)
            {
                return "雇佣兵的挚友" + "\n\n当前等级:未学习" + "\n\n下一等级:使用半自动步枪及自动步枪攻击时，攻击力提升" + (6 + (PD.GetComponent<PlayerData>().MeS3) * 1) + "%装备一套中型护甲时，闪避率提升" + (12 + (PD.GetComponent<PlayerData>().MeS3) * 2) + "%";
            }
        }
        else if (n == 4)
        {
            if (PD.GetComponent<PlayerData>().MeS4 > 0 && PD.GetComponent<PlayerData>().MeS4 < 5)
            {
                // Only the per-weakness damage bonus scales, at 7 + 2 per level. The counts of
                // three exposed, five at most and one protected per turn are fixed text. MeS4 = 4
                // shows 13% now and 15% next.
                return "战斗分析" + "\n\n当前等级:成功闪避敌人攻击后，使敌人暴露三个自己的弱点，最多暴露五个弱点，每个暴露的弱点使其受到的伤害增加" + (7 + (PD.GetComponent<PlayerData>().MeS4 - 1) * 2) + "%，敌人每回合会保护自己一个弱点" + "\n\n下一等级:成功闪避敌人攻击后，使敌人暴露三个自己的弱点，最多暴露五个弱点，每个暴露的弱点使其受到的伤害增加" + (7 + (PD.GetComponent<PlayerData>().MeS4) * 2) + "%，敌人每回合会保护自己一个弱点";
            }
            else if (PD.GetComponent<PlayerData>().MeS4 >= 5)
            {
                return "战斗分析" + "\n\n当前等级:成功闪避敌人攻击后，使敌人暴露三个自己的弱点，最多暴露五个弱点，每个暴露的弱点使其受到的伤害增加" + (7 + (PD.GetComponent<PlayerData>().MeS4 - 1) * 2) + "%，敌人每回合会保护自己一个弱点" + "\n\n下一等级:已满级";
            }
            else if (PD.GetComponent<PlayerData>().MeS4 <= 0)
            {
                return "战斗分析" + "\n\n当前等级:未学习" + "\n\n下一等级:成功闪避敌人攻击后，使敌人暴露三个自己的弱点，最多暴露五个弱点，每个暴露的弱点使其受到的伤害增加" + (7 + (PD.GetComponent<PlayerData>().MeS4) * 2) + "%，敌人每回合会保护自己一个弱点";
            }
        }
        else if (n == 5)
        {
            if (PD.GetComponent<PlayerData>().MeS5 > 0 && PD.GetComponent<PlayerData>().MeS5 < 5)
            {
                // Dodge while reloading starts at 12 and rises 2 per level, so MeS5 = 1 shows 12%
                // now and 14% next.
                return "紧急回避" + "\n\n当前等级:换弹时闪避率提升" + (12 + (PD.GetComponent<PlayerData>().MeS5 - 1) * 2) + "%" + "\n\n下一等级:换弹时闪避率提升" + (12 + (PD.GetComponent<PlayerData>().MeS5) * 2) + "%"; ;
            }
            else if (PD.GetComponent<PlayerData>().MeS5 >= 5)
            {
                return "紧急回避" + "\n\n当前等级:换弹时闪避率提升" + (12 + (PD.GetComponent<PlayerData>().MeS5 - 1) * 2) + "%" + "\n\n下一等级:已满级";
            }
            else if (PD.GetComponent<PlayerData>().MeS5 <= 0)
            {
                return "紧急回避" + "\n\n当前等级:未学习" + "\n\n下一等级:换弹时闪避率提升" + (12 + (PD.GetComponent<PlayerData>().MeS5) * 2) + "%";
            }
        }
        else if (n == 6)
        {
            if (PD.GetComponent<PlayerData>().AsS1 > 0 && PD.GetComponent<PlayerData>().AsS1 < 5)
            {
                // The next-bullet damage bonus starts at 60 and rises 10 per level. AsS1 = 5
                // reaches 100% in the max-level branch.
                return "死亡宣告" + "\n\n当前等级:下一发子弹造成伤害提升" + (60 + (PD.GetComponent<PlayerData>().AsS1 - 1) * 10) + "%" + "\n\n下一等级:下一发子弹造成伤害提升" + (60 + (PD.GetComponent<PlayerData>().AsS1) * 10) + "%"; ;
            }
            else if (PD.GetComponent<PlayerData>().AsS1 >= 5)
            {
                return "死亡宣告" + "\n\n当前等级:下一发子弹造成伤害提升" + (60 + (PD.GetComponent<PlayerData>().AsS1 - 1) * 10) + "%" + "\n\n下一等级:已满级";
            }
            else if (PD.GetComponent<PlayerData>().AsS1 <= 0)
            {
                return "死亡宣告" + "\n\n当前等级:未学习" + "\n\n下一等级:下一发子弹造成伤害提升" + (60 + (PD.GetComponent<PlayerData>().AsS1) * 10) + "%";
            }
        }
        else if (n == 7)
        {
            if (PD.GetComponent<PlayerData>().AsS2 > 0 && PD.GetComponent<PlayerData>().AsS2 < 5)
            {
                // The crit-damage bonus in stealth starts at 100 and rises 15 per level. AsS2 = 3
                // shows 130% now and 145% next.
                return "隐藏踪迹" + "\n\n当前等级:三回合内潜行，无法被敌人直接攻击，发起攻击将解除潜行，潜行状态下暴击伤害提升" + (100 + (PD.GetComponent<PlayerData>().AsS2 - 1) * 15) + "%" + "\n\n下一等级:三回合内潜行，无法被敌人攻击，发起攻击将解除潜行，潜行状态下暴击伤害提升" + (100 + PD.GetComponent<PlayerData>().AsS2 * 15) + "%"; ;
            }
            else if (PD.GetComponent<PlayerData>().AsS2 >= 5)
            {
                return "隐藏踪迹" + "\n\n当前等级:三回合内潜行，无法被敌人直接攻击，发起攻击将解除潜行，潜行状态下暴击伤害提升" + (100 + (PD.GetComponent<PlayerData>().AsS2 - 1) * 15) + "%" + "\n\n下一等级:已满级";
            }
            else if (PD.GetComponent<PlayerData>().AsS2 <= 0)
            {
                return "隐藏踪迹" + "\n\n当前等级:未学习" + "\n\n下一等级:三回合内潜行，无法被敌人直接攻击，发起攻击将解除潜行，潜行状态下暴击伤害提升" + (100 +PD.GetComponent<PlayerData>().AsS2 * 15) + "%";
            }
        }
        else if (n == 8)
        {
            if (PD.GetComponent<PlayerData>().AsS3 > 0 && PD.GetComponent<PlayerData>().AsS3 < 5)
            {
                // Two bonuses scale independently: crit rate at 18 + 3 per level and crit damage
                // at 30 + 5 per level. AsS3 = 2 shows 21% and 35%.
                return "暗杀者的利刃" + "\n\n当前等级:使用栓狙时，暴击率提升" + (18 + (PD.GetComponent<PlayerData>().AsS3 - 1) * 3) + "%装备轻型护甲时，暴击伤害提升" + (30 + (PD.GetComponent<PlayerData>().AsS3 - 1) * 5) + "%" + "\n\n下一等级:用栓狙发起攻击时，暴击率提升" + (18 + (PD.GetComponent<PlayerData>().AsS3) * 3) + "%装备轻型护甲时，暴击伤害提升" + (30 + PD.GetComponent<PlayerData>().AsS3 * 5) + "%"; ;
            }
            else if (PD.GetComponent<PlayerData>().AsS3 >= 5)
            {
                return "暗杀者的利刃" + "\n\n当前等级:使用栓狙时，暴击率提升" + (18 + (PD.GetComponent<PlayerData>().AsS3 - 1) * 3) + "%装备轻型护甲时，暴击伤害提升" + (30 + (PD.GetComponent<PlayerData>().AsS3 - 1) * 5) + "%" + "\n\n下一等级:已满级";
            }
            else if (PD.GetComponent<PlayerData>().AsS3 <= 0)
            {
                return "暗杀者的利刃" + "\n\n当前等级:未学习" + "\n\n下一等级:使用栓狙时，暴击率提升" + (18 + PD.GetComponent<PlayerData>().AsS3 * 3) + "%装备轻型护甲时，暴击伤害提升" + (30 + PD.GetComponent<PlayerData>().AsS3 * 5) + "%";
            }
        }
        else if (n == 9)
        {
            if (PD.GetComponent<PlayerData>().AsS4 > 0 && PD.GetComponent<PlayerData>().AsS4 < 5)
            {
                // Alongside the 90 + 15-per-level crit-damage bonus, the action-point cap increase
                // is printed as level − 1 for the current line and as the level itself for the
                // next. AsS4 = 1 shows +0 now and +1 next.
                return "先手必胜" + "\n\n当前等级:装备有栓狙时，战斗必然先手，且刚进入战斗时立刻无消耗发动隐藏踪迹，且打出的第一颗子弹暴击伤害提升" + (90 + (PD.GetComponent<PlayerData>().AsS4 - 1) * 15) + "%，暴击将回复1点行动点，行动点数上限增加" + (PD.GetComponent<PlayerData>().AsS4 - 1) + "\n\n下一等级:装备有栓狙时，进入战斗必然先手，且刚进入战斗时立刻无消耗发动隐藏踪迹，且打出的第一颗子弹暴击伤害提升" + (90 + PD.GetComponent<PlayerData>().AsS4 * 15) + "%，暴击将回复1点行动点，行动点数上限增加" + (PD.GetComponent<PlayerData>().AsS4); ;
            }
            else if (PD.GetComponent<PlayerData>().AsS4 >= 5)
            {
                return "先手必胜" + "\n\n当前等级:装备有栓狙时，战斗必然先手，且刚进入战斗时立刻无消耗发动隐藏踪迹，且打出的第一颗子弹暴击伤害提升" + (90 + (PD.GetComponent<PlayerData>().AsS4 - 1) * 15) + "%，暴击将回复1点行动点，行动点数上限增加" +(PD.GetComponent<PlayerData>().AsS4-1) + "\n\n下一等级:已满级";
            }
            else if (PD.GetComponent<PlayerData>().AsS4 <= 0)
            {
                // The unlearned case prints the raw AsS4 value as the next-level cap increase,
                // which is 0 when AsS4 is 0.
                return "先手必胜" + "\n\n当前等级:未学习" + "\n\n下一等级:装备有栓狙时，战斗必然先手，且刚进入战斗时立刻无消耗发动隐藏踪迹，且打出的第一颗子弹暴击伤害提升" + (90 + PD.GetComponent<PlayerData>().AsS4 * 15) + "%，暴击将回复1点行动点，行动点数上限增加" + (PD.GetComponent<PlayerData>().AsS4); ;
            }
        }
        else if (n == 10)
        {
            if (PD.GetComponent<PlayerData>().AsS5 > 0 && PD.GetComponent<PlayerData>().AsS5 < 5)
            {
                // The healing bonus in stealth starts at 30 and rises 5 per level. The overheal
                // cap sentence is fixed text that does not change with level.
                return "紧急恢复" + "\n\n当前等级:潜行状态下治疗效果提升" + (30 + (PD.GetComponent<PlayerData>().AsS5 - 1) * 5) + "%且可超出生命上限，但超出部分不超过生命上限的一倍" + "\n\n下一等级:潜行状态下治疗效果提升" + (30 + PD.GetComponent<PlayerData>().AsS5 * 5) + "%且可超出生命上限，但超出部分不超过生命上限的一倍" ; ;
            }
            else if (PD.GetComponent<PlayerData>().AsS5 >= 5)
            {
                return "紧急恢复" + "\n\n当前等级:潜行状态下治疗效果提升" + (30 + (PD.GetComponent<PlayerData>().AsS5 - 1) * 5) + "%且可超出生命上限，但超出部分不超过生命上限的一倍"+ "\n\n下一等级:已满级";
            }
            else if (PD.GetComponent<PlayerData>().AsS5 <= 0)
            {
                return "紧急恢复" + "\n\n当前等级:未学习" + "\n\n下一等级:潜行状态下治疗效果提升" + (30 + PD.GetComponent<PlayerData>().AsS5 * 5) + "%且可超出生命上限，但超出部分不超过生命上限的一倍";
            }
        }
        else if (n == 11)
        {
            if (PD.GetComponent<PlayerData>().WaS1 > 0 && PD.GetComponent<PlayerData>().WaS1 < 5)
            {
                // The attack bonus starts at 30 and rises 5 per level. The 1% health cost per
                // attack is fixed text.
                return "狂暴" + "\n\n当前等级:五回合内基础攻击力提升" + (30 + (PD.GetComponent<PlayerData>().WaS1 - 1) * 5) + "%,狂暴状态下每次攻击消耗自身1%生命值" + "\n\n下一等级:五回合内基础攻击力提升" + (30 + (PD.GetComponent<PlayerData>().WaS1) * 5) + "%,狂暴状态下每次攻击消耗自身1%生命值"; ;
            }
            else if (PD.GetComponent<PlayerData>().WaS1 >= 5)
            {
                return "狂暴" + "\n\n当前等级:五回合内基础攻击力提升" + (30 + (PD.GetComponent<PlayerData>().WaS1 - 1) * 5) + "%,狂暴状态下每次攻击消耗自身1%生命值" + "\n\n下一等级:已满级";
            }
            else if (PD.GetComponent<PlayerData>().WaS1 <= 0)
            {
                return "狂暴" + "\n\n当前等级:未学习" + "\n\n下一等级:五回合内基础攻击力提升" + (30 + (PD.GetComponent<PlayerData>().WaS1) * 5) + "%,狂暴状态下每次攻击消耗自身1%生命值";
            }
        }
        else if (n == 12)
        {
            if (PD.GetComponent<PlayerData>().WaS2 > 0 && PD.GetComponent<PlayerData>().WaS2 < 5)
            {
                // The 7f literal makes this sum floating-point, so the heal percent is built as a
                // float before being joined to the string. WaS2 = 2 gives 7 + 1×2 = 9 now and 11
                // next.
                return "亡命之徒" + "\n\n当前等级:下回合受到致命伤时不会死亡，并且回复" + (7f + (PD.GetComponent<PlayerData>().WaS2 - 1) * 2) + "%的生命值，五回合内受到敌人攻击时，使敌人流血" + 
                    "\n\n下一等级:下回合受到致命伤时不会死亡，并且回复" + (7f + (PD.GetComponent<PlayerData>().WaS2) * 2) + "%的生命值，且效果时间内受到敌人攻击时，使敌人流血"; ;
            }
            else if (PD.GetComponent<PlayerData>().WaS2 >= 5)
            {
                return "亡命之徒" + "\n\n当前等级:下回合受到致命伤时不会死亡，并且回复" + (7f + (PD.GetComponent<PlayerData>().WaS2 - 1) * 2) + "%的生命值，五回合内内受到敌人攻击时，使敌人流血"+ "\n\n下一等级:已满级";
            }
            else if (PD.GetComponent<PlayerData>().WaS2 <= 0)
            {
                return "亡命之徒" + "\n\n当前等级:未学习" +
                    "\n\n下一等级:下回合受到致命伤时不会死亡，并且回复" + (7f + (PD.GetComponent<PlayerData>().WaS2) * 2) + "%的生命值，五回合内内受到敌人攻击时，使敌人流血";
            }
        }
        else if (n == 13)
        {
            if (PD.GetComponent<PlayerData>().WaS3 > 0 && PD.GetComponent<PlayerData>().WaS3 < 5)
            {
                // The per-turn regen starts at 1.2 and rises 0.2 per level in float arithmetic, so
                // fractional values appear in the text. WaS3 = 3 gives 1.2 + 2×0.2 = 1.6 now and
                // 1.8 next.
                return "狂战士的武具" + "\n\n当前等级:于主手两个位置装备副手武器时，可用两把武器同时攻击，装备一套重型护甲时，每回合恢复" + (1.2f + (PD.GetComponent<PlayerData>().WaS3 - 1) * 0.2f) + "%生命上限的生命值" + "\n\n下一等级:于主手两个位置装备副手武器时，可用两把武器同时攻击，装备一套重型护甲时，每回合恢复" + (1.2f + (PD.GetComponent<PlayerData>().WaS3) * 0.2f) + "%生命上限的生命值"; ;
            }
            else if (PD.GetComponent<PlayerData>().WaS3 >= 5)
            {
                return "狂战士的武具" + "\n\n当前等级:于主手两个位置装备副手武器时，可用两把武器同时攻击，装备一套重型护甲时，每回合恢复" + (1.2f + (PD.GetComponent<PlayerData>().WaS3 - 1) * 0.2f) + "%生命上限的生命值" + "\n\n下一等级:已满级";
            }
            else if (PD.GetComponent<PlayerData>().WaS3 <= 0)
            {
                return "狂战士的武具" + "\n\n当前等级:未学习" + "\n\n下一等级:于主手两个位置装备副手武器时，可用两把武器同时攻击，装备一套重型护甲时，每回合恢复" + (1.2f + (PD.GetComponent<PlayerData>().WaS3) * 0.2f) + "%生命上限的生命值"; ;
            }
        }
        else if (n == 14)
        {
            if (PD.GetComponent<PlayerData>().WaS4 > 0 && PD.GetComponent<PlayerData>().WaS4 < 5)
            {
                // Lifesteal starts at 0.6 and rises 0.1 per level as floats. WaS4 = 5 reaches
                // nominally 0.6 + 4×0.1 = 1.0 in the max-level branch.
                return "嗜血" + "\n\n当前等级:恢复造成伤害" + (0.6f + (PD.GetComponent<PlayerData>().WaS4 - 1) * 0.1f) + "%的生命值" + "\n\n下一等级:恢复造成伤害" + (0.6f + (PD.GetComponent<PlayerData>().WaS4) * 0.1f) + "%的生命值"; ;
            }
            else if (PD.GetComponent<PlayerData>().WaS4 >= 5)
            {
                return "嗜血" + "\n\n当前等级:恢复造成伤害" + (0.6f + (PD.GetComponent<PlayerData>().WaS4 - 1) * 0.1f) + "%的生命值" + "\n\n下一等级:已满级";
            }
            else if (PD.GetComponent<PlayerData>().WaS4 <= 0)
            {
                return "嗜血" + "\n\n当前等级:未学习" + "\n\n下一等级:恢复造成伤害" + (0.6f + (PD.GetComponent<PlayerData>().WaS4) * 0.1f) + "%的生命值";
            }
        }
        else if (n == 15)
        {
            if (PD.GetComponent<PlayerData>().WaS5 > 0 && PD.GetComponent<PlayerData>().WaS5 < 5)
            {
                // Bleed damage starts at 60% of base attack and rises 10 per level; the 15%
                // trigger chance stays fixed. All three branches for this skill append an extra
                // paragraph after the level lines.
                return "撕裂" + "\n\n当前等级:攻击有15%的概率对敌人造成三回合的流血，流血每一回合对目标造成基础攻击力" + (60 + (PD.GetComponent<PlayerData>().WaS5 - 1) * 10) + "%的真实伤害，狂暴状态下的攻击必定造成流血" + "\n\n下一等级:攻击有15%的概率对敌人造成三回合的流血，流血每一回合对目标造成基础攻击力" + (60 + (PD.GetComponent<PlayerData>().WaS5) * 10) + "%的真实伤害，狂暴状态下的攻击必定造成流血" + "\n\n\n裂伤:对已经流血的敌人造成伤害时，立即以普通伤害结算目标身上的流血伤害。"; ;
            }
            else if (PD.GetComponent<PlayerData>().WaS5 >= 5)
            {
                return "撕裂" + "\n\n当前等级:攻击有15%的概率对敌人造成三回合的流血，流血每一回合对目标造成基础攻击力" + (60 + (PD.GetComponent<PlayerData>().WaS5 - 1) * 10) + "%的真实伤害，狂暴状态下的攻击必定造成流血"+ "\n\n下一等级:已满级" + "\n\n\n裂伤:对已经流血的敌人造成伤害时，立即以普通伤害结算目标身上的流血伤害。";
            }
            else if (PD.GetComponent<PlayerData>().WaS5 <= 0)
            {
                return "撕裂" + "\n\n当前等级:未学习" + "\n\n下一等级:攻击有15%的概率对敌人造成三回合的流血，流血每一回合对目标造成基础攻击力" + (60 + (PD.GetComponent<PlayerData>().WaS5) * 10) + "%的真实伤害，狂暴状态下的攻击必定造成流血" + "\n\n\n裂伤:对已经流血的敌人再次造成流血时，立即以普通伤害结算目标身上的流血伤害";
            }
        }
        // Reached only when n is not one of 1 through 15. Callers get null instead of a
        // description and must handle it before displaying it.
        return null;

    }

    /// <summary>
    /// Copies the level of the skill selected in OD's SetGameMenu NowSkill into this instance's
    /// SkillLevel. The 1–15 numbering matches GetSkillText. A NowSkill outside 1–15 leaves
    /// SkillLevel at its previous value.
    /// </summary>
    void SetSkillLevel()
    {
        if (OD.GetComponent<SetGameMenu>().NowSkill == 1)
        {
            // If the source field is floating-point, the int cast drops the fractional part toward
            // zero, so 2.9 would be stored as 2.
            SkillLevel = (int)PD.GetComponent<PlayerData>().MeS1;
        }
        else if (OD.GetComponent<SetGameMenu>().NowSkill == 2)
        {
            SkillLevel = (int)PD.GetComponent<PlayerData>().MeS2;
        }
        else if (OD.GetComponent<SetGameMenu>().NowSkill == 3)
        {
            SkillLevel = (int)PD.GetComponent<PlayerData>().MeS3;
        }
        else if (OD.GetComponent<SetGameMenu>().NowSkill == 4)
        {
            SkillLevel = (int)PD.GetComponent<PlayerData>().MeS4;
        }
        else if (OD.GetComponent<SetGameMenu>().NowSkill == 5)
        {
            SkillLevel = (int)PD.GetComponent<PlayerData>().MeS5;
        }
        else if (OD.GetComponent<SetGameMenu>().NowSkill == 6)
        {
            // Ids 6 through 10 step through AsS1 to AsS5 in order, one id per field.
            SkillLevel = (int)PD.GetComponent<PlayerData>().AsS1;
        }
        else if (OD.GetComponent<SetGameMenu>().NowSkill == 7)
        {
            SkillLevel = (int)PD.GetComponent<PlayerData>().AsS2;
        }
        else if (OD.GetComponent<SetGameMenu>().NowSkill == 8)
        {
            SkillLevel = (int)PD.GetComponent<PlayerData>().AsS3;
        }
        else if (OD.GetComponent<SetGameMenu>().NowSkill == 9)
        {
            SkillLevel = (int)PD.GetComponent<PlayerData>().AsS4;
        }
        else if (OD.GetComponent<SetGameMenu>().NowSkill == 10)
        {
            SkillLevel = (int)PD.GetComponent<PlayerData>().AsS5;
        }
        else if (OD.GetComponent<SetGameMenu>().NowSkill == 11)
        {
            // Ids 11 through 15 step through WaS1 to WaS5, the last group. Id 15 is the highest
            // value handled.
            SkillLevel = (int)PD.GetComponent<PlayerData>().WaS1;
        }
        else if (OD.GetComponent<SetGameMenu>().NowSkill == 12)
        {
            SkillLevel = (int)PD.GetComponent<PlayerData>().WaS2;
        }
        else if (OD.GetComponent<SetGameMenu>().NowSkill == 13)
        {
            SkillLevel = (int)PD.GetComponent<PlayerData>().WaS3;
        }
        else if (OD.GetComponent<SetGameMenu>().NowSkill == 14)
        {
            SkillLevel = (int)PD.GetComponent<PlayerData>().WaS4;
        }
        else if (OD.GetComponent<SetGameMenu>().NowSkill == 15)
        {
            SkillLevel = (int)PD.GetComponent<PlayerData>().WaS5;
        }
    }

    #endregion
}
