using UnityEngine;

/// <summary>
/// Player's counts of supplies, ammunition and materials, one int per kind.
/// </summary>
public class Bag : MonoBehaviour
{
    public int Bandage, PainKiller, DaliPill, Coffee, Smoke;
    public int HeavyAmmo, LightAmmo, ShotgunAmmo;
    public int Sliver, Gold, Diamond, Iron;
    public int Seed, Fertilizer, Salt, Suger, Spice;
    public int WasteAcid, BurstAmmo, Food, DKP;
    public int StoBandage, StoPainKiller, StoWasteAcid, StoCoffee, StoSmoke;
    // Gear slots: x is the code, y the quality, z the count or armour stat; x <= 0 is empty.
    public Vector3 WS1, WS2, WS3, WS4, WS5, WS6, WS7, WS8, WS9, WS10;
    public Vector3 AS1, AS2, AS3, AS4, AS5, AS6, AS7, AS8, AS9, AS10;
    public Vector3 DWS1, DWS2, DWS3, DWS4, DWS5, DWS6, DWS7, DWS8, DWS9, DWS10, DWS11, DWS12, DWS13, DWS14, DWS15, DWS16, DWS17, DWS18, DWS19, DWS20;
    public Vector3 DAS1, DAS2, DAS3, DAS4, DAS5, DAS6, DAS7, DAS8, DAS9, DAS10, DAS11, DAS12, DAS13, DAS14, DAS15, DAS16, DAS17, DAS18, DAS19, DAS20;
    // Rebuilt every frame from the fields above, slot n at index n - 1.
    public int[] ItemSpace, SpecialItemSpace, ItemStorgeSpace;
    public Vector3[] WeaponSpace, ArmorSpace, WeaponStorgeSpace, ArmorStorgeSpace;
    // The first empty bag slot (1-10), or 0 when the bag is full.
    public int WeaponSpacePosition, ArmorSpacePosition;
    public bool HaveWeaponSpace, HaveArmorSpace;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        ItemSpace = new int[] { Bandage, PainKiller, WasteAcid, Coffee, Smoke, BurstAmmo, HeavyAmmo, LightAmmo, ShotgunAmmo };
        SpecialItemSpace = new int[] { Sliver, Gold, Diamond, Iron, Seed, Fertilizer, Salt, Suger, Spice };
        ItemStorgeSpace = new int[] { StoBandage, StoPainKiller, StoWasteAcid, StoCoffee, StoSmoke };
        WeaponSpace = new Vector3[] { WS1, WS2, WS3, WS4, WS5, WS6, WS7, WS8, WS9, WS10 };
        ArmorSpace = new Vector3[] { AS1, AS2, AS3, AS4, AS5, AS6, AS7, AS8, AS9, AS10 };
        WeaponStorgeSpace = new Vector3[] { DWS1, DWS2, DWS3, DWS4, DWS5, DWS6, DWS7, DWS8, DWS9, DWS10, DWS11, DWS12, DWS13, DWS14, DWS15, DWS16, DWS17, DWS18, DWS19, DWS20 };
        ArmorStorgeSpace = new Vector3[] { DAS1, DAS2, DAS3, DAS4, DAS5, DAS6, DAS7, DAS8, DAS9, DAS10, DAS11, DAS12, DAS13, DAS14, DAS15, DAS16, DAS17, DAS18, DAS19, DAS20 };
        WeaponSpacePosition = FirstEmpty(WeaponSpace);
        ArmorSpacePosition = FirstEmpty(ArmorSpace);
        HaveWeaponSpace = WeaponSpacePosition > 0;
        HaveArmorSpace = ArmorSpacePosition > 0;
    }

    /// <summary>
    /// The first slot whose x is 0 or below, 1-based, or 0 when all are taken.
    /// </summary>
    public int FirstEmpty(Vector3[] slots)
    {
        for (int i = 1; i <= slots.Length; i++)
        {
            if (slots[i - 1].x <= 0)
            {
                return i;
            }
        }
        return 0;
    }

    
}
