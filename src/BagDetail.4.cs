using UnityEngine;
using UnityEngine.UI;

public partial class BagDetail : MonoBehaviour
{
    void Click() { }
    void GetItemName() { }
    void GetSpecialItemName() { }
    void GetItemStoName() { }
    void GetGearStoNameByInt() { }
    void GetGearStoColorByInt() { }
    void SetSizeAndColorByName() { }
    public void ClearThisAndTarget() { }

    /// <summary>
    /// Weapon codes 1-12 are named as GetWeaponAndArmor's weapon fields, in order; the quality is
    /// shown by SetColorByQuality.
    /// </summary>
    public string GetWeaponNameByCode(int code, int quality)
    {
        string[] names = { "P1551", "WMV", "K29", "BK75", "XRD", "RushB", "BlackHole", "KeyboardMan", "MVP", "Venom", "Knife", "Breaker" };
        if (code >= 1 && code <= names.Length)
        {
            return names[code - 1];
        }
        return null;
    }

    /// <summary>
    /// Armour codes 1-4 are hats, 5-8 clothes and 9-12 shoes, named as GetWeaponAndArmor's fields.
    /// </summary>
    public string GetArmorNameByCode(int code, int quality)
    {
        string[] names = { "DefaultHat", "LightHat", "MediumHat", "HeavyHat", "DefaultClothes", "LightClothes", "MediumClothes", "HeavyClothes", "DefaultShoes", "LightShoes", "MediumShoes", "HeavyShoes" };
        if (code >= 1 && code <= names.Length)
        {
            return names[code - 1];
        }
        return null;
    }

    /// <summary>
    /// Quality 1 green, 2 blue, 3 purple, 4 orange; anything else white.
    /// </summary>
    public Color SetColorByQuality(float quality)
    {
        if (quality == 1)
        {
            return new Color(0f, 1f, 0f, 1f);
        }
        if (quality == 2)
        {
            return new Color(0f, 0.5f, 1f, 1f);
        }
        if (quality == 3)
        {
            return new Color(0.6f, 0f, 1f, 1f);
        }
        if (quality == 4)
        {
            return new Color(1f, 0.5f, 0f, 1f);
        }
        return new Color(1f, 1f, 1f, 1f);
    }
}
