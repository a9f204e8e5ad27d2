/*
 * Holds page counters, item slots and gear selection state for a bag, storage and equipment
 * screen. Start resets some counters, finds three scene objects by name into UD, PD and OD, then
 * calls Click once. Update then runs a fixed chain of page, space, name and colour methods every
 * frame, all sharing these fields.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class BagDetail : MonoBehaviour
{

    private GameObject UD;
    private GameObject PD;
    private GameObject OD;

    public int MaxPage;
    public int SIMaxPage;
    public int MaxIStoPage;
    public int MaxAStoPage;
    public int MaxWStoPage;

    public int NowPage;
    public int SINowPage;
    public int NowIStoPage;
    public int NowAStoPage;
    public int NowWStoPage;

    public int ArmorMaxPage;
    public int ArmorNowPage;

    public int WeaponMaxPage;
    public int WeaponNowPage;

    public int ItemCount;
    public int SItemCount;
    public int ItemStorgeCount;

    public int StorgeType;
    public int StorgeSpace;
    public int BagSpace;
    public int StorgeCode;
    public int BagCode;

    public Vector3 SGear;
    public Vector3 BGear;

    public int SOG;

    //玩家身上装备点击
    public Vector3 ThisArmor;
    public Vector3 TargetArmor;
    public Vector3 ThisWeapon;
    public Vector3 TargetWeapon;
    public int ThisAHI;
    public int ThisABI;
    public int ThisAFI;
    public int ThisW1;
    public int ThisW2;
    public int ThisW3;

    public int TargetAHI;
    public int TargetABI;
    public int TargetAFI;
    public int TargetW1;
    public int TargetW2;
    public int TargetW3;

    public int II1;
    public int II2;
    public int II3;
    public int II4;
    public int II5;

    public int SII1;
    public int SII2;
    public int SII3;
    public int SII4;
    public int SII5;

    public int ISto1;
    public int ISto2;
    public int ISto3;
    public int ISto4;
    public int ISto5;
    public int ISto6;
    public int ISto7;
    public int ISto8;
    public int ISto9;
    public int ISto10;

    private float H;
    private float W;

    public bool HaveSpace;

    // Start is called before the first frame update
    void Start()
    {
        // Fields not assigned here, such as SIMaxPage or the storage page counters, keep their
        // existing value: zero, or whatever the Inspector set for these public fields.
        MaxPage = 0;
        MaxAStoPage = 4;
        MaxWStoPage = 4;

        ItemCount = 0;

        // Current pages start at 1, while MaxPage starts at 0 until Update calls GetMaxPage on the
        // next frame.
        NowPage = 1;
        ArmorMaxPage = 2;
        ArmorNowPage = 1;
        WeaponMaxPage = 2;
        WeaponNowPage = 1;

        ThisArmor = new Vector3(0, 0, 0);
        TargetArmor = new Vector3(0, 0, 0);
        ThisAHI = 0;
        ThisABI = 0;
        ThisAFI = 0;
        TargetAHI = 0;
        TargetABI = 0;
        TargetAFI = 0;

        // GameObject.Find returns null when no active object has that name, so these objects must
        // exist and be active when Start runs.
        UD = GameObject.Find("UIdata");
        PD = GameObject.Find("PlayerData");
        OD = GameObject.Find("OtherData");

        // Click is called only after the three lookups, so it runs with UD, PD and OD already
        // assigned.
        Click();
        
    }

    // Update is called once per frame
    void Update()
    {
        // Screen size comes first, then page limits and free space, then names and colours, with
        // SetSizeAndColorByName always last.
        GetScreenSize();
        GetMaxPage();
        GetSIMaxPage();
        GetMaxIStoPage();
        FindGSSpace();
        GetItemName();
        GetSpecialItemName();
        GetItemStoName();
        GetGearStoNameByInt();
        GetGearStoColorByInt();        
        SetSizeAndColorByName();
    }
}
