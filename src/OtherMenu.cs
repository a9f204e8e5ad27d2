/*
 * Handles every button click in the game's menus. Click attaches one listener to this object's
 * Button, and that listener chooses its action by the exact name of the GameObject it sits on.
 * Most branches open a panel or close one. A panel opens by instantiating a UIPrefab from UD under
 * the active object named "1", but only when GameObject.Find does not already see the "(Clone)"
 * name Unity gives the copy; a panel closes through Destroy. The other branches write state on
 * components of OD (InStory, SetGameMenu, Enemy, Battle, GoodsList, Smithy, DKPShop, TalkStr) and
 * of PD (PlayerData, Bag, BagDetail), and later clicks read that state, such as NowSelectSect set
 * by Mercenary and read by USY, or NowShop set by T1 and read by Config and SABWAY. Slow
 * transitions call InStory.InsBlack and then schedule the next step with Invoke by method name one
 * second later.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class OtherMenu : MonoBehaviour
{
    

    

    /// <summary>
    /// Each call adds one more listener, so calling Click twice on the same object would run the
    /// chosen branch twice for every press. The listener reads gameObject.name when the click
    /// happens, not when the listener is added, so renaming the object at runtime changes which
    /// branch runs. Every branch compares against a different exact, case-sensitive name, so one
    /// click runs at most one branch. The tests are separate if statements rather than else-ifs, so
    /// their order only changes how many comparisons are made before the match.
    /// </summary>
    private void Click()
    {
        // Without a Button component this is skipped and the object never reacts to clicks.
        // GetComponent returns null here and does not throw, and the call is repeated below rather
        // than cached.
        if (gameObject.GetComponent<Button>() != null)
        {


            // The handler is an anonymous delegate with no stored reference, so RemoveListener
            // cannot take it off again; only RemoveAllListeners on the same onClick would clear
            // it. OD, PD and UD are read each time the delegate fires, so they must still point at
            // live objects whenever the player clicks.
            gameObject.GetComponent<Button>().onClick.AddListener(delegate ()
            {
                // Walking is refused while a BagDetail panel is open, so the player has to close
                // the bag with ExitBD first. Other open panels do not block Walk here.
                if (gameObject.name.Equals("Walk"))
                {
                    if (GameObject.Find("BagDetail(Clone)") == null)
                    {
                        OD.GetComponent<InStory>().Walk();
                    }
                }
                // PainKillerRecover and EatFood run on every exploration click before HP is
                // checked. If they leave HP at 0 or below, no bounty fight and no explore event
                // follow.
                if (gameObject.name.Equals("Explore"))
                {
                    OD.GetComponent<InStory>().PainKillerRecover();
                    OD.GetComponent<InStory>().EatFood();
                    if (PD.GetComponent<PlayerData>().HP > 0)
                    {
                        // A bounty fight wins over a random event while a target is set (NowWanted
                        // above 0) and NowWantedStep is still below MaxWantedStep. For example,
                        // with MaxWantedStep 3, NowWantedStep 2 starts WantedBattle after GMS gets
                        // its fixed text, while NowWantedStep 3 falls through to GetExploreEvent.
                        // GOC resets NowWantedStep to 0 when a bounty is taken or dropped.
                        if (OD.GetComponent<Enemy>().NowWanted > 0 && OD.GetComponent<Enemy>().NowWantedStep < OD.GetComponent<Enemy>().MaxWantedStep)
                        {
                            OD.GetComponent<TalkStr>().GMS = "与悬赏目标交战";
                            OD.GetComponent<Enemy>().WantedBattle();
                        }
                        else
                        {
                            // Reached only with HP above 0 and no bounty fight due, which includes
                            // the case where no bounty target is set at all.
                            OD.GetComponent<InStory>().GetExploreEvent();
                        }
                    }
                    
                    
                }
                if (gameObject.name.Equals("Quest"))
                {
                    // The guard stops a second QuestMenu copy while one is open; ExitQu destroys
                    // it again.
                    if(GameObject.Find("QuestMenu(Clone)") == null)
                    {
                        // Every panel this listener creates is parented under the object named
                        // "1". GameObject.Find only returns active objects, so if "1" is missing
                        // or inactive, Find gives null and reading .transform throws, ending the
                        // handler before any later step of the branch runs.
                        Instantiate(UD.GetComponent<UIPrefab>().QuestMenu, GameObject.Find("1").transform);
                    }
                    
                }
                if (gameObject.name.Equals("Bag"))
                {
                    
                    // The guard looks for BagDetail(Clone) before creating the SelectBag prefab.
                    // ExitBD and ExitSB each destroy by their own clone name.
                    if (GameObject.Find("BagDetail(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().SelectBag, GameObject.Find("1").transform);
                        // GetMaxPageByButton is called on PD's BagDetail right after the panel is
                        // created, in the same click.
                        PD.GetComponent<BagDetail>().GetMaxPageByButton();
                    }
                }
                if (gameObject.name.Equals("Item"))
                {
                    // The page resets only when no ItemBag is open. A re-click while the bag is
                    // open keeps its current page, because the whole block is skipped.
                    if (GameObject.Find("ItemBag(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().ItemBag, GameObject.Find("1").transform);
                        // Opening a bag always starts at page 1; each bag keeps its own page
                        // field.
                        PD.GetComponent<BagDetail>().NowPage = 1;
                    }
                }
                if (gameObject.name.Equals("SpecialItem"))
                {
                    // Same reset as SellSpecialItem below, except that this path leaves the
                    // SellItem flag untouched, so the bag opens in whatever sell mode was last
                    // set.
                    if (GameObject.Find("SpecialItemBag(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().SpecialItemBag, GameObject.Find("1").transform);
                        PD.GetComponent<BagDetail>().SINowPage = 1;
                        // Zero counts make GetSIMaxPage count the special items held now.
                        PD.GetComponent<BagDetail>().SItemCount = 0;
                        PD.GetComponent<BagDetail>().SIMaxPage = 0;
                    }
                }
                if (gameObject.name.Equals("Resource"))
                {
                    // Unlike the other bags, no page or counter field is reset before the
                    // resources bag opens.
                    if (GameObject.Find("ResourcesBag(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().ResourcesBag, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("Armor"))
                {
                    // ArmorNowPage is reset only on a fresh open; SellArmor and SaveO use the same
                    // reset when they open this bag.
                    if (GameObject.Find("ArmorBag(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().ArmorBag, GameObject.Find("1").transform);
                        PD.GetComponent<BagDetail>().ArmorNowPage = 1;
                    }
                }
                if (gameObject.name.Equals("Weapon"))
                {
                    // WeaponNowPage is reset only on a fresh open; SellWeapon and SaveO use the
                    // same reset.
                    if (GameObject.Find("WeaponBag(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().WeaponBag, GameObject.Find("1").transform);
                        PD.GetComponent<BagDetail>().WeaponNowPage = 1;
                    }
                }
                if (gameObject.name.Equals("Skill"))
                {
                    // ExitSM closes this panel. The Mercenary, Assassin and Warrior buttons open
                    // their own trees on top of it.
                    if (GameObject.Find("SkillMenu(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().SkillMenu, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("Status"))
                {
                    // The guard looks for StatusMenu(Clone) because Unity names a copy after the
                    // prefab asset, not after the UIPrefab field Status. ExitSta closes it and
                    // resets NowChose.
                    if (GameObject.Find("StatusMenu(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().Status, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("Talk"))
                {
                    // NPCNowPage is reset before the TalkMenu is created, so the menu starts on
                    // page 1. T1–T5 treat page 1 differently from every other page.
                    if (GameObject.Find("TalkMenu(Clone)") == null)
                    {
                        OD.GetComponent<InStory>().NPCNowPage = 1;
                        Instantiate(UD.GetComponent<UIPrefab>().TalkMenu, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("ExitTM"))
                {
                    // Destroy is given the first object Find returns. If two copies were ever
                    // open, only one is removed per click.
                    if (GameObject.Find("TalkMenu(Clone)") != null)
                    {
                        Destroy(GameObject.Find("TalkMenu(Clone)"));
                    }
                    
                }
                if (gameObject.name.Equals("ExitBD"))
                {
                    if (GameObject.Find("BagDetail(Clone)") != null)
                    {
                        Destroy(GameObject.Find("BagDetail(Clone)"));
                    }
                }
                if (gameObject.name.Equals("SaveGame"))
                {
                    // SelectSave is closed by ExitSS, and SelectLoad by ExitSL. The Save and Load
                    // slot buttons leave these panels open.
                    if (GameObject.Find("SelectSave(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().SelectSave, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("LoadGame"))
                {
                    if (GameObject.Find("SelectLoad(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().SelectLoad, GameObject.Find("1").transform);
                    }
                }
                // Save1–Save3 and Load1–Load3 pass straight to the matching slot method of this
                // class. No panel is opened or closed around the call here.
                if (gameObject.name.Equals("Save1"))
                {
                    Save1();
                }
                if (gameObject.name.Equals("Save2"))
                {
                    Save2();
                }
                if (gameObject.name.Equals("Save3"))
                {
                    Save3();
                }
                if (gameObject.name.Equals("ExitSS"))
                {
                    if (GameObject.Find("SelectSave(Clone)") != null)
                    {
                        Destroy(GameObject.Find("SelectSave(Clone)"));
                    }
                }
                if (gameObject.name.Equals("Load1"))
                {
                    Load1();
                }
                if (gameObject.name.Equals("Load2"))
                {
                    Load2();
                }
                if (gameObject.name.Equals("Load3"))
                {
                    Load3();
                }
                if (gameObject.name.Equals("ExitSL"))
                {
                    if (GameObject.Find("SelectLoad(Clone)") != null)
                    {
                        Destroy(GameObject.Find("SelectLoad(Clone)"));
                    }
                }
                if (gameObject.name.Equals("MainMenu"))
                {
                    
                        // Unlike most openers, this one has no Find guard. BTMY confirms the
                        // return to the main menu and BTMN closes this panel.
                        Instantiate(UD.GetComponent<UIPrefab>().BackToMain, GameObject.Find("1").transform);
                    
                }
                if (gameObject.name.Equals("BTMY"))
                {
                    // InsBlack starts first, and Invoke then calls GMToMainMenu by name one second
                    // later. The string must match a method of this class, or Unity logs an error
                    // when the call comes due. If this button's object is destroyed within that
                    // second, the pending Invoke is dropped.
                    OD.GetComponent<InStory>().InsBlack();
                    Invoke("GMToMainMenu", 1);
                }
                if (gameObject.name.Equals("BTMN"))
                {
                    // Cancelling only removes the confirm panel; no story or battle state is
                    // touched.
                    if (GameObject.Find("BackToMain(Clone)") != null)
                    {
                        Destroy(GameObject.Find("BackToMain(Clone)"));
                    }
                }
                if (gameObject.name.Equals("EAUA"))
                {
                    // Equip/unequip for armor. If the open armor's bag slot is not in any of the
                    // three slots, it is equipped into the slot chosen by NowArmor.x: 1–4 hat,
                    // 5–8 body, 9–12 foot. Otherwise it is removed from the first slot it
                    // matches, checked in the order hat, body, foot.
                    if (OD.GetComponent<SetGameMenu>().NowOpen2 != OD.GetComponent<SetGameMenu>().NowHat && OD.GetComponent<SetGameMenu>().NowOpen2 != OD.GetComponent<SetGameMenu>().NowBody && OD.GetComponent<SetGameMenu>().NowOpen2 != OD.GetComponent<SetGameMenu>().NowFoot)
                    {
                        // Example: NowArmor.x = 7, with NowOpen2 = 4 and no slot holding 4, sets
                        // NowBody to 4 and closes EquipArmor. An x outside 1–12, such as 0,
                        // matches no range, so nothing is equipped, NowOpen2 keeps its value and
                        // the EquipArmor panel stays open.
                        if (OD.GetComponent<SetGameMenu>().NowArmor.x == 1 || OD.GetComponent<SetGameMenu>().NowArmor.x == 2 || OD.GetComponent<SetGameMenu>().NowArmor.x == 3 || OD.GetComponent<SetGameMenu>().NowArmor.x == 4)
                        {
                            // NowOpen2 must be copied into the slot before it is reset to 0.
                            // Swapping these two lines would equip slot 0.
                            OD.GetComponent<SetGameMenu>().NowHat = OD.GetComponent<SetGameMenu>().NowOpen2;
                            OD.GetComponent<SetGameMenu>().NowOpen2 = 0;
                            if (GameObject.Find("EquipArmor(Clone)") != null)
                            {
                                Destroy(GameObject.Find("EquipArmor(Clone)"));
                            }
                            
                        }
                        else if (OD.GetComponent<SetGameMenu>().NowArmor.x == 5 || OD.GetComponent<SetGameMenu>().NowArmor.x == 6 || OD.GetComponent<SetGameMenu>().NowArmor.x == 7 || OD.GetComponent<SetGameMenu>().NowArmor.x == 8)
                        {
                            OD.GetComponent<SetGameMenu>().NowBody = OD.GetComponent<SetGameMenu>().NowOpen2;
                            OD.GetComponent<SetGameMenu>().NowOpen2 = 0;
                            if (GameObject.Find("EquipArmor(Clone)") != null)
                            {
                                Destroy(GameObject.Find("EquipArmor(Clone)"));
                            }
                            
                        }
                        // This is a plain if rather than an else if. Because the three ranges do
                        // not overlap, at most one of the three assignments runs.
                        if (OD.GetComponent<SetGameMenu>().NowArmor.x == 9 || OD.GetComponent<SetGameMenu>().NowArmor.x == 10 || OD.GetComponent<SetGameMenu>().NowArmor.x == 11 || OD.GetComponent<SetGameMenu>().NowArmor.x == 12)
                        {
                            OD.GetComponent<SetGameMenu>().NowFoot = OD.GetComponent<SetGameMenu>().NowOpen2;
                            OD.GetComponent<SetGameMenu>().NowOpen2 = 0;
                            if (GameObject.Find("EquipArmor(Clone)") != null)
                            {
                                Destroy(GameObject.Find("EquipArmor(Clone)"));
                            }
                            
                        }

                    }
                    else
                    {
                        // Unequipping also resets NowArmor to (0,0,0), which the equip path leaves
                        // as it was. When NowOpen2 is 0 and the hat slot is empty (0), the click
                        // lands here: it writes 0 over 0 and only resets NowArmor and closes the
                        // panel.
                        if (OD.GetComponent<SetGameMenu>().NowOpen2 == OD.GetComponent<SetGameMenu>().NowHat)
                        {
                            OD.GetComponent<SetGameMenu>().NowHat = 0;
                            OD.GetComponent<SetGameMenu>().NowOpen2 = 0;
                            OD.GetComponent<SetGameMenu>().NowArmor = new Vector3(0, 0, 0);
                            // The panel is destroyed only after all three fields are written, so
                            // the state is consistent whether or not the panel was found.
                            if (GameObject.Find("EquipArmor(Clone)") != null)
                            {
                                Destroy(GameObject.Find("EquipArmor(Clone)"));
                            }
                            
                        }
                        else if (OD.GetComponent<SetGameMenu>().NowOpen2 == OD.GetComponent<SetGameMenu>().NowBody)
                        {
                            OD.GetComponent<SetGameMenu>().NowBody = 0;
                            OD.GetComponent<SetGameMenu>().NowOpen2 = 0;
                            OD.GetComponent<SetGameMenu>().NowArmor = new Vector3(0, 0, 0);
                            if (GameObject.Find("EquipArmor(Clone)") != null)
                            {
                                Destroy(GameObject.Find("EquipArmor(Clone)"));
                            }
                            
                        }
                        else if (OD.GetComponent<SetGameMenu>().NowOpen2 == OD.GetComponent<SetGameMenu>().NowFoot)
                        {
                            OD.GetComponent<SetGameMenu>().NowFoot = 0;
                            OD.GetComponent<SetGameMenu>().NowOpen2 = 0;
                            OD.GetComponent<SetGameMenu>().NowArmor = new Vector3(0, 0, 0);
                            if (GameObject.Find("EquipArmor(Clone)") != null)
                            {
                                Destroy(GameObject.Find("EquipArmor(Clone)"));
                            }
                            
                        }
                    }
                    
                    

                }
                if (gameObject.name.Equals("EquipAndUnequip"))
                {
                    // The whole branch acts only while the EquipWeapon panel is open. A weapon in
                    // none of the three slots opens SelectWeaponPosition, so Main1, Main2 or
                    // Other3 can pick its slot. A weapon already in a slot is removed from the
                    // first slot it matches, testing Equip1, then Equip2, then Equip3.
                    if(GameObject.Find("EquipWeapon(Clone)") != null)
                    {
                        if (OD.GetComponent<SetGameMenu>().NowOpen != OD.GetComponent<SetGameMenu>().NowEquip1 && OD.GetComponent<SetGameMenu>().NowOpen != OD.GetComponent<SetGameMenu>().NowEquip2 && OD.GetComponent<SetGameMenu>().NowOpen != OD.GetComponent<SetGameMenu>().NowEquip3)
                        {
                            // NowOpen is kept here on purpose, because the slot buttons Main1,
                            // Main2 and Other3 copy it into the chosen slot on the next click.
                            Instantiate(UD.GetComponent<UIPrefab>().SelectWeaponPosition, GameObject.Find("1").transform);
                            
                           

                        }
                        else if (OD.GetComponent<SetGameMenu>().NowOpen == OD.GetComponent<SetGameMenu>().NowEquip1)
                        {
                            // A NowOpen of 0 equals any empty slot, so with nothing selected and
                            // slot 1 empty the click lands here. It only rewrites zeros, resets
                            // NowWeapon and closes both panels.
                            OD.GetComponent<SetGameMenu>().NowEquip1 = 0;
                            OD.GetComponent<SetGameMenu>().NowOpen = 0;
                            OD.GetComponent<SetGameMenu>().NowWeapon = new Vector3(0, 0, 0);
                            if (GameObject.Find("EquipWeapon(Clone)") != null)
                            {
                                Destroy(GameObject.Find("EquipWeapon(Clone)"));
                            }
                            if (GameObject.Find("SelectWeaponPosition(Clone)") != null)
                            {
                                Destroy(GameObject.Find("SelectWeaponPosition(Clone)"));
                            }
                            
                        }
                        else if (OD.GetComponent<SetGameMenu>().NowOpen == OD.GetComponent<SetGameMenu>().NowEquip2)
                        {
                            OD.GetComponent<SetGameMenu>().NowEquip2 = 0;
                            OD.GetComponent<SetGameMenu>().NowOpen = 0;
                            OD.GetComponent<SetGameMenu>().NowWeapon = new Vector3(0, 0, 0);
                            if (GameObject.Find("EquipWeapon(Clone)") != null)
                            {
                                Destroy(GameObject.Find("EquipWeapon(Clone)"));
                            }
                            if (GameObject.Find("SelectWeaponPosition(Clone)") != null)
                            {
                                Destroy(GameObject.Find("SelectWeaponPosition(Clone)"));
                            }
                            
                        }
                        else if (OD.GetComponent<SetGameMenu>().NowOpen == OD.GetComponent<SetGameMenu>().NowEquip3)
                        {
                            OD.GetComponent<SetGameMenu>().NowEquip3 = 0;
                            OD.GetComponent<SetGameMenu>().NowOpen = 0;
                            OD.GetComponent<SetGameMenu>().NowWeapon = new Vector3(0, 0, 0);
                            if (GameObject.Find("EquipWeapon(Clone)") != null)
                            {
                                Destroy(GameObject.Find("EquipWeapon(Clone)"));
                            }
                            if (GameObject.Find("SelectWeaponPosition(Clone)") != null)
                            {
                                Destroy(GameObject.Find("SelectWeaponPosition(Clone)"));
                            }
                            
                        }
                        
                    }
                }
                if (gameObject.name.Equals("Main1"))
                {
                    // The open weapon replaces whatever slot 1 held. NowWeapon is cleared and both
                    // panels close, but NowOpen keeps its value after this click.
                    OD.GetComponent<SetGameMenu>().NowEquip1 = OD.GetComponent<SetGameMenu>().NowOpen;
                    OD.GetComponent<SetGameMenu>().NowWeapon = new Vector3(0, 0, 0);
                    if (GameObject.Find("SelectWeaponPosition(Clone)") != null)
                    {
                        Destroy(GameObject.Find("SelectWeaponPosition(Clone)"));
                        
                    }
                    if (GameObject.Find("EquipWeapon(Clone)") != null)
                    {
                            Destroy(GameObject.Find("EquipWeapon(Clone)"));
                    }
                }
                if (gameObject.name.Equals("Main2"))
                {
                    // Same as Main1 for slot 2: NowEquip2 takes NowOpen, and NowOpen itself is
                    // left unchanged.
                    OD.GetComponent<SetGameMenu>().NowEquip2 = OD.GetComponent<SetGameMenu>().NowOpen;
                    OD.GetComponent<SetGameMenu>().NowWeapon = new Vector3(0, 0, 0);
                    if (GameObject.Find("SelectWeaponPosition(Clone)") != null)
                    {
                        Destroy(GameObject.Find("SelectWeaponPosition(Clone)"));

                    }
                    if (GameObject.Find("EquipWeapon(Clone)") != null)
                    {
                            Destroy(GameObject.Find("EquipWeapon(Clone)"));
                    }
                }
                if (gameObject.name.Equals("Other3"))
                {
                    // Same as Main1 for the third slot, NowEquip3.
                    OD.GetComponent<SetGameMenu>().NowEquip3 = OD.GetComponent<SetGameMenu>().NowOpen;
                    OD.GetComponent<SetGameMenu>().NowWeapon = new Vector3(0, 0, 0);
                    if (GameObject.Find("SelectWeaponPosition(Clone)") != null)
                    {
                        Destroy(GameObject.Find("SelectWeaponPosition(Clone)"));

                    }
                    if (GameObject.Find("EquipWeapon(Clone)") != null)
                    {
                            Destroy(GameObject.Find("EquipWeapon(Clone)"));
                    }
                }
                if (gameObject.name.Equals("ExitSWP"))
                {
                    // Closing the slot picker leaves the weapon detail and NowOpen in place, so
                    // the player can choose again with EquipAndUnequip.
                    if (GameObject.Find("SelectWeaponPosition(Clone)") != null)
                    {
                        Destroy(GameObject.Find("SelectWeaponPosition(Clone)"));

                    }
                }
                if (gameObject.name.Equals("ExitSB"))
                {
                    // The guard name matches the SelectBag prefab created by the Bag button, not
                    // BagDetail, which ExitBD removes.
                    if( GameObject.Find("SelectBag(Clone)") != null)
                    {
                        Destroy(GameObject.Find("SelectBag(Clone)"));
                    }
                    
                }
                if (gameObject.name.Equals("ExitEW"))
                {
                    // NowWeapon and NowOpen are reset only when the panel is found. A click with
                    // no EquipWeapon open changes nothing.
                    if(GameObject.Find("EquipWeapon(Clone)") != null)
                    {
                        OD.GetComponent<SetGameMenu>().NowWeapon = new Vector3(0, 0, 0);
                        OD.GetComponent<SetGameMenu>().NowOpen = 0;
                        Destroy(GameObject.Find("EquipWeapon(Clone)"));
                    }
                    
                }
                if (gameObject.name.Equals("ExitEA"))
                {
                    // Armor counterpart of ExitEW: it resets NowArmor and NowOpen2, but only when
                    // the EquipArmor panel exists.
                    if(GameObject.Find("EquipArmor(Clone)") != null)
                    {
                        OD.GetComponent<SetGameMenu>().NowArmor = new Vector3(0, 0, 0);
                        OD.GetComponent<SetGameMenu>().NowOpen2 = 0;
                        Destroy(GameObject.Find("EquipArmor(Clone)"));
                    }
                    
                }
                if (gameObject.name.Equals("ExitSta"))
                {
                    // NowChose goes back to 0 only when the StatusMenu is found, so the next
                    // status view starts on the value that NoWeapon sets.
                    if (GameObject.Find("StatusMenu(Clone)") != null)
                    {
                        OD.GetComponent<SetGameMenu>().NowChose = 0;
                        Destroy(GameObject.Find("StatusMenu(Clone)"));
                    }
                    
                }
                if (gameObject.name.Equals("ExitSM"))
                {
                    if (GameObject.Find("SkillMenu(Clone)") != null)
                    {
                        Destroy(GameObject.Find("SkillMenu(Clone)"));
                    }
                }
                if (gameObject.name.Equals("Mercenary"))
                {
                    // NowSelectSect records which tree was opened: 1 Mercenary, 2 Assassin, 3
                    // Warrior. It is written before the guard, so it changes even when the panel
                    // is already open, and USY reads it later to decide which sect to switch to.
                    OD.GetComponent<SetGameMenu>().NowSelectSect = 1;
                    if(GameObject.Find("MercenarySkill(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().MercenarySkill, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("Assassin"))
                {
                    // Assassin tree: NowSelectSect 2, which USY maps to NowSect 2.
                    OD.GetComponent<SetGameMenu>().NowSelectSect = 2;
                    if (GameObject.Find("AssassinSkill(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().AssassinSkill, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("Warrior"))
                {
                    // Warrior tree: NowSelectSect 3, which USY maps to NowSect 3.
                    OD.GetComponent<SetGameMenu>().NowSelectSect = 3;
                    if (GameObject.Find("WarriorSkill(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().WarriorSkill, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("ExitMS"))
                {
                    if(GameObject.Find("MercenarySkill(Clone)") != null)
                    {
                        Destroy(GameObject.Find("MercenarySkill(Clone)"));
                    }
                    
                }
                if (gameObject.name.Equals("ExitAsS"))
                {
                    if(GameObject.Find("AssassinSkill(Clone)") != null)
                    {
                        Destroy(GameObject.Find("AssassinSkill(Clone)"));
                    }
                    
                }
                if (gameObject.name.Equals("ExitWaS"))
                {
                    if (GameObject.Find("WarriorSkill(Clone)") != null)
                    {
                        Destroy(GameObject.Find("WarriorSkill(Clone)"));
                    }
                    
                }
                if (gameObject.name.Equals("DropArmor"))
                {
                    // Opens the armor drop confirm. DAMY drops the armor in bag slot NowOpen2, and
                    // DAMN closes the confirm without dropping.
                    if(GameObject.Find("DropArmorMenu(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().DropArmorMenu, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("DropWeapon"))
                {
                    if (GameObject.Find("DropWeaponMenu(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().DropWeaponMenu, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("ChangePosition"))
                {
                    if(GameObject.Find("ChangeArmor(Clone)") == null)
                    {
                        // ClearThisAndTarget is called first, then GetThisArmor with the open bag
                        // slot NowOpen2, and the ChangeArmor panel is created only after both
                        // calls return.
                        PD.GetComponent<BagDetail>().ClearThisAndTarget();
                        GetThisArmor(OD.GetComponent<SetGameMenu>().NowOpen2);
                        Instantiate(UD.GetComponent<UIPrefab>().ChangeArmor, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("ChangePositionW"))
                {
                    if (GameObject.Find("ChangeWeapon(Clone)") == null)
                    {
                        // Weapon form of ChangePosition: the same call order, with the weapon slot
                        // NowOpen passed to GetThisWeapon.
                        PD.GetComponent<BagDetail>().ClearThisAndTarget();
                        GetThisWeapon(OD.GetComponent<SetGameMenu>().NowOpen);
                        Instantiate(UD.GetComponent<UIPrefab>().ChangeWeapon, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("DAMY"))
                {
                    // Drop receives NowOpen2 while the matching AS field still holds the item,
                    // since the field is zeroed only afterwards.
                    Drop(OD.GetComponent<SetGameMenu>().NowOpen2);
                    // Bag slots 1–10 map to AS1–AS10. Example: NowOpen2 = 3 calls Drop(3), then
                    // sets AS3 to (0,0,0). A NowOpen2 of 0 or above 10 still calls Drop but clears
                    // no field.
                    if(OD.GetComponent<SetGameMenu>().NowOpen2 == 1)
                    {
                        PD.GetComponent<Bag>().AS1 = new Vector3(0, 0, 0);
                    }
                    else if(OD.GetComponent<SetGameMenu>().NowOpen2 == 2)
                    {
                        PD.GetComponent<Bag>().AS2 = new Vector3(0, 0, 0);
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowOpen2 == 3)
                    {
                        PD.GetComponent<Bag>().AS3 = new Vector3(0, 0, 0);
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowOpen2 == 4)
                    {
                        PD.GetComponent<Bag>().AS4 = new Vector3(0, 0, 0);
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowOpen2 == 5)
                    {
                        PD.GetComponent<Bag>().AS5 = new Vector3(0, 0, 0);
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowOpen2 == 6)
                    {
                        PD.GetComponent<Bag>().AS6 = new Vector3(0, 0, 0);
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowOpen2 == 7)
                    {
                        PD.GetComponent<Bag>().AS7 = new Vector3(0, 0, 0);
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowOpen2 == 8)
                    {
                        PD.GetComponent<Bag>().AS8 = new Vector3(0, 0, 0);
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowOpen2 == 9)
                    {
                        PD.GetComponent<Bag>().AS9 = new Vector3(0, 0, 0);
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowOpen2 == 10)
                    {
                        PD.GetComponent<Bag>().AS10 = new Vector3(0, 0, 0);
                    }
                    // Both the confirm and the armor detail close after a drop. NowOpen2 is not
                    // reset in this branch.
                    if (GameObject.Find("DropArmorMenu(Clone)") != null)
                    {
                        Destroy(GameObject.Find("DropArmorMenu(Clone)"));
                    }
                    if (GameObject.Find("EquipArmor(Clone)") != null)
                    {
                        Destroy(GameObject.Find("EquipArmor(Clone)"));

                    }
                }
                if (gameObject.name.Equals("DWMY"))
                {
                    // Weapon counterpart of DAMY: DropW(NowOpen) runs first, then WS1–WS10 is
                    // zeroed for slots 1–10, then DropWeaponMenu and EquipWeapon close.
                    DropW(OD.GetComponent<SetGameMenu>().NowOpen);
                    if(OD.GetComponent<SetGameMenu>().NowOpen == 1)
                    {
                        PD.GetComponent<Bag>().WS1 = new Vector3(0, 0, 0);
                    }
                    else if(OD.GetComponent<SetGameMenu>().NowOpen == 2)
                    {
                        PD.GetComponent<Bag>().WS2 = new Vector3(0, 0, 0);
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowOpen == 3)
                    {
                        PD.GetComponent<Bag>().WS3 = new Vector3(0, 0, 0);
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowOpen == 4)
                    {
                        PD.GetComponent<Bag>().WS4 = new Vector3(0, 0, 0);
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowOpen == 5)
                    {
                        PD.GetComponent<Bag>().WS5 = new Vector3(0, 0, 0);
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowOpen == 6)
                    {
                        PD.GetComponent<Bag>().WS6 = new Vector3(0, 0, 0);
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowOpen == 7)
                    {
                        PD.GetComponent<Bag>().WS7 = new Vector3(0, 0, 0);
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowOpen == 8)
                    {
                        PD.GetComponent<Bag>().WS8 = new Vector3(0, 0, 0);
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowOpen == 9)
                    {
                        PD.GetComponent<Bag>().WS9 = new Vector3(0, 0, 0);
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowOpen == 10)
                    {
                        PD.GetComponent<Bag>().WS10 = new Vector3(0, 0, 0);
                    }
                    if (GameObject.Find("DropWeaponMenu(Clone)") != null)
                    {
                        Destroy(GameObject.Find("DropWeaponMenu(Clone)"));
                    }
                    if (GameObject.Find("EquipWeapon(Clone)") != null)
                    {
                        Destroy(GameObject.Find("EquipWeapon(Clone)"));
                    }
                }
                if (gameObject.name.Equals("DAMN"))
                {
                    // Declining a drop closes only the confirm; the armor detail and NowOpen2 stay
                    // as they were.
                    if (GameObject.Find("DropArmorMenu(Clone)") != null)
                    {
                        Destroy(GameObject.Find("DropArmorMenu(Clone)"));
                    }
                }
                if (gameObject.name.Equals("DWMN"))
                {
                    if (GameObject.Find("DropWeaponMenu(Clone)") != null)
                    {
                        Destroy(GameObject.Find("DropWeaponMenu(Clone)"));
                    }
                }
                if (gameObject.name.Equals("NoWeapon"))
                {
                    // NoWeapon, MainWeapon1, MainWeapon2 and OtherWeapon set NowChose to 0, 1, 2
                    // and 3. No panel is opened or closed.
                    OD.GetComponent<SetGameMenu>().NowChose = 0;
                }
                if (gameObject.name.Equals("MainWeapon1"))
                {
                    OD.GetComponent<SetGameMenu>().NowChose = 1;
                }
                if (gameObject.name.Equals("MainWeapon2"))
                {
                    OD.GetComponent<SetGameMenu>().NowChose = 2;
                }
                if (gameObject.name.Equals("OtherWeapon"))
                {
                    OD.GetComponent<SetGameMenu>().NowChose = 3;
                }
                if (gameObject.name.Equals("ExitSD"))
                {
                    // SkillLevel and NowSkill are cleared even if no SkillDetail is open.
                    OD.GetComponent<SetGameMenu>().SkillLevel = 0;
                    OD.GetComponent<SetGameMenu>().NowSkill = 0;
                    if (GameObject.Find("SkillDetail(Clone)") != null)
                    {
                        Destroy(GameObject.Find("SkillDetail(Clone)"));
                    }
                }
                if (gameObject.name.Equals("ISeeU"))
                {
                    // Skill numbers run 1–5 for Mercenary, 6–10 for Assassin and 11–15 for
                    // Warrior, the same numbers SLUP uses to pick which level to raise. NowSkill
                    // is set before the guard, so clicking another skill while a detail is open
                    // changes what that open detail refers to.
                    OD.GetComponent<SetGameMenu>().NowSkill = 1;
                    if (GameObject.Find("SkillDetail(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().SkillDetail, GameObject.Find("1").transform);
                    }
                        
                }
                if (gameObject.name.Equals("Step"))
                {
                    // Mercenary skill 2. The pattern repeats through ChargeAmmo at 5.
                    OD.GetComponent<SetGameMenu>().NowSkill = 2;
                    if (GameObject.Find("SkillDetail(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().SkillDetail, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("BestGear"))
                {
                    OD.GetComponent<SetGameMenu>().NowSkill = 3;
                    if (GameObject.Find("SkillDetail(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().SkillDetail, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("AimMaster"))
                {
                    OD.GetComponent<SetGameMenu>().NowSkill = 4;
                    if (GameObject.Find("SkillDetail(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().SkillDetail, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("ChargeAmmo"))
                {
                    OD.GetComponent<SetGameMenu>().NowSkill = 5;
                    if (GameObject.Find("SkillDetail(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().SkillDetail, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("UseMercenary"))
                {
                    // All three Use buttons open the same UseSect confirm, and none of them sets
                    // NowSelectSect. USY therefore acts on whichever tree Mercenary, Assassin or
                    // Warrior last opened.
                    if(GameObject.Find("UseSect(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().UseSect, GameObject.Find("1").transform);
                    }
                    
                }
                if (gameObject.name.Equals("UseAssassin"))
                {
                    if (GameObject.Find("UseSect(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().UseSect, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("UseWarrior"))
                {
                    if (GameObject.Find("UseSect(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().UseSect, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("USY"))
                {
                    // Switching from no sect (NowSect 0) is free. Switching from another sect
                    // costs 10 Food. Picking the sect already in use changes nothing and leaves
                    // UseSect open.
                    if(OD.GetComponent<SetGameMenu>().NowSelectSect == 1)
                    {
                        if(OD.GetComponent<SetGameMenu>().NowSect == 0)
                        {
                            OD.GetComponent<SetGameMenu>().NowSect = 1;
                            if (GameObject.Find("UseSect(Clone)") != null)
                            {
                                Destroy(GameObject.Find("UseSect(Clone)"));
                            }
                        }
                        else if(OD.GetComponent<SetGameMenu>().NowSect != 1)
                        {
                            // Example: NowSect 2, NowSelectSect 1 and Food 15 give Food 5, NowSect
                            // 1 and a closed panel. With Food 9 nothing changes and the confirm
                            // stays open.
                            if(PD.GetComponent<Bag>().Food >= 10)
                            {
                                PD.GetComponent<Bag>().Food -= 10;
                                OD.GetComponent<SetGameMenu>().NowSect = 1;
                                if (GameObject.Find("UseSect(Clone)") != null)
                                {
                                    Destroy(GameObject.Find("UseSect(Clone)"));
                                }
                            }
                        }
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowSelectSect == 2)
                    {
                        if (OD.GetComponent<SetGameMenu>().NowSect == 0)
                        {
                            OD.GetComponent<SetGameMenu>().NowSect = 2;
                            if (GameObject.Find("UseSect(Clone)") != null)
                            {
                                Destroy(GameObject.Find("UseSect(Clone)"));
                            }
                        }
                        else if (OD.GetComponent<SetGameMenu>().NowSect != 2)
                        {
                            if (PD.GetComponent<Bag>().Food >= 10)
                            {
                                PD.GetComponent<Bag>().Food -= 10;
                                OD.GetComponent<SetGameMenu>().NowSect = 2;
                                if (GameObject.Find("UseSect(Clone)") != null)
                                {
                                    Destroy(GameObject.Find("UseSect(Clone)"));
                                }
                            }
                        }
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowSelectSect == 3)
                    {
                        if (OD.GetComponent<SetGameMenu>().NowSect == 0)
                        {
                            OD.GetComponent<SetGameMenu>().NowSect = 3;
                            if (GameObject.Find("UseSect(Clone)") != null)
                            {
                                Destroy(GameObject.Find("UseSect(Clone)"));
                            }
                        }
                        else if (OD.GetComponent<SetGameMenu>().NowSect != 3)
                        {
                            if (PD.GetComponent<Bag>().Food >= 10)
                            {
                                PD.GetComponent<Bag>().Food -= 10;
                                OD.GetComponent<SetGameMenu>().NowSect = 3;
                                if (GameObject.Find("UseSect(Clone)") != null)
                                {
                                    Destroy(GameObject.Find("UseSect(Clone)"));
                                }
                            }
                        }
                    }
                }
                if (gameObject.name.Equals("USN"))
                {
                    // Declining closes the confirm and keeps NowSect and Food as they were.
                    if (GameObject.Find("UseSect(Clone)") != null)
                    {
                        Destroy(GameObject.Find("UseSect(Clone)"));
                    }
                }
                if (gameObject.name.Equals("ResetMercenary"))
                {
                    // All five Mercenary levels go to 0 in one click. No menu check is made, so
                    // the reset works whenever the button is active.
                    PD.GetComponent<PlayerData>().MeS1 = 0;
                    PD.GetComponent<PlayerData>().MeS2 = 0;
                    PD.GetComponent<PlayerData>().MeS3 = 0;
                    PD.GetComponent<PlayerData>().MeS4 = 0;
                    PD.GetComponent<PlayerData>().MeS5 = 0;
                }
                if (gameObject.name.Equals("ResetAssassin"))
                {
                    PD.GetComponent<PlayerData>().AsS1 = 0;
                    PD.GetComponent<PlayerData>().AsS2 = 0;
                    PD.GetComponent<PlayerData>().AsS3 = 0;
                    PD.GetComponent<PlayerData>().AsS4 = 0;
                    PD.GetComponent<PlayerData>().AsS5 = 0;
                }
                if (gameObject.name.Equals("ResetWarrior"))
                {
                    PD.GetComponent<PlayerData>().WaS1 = 0;
                    PD.GetComponent<PlayerData>().WaS2 = 0;
                    PD.GetComponent<PlayerData>().WaS3 = 0;
                    PD.GetComponent<PlayerData>().WaS4 = 0;
                    PD.GetComponent<PlayerData>().WaS5 = 0;
                }
                if (gameObject.name.Equals("Execution"))
                {
                    // Assassin skills take NowSkill 6–10, in the order Execution, Steath,
                    // BestGearAs, Sniping, EmergencyRecovery.
                    OD.GetComponent<SetGameMenu>().NowSkill = 6;
                    if (GameObject.Find("SkillDetail(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().SkillDetail, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("Steath"))
                {
                    OD.GetComponent<SetGameMenu>().NowSkill = 7;
                    if (GameObject.Find("SkillDetail(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().SkillDetail, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("BestGearAs"))
                {
                    OD.GetComponent<SetGameMenu>().NowSkill = 8;
                    if (GameObject.Find("SkillDetail(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().SkillDetail, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("Sniping"))
                {
                    OD.GetComponent<SetGameMenu>().NowSkill = 9;
                    if (GameObject.Find("SkillDetail(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().SkillDetail, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("EmergencyRecovery"))
                {
                    OD.GetComponent<SetGameMenu>().NowSkill = 10;
                    if (GameObject.Find("SkillDetail(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().SkillDetail, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("Fury"))
                {
                    // Warrior skills take NowSkill 11–15, in the order Fury, Hedgehog, BestGearWa,
                    // Bloodthirsty, Tearing.
                    OD.GetComponent<SetGameMenu>().NowSkill = 11;
                    if (GameObject.Find("SkillDetail(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().SkillDetail, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("Hedgehog"))
                {
                    OD.GetComponent<SetGameMenu>().NowSkill = 12;
                    if (GameObject.Find("SkillDetail(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().SkillDetail, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("BestGearWa"))
                {
                    OD.GetComponent<SetGameMenu>().NowSkill = 13;
                    if (GameObject.Find("SkillDetail(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().SkillDetail, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("Bloodthirsty"))
                {
                    OD.GetComponent<SetGameMenu>().NowSkill = 14;
                    if (GameObject.Find("SkillDetail(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().SkillDetail, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("Tearing"))
                {
                    OD.GetComponent<SetGameMenu>().NowSkill = 15;
                    if (GameObject.Find("SkillDetail(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().SkillDetail, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("SLUP"))
                {
                    // A level rises by one only while the sect's points are at least 1 (MeLeft - 1
                    // >= 0) and the new level stays at most 5. Example: NowSkill 1 with MeLeft 2
                    // and MeS1 4 gives MeS1 5, and the next click fails the cap. NowSkill 0
                    // matches none of the fifteen tests.
                    if (OD.GetComponent<SetGameMenu>().NowSkill == 1 && PD.GetComponent<PlayerData>().MeLeft - 1 >= 0 && PD.GetComponent<PlayerData>().MeS1 + 1 <= 5)
                    {
                        PD.GetComponent<PlayerData>().MeS1 += 1 ;
                        
                    }
                    if (OD.GetComponent<SetGameMenu>().NowSkill == 2 && PD.GetComponent<PlayerData>().MeLeft - 1 >= 0 && PD.GetComponent<PlayerData>().MeS2 + 1 <= 5)
                    {
                        PD.GetComponent<PlayerData>().MeS2 += 1;

                    }
                    if (OD.GetComponent<SetGameMenu>().NowSkill == 3 && PD.GetComponent<PlayerData>().MeLeft - 1 >= 0 && PD.GetComponent<PlayerData>().MeS3 + 1 <= 5)
                    {
                        PD.GetComponent<PlayerData>().MeS3 += 1;

                    }
                    if (OD.GetComponent<SetGameMenu>().NowSkill == 4 && PD.GetComponent<PlayerData>().MeLeft - 1 >= 0 && PD.GetComponent<PlayerData>().MeS4 + 1 <= 5)
                    {
                        PD.GetComponent<PlayerData>().MeS4 += 1;

                    }
                    if (OD.GetComponent<SetGameMenu>().NowSkill == 5 && PD.GetComponent<PlayerData>().MeLeft - 1 >= 0 && PD.GetComponent<PlayerData>().MeS5 + 1 <= 5)
                    {
                        PD.GetComponent<PlayerData>().MeS5 += 1;

                    }
                    // From NowSkill 6 onward the point check reads AsLeft and raises AsS1–AsS5.
                    if (OD.GetComponent<SetGameMenu>().NowSkill == 6 && PD.GetComponent<PlayerData>().AsLeft - 1 >= 0 && PD.GetComponent<PlayerData>().AsS1 + 1 <= 5)
                    {
                        PD.GetComponent<PlayerData>().AsS1 += 1;

                    }
                    if (OD.GetComponent<SetGameMenu>().NowSkill == 7 && PD.GetComponent<PlayerData>().AsLeft - 1 >= 0 && PD.GetComponent<PlayerData>().AsS2 + 1 <= 5)
                    {
                        PD.GetComponent<PlayerData>().AsS2 += 1;

                    }
                    if (OD.GetComponent<SetGameMenu>().NowSkill == 8 && PD.GetComponent<PlayerData>().AsLeft - 1 >= 0 && PD.GetComponent<PlayerData>().AsS3 + 1 <= 5)
                    {
                        PD.GetComponent<PlayerData>().AsS3 += 1;

                    }
                    if (OD.GetComponent<SetGameMenu>().NowSkill == 9 && PD.GetComponent<PlayerData>().AsLeft - 1 >= 0 && PD.GetComponent<PlayerData>().AsS4 + 1 <= 5)
                    {
                        PD.GetComponent<PlayerData>().AsS4 += 1;

                    }
                    if (OD.GetComponent<SetGameMenu>().NowSkill == 10 && PD.GetComponent<PlayerData>().AsLeft - 1 >= 0 && PD.GetComponent<PlayerData>().AsS5 + 1 <= 5)
                    {
                        PD.GetComponent<PlayerData>().AsS5 += 1;

                    }
                    // NowSkill 11–15 check WaLeft and raise WaS1–WaS5.
                    if (OD.GetComponent<SetGameMenu>().NowSkill == 11 && PD.GetComponent<PlayerData>().WaLeft - 1 >= 0 && PD.GetComponent<PlayerData>().WaS1 + 1 <= 5)
                    {
                        PD.GetComponent<PlayerData>().WaS1 += 1;

                    }
                    if (OD.GetComponent<SetGameMenu>().NowSkill == 12 && PD.GetComponent<PlayerData>().WaLeft - 1 >= 0 && PD.GetComponent<PlayerData>().WaS2 + 1 <= 5)
                    {
                        PD.GetComponent<PlayerData>().WaS2 += 1;

                    }
                    if (OD.GetComponent<SetGameMenu>().NowSkill == 13 && PD.GetComponent<PlayerData>().WaLeft - 1 >= 0 && PD.GetComponent<PlayerData>().WaS3 + 1 <= 5)
                    {
                        PD.GetComponent<PlayerData>().WaS3 += 1;

                    }
                    if (OD.GetComponent<SetGameMenu>().NowSkill == 14 && PD.GetComponent<PlayerData>().WaLeft - 1 >= 0 && PD.GetComponent<PlayerData>().WaS4 + 1 <= 5)
                    {
                        PD.GetComponent<PlayerData>().WaS4 += 1;

                    }
                    if (OD.GetComponent<SetGameMenu>().NowSkill == 15 && PD.GetComponent<PlayerData>().WaLeft - 1 >= 0 && PD.GetComponent<PlayerData>().WaS5 + 1 <= 5)
                    {
                        PD.GetComponent<PlayerData>().WaS5 += 1;

                    }

                }
                if (gameObject.name.Equals("Type1"))
                {
                    // The meaning of Type1 depends on NowShop, which the T buttons set. Shop 1
                    // sets GoodsList.ItemType 1 and Smithy.GearType 0. Shop 2 sets Smithy.GearType
                    // 1 and ItemType 0. Shop 3 sets DKPShop.GearType 1 and ItemType 0. Each case
                    // resets that shop's page to 1 and creates a Shop panel; NowShop 0 does
                    // nothing.
                    if(OD.GetComponent<InStory>().NowShop == 1)
                    {
                        OD.GetComponent<GoodsList>().ItemType = 1;
                        OD.GetComponent<Smithy>().GearType = 0;
                        OD.GetComponent<GoodsList>().NowPage = 1;
                        Instantiate(UD.GetComponent<UIPrefab>().Shop, GameObject.Find("1").transform);
                    }
                    else if (OD.GetComponent<InStory>().NowShop == 2)
                    {
                        OD.GetComponent<Smithy>().GearType = 1;
                        OD.GetComponent<GoodsList>().ItemType = 0;
                        OD.GetComponent<Smithy>().NowPage = 1;
                        Instantiate(UD.GetComponent<UIPrefab>().Shop, GameObject.Find("1").transform);
                    }
                    else if (OD.GetComponent<InStory>().NowShop == 3)
                    {
                        OD.GetComponent<DKPShop>().GearType = 1;
                        OD.GetComponent<GoodsList>().ItemType = 0;
                        OD.GetComponent<DKPShop>().NowPage = 1;
                        Instantiate(UD.GetComponent<UIPrefab>().Shop, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("Type2"))
                {
                    // Same three cases as Type1, with 2 written to ItemType, Smithy.GearType or
                    // DKPShop.GearType.
                    if (OD.GetComponent<InStory>().NowShop == 1)
                    {
                        OD.GetComponent<GoodsList>().ItemType = 2;
                        OD.GetComponent<Smithy>().GearType = 0;
                        OD.GetComponent<GoodsList>().NowPage = 1;
                        Instantiate(UD.GetComponent<UIPrefab>().Shop, GameObject.Find("1").transform);
                    }
                    else if (OD.GetComponent<InStory>().NowShop == 2)
                    {
                        OD.GetComponent<Smithy>().GearType = 2;
                        OD.GetComponent<GoodsList>().ItemType = 0;
                        OD.GetComponent<Smithy>().NowPage = 1;
                        Instantiate(UD.GetComponent<UIPrefab>().Shop, GameObject.Find("1").transform);
                    }
                    else if (OD.GetComponent<InStory>().NowShop == 3)
                    {
                        OD.GetComponent<DKPShop>().GearType = 2;
                        OD.GetComponent<GoodsList>().ItemType = 0;
                        OD.GetComponent<DKPShop>().NowPage = 1;
                        Instantiate(UD.GetComponent<UIPrefab>().Shop, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("ExitST"))
                {
                    // NowShop drops to 0 only when the ShopType panel is found. SABWAY and Config
                    // then no longer take the shop 2 or shop 3 paths.
                    if(GameObject.Find("ShopType(Clone)") != null)
                    {
                        OD.GetComponent<InStory>().NowShop = 0;
                        Destroy(GameObject.Find("ShopType(Clone)"));
                    }
                        
                }
                if (gameObject.name.Equals("T1"))
                {
                    // On NPC page 1, T1 opens a shop only when InStory.T1 holds 1, copying that
                    // value into NowShop before ShopType is created. Other T1 values do nothing on
                    // this page.
                    if(OD.GetComponent<InStory>().NPCNowPage == 1)
                    {
                        if(OD.GetComponent<InStory>().T1 == 1)
                        {
                            OD.GetComponent<InStory>().NowShop = OD.GetComponent<InStory>().T1;
                            Instantiate(UD.GetComponent<UIPrefab>().ShopType, GameObject.Find("1").transform);
                        }
                    }
                    else
                    {
                        // On later pages T6 decides. 101 fades and calls InStoryByTM one second
                        // later. 201 does the same only at Story 206 and otherwise opens the talk
                        // panel with TalkNPC 201.
                        if(OD.GetComponent<InStory>().T6 == 101)
                        {
                            OD.GetComponent<InStory>().InsBlack();
                            Invoke("InStoryByTM", 1);
                        }
                        else if(OD.GetComponent<InStory>().T6 == 201)
                        { 
                            // The Story check runs at click time, before InStoryByTM is scheduled.
                            if(PD.GetComponent<PlayerData>().Story == 206)
                            {
                                OD.GetComponent<InStory>().InsBlack();
                                Invoke("InStoryByTM", 1);
                            }
                            else
                            {
                                OD.GetComponent<TalkStr>().TalkNPC = 201;
                                Instantiate(UD.GetComponent<UIPrefab>().GameTalkMenu, GameObject.Find("1").transform);
                            }
                            
                        }
                    }
                    
                }
                if (gameObject.name.Equals("T2"))
                {
                    // On page 1, T2 holding 2 opens shop 2. On later pages, T7 holding 202 fades
                    // to InStoryByTM at Story 206 and otherwise opens the talk panel with TalkNPC
                    // 202.
                    if (OD.GetComponent<InStory>().NPCNowPage == 1)
                    {
                        if (OD.GetComponent<InStory>().T2 == 2)
                        {
                            OD.GetComponent<InStory>().NowShop = OD.GetComponent<InStory>().T2;
                            Instantiate(UD.GetComponent<UIPrefab>().ShopType, GameObject.Find("1").transform);
                        }
                    }
                    else
                    {
                        if(OD.GetComponent<InStory>().T7 == 202)
                        {
                            if (PD.GetComponent<PlayerData>().Story == 206)
                            {
                                OD.GetComponent<InStory>().InsBlack();
                                Invoke("InStoryByTM", 1);
                            }
                            else
                            {
                                OD.GetComponent<TalkStr>().TalkNPC = 202;
                                Instantiate(UD.GetComponent<UIPrefab>().GameTalkMenu, GameObject.Find("1").transform);
                            }

                        }
                    }
                    
                }
                if (gameObject.name.Equals("T3"))
                {
                    // On page 1, T3 holding 3 opens shop 3, and T3 holding 4 opens the storage
                    // picker. On later pages only T8 holding 203 does anything, opening the talk
                    // panel with TalkNPC 203.
                    if (OD.GetComponent<InStory>().NPCNowPage == 1)
                    {
                        if (OD.GetComponent<InStory>().T3 == 3)
                        {
                            OD.GetComponent<InStory>().NowShop = OD.GetComponent<InStory>().T3;
                            Instantiate(UD.GetComponent<UIPrefab>().ShopType, GameObject.Find("1").transform);
                        }
                        else if (OD.GetComponent<InStory>().T3 == 4)
                        {
                            Instantiate(UD.GetComponent<UIPrefab>().SelectStorge, GameObject.Find("1").transform);
                        }
                    }
                    else
                    {
                        if (OD.GetComponent<InStory>().T8 == 203)
                        {

                            OD.GetComponent<TalkStr>().TalkNPC = 203;
                            Instantiate(UD.GetComponent<UIPrefab>().GameTalkMenu, GameObject.Find("1").transform);
                        }
                    }

                }
                if (gameObject.name.Equals("T4"))
                {
                    // T4 acts only on page 1. Value 4 opens storage, 101 leads to the story or to
                    // talk, and 201 always opens the talk panel with TalkNPC 201.
                    if (OD.GetComponent<InStory>().NPCNowPage == 1)
                    {
                        if(OD.GetComponent<InStory>().T4 == 4)
                        {
                            Instantiate(UD.GetComponent<UIPrefab>().SelectStorge, GameObject.Find("1").transform);
                        }
                        else if(OD.GetComponent<InStory>().T4 == 101)
                        {
                            // With T4 at 101, Story 102 or lower fades into InStoryByTM. Any later
                            // Story opens the talk panel with TalkNPC 101 instead.
                            if (PD.GetComponent<PlayerData>().Story <= 102)
                            {
                                OD.GetComponent<InStory>().InsBlack();
                                Invoke("InStoryByTM", 1);
                            }
                            else
                            {
                                OD.GetComponent<TalkStr>().TalkNPC = 101;
                                Instantiate(UD.GetComponent<UIPrefab>().GameTalkMenu, GameObject.Find("1").transform);
                            }


                        }
                        else if(OD.GetComponent<InStory>().T4 == 201)
                        {
                            OD.GetComponent<TalkStr>().TalkNPC = 201;
                            Instantiate(UD.GetComponent<UIPrefab>().GameTalkMenu, GameObject.Find("1").transform);
                        }
                    }
                    
                    
                }
                if (gameObject.name.Equals("T5"))
                {
                    // On page 1, T5 holding 5 opens the bounty board, and 202 fades to InStoryByTM
                    // at Story 203 or otherwise opens the talk panel with TalkNPC 202. T5 does
                    // nothing on other pages.
                    if (OD.GetComponent<InStory>().NPCNowPage == 1)
                    {
                        if (OD.GetComponent<InStory>().T5 == 5)
                        {
                            Instantiate(UD.GetComponent<UIPrefab>().WantedMenu, GameObject.Find("1").transform);
                        }
                        else if (OD.GetComponent<InStory>().T5 == 202)
                        {
                            if (PD.GetComponent<PlayerData>().Story == 203)
                            {
                                OD.GetComponent<InStory>().InsBlack();
                                Invoke("InStoryByTM", 1);
                            }
                            else
                            {
                                OD.GetComponent<TalkStr>().TalkNPC = 202;
                                Instantiate(UD.GetComponent<UIPrefab>().GameTalkMenu, GameObject.Find("1").transform);
                            }
                        }
                       
                    }
                    

                }
                if (gameObject.name.Equals("TMPU"))
                {
                    // Pages stay within 1 to NPCMaxPage. For example, with NPCMaxPage 2 a click on
                    // page 2 changes nothing.
                    if (OD.GetComponent<InStory>().NPCNowPage < OD.GetComponent<InStory>().NPCMaxPage)
                    {
                        OD.GetComponent<InStory>().NPCNowPage += 1;
                    }
                }
                if (gameObject.name.Equals("TMPD"))
                {
                    // The lower bound is 1, so TMPD on page 1 is ignored.
                    if (OD.GetComponent<InStory>().NPCNowPage > 1)
                    {
                        OD.GetComponent<InStory>().NPCNowPage -= 1;
                    }
                }
                if (gameObject.name.Equals("D1"))
                {
                    // D1–D5 name destinations 2–6 on page 1 and 7–11 on any other page. For
                    // example, D3 on page 2 gives Destination 9.
                    if(OD.GetComponent<InStory>().DestinationNowPage == 1)
                    {
                        OD.GetComponent<InStory>().Destination = 2;
                    }
                    else
                    {
                        OD.GetComponent<InStory>().Destination = 7;
                    }
                    // Area and NowStep are written at click time, not after the fade. WalkDestroy2
                    // runs one second later.
                    PD.GetComponent<PlayerData>().Area = 1;
                    OD.GetComponent<InStory>().NowStep = 1;
                    OD.GetComponent<InStory>().InsBlack();
                    Invoke("WalkDestroy2", 1);
                }
                if (gameObject.name.Equals("D2"))
                {
                    // D2 follows the D1 pattern, one destination higher: 3 on page 1, 8 otherwise.
                    if(OD.GetComponent<InStory>().DestinationNowPage == 1)
                    {
                        OD.GetComponent<InStory>().Destination = 3;
                    }
                    else
                    {
                        OD.GetComponent<InStory>().Destination = 8;
                    }
                    PD.GetComponent<PlayerData>().Area = 1;
                    OD.GetComponent<InStory>().NowStep = 1;
                    OD.GetComponent<InStory>().InsBlack();
                    Invoke("WalkDestroy2", 1);
                }
                if (gameObject.name.Equals("D3"))
                {
                    if (OD.GetComponent<InStory>().DestinationNowPage == 1)
                    {
                        OD.GetComponent<InStory>().Destination = 4;
                    }
                    else
                    {
                        OD.GetComponent<InStory>().Destination = 9;
                    }
                    PD.GetComponent<PlayerData>().Area = 1;
                    OD.GetComponent<InStory>().NowStep = 1;
                    OD.GetComponent<InStory>().InsBlack();
                    Invoke("WalkDestroy2", 1);
                }
                if (gameObject.name.Equals("D4"))
                {
                    if (OD.GetComponent<InStory>().DestinationNowPage == 1)
                    {
                        OD.GetComponent<InStory>().Destination = 5;
                    }
                    else
                    {
                        OD.GetComponent<InStory>().Destination = 10;
                    }
                    PD.GetComponent<PlayerData>().Area = 1;
                    OD.GetComponent<InStory>().NowStep = 1;
                    OD.GetComponent<InStory>().InsBlack();
                    Invoke("WalkDestroy2", 1);
                }
                if (gameObject.name.Equals("D5"))
                {
                    if (OD.GetComponent<InStory>().DestinationNowPage == 1)
                    {
                        OD.GetComponent<InStory>().Destination = 6;
                    }
                    else
                    {
                        OD.GetComponent<InStory>().Destination = 11;
                    }
                    PD.GetComponent<PlayerData>().Area = 1;
                    OD.GetComponent<InStory>().NowStep = 1;
                    OD.GetComponent<InStory>().InsBlack();
                    Invoke("WalkDestroy2", 1);
                }
                if (gameObject.name.Equals("DSp"))
                {
                    // InsBlack starts the fade, and WalkDestroy and StoryMove are both scheduled
                    // one second later.
                    OD.GetComponent<InStory>().InsBlack();
                    Invoke("WalkDestroy", 1);
                    Invoke("StoryMove", 1);
                    // The Story 208 test runs now, at click time. A change that StoryMove later
                    // makes to Story does not decide whether InStoryByTM is scheduled.
                    if(PD.GetComponent<PlayerData>().Story == 208)
                    { 
                        Invoke("InStoryByTM", 1); 
                    }
                }
                if (gameObject.name.Equals("DMPU"))
                {
                    // DestinationNowPage stays within 1 to DestinationMaxPage. Which numbers D1–D5
                    // produce depends only on whether the page is 1.
                    if (OD.GetComponent<InStory>().DestinationNowPage < OD.GetComponent<InStory>().DestinationMaxPage)
                    {
                        OD.GetComponent<InStory>().DestinationNowPage += 1;
                    }
                }
                if (gameObject.name.Equals("DMPD"))
                {
                    if (OD.GetComponent<InStory>().DestinationNowPage > 1)
                    {
                        OD.GetComponent<InStory>().DestinationNowPage -= 1;
                    }
                }
                if (gameObject.name.Equals("ExitDM"))
                {
                    // Closing the destination list leaves DestinationNowPage as it was.
                    // NextPosition resets it when the list reopens.
                    if(GameObject.Find("DestinationMenu(Clone)") != null)
                    {
                        Destroy(GameObject.Find("DestinationMenu(Clone)"));
                    }
                }
                if (gameObject.name.Equals("NextPosition"))
                {
                    // The page is reset before the list is created, so D1–D5 start on the 2–6
                    // numbering. There is no open guard here.
                    OD.GetComponent<InStory>().DestinationNowPage = 1;
                    Instantiate(UD.GetComponent<UIPrefab>().DestinationMenu, GameObject.Find("1").transform);
                }
                if (gameObject.name.Equals("WalkAround"))
                {
                    // Destination has to be read from Area before Area is set to 1. Swapping the
                    // two lines would always send the player to destination 1. The (int) cast
                    // drops any fractional part of Area.
                    OD.GetComponent<InStory>().Destination = (int)PD.GetComponent<PlayerData>().Area;
                    PD.GetComponent<PlayerData>().Area = 1;
                    OD.GetComponent<InStory>().NowStep = 1;
                    OD.GetComponent<InStory>().InsBlack();
                    Invoke("WalkDestroy2", 1);
                }
                if (gameObject.name.Equals("ExitWaM"))
                {
                    // Closing the walk menu changes no destination or step state.
                    if(GameObject.Find("WalkMenu(Clone)") != null)
                    {
                        Destroy(GameObject.Find("WalkMenu(Clone)"));
                    }
                }
                if (gameObject.name.Equals("DEL"))
                {
                    // The pattern [^0-9] matches any character that is not an ASCII digit. The
                    // negated IsMatch, together with the empty check, accepts only plain digit
                    // strings, so signs, spaces and decimals are refused before int.Parse runs. A
                    // digit string too large for int still makes int.Parse throw
                    // OverflowException, which ends the handler.
                    if(GameObject.Find("Count").GetComponent<InputField>().text != null && !GameObject.Find("Count").GetComponent<InputField>().text.Equals("") && !System.Text.RegularExpressions.Regex.IsMatch(GameObject.Find("Count").GetComponent<InputField>().text, @"[^0-9]") && int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) - 1 >= 0)
                    {
                        // Example: "3" becomes "2". "0" stays, because 0 - 1 fails the >= 0 test.
                        GameObject.Find("Count").GetComponent<InputField>().text = "" + (int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) - 1);
                    }
                    
                }
                // Config trades only a count of digits alone, no more than GoodsCount (the stock, or
                // what the bag holds when selling) and, when buying, one that Food pays for, as ADD
                // and DEL keep it. Every later int.Parse reads the field again.
                if (gameObject.name.Equals("Config"))
                {
                    // Example buy: count 3, GoodsPrice 4, Food 12 and GoodsCount 5 passes (3 ≤ 5
                    // and 12 ≤ 12), while count 4 fails on Food. When SellItem is true, the ||
                    // skips the Food clause entirely.
                    if(GameObject.Find("Count").GetComponent<InputField>().text != null && !GameObject.Find("Count").GetComponent<InputField>().text.Equals("") && !System.Text.RegularExpressions.Regex.IsMatch(GameObject.Find("Count").GetComponent<InputField>().text, @"[^0-9]") && int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) <= OD.GetComponent<InStory>().GoodsCount && (OD.GetComponent<InStory>().SellItem || int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * OD.GetComponent<InStory>().GoodsPrice <= PD.GetComponent<Bag>().Food))
                    {
                        // A special item slot sells by its SpecialItemSpace position.
                        if (OD.GetComponent<InStory>().SellSpecialItem == true)
                        {
                            // The count is taken out of GoodsCount and, through a negative amount,
                            // out of the special item at GoodsPosition. Food then gains count ×
                            // (int)GoodsPrice; the cast truncates, so a price of 2.7 pays 2 per
                            // item.
                            OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                            AddSpecialItem(OD.GetComponent<InStory>().GoodsPosition, -int.Parse(GameObject.Find("Count").GetComponent<InputField>().text));
                            PD.GetComponent<Bag>().Food += int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                        }
                        else if(OD.GetComponent<InStory>().NowShop == 1)
                        {
                            // When selling in shop 1, GoodsPosition 1–9 picks which Bag count to
                            // lower: Bandage, PainKiller, WasteAcid, Coffee, Smoke, BurstAmmo,
                            // then the three ammo kinds. Any other position changes nothing, but
                            // BAS still closes below.
                            if (OD.GetComponent<InStory>().SellItem == true)
                            {
                                if(OD.GetComponent<InStory>().GoodsPosition == 1)
                                {
                                    OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().Bandage -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().Food += int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                }
                                else if (OD.GetComponent<InStory>().GoodsPosition == 2)
                                {
                                    OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().PainKiller -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().Food += int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                }
                                else if (OD.GetComponent<InStory>().GoodsPosition == 3)
                                {
                                    OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().WasteAcid -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().Food += int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                }
                                else if (OD.GetComponent<InStory>().GoodsPosition == 4)
                                {
                                    OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().Coffee -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().Food += int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                }
                                else if (OD.GetComponent<InStory>().GoodsPosition == 5)
                                {
                                    OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().Smoke -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().Food += int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                }
                                else if (OD.GetComponent<InStory>().GoodsPosition == 6)
                                {
                                    OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().BurstAmmo -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().Food += int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                }
                                else if (OD.GetComponent<InStory>().GoodsPosition == 7)
                                {
                                    OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    // Ammo sells in units of 40 rounds. Example: count 2 at
                                    // GoodsPrice 5 removes 80 HeavyAmmo and adds 10 Food.
                                    PD.GetComponent<Bag>().HeavyAmmo -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * 40;
                                    PD.GetComponent<Bag>().Food += int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                }
                                else if (OD.GetComponent<InStory>().GoodsPosition == 8)
                                {
                                    OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    // LightAmmo sells in units of 60. Count 3 removes 180 rounds.
                                    PD.GetComponent<Bag>().LightAmmo -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * 60;
                                    PD.GetComponent<Bag>().Food += int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                }
                                else if (OD.GetComponent<InStory>().GoodsPosition == 9)
                                {
                                    OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    // ShotgunAmmo sells in units of 40, like HeavyAmmo.
                                    PD.GetComponent<Bag>().ShotgunAmmo -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * 40;
                                    PD.GetComponent<Bag>().Food += int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                }
                            }
                            else if(OD.GetComponent<GoodsList>().ItemType == 1) 
                            {
                                // Buying ItemType 1 goods: page 1 maps GoodsPosition 1–5 to
                                // SI1–SI5, and any other page maps 6–9 to SI6–SI9. Each buy lowers
                                // GoodsCount and the shop vector's z, charges count ×
                                // (int)GoodsPrice Food, and then calls GetItem.
                                if(OD.GetComponent<GoodsList>().NowPage == 1)
                                {
                                    if (OD.GetComponent<InStory>().GoodsPosition == 1)
                                    {
                                        OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        OD.GetComponent<GoodsList>().SI1.z -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        PD.GetComponent<Bag>().Food -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                        // GetItem receives the shop vector after its z has already
                                        // been lowered by the count. The other parts of the vector
                                        // are unchanged.
                                        GetItem(OD.GetComponent<GoodsList>().SI1, int.Parse(GameObject.Find("Count").GetComponent<InputField>().text));
                                    }
                                    else if (OD.GetComponent<InStory>().GoodsPosition == 2)
                                    {
                                        OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        OD.GetComponent<GoodsList>().SI2.z -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        PD.GetComponent<Bag>().Food -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                        GetItem(OD.GetComponent<GoodsList>().SI2, int.Parse(GameObject.Find("Count").GetComponent<InputField>().text));
                                    }
                                    else if (OD.GetComponent<InStory>().GoodsPosition == 3)
                                    {
                                        OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        OD.GetComponent<GoodsList>().SI3.z -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        PD.GetComponent<Bag>().Food -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                        GetItem(OD.GetComponent<GoodsList>().SI3, int.Parse(GameObject.Find("Count").GetComponent<InputField>().text));
                                    }
                                    else if (OD.GetComponent<InStory>().GoodsPosition == 4)
                                    {
                                        OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        OD.GetComponent<GoodsList>().SI4.z -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        PD.GetComponent<Bag>().Food -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                        GetItem(OD.GetComponent<GoodsList>().SI4, int.Parse(GameObject.Find("Count").GetComponent<InputField>().text));
                                    }
                                    else if (OD.GetComponent<InStory>().GoodsPosition == 5)
                                    {
                                        OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        OD.GetComponent<GoodsList>().SI5.z -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        PD.GetComponent<Bag>().Food -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                        GetItem(OD.GetComponent<GoodsList>().SI5, int.Parse(GameObject.Find("Count").GetComponent<InputField>().text));
                                    }
                                }
                                else
                                {
                                    // On pages after the first, positions 6–9 are matched. A
                                    // position from 1–5 buys nothing here, though BAS still
                                    // closes.
                                    if (OD.GetComponent<InStory>().GoodsPosition == 6)
                                    {
                                        OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        OD.GetComponent<GoodsList>().SI6.z -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        PD.GetComponent<Bag>().Food -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                        GetItem(OD.GetComponent<GoodsList>().SI6, int.Parse(GameObject.Find("Count").GetComponent<InputField>().text));
                                    }
                                    else if (OD.GetComponent<InStory>().GoodsPosition == 7)
                                    {
                                        OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        OD.GetComponent<GoodsList>().SI7.z -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        PD.GetComponent<Bag>().Food -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                        GetItem(OD.GetComponent<GoodsList>().SI7, int.Parse(GameObject.Find("Count").GetComponent<InputField>().text));
                                    }
                                    else if (OD.GetComponent<InStory>().GoodsPosition == 8)
                                    {
                                        OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        OD.GetComponent<GoodsList>().SI8.z -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        PD.GetComponent<Bag>().Food -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                        GetItem(OD.GetComponent<GoodsList>().SI8, int.Parse(GameObject.Find("Count").GetComponent<InputField>().text));
                                    }
                                    else if (OD.GetComponent<InStory>().GoodsPosition == 9)
                                    {
                                        OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        OD.GetComponent<GoodsList>().SI9.z -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        PD.GetComponent<Bag>().Food -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                        GetItem(OD.GetComponent<GoodsList>().SI9, int.Parse(GameObject.Find("Count").GetComponent<InputField>().text));
                                    }
                                }
                                
                            }
                            else
                            {
                                // Any ItemType other than 1 buys from the SS stock. Page 1 maps
                                // GoodsPosition 1–5 to SS1–SS5, and other pages map the same 1–5
                                // to SS6–SS10.
                                if (OD.GetComponent<GoodsList>().NowPage == 1)
                                {
                                    if (OD.GetComponent<InStory>().GoodsPosition == 1)
                                    {
                                        OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        OD.GetComponent<GoodsList>().SS1.z -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        PD.GetComponent<Bag>().Food -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                        GetItem(OD.GetComponent<GoodsList>().SS1, int.Parse(GameObject.Find("Count").GetComponent<InputField>().text));
                                    }
                                    else if (OD.GetComponent<InStory>().GoodsPosition == 2)
                                    {
                                        OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        OD.GetComponent<GoodsList>().SS2.z -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        PD.GetComponent<Bag>().Food -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                        GetItem(OD.GetComponent<GoodsList>().SS2, int.Parse(GameObject.Find("Count").GetComponent<InputField>().text));
                                    }
                                    else if (OD.GetComponent<InStory>().GoodsPosition == 3)
                                    {
                                        OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        OD.GetComponent<GoodsList>().SS3.z -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        PD.GetComponent<Bag>().Food -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                        GetItem(OD.GetComponent<GoodsList>().SS3, int.Parse(GameObject.Find("Count").GetComponent<InputField>().text));
                                    }
                                    else if (OD.GetComponent<InStory>().GoodsPosition == 4)
                                    {
                                        OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        OD.GetComponent<GoodsList>().SS4.z -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        PD.GetComponent<Bag>().Food -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                        GetItem(OD.GetComponent<GoodsList>().SS4, int.Parse(GameObject.Find("Count").GetComponent<InputField>().text));
                                    }
                                    else if (OD.GetComponent<InStory>().GoodsPosition == 5)
                                    {
                                        OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        OD.GetComponent<GoodsList>().SS5.z -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        PD.GetComponent<Bag>().Food -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                        GetItem(OD.GetComponent<GoodsList>().SS5, int.Parse(GameObject.Find("Count").GetComponent<InputField>().text));
                                    }
                                }
                                else
                                {
                                    // Unlike the SI pages, later SS pages reuse positions 1–5, so
                                    // GoodsPosition 2 on page 2 buys SS7.
                                    if (OD.GetComponent<InStory>().GoodsPosition == 1)
                                    {
                                        OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        OD.GetComponent<GoodsList>().SS6.z -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        PD.GetComponent<Bag>().Food -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                        GetItem(OD.GetComponent<GoodsList>().SS6, int.Parse(GameObject.Find("Count").GetComponent<InputField>().text));
                                    }
                                    else if (OD.GetComponent<InStory>().GoodsPosition == 2)
                                    {
                                        OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        OD.GetComponent<GoodsList>().SS7.z -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        PD.GetComponent<Bag>().Food -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                        GetItem(OD.GetComponent<GoodsList>().SS7, int.Parse(GameObject.Find("Count").GetComponent<InputField>().text));
                                    }
                                    else if (OD.GetComponent<InStory>().GoodsPosition == 3)
                                    {
                                        OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        OD.GetComponent<GoodsList>().SS8.z -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        PD.GetComponent<Bag>().Food -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                        GetItem(OD.GetComponent<GoodsList>().SS8, int.Parse(GameObject.Find("Count").GetComponent<InputField>().text));
                                    }
                                    else if (OD.GetComponent<InStory>().GoodsPosition == 4)
                                    {
                                        OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        OD.GetComponent<GoodsList>().SS9.z -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        PD.GetComponent<Bag>().Food -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                        GetItem(OD.GetComponent<GoodsList>().SS9, int.Parse(GameObject.Find("Count").GetComponent<InputField>().text));
                                    }
                                    else if (OD.GetComponent<InStory>().GoodsPosition == 5)
                                    {
                                        OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        OD.GetComponent<GoodsList>().SS10.z -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                        PD.GetComponent<Bag>().Food -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                        GetItem(OD.GetComponent<GoodsList>().SS10, int.Parse(GameObject.Find("Count").GetComponent<InputField>().text));
                                    }
                                }
                            }
                            
                        }
                        else
                        {
                            // Outside shop 1, only selling is handled in Config; shops 2 and 3 buy
                            // gear through SABWAY instead. The position table and ammo units match
                            // the shop 1 sell path.
                            if (OD.GetComponent<InStory>().SellItem == true)
                            {
                                if (OD.GetComponent<InStory>().GoodsPosition == 1)
                                {
                                    OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().Bandage -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().Food += int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                }
                                else if (OD.GetComponent<InStory>().GoodsPosition == 2)
                                {
                                    OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().PainKiller -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().Food += int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                }
                                else if (OD.GetComponent<InStory>().GoodsPosition == 3)
                                {
                                    OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().WasteAcid -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().Food += int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                }
                                else if (OD.GetComponent<InStory>().GoodsPosition == 4)
                                {
                                    OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().Coffee -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().Food += int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                }
                                else if (OD.GetComponent<InStory>().GoodsPosition == 5)
                                {
                                    OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().Smoke -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().Food += int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                }
                                else if (OD.GetComponent<InStory>().GoodsPosition == 6)
                                {
                                    OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().BurstAmmo -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().Food += int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                }
                                else if (OD.GetComponent<InStory>().GoodsPosition == 7)
                                {
                                    OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().HeavyAmmo -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * 40;
                                    PD.GetComponent<Bag>().Food += int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                }
                                else if (OD.GetComponent<InStory>().GoodsPosition == 8)
                                {
                                    OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().LightAmmo -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * 60;
                                    PD.GetComponent<Bag>().Food += int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                }
                                else if (OD.GetComponent<InStory>().GoodsPosition == 9)
                                {
                                    OD.GetComponent<InStory>().GoodsCount -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text);
                                    PD.GetComponent<Bag>().ShotgunAmmo -= int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * 40;
                                    PD.GetComponent<Bag>().Food += int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) * (int)OD.GetComponent<InStory>().GoodsPrice;
                                }
                            }

                        }
                    }
                    // BAS closes after every Config click, whether or not the count passed the
                    // checks, so a rejected count is lost along with the panel.
                    if(GameObject.Find("BAS(Clone)") != null)
                    {
                        Destroy(GameObject.Find("BAS(Clone)"));
                    }
                    
                }
                if (gameObject.name.Equals("ADD"))
                {
                    // The count rises by 1 only while count+1 stays within GoodsCount and
                    // (count+1) × GoodsPrice stays within Food. Example: GoodsPrice 3, Food 10: a
                    // step to 3 is accepted (9 ≤ 10), a step to 4 is refused (12 > 10).
                    if (GameObject.Find("Count").GetComponent<InputField>().text != null && !GameObject.Find("Count").GetComponent<InputField>().text.Equals("") && !System.Text.RegularExpressions.Regex.IsMatch(GameObject.Find("Count").GetComponent<InputField>().text, @"[^0-9]") && int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) + 1 <= OD.GetComponent<InStory>().GoodsCount && (int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) + 1) * OD.GetComponent<InStory>().GoodsPrice <= PD.GetComponent<Bag>().Food)
                    {
                        GameObject.Find("Count").GetComponent<InputField>().text = "" + (int.Parse(GameObject.Find("Count").GetComponent<InputField>().text) + 1);
                    }
                }
                if (gameObject.name.Equals("ExitBAS"))
                {
                    // Cancelling a trade only closes BAS. GoodsCount, stock and Food are
                    // untouched.
                    if(GameObject.Find("BAS(Clone)") != null)
                    {
                        Destroy(GameObject.Find("BAS(Clone)"));
                    }
                    
                }
                if (gameObject.name.Equals("Sell"))
                {
                    // SelectSell offers SellItem, SellSpecialItem, SellArmor and SellWeapon.
                    // ExitSeSe closes it and clears the sell flags.
                    if(GameObject.Find("SelectSell(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().SelectSell, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("SellItem"))
                {
                    // The whole setup runs only when no ItemBag is open.
                    if(GameObject.Find("ItemBag(Clone)") == null)
                    {
                        // The page and max page are prepared first, then SellItem is set, and only
                        // then is the bag created. SellItem stays true until ExitSeSe clears it.
                        PD.GetComponent<BagDetail>().NowPage = 1;
                        PD.GetComponent<BagDetail>().GetMaxPageByButton();
                        OD.GetComponent<InStory>().SellItem = true;
                        Instantiate(UD.GetComponent<UIPrefab>().ItemBag, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("SellSpecialItem"))
                {
                    // Special item paging and counters are zeroed as in the SpecialItem button.
                    // The flag set here before the bag opens is SellItem.
                    if (GameObject.Find("SpecialItemBag(Clone)") == null)
                    {
                        PD.GetComponent<BagDetail>().SINowPage = 1;
                        PD.GetComponent<BagDetail>().SItemCount = 0;
                        PD.GetComponent<BagDetail>().SIMaxPage = 0;
                        OD.GetComponent<InStory>().SellItem = true;
                        Instantiate(UD.GetComponent<UIPrefab>().SpecialItemBag, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("SellArmor"))
                {
                    // SellArmor is raised before the armor bag opens and stays raised until
                    // ExitSeSe. While it is true, SABWAY sells instead of buying.
                    if(GameObject.Find("ArmorBag(Clone)") == null)
                    {
                        PD.GetComponent<BagDetail>().ArmorNowPage = 1;
                        OD.GetComponent<InStory>().SellArmor = true;
                        Instantiate(UD.GetComponent<UIPrefab>().ArmorBag, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("SellWeapon"))
                {
                    // Weapon counterpart: WeaponNowPage goes to 1 and SellWeapon is set before the
                    // bag is created.
                    if (GameObject.Find("WeaponBag(Clone)") == null)
                    {
                        PD.GetComponent<BagDetail>().WeaponNowPage = 1;
                        OD.GetComponent<InStory>().SellWeapon = true;
                        Instantiate(UD.GetComponent<UIPrefab>().WeaponBag, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("ExitSeSe"))
                {
                    // Leaving the sell menu ends the selling mode, so a later shop visit buys.
                    OD.GetComponent<InStory>().SellItem = false;
                    OD.GetComponent<InStory>().SellSpecialItem = false;
                    OD.GetComponent<InStory>().SellArmor = false;
                    OD.GetComponent<InStory>().SellWeapon = false;
                    if(GameObject.Find("SelectSell(Clone)") != null)
                    {
                        Destroy(GameObject.Find("SelectSell(Clone)"));
                    }
                    
                }
                // SellArmor is tested before SellWeapon, and both before the shop type; ExitSeSe
                // clears them. A sale credits the full (int)GoodsPrice to Food for the one item at
                // GoodsPosition.
                if (gameObject.name.Equals("SABWAY"))
                {
                    if(OD.GetComponent<InStory>().SellArmor == true)
                    {
                        // SellWA gets GoodsPosition cast to int, and Food then gains
                        // (int)GoodsPrice for that single item.
                        SellWA((int)OD.GetComponent<InStory>().GoodsPosition);
                        
                        PD.GetComponent<Bag>().Food += (int)OD.GetComponent<InStory>().GoodsPrice;
                        if(GameObject.Find("SellAndBuyWA(Clone)") != null)
                        {
                            Destroy(GameObject.Find("SellAndBuyWA(Clone)"));
                        }
                    }
                    else if(OD.GetComponent<InStory>().SellWeapon == true)
                    {
                        // Weapon sale: the same steps as armor. It is reached only when SellArmor
                        // is false.
                        SellWA((int)OD.GetComponent<InStory>().GoodsPosition);
                        
                        PD.GetComponent<Bag>().Food += (int)OD.GetComponent<InStory>().GoodsPrice;
                        if (GameObject.Find("SellAndBuyWA(Clone)") != null)
                        {
                            Destroy(GameObject.Find("SellAndBuyWA(Clone)"));
                        }
                    }
                    else if(OD.GetComponent<InStory>().NowShop == 2)
                    {
                        // FindSpace runs before both checks. A price above Food shows the first
                        // warning, a Smithy.NowBagSpace of 0 shows the second, and the purchase
                        // happens only when both pass.
                        FindSpace();
                        // The price is cast to int before the comparison, so a price of 9.8 needs
                        // only 9 Food.
                        if(PD.GetComponent<Bag>().Food < (int)OD.GetComponent<InStory>().GoodsPrice)
                        {
                            OD.GetComponent<TalkStr>().Warning = "你买不起。";
                            Instantiate(UD.GetComponent<UIPrefab>().Warning, GameObject.Find("1").transform);
                        }
                        else if(OD.GetComponent<Smithy>().NowBagSpace == 0)
                        {
                            OD.GetComponent<TalkStr>().Warning = "装不下了。";
                            Instantiate(UD.GetComponent<UIPrefab>().Warning, GameObject.Find("1").transform);
                        }
                        else
                        {
                            // The order is ClearGoods on the shop position, then BuyWA with
                            // SelectGoods, then the Food charge. The SellAndBuyWA panel closes
                            // only on success, so after a warning it stays open.
                            ClearGoods(OD.GetComponent<InStory>().GoodsPosition);
                            BuyWA(OD.GetComponent<InStory>().SelectGoods);
                            PD.GetComponent<Bag>().Food -= (int)OD.GetComponent<InStory>().GoodsPrice;
                            if (GameObject.Find("SellAndBuyWA(Clone)") != null)
                            {
                                Destroy(GameObject.Find("SellAndBuyWA(Clone)"));
                            }
                        }
                        
                    }
                    else if(OD.GetComponent<InStory>().NowShop == 3)
                    {
                        // Shop 3 follows the same steps, paid in DKP and checking
                        // DKPShop.NowBagSpace instead of Smithy's.
                        FindSpace();
                        if (PD.GetComponent<Bag>().DKP < (int)OD.GetComponent<InStory>().GoodsPrice)
                        {
                            OD.GetComponent<TalkStr>().Warning = "你买不起。";
                            Instantiate(UD.GetComponent<UIPrefab>().Warning, GameObject.Find("1").transform);
                        }
                        else if (OD.GetComponent<DKPShop>().NowBagSpace == 0)
                        {
                            OD.GetComponent<TalkStr>().Warning = "装不下了。";
                            Instantiate(UD.GetComponent<UIPrefab>().Warning, GameObject.Find("1").transform);
                        }
                        else
                        {
                            ClearGoods(OD.GetComponent<InStory>().GoodsPosition);
                            BuyWA(OD.GetComponent<InStory>().SelectGoods);
                            // DKP drops by the truncated price, the same amount the check above
                            // compared against.
                            PD.GetComponent<Bag>().DKP -= (int)OD.GetComponent<InStory>().GoodsPrice;
                            if (GameObject.Find("SellAndBuyWA(Clone)") != null)
                            {
                                Destroy(GameObject.Find("SellAndBuyWA(Clone)"));
                            }
                        }
                    }


                }
                if (gameObject.name.Equals("SABWAN"))
                {
                    // Declining closes the trade panel and leaves the shop and the bag unchanged.
                    if(GameObject.Find("SellAndBuyWA(Clone)") != null)
                    {
                        Destroy(GameObject.Find("SellAndBuyWA(Clone)"));
                    }

                }
                if (gameObject.name.Equals("WaCon"))
                {
                    // Dismisses the warning that the shop, battle and loot branches create. The
                    // panel that raised it stays open.
                    if(GameObject.Find("Warning(Clone)") != null)
                    {
                        Destroy(GameObject.Find("Warning(Clone)"));
                    }
                    
                }
                if (gameObject.name.Equals("ISto"))
                {
                    // StorgeType 3 stands for items, 2 for armor and 1 for weapons. SaveO and GetO
                    // read it to choose which bag or store to open.
                    if(GameObject.Find("SaveOrGet(Clone)") == null)
                    {
                        PD.GetComponent<BagDetail>().StorgeType = 3;
                        Instantiate(UD.GetComponent<UIPrefab>().SaveOrGet, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("ASto"))
                {
                    if (GameObject.Find("SaveOrGet(Clone)") == null)
                    {
                        PD.GetComponent<BagDetail>().StorgeType = 2;
                        Instantiate(UD.GetComponent<UIPrefab>().SaveOrGet, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("WSto"))
                {
                    if (GameObject.Find("SaveOrGet(Clone)") == null)
                    {
                        PD.GetComponent<BagDetail>().StorgeType = 1;
                        Instantiate(UD.GetComponent<UIPrefab>().SaveOrGet, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("ExitSSto"))
                {
                    // StorgeType goes to 0 even if SelectStorge is not found. With StorgeType 0,
                    // SaveO and GetO open nothing.
                    PD.GetComponent<BagDetail>().StorgeType = 0;
                    if(GameObject.Find("SelectStorge(Clone)") != null)
                    {
                        Destroy(GameObject.Find("SelectStorge(Clone)"));
                    }
                }
                if (gameObject.name.Equals("SaveO"))
                {
                    // SOG becomes 1 here, 2 in GetO and 0 in ExitSOG. It is written before the
                    // StorgeType test, so it changes even when no bag opens.
                    PD.GetComponent<BagDetail>().SOG = 1;
                    if(PD.GetComponent<BagDetail>().StorgeType == 1)
                    {
                        if(GameObject.Find("WeaponBag(Clone)") == null)
                        {
                            PD.GetComponent<BagDetail>().WeaponNowPage = 1;
                            Instantiate(UD.GetComponent<UIPrefab>().WeaponBag, GameObject.Find("1").transform);
                        }
                    }
                    else if(PD.GetComponent<BagDetail>().StorgeType == 2)
                    {
                        if(GameObject.Find("ArmorBag(Clone)") == null)
                        {
                            PD.GetComponent<BagDetail>().ArmorNowPage = 1;
                            Instantiate(UD.GetComponent<UIPrefab>().ArmorBag, GameObject.Find("1").transform);
                        }
                    }
                    else if(PD.GetComponent<BagDetail>().StorgeType == 3)
                    {
                        if(GameObject.Find("ItemBag(Clone)") == null)
                        {
                            PD.GetComponent<BagDetail>().NowPage = 1;
                            Instantiate(UD.GetComponent<UIPrefab>().ItemBag, GameObject.Find("1").transform);
                        }
                    }
                }
                if (gameObject.name.Equals("GetO"))
                {
                    // GetO opens the storage of the chosen kind at page 1, using its own page
                    // field: NowWStoPage, NowAStoPage or NowIStoPage.
                    PD.GetComponent<BagDetail>().SOG = 2;
                    if (PD.GetComponent<BagDetail>().StorgeType == 1)
                    {
                        if (GameObject.Find("WeaponStorge(Clone)") == null)
                        {
                            PD.GetComponent<BagDetail>().NowWStoPage = 1;
                            Instantiate(UD.GetComponent<UIPrefab>().WeaponStorge, GameObject.Find("1").transform);
                        }
                    }
                    else if (PD.GetComponent<BagDetail>().StorgeType == 2)
                    {
                        if (GameObject.Find("ArmorStorge(Clone)") == null)
                        {
                            PD.GetComponent<BagDetail>().NowAStoPage = 1;
                            Instantiate(UD.GetComponent<UIPrefab>().ArmorStorge, GameObject.Find("1").transform);
                        }
                    }
                    else if (PD.GetComponent<BagDetail>().StorgeType == 3)
                    {
                        if (GameObject.Find("ItemStorge(Clone)") == null)
                        {
                            PD.GetComponent<BagDetail>().NowIStoPage = 1;
                            Instantiate(UD.GetComponent<UIPrefab>().ItemStorge, GameObject.Find("1").transform);
                        }
                    }
                }
                if (gameObject.name.Equals("ExitSOG"))
                {
                    // SOG returns to 0 even when the SaveOrGet panel is not found.
                    PD.GetComponent<BagDetail>().SOG = 0;
                    if(GameObject.Find("SaveOrGet(Clone)") != null)
                    {
                        Destroy(GameObject.Find("SaveOrGet(Clone)"));
                    }
                }
                if (gameObject.name.Equals("Attack"))
                {
                    // ATK1 runs first and ClearBIF second. BIF1 is then built from Battle's
                    // TotalATKTime, CriticalTime and TotalDMG as they stand after both calls, and
                    // the critical count appears only when CriticalTime is above 0.
                    OD.GetComponent<Battle>().ATK1();
                    OD.GetComponent<Battle>().ClearBIF();
                    if (OD.GetComponent<Battle>().HaveAmmo)
                    {
                        if(OD.GetComponent<Battle>().CriticalTime == 0)
                        {
                            OD.GetComponent<TalkStr>().BIF1 = "你对敌人造成" + OD.GetComponent<Battle>().TotalATKTime + "次伤害," + "共造成" + OD.GetComponent<Battle>().TotalDMG + "点伤害";
                        }
                        else
                        {
                            OD.GetComponent<TalkStr>().BIF1 = "你对敌人造成" + OD.GetComponent<Battle>().TotalATKTime + "次伤害," + "暴击" + OD.GetComponent<Battle>().CriticalTime + "次，共造成" + OD.GetComponent<Battle>().TotalDMG + "点伤害";
                        }
                        
                    }
                    else
                    {
                        // With no ammo and no SpecialWeapon, the unarmed text is used, and its hit
                        // count is fixed at 2 in the string whatever TotalATKTime holds.
                        if (OD.GetComponent<Battle>().SpecialWeapon == false)
                        {
                            OD.GetComponent<TalkStr>().BIF1 = "武器里没子弹了,你用拳头攻击敌人，造成2次伤害,暴击" + OD.GetComponent<Battle>().CriticalTime + "次，共造成" + OD.GetComponent<Battle>().TotalDMG + "点伤害";

                        }
                        else
                        {
                            // For a SpecialWeapon, the unarmed text appears only when MaxAmmo1 and
                            // MaxAmmo2 are both nonzero and Ammo1 and Ammo2 are both 0. If either
                            // magazine size is 0, the normal damage text is used.
                            if (OD.GetComponent<Battle>().MaxAmmo1 != 0 && OD.GetComponent<Battle>().MaxAmmo2 != 0)
                            {
                                if (OD.GetComponent<Battle>().Ammo1 != 0 || OD.GetComponent<Battle>().Ammo2 != 0)
                                {
                                    if (OD.GetComponent<Battle>().CriticalTime == 0)
                                    {
                                        OD.GetComponent<TalkStr>().BIF1 = "你对敌人造成" + OD.GetComponent<Battle>().TotalATKTime + "次伤害," + "共造成" + OD.GetComponent<Battle>().TotalDMG + "点伤害";
                                    }
                                    else
                                    {
                                        OD.GetComponent<TalkStr>().BIF1 = "你对敌人造成" + OD.GetComponent<Battle>().TotalATKTime + "次伤害," + "暴击" + OD.GetComponent<Battle>().CriticalTime + "次，共造成" + OD.GetComponent<Battle>().TotalDMG + "点伤害";
                                    }
                                }
                                else
                                {
                                    OD.GetComponent<TalkStr>().BIF1 = "武器里没子弹了,你用拳头攻击敌人，造成2次伤害,暴击" + OD.GetComponent<Battle>().CriticalTime + "次，共造成" + OD.GetComponent<Battle>().TotalDMG + "点伤害";
                                }
                            }
                            else
                            {
                                if (OD.GetComponent<Battle>().CriticalTime == 0)
                                {
                                    OD.GetComponent<TalkStr>().BIF1 = "你对敌人造成" + OD.GetComponent<Battle>().TotalATKTime + "次伤害," + "共造成" + OD.GetComponent<Battle>().TotalDMG + "点伤害";
                                }
                                else
                                {
                                    OD.GetComponent<TalkStr>().BIF1 = "你对敌人造成" + OD.GetComponent<Battle>().TotalATKTime + "次伤害," + "暴击" + OD.GetComponent<Battle>().CriticalTime + "次，共造成" + OD.GetComponent<Battle>().TotalDMG + "点伤害";
                                }
                            }
                        }
                        
                    }
                    // Wound-break damage is appended to BIF1 after the main text has been set. The
                    // critical part is added only when BreakCritical is above 0.
                    if (OD.GetComponent<Battle>().TotalBreakDMG > 0)
                    {
                        if(OD.GetComponent<Battle>().BreakCritical > 0)
                        {
                            OD.GetComponent<TalkStr>().BIF1 += ",敌人伤口破裂，" + "暴击" + OD.GetComponent<Battle>().BreakCritical + "次，" + "受到" + OD.GetComponent<Battle>().TotalBreakDMG + "点伤害";
                        }
                        else
                        {
                            OD.GetComponent<TalkStr>().BIF1 += ",敌人伤口破裂，" + "受到" + OD.GetComponent<Battle>().TotalBreakDMG + "点伤害";
                        }
                        
                    }

                }
                if (gameObject.name.Equals("Reload"))
                {
                    // Reload is passed straight to Battle. No text or panel is handled here.
                    OD.GetComponent<Battle>().Reload();
                }
                if (gameObject.name.Equals("Change"))
                {
                    // ChangeMenu holds CMain1, CMain2, COther3 and ExitCM.
                    if(GameObject.Find("ChangeMenu(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().ChangeMenu, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("CMain1"))
                {
                    // NowWeapon 1, 2 and 3 follow the NowEquip1–3 order. The menu closes after the
                    // choice.
                    OD.GetComponent<Battle>().NowWeapon = 1;
                    if(GameObject.Find("ChangeMenu(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ChangeMenu(Clone)"));
                    }
                }
                if (gameObject.name.Equals("CMain2"))
                {
                    // With SpecialWeapon true, this click turns off this button for later clicks,
                    // yet it still sets NowWeapon 2 and closes the menu.
                    if (OD.GetComponent<Battle>().SpecialWeapon)
                    {
                        gameObject.GetComponent<Button>().interactable = false;
                    }
                    OD.GetComponent<Battle>().NowWeapon = 2;
                    if(GameObject.Find("ChangeMenu(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ChangeMenu(Clone)"));
                    }
                }
                if (gameObject.name.Equals("COther3"))
                {
                    OD.GetComponent<Battle>().NowWeapon = 3;
                    if (GameObject.Find("ChangeMenu(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ChangeMenu(Clone)"));
                    }
                }
                if (gameObject.name.Equals("ExitCM"))
                {
                    // Closing without a choice keeps NowWeapon unchanged.
                    if(GameObject.Find("ChangeMenu(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ChangeMenu(Clone)"));
                    }
                }
                if (gameObject.name.Equals("UseSkill"))
                {
                    // BattleSkillMenu offers Skill1 and Skill2, whose costs depend on NowSect.
                    if(GameObject.Find("BattleSkillMenu(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().BattleSkillMenu, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("Skill1"))
                {
                    // Skill1 by sect: sect 1 costs 3 SP for Skill1Time 5, sect 2 costs 2 SP for
                    // Skill1Time 1, sect 3 costs 3 SP for Skill1Time 5. Too little SP shows the
                    // warning and keeps the menu open. NowSect 0 does nothing and shows no
                    // warning.
                    if (OD.GetComponent<SetGameMenu>().NowSect == 1)
                    {
                        if (PD.GetComponent<PlayerData>().SP >= 3)
                        {
                            PD.GetComponent<PlayerData>().SP -= 3;
                            OD.GetComponent<Battle>().Skill1Time = 5;
                            if(GameObject.Find("BattleSkillMenu(Clone)") != null)
                            {
                                Destroy(GameObject.Find("BattleSkillMenu(Clone)"));
                            }
                        }
                        else
                        {
                            OD.GetComponent<TalkStr>().Warning = "行动点数不足";
                            Instantiate(UD.GetComponent<UIPrefab>().Warning, GameObject.Find("1").transform);
                        }
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowSect == 2)
                    {
                        if (PD.GetComponent<PlayerData>().SP >= 2)
                        {
                            PD.GetComponent<PlayerData>().SP -= 2;
                            OD.GetComponent<Battle>().Skill1Time = 1;
                            if (GameObject.Find("BattleSkillMenu(Clone)") != null)
                            {
                                Destroy(GameObject.Find("BattleSkillMenu(Clone)"));
                            }
                        }
                        else
                        {
                            OD.GetComponent<TalkStr>().Warning = "行动点数不足";
                            Instantiate(UD.GetComponent<UIPrefab>().Warning, GameObject.Find("1").transform);
                        }
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowSect == 3)
                    {
                        if (PD.GetComponent<PlayerData>().SP >= 3)
                        {
                            PD.GetComponent<PlayerData>().SP -= 3;
                            OD.GetComponent<Battle>().Skill1Time = 5;
                            if (GameObject.Find("BattleSkillMenu(Clone)") != null)
                            {
                                Destroy(GameObject.Find("BattleSkillMenu(Clone)"));
                            }
                        }
                        else
                        {
                            OD.GetComponent<TalkStr>().Warning = "行动点数不足";
                            Instantiate(UD.GetComponent<UIPrefab>().Warning, GameObject.Find("1").transform);
                        }
                    }
                }
                if (gameObject.name.Equals("Skill2"))
                {
                    // Skill2 by sect: sect 1 costs 4 SP for Skill2Time 5, and sect 2 costs 4 SP
                    // for Skill2Time 3. Example: NowSect 2 with SP 5 leaves SP 1 and Skill2Time 3.
                    if (OD.GetComponent<SetGameMenu>().NowSect == 1)
                    {
                        if(PD.GetComponent<PlayerData>().SP >= 4)
                        {
                            PD.GetComponent<PlayerData>().SP -= 4;
                            OD.GetComponent<Battle>().Skill2Time = 5;
                            if (GameObject.Find("BattleSkillMenu(Clone)") != null)
                            {
                                Destroy(GameObject.Find("BattleSkillMenu(Clone)"));
                            }
                        }
                        else
                        {
                            OD.GetComponent<TalkStr>().Warning = "行动点数不足";
                            Instantiate(UD.GetComponent<UIPrefab>().Warning, GameObject.Find("1").transform);
                        }
                        
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowSect == 2)
                    {
                        if (PD.GetComponent<PlayerData>().SP >= 4)
                        {
                            PD.GetComponent<PlayerData>().SP -= 4;
                            OD.GetComponent<Battle>().Skill2Time = 3;
                            if (GameObject.Find("BattleSkillMenu(Clone)") != null)
                            {
                                Destroy(GameObject.Find("BattleSkillMenu(Clone)"));
                            }
                        }
                        else
                        {
                            OD.GetComponent<TalkStr>().Warning = "行动点数不足";
                            Instantiate(UD.GetComponent<UIPrefab>().Warning, GameObject.Find("1").transform);
                        }
                    }
                    else if (OD.GetComponent<SetGameMenu>().NowSect == 3)
                    {
                        // Sect 3 costs 3 SP, sets SpecialSkillW and sets Skill2Time 5.
                        // SpecialSkillW is not cleared in this file.
                        if (PD.GetComponent<PlayerData>().SP >= 3)
                        {
                            PD.GetComponent<PlayerData>().SP -= 3;
                            OD.GetComponent<Battle>().SpecialSkillW = true;
                            OD.GetComponent<Battle>().Skill2Time = 5;
                            if (GameObject.Find("BattleSkillMenu(Clone)") != null)
                            {
                                Destroy(GameObject.Find("BattleSkillMenu(Clone)"));
                            }
                        }
                        else
                        {
                            OD.GetComponent<TalkStr>().Warning = "行动点数不足";
                            Instantiate(UD.GetComponent<UIPrefab>().Warning, GameObject.Find("1").transform);
                        }
                    }
                }
                if (gameObject.name.Equals("ExitBSM"))
                {
                    if(GameObject.Find("BattleSkillMenu(Clone)") != null)
                    {
                        Destroy(GameObject.Find("BattleSkillMenu(Clone)"));
                    }
                    
                }
                if (gameObject.name.Equals("Escape"))
                {
                    // Escape works only while BattleMenu is open. It sets BattleFinishStr and
                    // opens the finish panel; ExitBFM then ends the battle.
                    if(GameObject.Find("BattleMenu(Clone)") != null)
                    {
                        OD.GetComponent<TalkStr>().BattleFinishStr = "你逃掉了";
                        Instantiate(UD.GetComponent<UIPrefab>().BattleFinishMenu, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("ExitBFM"))
                {
                    // Black is instantiated under the object "2" instead of through InsBlack, and
                    // BattleFinish runs one second later. The finish panel is not destroyed here.
                    Instantiate(UD.GetComponent<UIPrefab>().Black, GameObject.Find("2").transform);
                    Invoke("BattleFinish", 1);
                }
                if (gameObject.name.Equals("Getg"))
                {
                    // While DropWA is 2 or more, the weapon is taken first and the loot panel
                    // stays open with DropStr rebuilt from DAStr. Example: with DropWA 2, the
                    // first Getg takes the weapon and leaves DropWA 1, and the next click goes to
                    // the single-drop tests below.
                    if(OD.GetComponent<Enemy>().DropWA >= 2)
                    {
                        if (PD.GetComponent<Bag>().HaveWeaponSpace)
                        {
                            OD.GetComponent<Enemy>().GetDropWeapon();
                            // DropWA is decremented only when the weapon was actually taken.
                            // Without space, the warning appears and the count stays.
                            OD.GetComponent<Enemy>().DropWA -= 1;
                            OD.GetComponent<TalkStr>().DropStr = "缴获了\n\n" + OD.GetComponent<Enemy>().DAStr + "\n\n要拿走吗";
                        }
                        else
                        {
                            OD.GetComponent<TalkStr>().Warning = "空间不足";
                            Instantiate(UD.GetComponent<UIPrefab>().Warning, GameObject.Find("1").transform);
                        }
                    }
                    else if (OD.GetComponent<Enemy>().DropWeapon.x > 0)
                    {
                        // With a single drop, a weapon (DropWeapon.x above 0) comes before armor.
                        // A successful take closes GWAB.
                        if (PD.GetComponent<Bag>().HaveWeaponSpace)
                        {
                            OD.GetComponent<Enemy>().GetDropWeapon();
                            if (GameObject.Find("GWAB(Clone)") != null)
                            {
                                Destroy(GameObject.Find("GWAB(Clone)"));
                            }
                        }
                        else
                        {
                            OD.GetComponent<TalkStr>().Warning = "空间不足";
                            Instantiate(UD.GetComponent<UIPrefab>().Warning, GameObject.Find("1").transform);
                        }
                    }
                    else if(PD.GetComponent<Bag>().HaveArmorSpace)
                    {
                        // Armor is taken only when the Bag reports armor space; otherwise the
                        // warning appears and GWAB stays open.
                        OD.GetComponent<Enemy>().GetDropArmor();
                        if (GameObject.Find("GWAB(Clone)") != null)
                        {
                            Destroy(GameObject.Find("GWAB(Clone)"));
                        }
                    }
                    else
                    {
                        OD.GetComponent<TalkStr>().Warning = "空间不足";
                        Instantiate(UD.GetComponent<UIPrefab>().Warning, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("Dropg"))
                {
                    // Discarding a pending weapon behaves like Getg without the take: DropWeapon
                    // is cleared, DropWA drops by 1 and the text is rebuilt.
                    if (OD.GetComponent<Enemy>().DropWA >= 2)
                    {
                        OD.GetComponent<Enemy>().DropWeapon = new Vector3(0, 0, 0);
                        OD.GetComponent<Enemy>().DropWA -= 1;
                        OD.GetComponent<TalkStr>().DropStr = "缴获了\n\n" + OD.GetComponent<Enemy>().DAStr + "\n\n要拿走吗";
                    }
                    else
                    {
                        // With a single drop left, DropWA is lowered, both drop vectors are
                        // cleared and GWAB closes.
                        OD.GetComponent<Enemy>().DropWA -= 1;
                        OD.GetComponent<Enemy>().DropWeapon = new Vector3(0, 0, 0);
                        OD.GetComponent<Enemy>().DropArmor = new Vector3(0, 0, 0);
                        if (GameObject.Find("GWAB(Clone)") != null)
                        {
                            Destroy(GameObject.Find("GWAB(Clone)"));
                        }
                    }
                }
                if (gameObject.name.Equals("OpenBag"))
                {
                    // The weapon bag opens while a weapon is pending (DropWA 2 or more, or
                    // DropWeapon.x above 0), and the armor bag opens otherwise, using the same
                    // order as Getg.
                    if (OD.GetComponent<Enemy>().DropWA >= 2)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().WeaponBag, GameObject.Find("1").transform);
                    }
                    else if (OD.GetComponent<Enemy>().DropWeapon.x > 0)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().WeaponBag, GameObject.Find("1").transform);
                    }
                    else
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().ArmorBag, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("UseItem"))
                {
                    // BattleItem lists BandageB through BurstAmmoB. ExitBIt closes it.
                    if (GameObject.Find("BattleItem(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().BattleItem, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("BandageB"))
                {
                    // BandageB through BurstAmmoB store 1–6 in NowItem, the numbering UseIt reads,
                    // and each one opens ConfigUseItem.
                    OD.GetComponent<TalkStr>().NowItem = 1;
                    Instantiate(UD.GetComponent<UIPrefab>().ConfigUseItem, GameObject.Find("1").transform);
                }
                if (gameObject.name.Equals("PainKillerB"))
                {
                    OD.GetComponent<TalkStr>().NowItem = 2;
                    Instantiate(UD.GetComponent<UIPrefab>().ConfigUseItem, GameObject.Find("1").transform);
                }
                if (gameObject.name.Equals("WasteAcidB"))
                {
                    OD.GetComponent<TalkStr>().NowItem = 3;
                    Instantiate(UD.GetComponent<UIPrefab>().ConfigUseItem, GameObject.Find("1").transform);
                }
                if (gameObject.name.Equals("CoffeeB"))
                {
                    OD.GetComponent<TalkStr>().NowItem = 4;
                    Instantiate(UD.GetComponent<UIPrefab>().ConfigUseItem, GameObject.Find("1").transform);
                }
                if (gameObject.name.Equals("SmokeB"))
                {
                    OD.GetComponent<TalkStr>().NowItem = 5;
                    Instantiate(UD.GetComponent<UIPrefab>().ConfigUseItem, GameObject.Find("1").transform);
                }
                if (gameObject.name.Equals("BurstAmmoB"))
                {
                    OD.GetComponent<TalkStr>().NowItem = 6;
                    Instantiate(UD.GetComponent<UIPrefab>().ConfigUseItem, GameObject.Find("1").transform);
                }

                if (gameObject.name.Equals("ExitBIt"))
                {
                    // Closing the item list uses no item and does not advance the round.
                    if (GameObject.Find("BattleItem(Clone)") != null)
                    {
                        Destroy(GameObject.Find("BattleItem(Clone)"));
                    }

                }
                if (gameObject.name.Equals("UseIt"))
                {
                    if(OD.GetComponent<TalkStr>().NowItem == 1)
                    {
                        if(PD.GetComponent<Bag>().Bandage > 0)
                        {
                            PD.GetComponent<Bag>().Bandage -= 1;
                            // The boosted heal needs AsS5 above 0, Skill2Time above 0 and NowSect
                            // 2. It heals MaxHP × 0.4 × (130 + (AsS5 − 1) × 5) / 100, rounded up
                            // and capped at twice MaxHP. Example: MaxHP 100 and AsS5 3 give 40 ×
                            // 140 / 100 = 56.
                            if(PD.GetComponent<PlayerData>().AsS5 > 0 && OD.GetComponent<Battle>().Skill2Time > 0 && OD.GetComponent<SetGameMenu>().NowSect == 2)
                            {
                                if(PD.GetComponent<PlayerData>().HP + Mathf.Ceil(PD.GetComponent<PlayerData>().MaxHP * 0.4f * (130 + (PD.GetComponent<PlayerData>().AsS5 -1) * 5) / 100) < PD.GetComponent<PlayerData>().MaxHP * 2)
                                {
                                    PD.GetComponent<PlayerData>().HP += Mathf.Ceil(PD.GetComponent<PlayerData>().MaxHP * 0.4f * (130 + (PD.GetComponent<PlayerData>().AsS5 - 1) * 5) / 100);
                                }
                                else
                                {
                                    PD.GetComponent<PlayerData>().HP = PD.GetComponent<PlayerData>().MaxHP * 2;
                                }
                                
                            }
                            else
                            {
                                // The normal heal is ceil(MaxHP × 0.4), for example 40 for MaxHP
                                // 100, capped at MaxHP. HP already above MaxHP from a boosted heal
                                // is left as it is, while the bandage is still spent.
                                if (PD.GetComponent<PlayerData>().HP + Mathf.Ceil(PD.GetComponent<PlayerData>().MaxHP * 0.4f) < PD.GetComponent<PlayerData>().MaxHP)
                                {
                                    PD.GetComponent<PlayerData>().HP += Mathf.Ceil(PD.GetComponent<PlayerData>().MaxHP * 0.4f);
                                }
                                else if (PD.GetComponent<PlayerData>().HP <= PD.GetComponent<PlayerData>().MaxHP)
                                {
                                    PD.GetComponent<PlayerData>().HP = PD.GetComponent<PlayerData>().MaxHP;
                                }
                            }
                            
                        }
                    }
                    else if (OD.GetComponent<TalkStr>().NowItem == 2)
                    {
                        // A painkiller sets PainKillerTime to 6, replacing any time left rather
                        // than adding to it.
                        if (PD.GetComponent<Bag>().PainKiller > 0)
                        {
                            PD.GetComponent<Bag>().PainKiller -= 1;
                            OD.GetComponent<Battle>().PainKillerTime = 6;
                        }
                    }
                    else if (OD.GetComponent<TalkStr>().NowItem == 3)
                    {
                        if (PD.GetComponent<Bag>().WasteAcid > 0)
                        {
                            PD.GetComponent<Bag>().WasteAcid -= 1;
                            OD.GetComponent<Enemy>().WasteAcidTime = 6;
                        }
                    }
                    else if (OD.GetComponent<TalkStr>().NowItem == 4)
                    {
                        if (PD.GetComponent<Bag>().Coffee > 0)
                        {
                            PD.GetComponent<Bag>().Coffee -= 1;
                            // Coffee gives 5 SP, capped at MaxSP. Example: SP 8 and MaxSP 10 give
                            // 10, and SP 3 gives 8.
                            if(PD.GetComponent<PlayerData>().SP + 5 < PD.GetComponent<PlayerData>().MaxSP)
                            {
                                PD.GetComponent<PlayerData>().SP += 5;
                            }
                            else
                            {
                                PD.GetComponent<PlayerData>().SP = PD.GetComponent<PlayerData>().MaxSP;
                            }
                        }
                    }
                    else if (OD.GetComponent<TalkStr>().NowItem == 5)
                    {
                        if (PD.GetComponent<Bag>().Smoke > 0)
                        {
                            PD.GetComponent<Bag>().Smoke -= 1;
                            OD.GetComponent<Battle>().SmokeTime = 5;
                        }
                    }
                    else if (OD.GetComponent<TalkStr>().NowItem == 6)
                    {
                        if (PD.GetComponent<Bag>().BurstAmmo > 0)
                        {
                            PD.GetComponent<Bag>().BurstAmmo -= 1;
                            OD.GetComponent<Battle>().BurstAmmoCold = 8;
                            OD.GetComponent<Battle>().BurstAmmoTime = 2;
                        }
                    }
                    // In battle the item list closes and NextRound is called, so using an item
                    // takes the round. Outside battle only the confirm panel closes.
                    if (OD.GetComponent<Battle>().isBattle)
                    {
                        if (GameObject.Find("BattleItem(Clone)") != null)
                        {
                            Destroy(GameObject.Find("BattleItem(Clone)"));
                        }
                        OD.GetComponent<Battle>().NextRound();
                    }
                    // ConfigUseItem closes after the battle step, whichever item number was
                    // chosen.
                    if (GameObject.Find("ConfigUseItem(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ConfigUseItem(Clone)"));
                    }
                }
                if (gameObject.name.Equals("Dont"))
                {
                    // Declining closes only the confirm. The item list stays open for another
                    // choice.
                    if (GameObject.Find("ConfigUseItem(Clone)") != null)
                    {
                        Destroy(GameObject.Find("ConfigUseItem(Clone)"));
                    }
                }
                if (gameObject.name.Equals("ExitQu"))
                {
                    // Closing the quest panel changes no quest state.
                    if(GameObject.Find("QuestMenu(Clone)") != null)
                    {
                        Destroy(GameObject.Find("QuestMenu(Clone)"));
                    }
                }
                if (gameObject.name.Equals("Wanted1"))
                {
                    // Wanted1–Wanted3 set NowChooseWanted to 1–3 before opening the detail. GOC
                    // reads it to pick the bounty.
                    OD.GetComponent<Enemy>().NowChooseWanted = 1;
                    if (GameObject.Find("WantedDetail(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().WantedDetail, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("Wanted2"))
                {
                    OD.GetComponent<Enemy>().NowChooseWanted = 2;
                    if (GameObject.Find("WantedDetail(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().WantedDetail, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("Wanted3"))
                {
                    OD.GetComponent<Enemy>().NowChooseWanted = 3;
                    if (GameObject.Find("WantedDetail(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().WantedDetail, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("ExitWM"))
                {
                    // Closing the bounty board keeps the current bounty and the current choice.
                    if(GameObject.Find("WantedMenu(Clone)") != null)
                    {
                        Destroy(GameObject.Find("WantedMenu(Clone)"));
                    }
                }
                if (gameObject.name.Equals("GOC"))
                {
                    // GOC works as a toggle. With a bounty active (NowWanted above 0) it drops it;
                    // otherwise it takes Wanted1–3 according to NowChooseWanted, resets
                    // WantedNowCount and copies the choice into NowSelectWanted. NowWantedStep
                    // goes to 0 in both cases.
                    OD.GetComponent<Enemy>().NowWantedStep = 0;
                    if (OD.GetComponent<Enemy>().NowWanted > 0)
                    {
                        OD.GetComponent<Enemy>().NowWanted = 0;
                        OD.GetComponent<Enemy>().NowSelectWanted = 0;
                    }
                    else
                    {
                        OD.GetComponent<Enemy>().WantedNowCount = 0;
                        // A NowChooseWanted outside 1–3 leaves NowWanted at 0 but still copies the
                        // choice into NowSelectWanted.
                        if (OD.GetComponent<Enemy>().NowChooseWanted == 1)
                        {
                            OD.GetComponent<Enemy>().NowWanted = OD.GetComponent<Enemy>().Wanted1;
                        }
                        else if (OD.GetComponent<Enemy>().NowChooseWanted == 2)
                        {
                            OD.GetComponent<Enemy>().NowWanted = OD.GetComponent<Enemy>().Wanted2;
                        }
                        else if (OD.GetComponent<Enemy>().NowChooseWanted == 3)
                        {
                            OD.GetComponent<Enemy>().NowWanted = OD.GetComponent<Enemy>().Wanted3;
                        }
                        OD.GetComponent<Enemy>().NowSelectWanted = OD.GetComponent<Enemy>().NowChooseWanted;
                    }

                    if (GameObject.Find("WantedDetail(Clone)") != null)
                    {
                        Destroy(GameObject.Find("WantedDetail(Clone)"));
                    }
                }
                if (gameObject.name.Equals("Finish"))
                {
                    // Rewards are paid only while a bounty is active. Target 1 gives 26 DKP and 12
                    // Food, target 2 gives 20 and 16, and target 3 gives 48 and 22. Story 205 also
                    // advances to 206, which T1 and T2 test.
                    if(OD.GetComponent<Enemy>().NowWanted > 0)
                    {
                        if (PD.GetComponent<PlayerData>().Story == 205)
                        {
                            PD.GetComponent<PlayerData>().Story = 206;
                        }
                        if (OD.GetComponent<Enemy>().NowWanted == 1)
                        {
                            PD.GetComponent<Bag>().DKP += 26;
                            PD.GetComponent<Bag>().Food += 12;
                        }
                        else if (OD.GetComponent<Enemy>().NowWanted == 2)
                        {
                            PD.GetComponent<Bag>().DKP += 20;
                            PD.GetComponent<Bag>().Food += 16;
                        }
                        else if (OD.GetComponent<Enemy>().NowWanted == 3)
                        {
                            PD.GetComponent<Bag>().DKP += 48;
                            PD.GetComponent<Bag>().Food += 22;
                        }
                        // NowWanted and NowSelectWanted are cleared before GetWanted runs.
                        // HuntingStr is set to null and the detail closes whether or not a bounty
                        // was active.
                        OD.GetComponent<Enemy>().NowWanted = 0;
                        OD.GetComponent<Enemy>().NowSelectWanted = 0;
                        OD.GetComponent<Enemy>().GetWanted();
                    }
                    OD.GetComponent<TalkStr>().HuntingStr = null;
                    if(GameObject.Find("WantedDetail(Clone)") != null)
                    {
                        Destroy(GameObject.Find("WantedDetail(Clone)"));
                    }
                }
                if (gameObject.name.Equals("ExitWD"))
                {
                    if(GameObject.Find("WantedDetail(Clone)") != null)
                    {
                        Destroy(GameObject.Find("WantedDetail(Clone)"));
                    }
                }
                if (gameObject.name.Equals("Help"))
                {
                    // HelpMenu leads to BattleHelp and NormalHelp, each with its own tip browser.
                    if (GameObject.Find("HelpMenu(Clone)") == null)
                    {
                        Instantiate(UD.GetComponent<UIPrefab>().HelpMenu, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("BattleHelp"))
                {
                    if (GameObject.Find("BattleHelpMenu(Clone)") == null)
                    {
                        // NowStr starts at 0 each time a help browser opens fresh. An already open
                        // browser keeps its position.
                        OD.GetComponent<TalkStr>().NowStr = 0;
                        Instantiate(UD.GetComponent<UIPrefab>().BattleHelpMenu, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("NormalHelp"))
                {
                    if (GameObject.Find("NormalHelpMenu(Clone)") == null)
                    {
                        OD.GetComponent<TalkStr>().NowStr = 0;
                        Instantiate(UD.GetComponent<UIPrefab>().NormalHelpMenu, GameObject.Find("1").transform);
                    }
                }
                if (gameObject.name.Equals("BHMLastTips"))
                {
                    // The tip buttons change NowStr by 1. No bounds are checked here, so repeated
                    // clicks can push it below 0.
                    OD.GetComponent<TalkStr>().NowStr -= 1;
                }
                if (gameObject.name.Equals("BHMNextTips"))
                {
                    OD.GetComponent<TalkStr>().NowStr += 1;
                }
                if (gameObject.name.Equals("NHMLastTips"))
                {
                    OD.GetComponent<TalkStr>().NowStr -= 1;
                }
                if (gameObject.name.Equals("NHMNextTips"))
                {
                    OD.GetComponent<TalkStr>().NowStr += 1;
                }
                if (gameObject.name.Equals("ExitHM"))
                {
                    // Each help panel has its own exit, and closing HelpMenu leaves an open tip
                    // browser in place.
                    if(GameObject.Find("HelpMenu(Clone)") != null)
                    {
                        Destroy(GameObject.Find("HelpMenu(Clone)"));
                    }
                }
                if (gameObject.name.Equals("ExitBHM"))
                {
                    if(GameObject.Find("BattleHelpMenu(Clone)") != null)
                    {
                        Destroy(GameObject.Find("BattleHelpMenu(Clone)"));
                    }
                }
                if (gameObject.name.Equals("ExitNHM"))
                {
                    if(GameObject.Find("NormalHelpMenu(Clone)") != null)
                    {
                        Destroy(GameObject.Find("NormalHelpMenu(Clone)"));
                    }
                }

                if (gameObject.name.Equals("ToMainMenu"))
                {
                    // InsBlack starts the fade, and Dead runs one second later by name. If this
                    // object is destroyed first, Unity drops the pending call.
                    OD.GetComponent<InStory>().InsBlack();
                    Invoke("Dead", 1);

                }
                // The story panel's next line. After the last one the panel closes and Story
                // passes its checkpoint; the 211 scene ends in the fight with Akuma.
                if (gameObject.name.Equals("NextLine"))
                {
                    if (GameObject.Find("StoryMenu(Clone)") != null)
                    {
                        OD.GetComponent<TalkStr>().NowStrG += 1;
                        // GetStoryLines() is called on every click, and its Length marks the end.
                        // With 3 lines, the click that brings NowStrG to 3 closes the panel.
                        if (OD.GetComponent<TalkStr>().NowStrG >= GetStoryLines().Length)
                        {
                            PD.GetComponent<PlayerData>().Story += 1;
                            Destroy(GameObject.Find("StoryMenu(Clone)"));
                            // NowStrG is not reset when the panel closes; this branch only raises
                            // Story and, at 212, sets BEnemy before calling BattleStart.
                            if (PD.GetComponent<PlayerData>().Story == 212)
                            {
                                OD.GetComponent<Enemy>().BEnemy = 122;
                                OD.GetComponent<InStory>().BattleStart();
                            }
                        }
                    }
                }
            });
        }
    }
}
