using UnityEngine;

/// <summary>
/// The panel prefabs the menus open, each instantiated under the object named "1" (Black under
/// "2") and found again by its "(Clone)" name.
/// </summary>
public class UIPrefab : MonoBehaviour
{
    public GameObject ArmorBag, ArmorStorge, AssassinSkill, BackToMain, BattleFinishMenu, BattleHelpMenu, BattleItem, BattleSkillMenu;
    public GameObject Black, ChangeArmor, ChangeMenu, ChangeWeapon, ConfigUseItem, DeadMenu, DestinationMenu, DropArmorMenu, DropWeaponMenu;
    public GameObject GWAB, GameTalkMenu, HelpMenu, ItemBag, ItemStorge, MercenarySkill, NormalHelpMenu, QuestMenu, ResourcesBag;
    public GameObject SaveOrGet, SelectBag, SelectLoad, SelectSave, SelectSell, SelectStorge, SelectWeaponPosition, Shop, ShopType;
    public GameObject SkillDetail, SkillMenu, SpecialItemBag, Status, TalkMenu, UseSect, WantedDetail, WantedMenu, Warning;
    public GameObject WarriorSkill, WeaponBag, WeaponStorge;
    // Panels the code looks up by name and that are opened from here: the battle menu, the
    // quantity panel, the gear trade panel, the equipment panels, the walk menu and the story.
    public GameObject BattleMenu, BAS, SellAndBuyWA, EquipWeapon, EquipArmor, WalkMenu, StoryMenu;
}
