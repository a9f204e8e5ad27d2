/*
 * Rolls random loot for a Unity game and answers fixed per-item lookups for the rolled weapons and
 * armour. The random side draws from UnityEngine.Random.value into the shared Point field: a
 * weapon or armour id (1 to 12), a quality tier (1 to 4) whose odds rise with the PlayerData Story
 * value, and a bonus-stat type (1 to 3). The deterministic side maps an id, with a quality where
 * relevant, to attack, defence, ammo, speed, slot and hand codes. It also returns display strings,
 * many of them in Chinese. GetArmorPoint combines armour id, quality and stat type into a bonus
 * index that GetPointString turns into text. The quality rolls read the PlayerData object found in
 * Start, so they need that object to exist and Start to have run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetWeaponAndArmor : MonoBehaviour
{
	/// <summary>
	/// Set in Start by looking up the scene object named "PlayerData"; both quality rolls read its
	/// PlayerData component's Story value through this reference.
	/// </summary>
	private GameObject PD;
	/// <summary>
	/// Scratch holder for the most recent random draw, overwritten by every rolling method, so
	/// after a call it shows the value that decided that roll.
	/// </summary>
	public float Point;

	public Vector3 P1551;
	public Vector3 WMV;
	public Vector3 K29;
	public Vector3 BK75;
	public Vector3 XRD;
	public Vector3 RushB;
	public Vector3 BlackHole;
	public Vector3 KeyboardMan;
	public Vector3 MVP;
	public Vector3 Venom;
	public Vector3 Knife;
	public Vector3 Breaker;

    //2Helmet1-4
    public Vector3 DefaultHat;
    public Vector3 LightHat;
    public Vector3 MediumHat;
    public Vector3 HeavyHat;

    //3Clothes1-4
    public Vector3 DefaultClothes;
    public Vector3 LightClothes;
    public Vector3 MediumClothes;
    public Vector3 HeavyClothes;

    //4Shoes1-4
    public Vector3 DefaultShoes;
    public Vector3 LightShoes;
    public Vector3 MediumShoes;
    public Vector3 HeavyShoes;

    // Start is called before the first frame update
    void Start()
    {
        // The lookup is by exact object name and runs once; if nothing is named "PlayerData", PD
        // stays null and the quality rolls fail when they dereference it.
        PD=GameObject.Find("PlayerData");
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Base quality roll, where higher Story unlocks higher tiers. With Story up to 200 it is
    /// always 1; up to 400, 30% chance of 2. Above 700 the odds are 5% for 4, 15% for 3, 30% for 2
    /// and 50% for 1. For example, Story 800 with Point 0.12 skips the 0.05 test, passes the 0.2
    /// test and returns 3.
    /// </summary>
    public int GetQuality()
	{
		// One draw decides the whole roll; each Story band then compares this same value against
		// its own cumulative thresholds.
		Point=UnityEngine.Random.value;

		if(PD.GetComponent<PlayerData>().Story<=200)
		{
			return 1;
		}
		else if(PD.GetComponent<PlayerData>().Story<=400)
		{
			if(Point<0.3f)
			{
				return 2;
			}
			else
			{
				return 1;
			}
		}
		else if(PD.GetComponent<PlayerData>().Story<=700)
		{
			// With Story 401 to 700: 10% quality 3, 30% quality 2 (0.1 to 0.4), and the rest
			// quality 1.
			if(Point<0.1f)
			{
				return 3;
			}
			else if(Point<0.4f)
			{
				return 2;
			}
			else if(Point>0)
			{
				return 1;
			}
		}
		else if(PD.GetComponent<PlayerData>().Story>700)
		{
			if(Point<0.05f)
			{
				return 4;
			}
			else if(Point<0.2f)
			{
				return 3;
			}
			else if(Point<0.5f)
			{
				return 2;
			}
			else if(Point>0)
			{ 
				return 1;
			}
		}
		// Fallback when none of the Story comparisons above returns a value.
		return 1;
	}

    /// <summary>
    /// Richer variant of GetQuality with the same Story bands, but odds pushed upward. Up to 400
    /// gives 70% quality 2; from 401 to 700 gives 30% quality 3 and otherwise 2. For example, Story
    /// 300 with Point 0.5 returns 2, where GetQuality would return 1.
    /// </summary>
    public int GetQuality2()
    {
        Point = UnityEngine.Random.value;

        if (PD.GetComponent<PlayerData>().Story <= 200)
        {
            return 1;
        }
        else if (PD.GetComponent<PlayerData>().Story <= 400)
        {
            if (Point < 0.7f)
            {
                return 2;
            }
            else
            {
                return 1;
            }
        }
        else if (PD.GetComponent<PlayerData>().Story <= 700)
        {
            if (Point < 0.3f)
            {
                return 3;
            }
            else if (Point > 0)
            {
                return 2;
            }
            else
            {
                return 1;
            }
        }
        else if (PD.GetComponent<PlayerData>().Story > 700)
        {
            // With Story over 700: 20% quality 4, 60% quality 3 (0.2 to 0.8) and 20% quality 2.
            if (Point < 0.2f)
            {
                return 4;
            }
            else if (Point < 0.8f)
            {
                return 3;
            }
            else if (Point> 0)
            {
                return 2;
            }
            else
            {
                return 1;
            }
        }
        return 1;
    }

    /// <summary>
    /// Picks a weapon id from cumulative bands 0.08 wide. Ids 1 to 11 get 8% each and id 12 takes
    /// everything from 0.88 up, about 12%. For example, Point 0.5 fails every test up to 0.48,
    /// passes the 0.56 test and returns 7.
    /// </summary>
    public int GetWeapon()
	{
		Point=UnityEngine.Random.value;

		if(Point<0.08f)
		{
			return 1;
		}
		else if(Point<0.16f)
		{
			return 2;
		}
		else if(Point<0.24f)
		{
			return 3;
		}
		else if(Point<0.32f)
		{
			return 4;
		}
		else if(Point<0.40f)
		{
			return 5;
		}
		else if(Point<0.48f)
		{
			return 6;
		}
		else if(Point<0.56f)
		{
			return 7;
		}
		else if(Point<0.64f)
		{
			return 8;
		}
		else if(Point<0.72)
		{
			return 9;
		}
		else if(Point<0.80f)
		{
			return 10;
		}
		else if(Point<0.88f)
		{
			return 11;
		}
		else if(Point>0f)
		{
			return 12;
		}
		else
		{
			return 0;
		}
	}

	/// <summary>
	/// Picks an armour id from eight bands 0.11 wide, mapping to ids 2, 3, 4, 6, 7, 8, 10 and 11,
	/// with id 12 taking 0.88 and above. Ids 1, 5 and 9 are never drawn here; GetArmorPosition and
	/// GetArmorType treat those ids as the first piece of each body slot.
	/// </summary>
	public int GetArmor()
	{
		Point=UnityEngine.Random.value;

		if(Point<0.11f)
		{
			return 2;
		}
		else if(Point<0.22f)
		{
			return 3;
		}
		else if(Point<0.33f)
		{
			return 4;
		}
		else if(Point<0.44f)
		{
			return 6;
		}
		else if(Point<0.55f)
		{
			return 7;
		}
		else if(Point<0.66f)
		{
			return 8;
		}
		else if(Point<0.77f)
		{
			return 10;
		}
		else if(Point<0.88f)
		{
			return 11;
		}
		else if(Point>0f)
		{
			return 12;
		}
		else
		{
			return 0;
		}
	}

	/// <summary>
	/// Rolls a bonus-stat type in roughly equal thirds: up to 0.33 gives 1, up to 0.66 gives 2,
	/// below 1 gives 3. A draw of exactly 1.0, which Random.value can produce, returns 0.
	/// </summary>
	public float GetStatuType()
	{
		Point=UnityEngine.Random.value;

		if(Point<=0.33f)
		{
			return 1;
		}
		else if(Point<=0.66f)
		{
			return 2;
		}
		else if(Point<1f)
		{
			return 3;
		}
		else
		{
			return 0;
		}
	}

	//武器攻击力
	public float GetWeaponATK(float n,float q)
	{
		// The outer branch picks the quality tier and the inner branch picks the weapon id. For
		// most ids, qualities 2, 3 and 4 give 1.5x, 2x and 2.5x the quality-1 value: id 1 yields
		// 1, 1.5, 2, 2.5. Ids 2 and 3 do not follow that ratio exactly, for example id 3 yields
		// 2.5, 3.5, 5, 6.5.
		if(q==1)
		{
			if(n==1)
			{
				return 1;
			}
			else if(n==2)
			{
				return 3;
			}
			else if(n==3)
			{
				return 2.5f;
			}
			else if(n==4)
			{
				return 1.6f;
			}
			else if(n==5)
			{
				return 1.4f;
			}
			else if(n==6)
			{
				return 1.2f;
			}
			else if(n==7)
			{
				return 1;
			}
			else if(n==8)
			{
				return 3;
			}
			else if(n==9)
			{
				return 2;
			}
			else if(n==10)
			{
				return 1.2f;
			}
			else if(n==11)
			{
				return 1.6f;
			}
			else if(n==12)
			{
				return 2;
			}
		}
		else if(q==2)
		{
			if(n==1)
			{
				return 1.5f;
			}
			else if(n==2)
			{
				return 4.5f;
			}
			else if(n==3)
			{
				return 3.5f;
			}
			else if(n==4)
			{
				return 2.4f;
			}
			else if(n==5)
			{
				return 2.1f;
			}
			else if(n==6)
			{
				return 1.8f;
			}
			else if(n==7)
			{
				return 1.5f;
			}
			else if(n==8)
			{
				return 4.5f;
			}
			else if(n==9)
			{
				return 3f;
			}
			else if(n==10)
			{
				return 1.8f;
			}
			else if(n==11)
			{
				return 2.4f;
			}
			else if(n==12)
			{
				return 3f;
			}
		}
		else if(q==3)
		{
			if(n==1)
			{
				return 2f;
			}
			else if(n==2)
			{
				return 6f;
			}
			else if(n==3)
			{
				return 5f;
			}
			else if(n==4)
			{
				return 3.2f;
			}
			else if(n==5)
			{
				return 2.8f;
			}
			else if(n==6)
			{
				return 2.4f;
			}
			else if(n==7)
			{
				return 2f;
			}
			else if(n==8)
			{
				return 6f;
			}
			else if(n==9)
			{
				return 4f;
			}
			else if(n==10)
			{
				return 2.4f;
			}
			else if(n==11)
			{
				return 3.2f;
			}
			else if(n==12)
			{
				return 4f;
			}
		}
		else if(q==4)
		{
			if(n==1)
			{
				return 2.5f;
			}
			else if(n==2)
			{
				return 8f;
			}
			else if(n==3)
			{
				return 6.5f;
			}
			else if(n==4)
			{
				return 4f;
			}
			else if(n==5)
			{
				return 3.5f;
			}
			else if(n==6)
			{
				return 3f;
			}
			else if(n==7)
			{
				return 2.5f;
			}
			else if(n==8)
			{
				return 7.5f;
			}
			else if(n==9)
			{
				return 5f;
			}
			else if(n==10)
			{
				return 3f;
			}
			else if(n==11)
			{
				return 4f;
			}
			else if(n==12)
			{
				return 5f;
			}
		}
		// Reached for any quality outside 1 to 4 or weapon id outside 1 to 12, so the caller gets
		// 0 attack.
		return 0;
	}

	//护甲防御力
	public float GetArmorDEF(float n,float q)
	{
		// Defence depends only on the piece's place within its slot group, (n-1) mod 4, so head,
		// body and feet share values. At quality 1 the four places give 0.2, 0.8, 1, 1.2, and
		// qualities 2 to 4 scale these exactly by 1.5, 2 and 2.5. For example, n 7 with q 3 is
		// place 2 and returns 1 times 2, which is 2.
		if(q==1)
		{
			if(n==1)
			{
				return 0.2f;
			}
			else if(n==2)
			{
				return 0.8f;
			}
			else if(n==3)
			{
				return 1;
			}
			else if(n==4)
			{
				return 1.2f;
			}
			else if(n==5)
			{
				return 0.2f;
			}
			else if(n==6)
			{
				return 0.8f;
			}
			else if(n==7)
			{
				return 1;
			}
			else if(n==8)
			{
				return 1.2f;
			}
			else if(n==9)
			{
				return 0.2f;
			}
			else if(n==10)
			{
				return 0.8f;
			}
			else if(n==11)
			{
				return 1;
			}
			else if(n==12)
			{
				return 1.2f;
			}
		}
		else if(q==2)
		{
			if(n==1)
			{
				return 0.3f;
			}
			else if(n==2)
			{
				return 1.2f;
			}
			else if(n==3)
			{
				return 1.5f;
			}
			else if(n==4)
			{
				return 1.8f;
			}
			else if(n==5)
			{
				return 0.3f;
			}
			else if(n==6)
			{
				return 1.2f;
			}
			else if(n==7)
			{
				return 1.5f;
			}
			else if(n==8)
			{
				return 1.8f;
			}
			else if(n==9)
			{
				return 0.3f;
			}
			else if(n==10)
			{
				return 1.2f;
			}
			else if(n==11)
			{
				return 1.5f;
			}
			else if(n==12)
			{
				return 1.8f;
			}
		}
		else if(q==3)
		{
			if(n==1)
			{
				return 0.4f;
			}
			else if(n==2)
			{
				return 1.6f;
			}
			else if(n==3)
			{
				return 2f;
			}
			else if(n==4)
			{
				return 2.4f;
			}
			else if(n==5)
			{
				return 0.4f;
			}
			else if(n==6)
			{
				return 1.6f;
			}
			else if(n==7)
			{
				return 2f;
			}
			else if(n==8)
			{
				return 2.4f;
			}
			else if(n==9)
			{
				return 0.4f;
			}
			else if(n==10)
			{
				return 1.6f;
			}
			else if(n==11)
			{
				return 2f;
			}
			else if(n==12)
			{
				return 2.4f;
			}
		}
		else if(q==4)
		{
			if(n==1)
			{
				return 0.5f;
			}
			else if(n==2)
			{
				return 2f;
			}
			else if(n==3)
			{
				return 2.5f;
			}
			else if(n==4)
			{
				return 3f;
			}
			else if(n==5)
			{
				return 0.5f;
			}
			else if(n==6)
			{
				return 2f;
			}
			else if(n==7)
			{
				return 2.5f;
			}
			else if(n==8)
			{
				return 3f;
			}
			else if(n==9)
			{
				return 0.5f;
			}
			else if(n==10)
			{
				return 2f;
			}
			else if(n==11)
			{
				return 2.5f;
			}
			else if(n==12)
			{
				return 3f;
			}
		}
		// Unknown quality or armour id gives 0 defence.
		return 0;
	}

    /// <summary>
    /// Maps a bonus index from 1 to 36 to its display text; lines are separated with \n. Indices
    /// come in three groups of twelve by stat type: 1 to 12 lead with crit rate, 13 to 24 with crit
    /// damage, and 25 to 36 with attack. Each group holds three armour tiers of four qualities. The
    /// first tier has the largest percentages (10/15/20), then 8/12/16, then 5/8/10. The fourth
    /// quality of each tier adds a third line naming an extra effect. Any other index, including
    /// the 0 that GetArmorPoint returns for no bonus, falls through to the no-effect text.
    /// </summary>
    public string GetPointString(float z)
    {
        if (z == 1)
        {
            return "暴击率+10%";
        }
        if (z == 2)
        {
            return "暴击率+15%";
        }
        if (z == 3)
        {
            return "暴击率+20%\n暴击伤害+15%";
        }
        if (z == 4)
        {
            return "暴击率+20%\n暴击伤害+15%\n套装一";
        }
        if (z == 5)
        {
            return "暴击率+8%";
        }
        if (z == 6)
        {
            return "暴击率+12%";
        }
        if (z == 7)
        {
            return "暴击率+16%\n暴击伤害+12%";
        }
        if (z == 8)
        {
            return "暴击率+16%\n暴击伤害+12%\n套装效果一";
        }
        if (z == 9)
        {
            return "暴击率+5%";
        }
        if (z == 10)
        {
            return "暴击率+8%";
        }
        if (z == 11)
        {
            return "暴击率+10%\n暴击伤害+8%";
        }
        if (z == 12)
        {
            return "暴击率+10%\n暴击伤害+8%\n套装效果一";
        }

        // Second group: crit-damage bonuses, with quality 3 and 4 adding attack.
        if (z == 13)
        {
            return "暴击伤害+10%";
        }
        if (z == 14)
        {
            return "暴击伤害+15%";
        }
        if (z == 15)
        {
            return "暴击伤害+20%\n攻击力+15%";
        }
        if (z == 16)
        {
            return "暴击伤害+20%\n攻击力+15%\n传说效果二";
        }
        if (z == 17)
        {
            return "暴击伤害+8%";
        }
        if (z == 18)
        {
            return "暴击伤害+12%";
        }
        if (z == 19)
        {
            return "暴击伤害+16%\n攻击力+12%";
        }
        if (z == 20)
        {
            return "暴击伤害+16%\n攻击力+12%\n传说效果二";
        }
        if (z == 21)
        {
            return "暴击伤害+5%";
        }
        if (z == 22)
        {
            return "暴击伤害+8%";
        }
        if (z == 23)
        {
            return "暴击伤害+10%\n攻击力+8%";
        }
        if (z == 24)
        {
            return "暴击伤害+10%\n攻击力+8%\n传说效果二";
        }

        // Third group: attack bonuses, with quality 3 and 4 adding crit rate.
        if (z == 25)
        {
            return "攻击力+10%";
        }
        if (z == 26)
        {
            return "攻击力+15%";
        }
        if (z == 27)
        {
            return "攻击力+20%\n暴击率+15%";
        }
        if (z == 28)
        {
            return "攻击力+20%\n暴击率+15%\n传说效果三";
        }
        if (z == 29)
        {
            return "攻击力+8%";
        }
        if (z == 30)
        {
            return "攻击力+12%";
        }
        if (z == 31)
        {
            return "攻击力+16%\n暴击率+12%";
        }
        if (z == 32)
        {
            return "攻击力+16%\n暴击率+12%\n传说效果三";
        }
        if (z == 33)
        {
            return "攻击力+5%";
        }
        if (z == 34)
        {
            return "攻击力+8%";
        }
        if (z == 35)
        {
            return "攻击力+10%\n暴击率+8%";
        }
        if (z == 36)
        {
            return "攻击力+10%\n暴击率+8%\n传说效果三";
        }
        return "无效果";
    }

    //护甲附加属性
    public float GetArmorPoint(float n,float q,float z)
    {
        // Builds the index GetPointString expects as (z-1)*12 + tierOffset + q. The tier offset is
        // 0 for ids 2/6/10, 4 for 3/7/11 and 8 for 4/8/12. For example, z 2, n 7 and q 3 give 12 +
        // 4 + 3 = 19, the second group's third-tier text. z is expected in 1 to 3, the range
        // GetStatuType returns.
        if (z == 1)
        {
            if (n == 2 || n == 6 || n == 10)
            {
                if (q == 1)
                {
                    return 1;
                }
                else if (q == 2)
                {
                    return 2;
                }
                else if (q == 3)
                {
                    return 3;
                }
                else if (q == 4)
                {
                    return 4;
                }
            }
            else if (n == 3 || n == 7 || n == 11)
            {
                if (q == 1)
                {
                    return 5;
                }
                else if (q == 2)
                {
                    return 6;
                }
                else if (q == 3)
                {
                    return 7;
                }
                else if (q == 4)
                {
                    return 8;
                }
            }
            else if (n == 4 || n == 8 || n == 12)
            {
                if (q == 1)
                {
                    return 9;
                }
                else if (q == 2)
                {
                    return 10;
                }
                else if (q == 3)
                {
                    return 11;
                }
                else if (q == 4)
                {
                    return 12;
                }
            }
        }
        if (z == 2)
        {
            if (n == 2 || n == 6 || n == 10)
            {
                if (q == 1)
                {
                    return 13;
                }
                else if (q == 2)
                {
                    return 14;
                }
                else if (q == 3)
                {
                    return 15;
                }
                else if (q == 4)
                {
                    return 16;
                }
            }
            else if (n == 3 || n == 7 || n == 11)
            {
                if (q == 1)
                {
                    return 17;
                }
                else if (q == 2)
                {
                    return 18;
                }
                else if (q == 3)
                {
                    return 19;
                }
                else if (q == 4)
                {
                    return 20;
                }
            }
            else if (n == 4 || n == 8 || n == 12)
            {
                if (q == 1)
                {
                    return 21;
                }
                else if (q == 2)
                {
                    return 22;
                }
                else if (q == 3)
                {
                    return 23;
                }
                else if (q == 4)
                {
                    return 24;
                }
            }
        }
        if (z == 3)
        {
            if (n == 2 || n == 6 || n == 10)
            {
                if (q == 1)
                {
                    return 25;
                }
                else if (q == 2)
                {
                    return 26;
                }
                else if (q == 3)
                {
                    return 27;
                }
                else if (q == 4)
                {
                    return 28;
                }
            }
            else if (n == 3 || n == 7 || n == 11)
            {
                if (q == 1)
                {
                    return 29;
                }
                else if (q == 2)
                {
                    return 30;
                }
                else if (q == 3)
                {
                    return 31;
                }
                else if (q == 4)
                {
                    return 32;
                }
            }
            else if (n == 4 || n == 8 || n == 12)
            {
                if (q == 1)
                {
                    return 33;
                }
                else if (q == 2)
                {
                    return 34;
                }
                else if (q == 3)
                {
                    return 35;
                }
                else if (q == 4)
                {
                    return 36;
                }
            }
        }
        // Ids 1, 5 and 9, quality outside 1 to 4, and z outside 1 to 3 all end here with 0, which
        // GetPointString shows as no effect.
        return 0;
    }

    //武器弹药
    public float GetWeaponAmmo(float n)
    {
        // Per-weapon ammo value keyed by weapon id only; quality does not affect it. Ids 10, 11
        // and 12, and any unknown id, give 0, as do ids 10 and 11 in GetAmmoType.
        if(n==1)
        {
            return 20;
        }
        else if(n==2)
        {
            return 1;
        }
        else if(n==3)
        {
            return 10;
        }
        else if(n==4)
        {
            return 27;
        }
        else if(n==5)
        {
            return 28;
        }
        else if(n==6)
        {
            return 30;
        }
        else if(n==7)
        {
            return 28;
        }
        else if(n==8)
        {
            return 8;
        }
        else if(n==9)
        {
            return 2;
        }
        else if(n==10)
        {
            return 0;
        }
        else if(n==11)
        {
            return 0;
        }
        return 0;
    }

    //武器速度
    public float GetWeaponSPE(float n)
	{
		// Per-weapon speed keyed by weapon id only, with values from 1 to 7; ids outside 1 to 12
		// give 0.
		if(n==1)
		{
			return 4;
		}
		else if(n==2)
		{
			return 1;
		}
		else if(n==3)
		{
			return 2;
		}
		else if(n==4)
		{
			return 3;
		}
		else if(n==5)
		{
			return 4;
		}
		else if(n==6)
		{
			return 5;
		}
		else if(n==7)
		{
			return 7;
		}
		else if(n==8)
		{
			return 1;
		}
		else if(n==9)
		{
			return 2;
		}
		else if(n==10)
		{
			return 3;
		}
		else if(n==11)
		{
			return 3;
		}
		else if(n==12)
		{
			return 1;
		}
		return 0;
	}

	//武器弹药类型
	public float GetAmmoType(float n)
	{
		// Returns an ammo code that GetAmmoName understands: 1 for ids 2 to 5, 2 for ids 1, 6 and
		// 7, and 3 for ids 8 and 9. Ids 10 to 12 give 0, which GetAmmoName reports as needing no
		// ammo.
		if(n==1)
		{
			return 2;
		}
		else if(n==2)
		{
			return 1;
		}
		else if(n==3)
		{
			return 1;
		}
		else if(n==4)
		{
			return 1;
		}
		else if(n==5)
		{
			return 1;
		}
		else if(n==6)
		{
			return 2;
		}
		else if(n==7)
		{
			return 2;
		}
		else if(n==8)
		{
			return 3;
		}
		else if(n==9)
		{
			return 3;
		}
		else if(n==10)
		{
			return 0;
		}
		else if(n==11)
		{
			return 0;
		}
		return 0;
	}


	//护甲等级描述
	public string GetATString(float t)
	{
		// Describes the armour weight class returned by GetArmorType: 1 light, 2 medium, 3 heavy.
		// The medium and heavy texts also describe the trade-off between defence and bonus
		// strength. Any other value gets the unrecognised text.
		if(t==1)
		{
			return "轻甲，防御力较差";
		}
		else if(t==2)
		{
			return "中甲，防御力与附加能力较为平衡";
		}
		else if(t==3)
		{
			return "重甲，防御力较高，但附加能力较差";
		}
		return "无法识别";
	}

	//护甲等级
	public float GetArmorType(float n)
	{
		// Groups armour ids by their place within each slot: places 1 and 2 count as light, place
		// 3 as medium and place 4 as heavy. For example, id 7 is body place 3 and returns 2.
		// Unknown ids return 0.
		if(n==1||n==5||n==9||n==2||n==6||n==10)
		{
			return 1;
		}
		else if(n==3||n==7||n==11)
		{
			return 2;
		}
		else if(n==4||n==8||n==12)
		{
			return 3;
		}
		return 0;
	}

	//护甲位置描述
	public string GetAPString(float p)
	{
		// Names the body slot returned by GetArmorPosition: 1 head, 2 body, 3 feet; anything else
		// gets the unrecognised text.
		if(p==1)
		{
			return "头部";
		}
		else if(p==2)
		{
			return "身体";
		}
		else if(p==3)
		{
			return "脚部";
		}
		return "无法识别";
	}

	//护甲位置
	public float GetArmorPosition(float n)
	{
		// Armour ids run in blocks of four per slot, so the slot is (n-1)/4 + 1 using integer
		// division. Ids 1 to 4 are head, 5 to 8 body, 9 to 12 feet, and unknown ids give 0.
		if(n==1||n==2||n==3||n==4)
		{
			return 1;
		}
		else if(n==5||n==6||n==7||n==8)
		{
			return 2;
		}
		else if(n==9||n==10||n==11||n==12)
		{
			return 3;
		}
		return 0;
	}

	//武器可装备位置
	public float GetEquipPosition(float n)
	{
		// Returns the hand code read by GetPositionString. Ids 1, 10, 11 and 12 give 3, usable in
		// either hand; ids 2 to 9 give 2, main hand only. Code 1, off hand only, is not produced
		// by this table. Unknown ids give 0, which shows as not equippable.
		if(n==1)
		{
			return 3;
		}
		else if(n==2)
		{
			return 2;
		}
		else if(n==3)
		{
			return 2;
		}
		else if(n==4)
		{
			return 2;
		}
		else if(n==5)
		{
			return 2;
		}
		else if(n==6)
		{
			return 2;
		}
		else if(n==7)
		{
			return 2;
		}
		else if(n==8)
		{
			return 2;
		}
		else if(n==9)
		{
			return 2;
		}
		else if(n==10)
		{
			return 3;
		}
		else if(n==11)
		{
			return 3;
		}
		else if(n==12)
		{
			return 3;
		}
		return 0;
	}

	//武器可装备位置描述
	public string GetPositionString(float p)
	{
		// Any code other than 1 to 3, including the 0 from unknown ids, is shown as not
		// equippable.
		if(p==1)
		{
			return "仅副手";
		}
		else if(p==2)
		{
			return "仅主手";
		}
		else if(p==3)
		{
			return "主手和副手";
		}
		return "不可装备";
	}

	/// <summary>
	/// Names the ammo code returned by GetAmmoType: 1 heavy rounds, 2 light rounds, 3 shotgun
	/// shells. Any other code, including 0, reads as needing no ammo.
	/// </summary>
	public string GetAmmoName(float n)
	{
		if(n==1)
		{
			return "重型子弹";
		}
		else if(n==2)
		{
			return "轻型子弹";
		}
		else if(n==3)
		{
			return "霰弹枪子弹";
		}
		return "无需弹药";
	}
}
