using System;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
/// <summary>
/// Plain data holder for one save slot, written and read with BinaryFormatter. Vector3 is not
/// serializable, so its fields are stored through Vector3Surrogate as their x, y and z.
/// </summary>
[Serializable]
public class TestSave
{
    //기본정보
    public bool isSaved;
    /// <summary>
    /// DateTime defaults to DateTime.MinValue, so an unsaved slot shows that date unless isSaved is
    /// checked first.
    /// </summary>
    public DateTime date;
    public string Name;
    /// <summary>
    /// These are float, so level and progress compare by exact value only when set from whole
    /// numbers.
    /// </summary>
    public float Level,Story,Exp,Area;
    
    public int Bandage,PainKiller,WasteAcid,Coffee,Smoke,Food,DKP;

    //위치
    public Vector3 WS1,WS2,WS3,WS4,WS5,WS6,WS7,WS8,WS9,WS10;
    public Vector3 AS1,AS2,AS3,AS4,AS5,AS6,AS7,AS8,AS9,AS10;
    //인벤토리 재화
    public int BurstAmmo,HeavyAmmo,LightAmmo,ShotgunAmmo,Sliver,Gold,Diamond,Iron,Seed,Fertilizer,Salt,Suger,Spice;

    //스테이터스
    public int HP,StoBandage,StoPainKiller,StoWasteAcid,StoCoffee,StoSmoke,StoBurstAmmo;
    public float Main1, Main2, Other3, Hat, Body, Foot;

    //맵 관련
    public float NowSect,MeS1, MeS2, MeS3, MeS4, MeS5, AsS1, AsS2, AsS3, AsS4, AsS5, WaS1, WaS2, WaS3, WaS4, WaS5;

    //죽은 위치
    public Vector3 DWS1,DWS2,DWS3,DWS4,DWS5,DWS6,DWS7,DWS8,DWS9,DWS10,DWS11,DWS12,DWS13,DWS14,DWS15,DWS16,DWS17,DWS18,DWS19,DWS20;
    public Vector3 DAS1,DAS2,DAS3,DAS4,DAS5,DAS6,DAS7,DAS8,DAS9,DAS10,DAS11,DAS12,DAS13,DAS14,DAS15,DAS16,DAS17,DAS18,DAS19,DAS20;

    //돌아갈 위치
    public Vector3 SW1, SW2, SW3, SW4, SW5, SW6, SW7, SW8, SW9, SW10, SA1, SA2, SA3, SA4, SA5, SA6, SA7, SA8, SA9, SA10, SI1, SI2, SI3, SI4, SI5, SI6, SI7, SI8, SI9, SI10, SS1, SS2, SS3, SS4, SS5, SS6, SS7, SS8, SS9, SS10;
    //돌아갈 맵
    public Vector3 DSW1, DSW2, DSW3, DSW4, DSW5, DSW6, DSW7, DSW8, DSW9, DSW10, DSA1, DSA2, DSA3, DSA4, DSA5, DSA6, DSA7, DSA8, DSA9, DSA10;

    //수배 관련
    public int Wanted1, Wanted2, Wanted3, NowWanted, NowSelectWanted, WantedNowCount, NowWantedStep, MaxWantedStep;
    //해당 스토리
    public int NowStep;
    public int Destination;

    /// <summary>
    /// Null until assigned; reading code should handle a missing string.
    /// </summary>
    public string GMS;
}
