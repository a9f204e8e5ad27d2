/*
 * Fills the scene's UI from game data, chosen by the name of the GameObject each SetGameMenu sits
 * on, and copies screen size and armor figures into this component's fields. SetSizeAndColorByName
 * does most of the work. A button first runs the action its name calls for. A Text is then filled
 * from components on OD (TalkStr, Battle, Enemy, OtherMenu and the SetGameMenu there) or on PD
 * (PlayerData and Bag). Skill and equipped weapons are read from the SetGameMenu on OD, so every
 * instance shows the values held there rather than its own.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class SetGameMenu : MonoBehaviour
{
    /// <summary>
    /// Copies the screen height and width that UIdata holds, as BagDetail does.
    /// </summary>
    void GetScreenSize()
    {
        // UIdata refreshes H and W in its own Update, so a call made before that component's first
        // Update copies 0 for both.
        H = UIdata.GetComponent<UIdata>().H;
        W = UIdata.GetComponent<UIdata>().W;
    }

    /// <summary>
    /// Name-keyed display: a button is locked by its name, and a Text shows what its object is
    /// named for.
    /// </summary>
    void SetSizeAndColorByName()
    {
        // A button that has no Text component still gets its lock or save lookup here, and then
        // leaves at the Text test below.
        if (gameObject.GetComponent<Button>() != null)
        {
            if (gameObject.name.Equals("Explore"))
            {
                LockButton();
            }
            if (gameObject.name.Equals("LoadGame"))
            {
                GetSaveData();
            }
        }
        // Everything below writes a Text, so objects without one stop here, after any button
        // action above.
        if (gameObject.GetComponent<Text>() == null)
        {
            return;
        }
        // The name tests below are separate ifs, not a chain, but the names differ, so at most one
        // of them writes the text; a name matching none leaves the text as it was before these
        // tests.
        SetStatusText();
        if (gameObject.name.Equals("SkillText"))
        {
            gameObject.GetComponent<Text>().text = GetSkillText(OD.GetComponent<SetGameMenu>().NowSkill);
        }
        if (gameObject.name.Equals("SkillLevel"))
        {
            // The level comes from the SetGameMenu on OD, not from this instance; with SkillLevel
            // 3 the text reads "等级:3".
            gameObject.GetComponent<Text>().text = "等级:" + OD.GetComponent<SetGameMenu>().SkillLevel;
        }
        if (gameObject.name.Equals("GMS"))
        {
            gameObject.GetComponent<Text>().text = OD.GetComponent<TalkStr>().GMS;
        }
        if (gameObject.name.Equals("StoryM"))
        {
            gameObject.GetComponent<Text>().text = OD.GetComponent<TalkStr>().StoryM;
        }
        if (gameObject.name.Equals("MainQuestStr"))
        {
            // The two strings are joined with no separator, so any spacing must already be in
            // MainQuestStr or HuntingStr.
            gameObject.GetComponent<Text>().text = OD.GetComponent<TalkStr>().MainQuestStr + OD.GetComponent<TalkStr>().HuntingStr;
        }
        if (gameObject.name.Equals("BIF1"))
        {
            gameObject.GetComponent<Text>().text = OD.GetComponent<TalkStr>().BIF1;
        }
        if (gameObject.name.Equals("BIF2"))
        {
            gameObject.GetComponent<Text>().text = OD.GetComponent<TalkStr>().BIF2;
        }
        if (gameObject.name.Equals("BIF3"))
        {
            gameObject.GetComponent<Text>().text = OD.GetComponent<TalkStr>().BIF3;
        }
        if (gameObject.name.Equals("BattleFinishStr"))
        {
            gameObject.GetComponent<Text>().text = OD.GetComponent<TalkStr>().BattleFinishStr;
        }
        if (gameObject.name.Equals("DropStr"))
        {
            gameObject.GetComponent<Text>().text = OD.GetComponent<TalkStr>().DropStr;
        }
        if (gameObject.name.Equals("DeadStr"))
        {
            gameObject.GetComponent<Text>().text = OD.GetComponent<TalkStr>().DeadStr;
        }
        if (gameObject.name.Equals("Warning"))
        {
            gameObject.GetComponent<Text>().text = OD.GetComponent<TalkStr>().Warning;
        }
        if (gameObject.name.Equals("IDString"))
        {
            gameObject.GetComponent<Text>().text = OD.GetComponent<TalkStr>().IDString;
        }
        if (gameObject.name.Equals("TalkString"))
        {
            gameObject.GetComponent<Text>().text = OD.GetComponent<TalkStr>().TalkString;
        }
        if (gameObject.name.Equals("WantedStr1"))
        {
            gameObject.GetComponent<Text>().text = OD.GetComponent<TalkStr>().WantedStr1;
        }
        if (gameObject.name.Equals("WantedStr2"))
        {
            gameObject.GetComponent<Text>().text = OD.GetComponent<TalkStr>().WantedStr2;
        }
        if (gameObject.name.Equals("WantedStr3"))
        {
            gameObject.GetComponent<Text>().text = OD.GetComponent<TalkStr>().WantedStr3;
        }
        if (gameObject.name.Equals("NowWantedStr"))
        {
            gameObject.GetComponent<Text>().text = OD.GetComponent<TalkStr>().NowWantedStr;
        }
        // The tips buttons don't bound NowStr, so a page shows only while NowStr is inside the
        // array.
        if (gameObject.name.Equals("BHS"))
        {
            if (OD.GetComponent<TalkStr>().NowStr >= 0 && OD.GetComponent<TalkStr>().NowStr < OD.GetComponent<TalkStr>().BHS.Length)
            {
                gameObject.GetComponent<Text>().text = OD.GetComponent<TalkStr>().BHS[OD.GetComponent<TalkStr>().NowStr];
            }
            else
            {
                // An out-of-range NowStr clears the text instead of throwing; with 5 pages, NowStr
                // 5 shows nothing.
                gameObject.GetComponent<Text>().text = null;
            }
        }
        if (gameObject.name.Equals("NHS"))
        {
            if (OD.GetComponent<TalkStr>().NowStr >= 0 && OD.GetComponent<TalkStr>().NowStr < OD.GetComponent<TalkStr>().NHS.Length)
            {
                gameObject.GetComponent<Text>().text = OD.GetComponent<TalkStr>().NHS[OD.GetComponent<TalkStr>().NowStr];
            }
            else
            {
                gameObject.GetComponent<Text>().text = null;
            }
        }
        if (gameObject.name.Equals("HP"))
        {
            // Current over maximum: HP 35 and MaxHP 50 give "生命值:35/50". SP uses the same form,
            // and EXP is shown over NextLevel.
            gameObject.GetComponent<Text>().text = "生命值:" + PD.GetComponent<PlayerData>().HP + "/" + PD.GetComponent<PlayerData>().MaxHP;
        }
        if (gameObject.name.Equals("SP"))
        {
            gameObject.GetComponent<Text>().text = "行动点数:" + PD.GetComponent<PlayerData>().SP + "/" + PD.GetComponent<PlayerData>().MaxSP;
        }
        if (gameObject.name.Equals("Level"))
        {
            gameObject.GetComponent<Text>().text = "等级:" + PD.GetComponent<PlayerData>().Level;
        }
        if (gameObject.name.Equals("EXP"))
        {
            gameObject.GetComponent<Text>().text = "经验值:" + PD.GetComponent<PlayerData>().EXP + "/" + PD.GetComponent<PlayerData>().NextLevel;
        }
        if (gameObject.name.Equals("Food"))
        {
            gameObject.GetComponent<Text>().text = "物资:" + PD.GetComponent<Bag>().Food;
        }
        if (gameObject.name.Equals("DKP"))
        {
            gameObject.GetComponent<Text>().text = "屠龙点数:" + PD.GetComponent<Bag>().DKP;
        }
        if (gameObject.name.Equals("Area"))
        {
            gameObject.GetComponent<Text>().text = "" + PD.GetComponent<PlayerData>().Area;
        }
        if (gameObject.name.Equals("StoryContent"))
        {
            // The lines are fetched before the checks, so GetStoryLines runs on each call for this
            // object even when no story menu is open.
            string[] lines = OD.GetComponent<OtherMenu>().GetStoryLines();
            // Find sees only active objects, so a line shows only while an opened StoryMenu clone
            // is active and NowStrG is below the line count. Only that upper bound is checked, so
            // NowStrG must not be negative.
            if (GameObject.Find("StoryMenu(Clone)") != null && OD.GetComponent<TalkStr>().NowStrG < lines.Length)
            {
                gameObject.GetComponent<Text>().text = lines[OD.GetComponent<TalkStr>().NowStrG];
            }
            else
            {
                gameObject.GetComponent<Text>().text = null;
            }
        }
        if (gameObject.name.Equals("Ename"))
        {
            gameObject.GetComponent<Text>().text = OD.GetComponent<Enemy>().Ename;
        }
        if (gameObject.name.Equals("EHP"))
        {
            // The first figure is the battle's current enemy HP and the second is the Enemy's own
            // EHP, shown as the maximum.
            gameObject.GetComponent<Text>().text = "生命值:" + OD.GetComponent<Battle>().EHP + "/" + OD.GetComponent<Enemy>().EHP;
        }
        if (gameObject.name.Equals("Ammo"))
        {
            // NowWeapon is passed as a slot number, so it must be 1, 2 or 3.
            gameObject.GetComponent<Text>().text = GetAmmoText(OD.GetComponent<Battle>().NowWeapon);
        }
        if (gameObject.name.Equals("BWeapon1"))
        {
            gameObject.GetComponent<Text>().text = OD.GetComponent<Battle>().GetWeaponName(OD.GetComponent<SetGameMenu>().NowEquip1);
            gameObject.GetComponent<Image>().color = OD.GetComponent<Battle>().GetWeaponColor(OD.GetComponent<SetGameMenu>().NowEquip1);
        }
        if (gameObject.name.Equals("BWeapon2"))
        {
            gameObject.GetComponent<Text>().text = OD.GetComponent<Battle>().GetWeaponName(OD.GetComponent<SetGameMenu>().NowEquip2);
            gameObject.GetComponent<Image>().color = OD.GetComponent<Battle>().GetWeaponColor(OD.GetComponent<SetGameMenu>().NowEquip2);
        }
        if (gameObject.name.Equals("BWeapon3"))
        {
            gameObject.GetComponent<Text>().text = OD.GetComponent<Battle>().GetWeaponName(OD.GetComponent<SetGameMenu>().NowEquip3);
            gameObject.GetComponent<Image>().color = OD.GetComponent<Battle>().GetWeaponColor(OD.GetComponent<SetGameMenu>().NowEquip3);
        }
    }

    /// <summary>
    /// The weapon in hand (slot 1-3 of the battle) and the rounds in its magazine.
    /// </summary>
    string GetAmmoText(int slot)
    {
        // The three arrays line up by slot, so slot - 1 picks one slot's equipment id, rounds and
        // magazine size. A slot outside 1 to 3 indexes out of range.
        int[] equip = { OD.GetComponent<SetGameMenu>().NowEquip1, OD.GetComponent<SetGameMenu>().NowEquip2, OD.GetComponent<SetGameMenu>().NowEquip3 };
        int[] ammo = { OD.GetComponent<Battle>().Ammo1, OD.GetComponent<Battle>().Ammo2, OD.GetComponent<Battle>().Ammo3 };
        int[] maxAmmo = { OD.GetComponent<Battle>().MaxAmmo1, OD.GetComponent<Battle>().MaxAmmo2, OD.GetComponent<Battle>().MaxAmmo3 };
        // A maximum of 0 shows the name alone. Otherwise, slot 2 with Ammo2 4 and MaxAmmo2 6 gives
        // the weapon name plus " 弹夹:4/6".
        if (maxAmmo[slot - 1] == 0)
        {
            return OD.GetComponent<Battle>().GetWeaponName(equip[slot - 1]);
        }
        return OD.GetComponent<Battle>().GetWeaponName(equip[slot - 1]) + " 弹夹:" + ammo[slot - 1] + "/" + maxAmmo[slot - 1];
    }

    /// <summary>
    /// The attack, critical and legend figures of the worn hat, body and foot, as PlayerData rates
    /// them.
    /// </summary>
    void GetArmorProperty()
    {
        // Three groups of four, one per worn piece. The values are read once at this call and are
        // not refreshed if the armor changes later.
        EATK1 = PD.GetComponent<PlayerData>().ArmorAtk;
        ECritical1 = PD.GetComponent<PlayerData>().ArmorCri;
        ECriticalDMG1 = PD.GetComponent<PlayerData>().ArmorCdmg;
        EGroup1 = PD.GetComponent<PlayerData>().ArmorLegends1;
        EATK2 = PD.GetComponent<PlayerData>().ArmorAtk2;
        ECritical2 = PD.GetComponent<PlayerData>().ArmorCri2;
        ECriticalDMG2 = PD.GetComponent<PlayerData>().ArmorCdmg2;
        EGroup2 = PD.GetComponent<PlayerData>().ArmorLegends2;
        EATK3 = PD.GetComponent<PlayerData>().ArmorAtk3;
        ECritical3 = PD.GetComponent<PlayerData>().ArmorCri3;
        ECriticalDMG3 = PD.GetComponent<PlayerData>().ArmorCdmg3;
        EGroup3 = PD.GetComponent<PlayerData>().ArmorLegends3;
    }
}
