/*
 * Rolls a random stock of shop gear and prices each piece in DKP. Every piece is a Vector3 whose x
 * is a gear type, y a quality tier and z a third value. GetGear fills the ten SW slots with z
 * fixed at 1 and the ten SA slots with a random z from GetGearPoint. Type and quality come from
 * weighted draws on Random.value, and quality also scales with the PlayerData object's Story
 * value. GetGearPriceDKP turns x and y into a DKP cost, using a separate table when the OtherData
 * object's DKPShop has GearType 1, and Start must have found both scene objects before either
 * lookup runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class DKPShop : MonoBehaviour {
    /// <summary>
    /// Twenty shop slots, each encoded as (type, quality, third value); GetGear overwrites all of
    /// them on every call.
    /// </summary>
    public Vector3 SW1, SW2, SW3, SW4, SW5, SW6, SW7, SW8, SW9, SW10;
    public Vector3 SA1, SA2, SA3, SA4, SA5, SA6, SA7, SA8, SA9, SA10;
    Vector3 NowGear;
    public float NowPage, GearType;
    public float NowBagSpace;
    /// <summary>
    /// Scratch roll shared by GetGearType, GetGearQuality and GetGearQualityByLv; each call
    /// overwrites it, so it only holds the most recent draw.
    /// </summary>
    float Q;
    /// <summary>
    /// Last roll made by GetGearPoint, left public so other scripts and the Inspector can read it.
    /// </summary>
    public float R;
    /// <summary>
    /// Scene objects cached in Start; the price and quality methods read components from them on
    /// every call.
    /// </summary>
    GameObject PD, OD;

    /// <summary>
    /// GameObject.Find looks up each object by exact name once; if either is absent the field stays
    /// null and the later GetComponent calls on it throw.
    /// </summary>
    void Start() {
        PD = GameObject.Find("PlayerData");
        OD = GameObject.Find("OtherData");
    }

    // Update is called once per frame
    void Update() {
    }

    /// <summary>
    /// Looks up the DKP cost of a piece from its type (x) and quality (y), ignoring z. The table is
    /// chosen by GearType on the DKPShop attached to the OtherData object, not by this instance's
    /// own field. Any x outside 1 to 12 or y outside 1 to 4 yields 0. Exact float comparison
    /// matches because the generators only produce whole numbers.
    /// </summary>
    public float GetGearPriceDKP(Vector3 I) {
        // Type-specific table: within each type the four tiers rise, and types 2 to 5 cost the
        // most. Example: I = (2, 3, z) takes the x == 2 branch and then y == 3, returning 18.
        if (OD.GetComponent<DKPShop>().GearType == 1) {
            if (I.x == 1) {
                if (I.y == 1) {
                    return 4;
                } else if (I.y == 2) {
                    return 6;
                } else if (I.y == 3) {
                    return 10;
                } else if (I.y == 4) {
                    return 20;
                }
                return 0;
            } else if (I.x == 2) {
                if (I.y == 1) {
                    return 8;
                } else if (I.y == 2) {
                    return 12;
                } else if (I.y == 3) {
                    return 18;
                } else if (I.y == 4) {
                    return 36;
                }
                return 0;
            } else if (I.x == 3) {
                if (I.y == 1) {
                    return 8;
                } else if (I.y == 2) {
                    return 12;
                } else if (I.y == 3) {
                    return 18;
                } else if (I.y == 4) {
                    return 36;
                }
                return 0;
            } else if (I.x == 4) {
                if (I.y == 1) {
                    return 8;
                } else if (I.y == 2) {
                    return 12;
                } else if (I.y == 3) {
                    return 18;
                } else if (I.y == 4) {
                    return 36;
                }
                return 0;
            } else if (I.x == 5) {
                if (I.y == 1) {
                    return 8;
                } else if (I.y == 2) {
                    return 12;
                } else if (I.y == 3) {
                    return 18;
                } else if (I.y == 4) {
                    return 36;
                }
                return 0;
            } else if (I.x == 6) {
                if (I.y == 1) {
                    return 6;
                } else if (I.y == 2) {
                    return 8;
                } else if (I.y == 3) {
                    return 14;
                } else if (I.y == 4) {
                    return 28;
                }
                return 0;
            } else if (I.x == 7) {
                if (I.y == 1) {
                    return 6;
                } else if (I.y == 2) {
                    return 8;
                } else if (I.y == 3) {
                    return 14;
                } else if (I.y == 4) {
                    return 28;
                }
                return 0;
            } else if (I.x == 8) {
                if (I.y == 1) {
                    return 5;
                } else if (I.y == 2) {
                    return 8;
                } else if (I.y == 3) {
                    return 13;
                } else if (I.y == 4) {
                    return 26;
                }
                return 0;
            } else if (I.x == 9) {
                if (I.y == 1) {
                    return 5;
                } else if (I.y == 2) {
                    return 8;
                } else if (I.y == 3) {
                    return 13;
                } else if (I.y == 4) {
                    return 26;
                }
                return 0;
            } else if (I.x == 10) {
                if (I.y == 1) {
                    return 4;
                } else if (I.y == 2) {
                    return 6;
                } else if (I.y == 3) {
                    return 10;
                } else if (I.y == 4) {
                    return 20;
                }
                return 0;
            } else if (I.x == 11) {
                if (I.y == 1) {
                    return 4;
                } else if (I.y == 2) {
                    return 6;
                } else if (I.y == 3) {
                    return 10;
                } else if (I.y == 4) {
                    return 20;
                }
                return 0;
            } else if (I.x == 12) {
                if (I.y == 1) {
                    return 4;
                } else if (I.y == 2) {
                    return 6;
                } else if (I.y == 3) {
                    return 10;
                } else if (I.y == 4) {
                    return 20;
                }
                return 0;
            }
            // Reached for a type outside 1 to 12 while GearType is 1.
            return 0;
        }
        // Any other GearType value: every type shares the flat 4, 6, 10, 20 scale, so (2, 3, z)
        // costs 10 here instead of 18.
        if (I.x == 1) {
            if (I.y == 1) {
                return 4;
            } else if (I.y == 2) {
                return 6;
            } else if (I.y == 3) {
                return 10;
            } else if (I.y == 4) {
                return 20;
            }
            return 0;
        } else if (I.x == 2) {
            if (I.y == 1) {
                return 4;
            } else if (I.y == 2) {
                return 6;
            } else if (I.y == 3) {
                return 10;
            } else if (I.y == 4) {
                return 20;
            }
            return 0;
        } else if (I.x == 3) {
            if (I.y == 1) {
                return 4;
            } else if (I.y == 2) {
                return 6;
            } else if (I.y == 3) {
                return 10;
            } else if (I.y == 4) {
                return 20;
            }
            return 0;
        } else if (I.x == 4) {
            if (I.y == 1) {
                return 4;
            } else if (I.y == 2) {
                return 6;
            } else if (I.y == 3) {
                return 10;
            } else if (I.y == 4) {
                return 20;
            }
            return 0;
        } else if (I.x == 5) {
            if (I.y == 1) {
                return 4;
            } else if (I.y == 2) {
                return 6;
            } else if (I.y == 3) {
                return 10;
            } else if (I.y == 4) {
                return 20;
            }
            return 0;
        } else if (I.x == 6) {
            if (I.y == 1) {
                return 4;
            } else if (I.y == 2) {
                return 6;
            } else if (I.y == 3) {
                return 10;
            } else if (I.y == 4) {
                return 20;
            }
            return 0;
        } else if (I.x == 7) {
            if (I.y == 1) {
                return 4;
            } else if (I.y == 2) {
                return 6;
            } else if (I.y == 3) {
                return 10;
            } else if (I.y == 4) {
                return 20;
            }
            return 0;
        } else if (I.x == 8) {
            if (I.y == 1) {
                return 4;
            } else if (I.y == 2) {
                return 6;
            } else if (I.y == 3) {
                return 10;
            } else if (I.y == 4) {
                return 20;
            }
            return 0;
        } else if (I.x == 9) {
            if (I.y == 1) {
                return 4;
            } else if (I.y == 2) {
                return 6;
            } else if (I.y == 3) {
                return 10;
            } else if (I.y == 4) {
                return 20;
            }
            return 0;
        } else if (I.x == 10) {
            if (I.y == 1) {
                return 4;
            } else if (I.y == 2) {
                return 6;
            } else if (I.y == 3) {
                return 10;
            } else if (I.y == 4) {
                return 20;
            }
            return 0;
        } else if (I.x == 11) {
            if (I.y == 1) {
                return 4;
            } else if (I.y == 2) {
                return 6;
            } else if (I.y == 3) {
                return 10;
            } else if (I.y == 4) {
                return 20;
            }
            return 0;
        } else if (I.x == 12) {
            if (I.y == 1) {
                return 4;
            } else if (I.y == 2) {
                return 6;
            } else if (I.y == 3) {
                return 10;
            } else if (I.y == 4) {
                return 20;
            }
            return 0;
        }
        return 0;
    }

    /// <summary>
    /// Restocks all twenty slots. C# evaluates constructor arguments left to right, so each slot
    /// gets a fresh type roll, then a quality roll, then for SA a point roll; no two slots share a
    /// draw.
    /// </summary>
    public void GetGear() {
        // SW pieces always carry 1 as their third value.
        SW1 = new Vector3(GetGearType(), GetGearQuality(), 1);
        SW2 = new Vector3(GetGearType(), GetGearQuality(), 1);
        SW3 = new Vector3(GetGearType(), GetGearQuality(), 1);
        SW4 = new Vector3(GetGearType(), GetGearQuality(), 1);
        SW5 = new Vector3(GetGearType(), GetGearQuality(), 1);
        SW6 = new Vector3(GetGearType(), GetGearQuality(), 1);
        SW7 = new Vector3(GetGearType(), GetGearQuality(), 1);
        SW8 = new Vector3(GetGearType(), GetGearQuality(), 1);
        SW9 = new Vector3(GetGearType(), GetGearQuality(), 1);
        SW10 = new Vector3(GetGearType(), GetGearQuality(), 1);

        // SA pieces carry a random third value of 1, 2 or 3.
        SA1 = new Vector3(GetGearType(), GetGearQuality(), GetGearPoint());
        SA2 = new Vector3(GetGearType(), GetGearQuality(), GetGearPoint());
        SA3 = new Vector3(GetGearType(), GetGearQuality(), GetGearPoint());
        SA4 = new Vector3(GetGearType(), GetGearQuality(), GetGearPoint());
        SA5 = new Vector3(GetGearType(), GetGearQuality(), GetGearPoint());
        SA6 = new Vector3(GetGearType(), GetGearQuality(), GetGearPoint());
        SA7 = new Vector3(GetGearType(), GetGearQuality(), GetGearPoint());
        SA8 = new Vector3(GetGearType(), GetGearQuality(), GetGearPoint());
        SA9 = new Vector3(GetGearType(), GetGearQuality(), GetGearPoint());
        SA10 = new Vector3(GetGearType(), GetGearQuality(), GetGearPoint());
    }

    /// <summary>
    /// Splits Random.value into three near-equal bands: below 0.33 gives 1, below 0.66 gives 2, and
    /// the rest gives 3. Example: a roll of 0.5 fails the first test and passes the second,
    /// returning 2.
    /// </summary>
    public float GetGearPoint() {
        R = Random.value;
        if (R < 0.33f) {
            return 1;
        } else if (R < 0.66f) {
            return 2;
        } else if (R <= 1) {
            return 3;
        }
        return 0;
    }

    /// <summary>
    /// Maps one roll to one of only nine types: 2, 3, 4, 6, 7, 8, 10, 11 or 12. Each band is 0.11
    /// wide except the last, which covers 0.88 to 1 and so is slightly more likely. Example: a roll
    /// of 0.40 is not below 0.33 but is below 0.44, so it returns 6.
    /// </summary>
    float GetGearType() {
        Q = Random.value;
        if (Q < 0.11f) {
            return 2;
        } else if (Q < 0.22f) {
            return 3;
        } else if (Q < 0.33f) {
            return 4;
        } else if (Q < 0.44f) {
            return 6;
        } else if (Q < 0.55f) {
            return 7;
        } else if (Q < 0.66f) {
            return 8;
        } else if (Q < 0.77f) {
            return 10;
        } else if (Q < 0.88f) {
            return 11;
        } else if (Q <= 1f) {
            return 12;
        }
        return 0;
    }

    /// <summary>
    /// Draws a quality tier whose ceiling and odds depend on PlayerData.Story: below 300 only tiers
    /// 1 (70%) and 2 (30%); below 600 tiers 1 (60%), 2 (25%) and 3 (15%); from 600 up tiers 1
    /// (50%), 2 (30%), 3 (15%) and 4 (5%).
    /// </summary>
    float GetGearQuality() {
        Q = Random.value;
        // Negative Story values also land in this first band, so the later Story > 0 test is only
        // reached with Story at 600 or more.
        if (PD.GetComponent<PlayerData>().Story < 300) {
            if (Q < 0.7f) {
                return 1;
            } else {
                return 2;
            }
        } else if (PD.GetComponent<PlayerData>().Story < 600) {
            if (Q < 0.6f) {
                return 1;
            } else if (Q < 0.85f) {
                return 2;
            } else if (Q > 0) {
                return 3;
            }
            return 0;
        } else if (PD.GetComponent<PlayerData>().Story > 0) {
            if (Q < 0.5f) {
                return 1;
            } else if (Q < 0.8f) {
                return 2;
            } else if (Q < 0.95f) {
                return 3;
            } else if (Q > 0) {
                return 4;
            }
            return 0;
        }
        return 0;
    }

    /// <summary>
    /// Same scheme as GetGearQuality but keyed on PlayerData.Level and weighted toward higher
    /// tiers: Level below 7 gives tier 1 (30%) or 2 (70%); below 15 gives 1 (10%), 2 (45%) or 3
    /// (45%); 15 and up never gives tier 1, only 2 (60%), 3 (20%) or 4 (20%). Example: Level 10
    /// with a roll of 0.3 passes Level &lt; 15, fails Q &lt; 0.1, passes Q &lt; 0.55 and returns 2.
    /// </summary>
    float GetGearQualityByLv() {
        Q = Random.value;
        if (PD.GetComponent<PlayerData>().Level < 7) {
            if (Q < 0.3f) {
                return 1;
            } else {
                return 2;
            }
        } else if (PD.GetComponent<PlayerData>().Level < 15) {
            if (Q < 0.1f) {
                return 1;
            } else if (Q < 0.55f) {
                return 2;
            } else if (Q > 0) {
                return 3;
            }
            return 0;
        } else if (PD.GetComponent<PlayerData>().Level > 0) {
            if (Q < 0.6f) {
                return 2;
            } else if (Q < 0.8f) {
                return 3;
            } else if (Q > 0) {
                return 4;
            }
            return 0;
        }
        return 0;
    }
}
