using UnityEngine;

/// <summary>
/// Player's counts of supplies, ammunition and materials, one int per kind.
/// </summary>
public class ItemList : MonoBehaviour
{
    public int Bandage, PainKiller, DaliPill, Coffee, Smoke;
    public int HeavyAmmo, LightAmmo, ShotgunAmmo;
    public int Sliver, Gold, Diamond, Iron;
    public int Seed, Fertilizer, Salt, Suger, Spice;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    
}
