/*
 * Keeps the menu's selection and equipment-stat state in public fields, and looks up four scene
 * objects by name when the component starts. Start clears the selection values before the first
 * frame. After that, Update runs four routines of this partial class once per frame, always in the
 * same order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class SetGameMenu : MonoBehaviour {
	GameObject UIdata;
	GameObject PD;
	GameObject SD;
	GameObject OD;

	float H;
	float W;

	public Vector3 NowWeapon;
	public int NowEquip1;
	public int NowEquip2;
	public int NowEquip3;
	public int NowOpen;

	public Vector3 NowArmor;
	public int NowHat;
	public int NowBody;
	public int NowFoot;
	public int NowHIB;
	public int NowBIB;
	public int NowFIB;
	public int NowOpen2;

	public int NowChose;

	public int NowSelectSect;
	public int NowSect;

	public int Token;

	public int SkillLevel;
	public int NowSkill;
	
	public float EATK1;
	public float ECritical1;
	public float ECriticalDMG1;
	public float EGroup1;

	public float EATK2;
	public float ECritical2;
	public float ECriticalDMG2;
	public float EGroup2;

	public float EATK3;
	public float ECritical3;
	public float ECriticalDMG3;
	public float EGroup3;

	public string GoodsStr;
	
	// Use this for initialization
	void Start () {
		// GameObject.Find returns null if no active object has the given name, so these four
		// objects must already exist and be active in the scene when Start runs.
		UIdata = GameObject.Find ("UIdata");
		PD = GameObject.Find("PlayerData");
		SD = GameObject.Find ("SaveData");
		OD = GameObject.Find ("OtherData");
		// Start overwrites any values set in the Inspector for the public fields it assigns.
		// Fields it leaves out, such as NowHIB or Token, keep their serialized values.
		NowWeapon = new Vector3 (0, 0, 0);
		NowEquip1 = 0;
		NowEquip2 = 0;
		NowEquip3 = 0;
		NowOpen = 0;
		NowArmor = new Vector3 (0, 0, 0);
		NowHat = 0;
		NowBody = 0;
		NowFoot = 0;
		NowOpen2 = 0;
		NowChose = 0;
		SkillLevel = 0;
	}
	// Update is called once per frame
	void Update () {
		GetScreenSize ();
		SetSizeAndColorByName ();
		SetSkillLevel ();
		GetArmorProperty ();
	}
}
