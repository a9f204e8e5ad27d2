/*
 * Holds three depots of thirty slots each, for weapons, armor and items, kept both as separate
 * Vector3 fields and as arrays. Charge builds the arrays from the fields; because Vector3 is a
 * struct, each array holds copies, so later edits to a field or an element do not reach the other
 * until Charge runs again.
 */
using UnityEngine;

public class Depository : MonoBehaviour {
    private Vector3[] WeaponSpace;
    private Vector3 WS1, WS2, WS3, WS4, WS5, WS6, WS7, WS8, WS9, WS10, WS11, WS12, WS13, WS14, WS15, WS16, WS17, WS18, WS19, WS20, WS21, WS22, WS23, WS24, WS25, WS26, WS27, WS28, WS29, WS30;
    private Vector3[] ArmorSpace;
    private Vector3 AS1, AS2, AS3, AS4, AS5, AS6, AS7, AS8, AS9, AS10, AS11, AS12, AS13, AS14, AS15, AS16, AS17, AS18, AS19, AS20, AS21, AS22, AS23, AS24, AS25, AS26, AS27, AS28, AS29, AS30;
    private Vector3[] ItemSpace;
    private Vector3 IS1, IS2, IS3, IS4, IS5, IS6, IS7, IS8, IS9, IS10, IS11, IS12, IS13, IS14, IS15, IS16, IS17, IS18, IS19, IS20, IS21, IS22, IS23, IS24, IS25, IS26, IS27, IS28, IS29, IS30;

    // Start is called before the first frame update
    void Start() {
        
    }

    // Update is called once per frame
    void Update() {
        
    }

    void Charge() {
        // Array order follows field numbering, so WS1 sits at index 0 and WS30 at index 29; the
        // same holds for the AS and IS arrays.
        WeaponSpace = new Vector3[] { WS1, WS2, WS3, WS4, WS5, WS6, WS7, WS8, WS9, WS10, WS11, WS12, WS13, WS14, WS15, WS16, WS17, WS18, WS19, WS20, WS21, WS22, WS23, WS24, WS25, WS26, WS27, WS28, WS29, WS30 };
        ArmorSpace = new Vector3[] { AS1, AS2, AS3, AS4, AS5, AS6, AS7, AS8, AS9, AS10, AS11, AS12, AS13, AS14, AS15, AS16, AS17, AS18, AS19, AS20, AS21, AS22, AS23, AS24, AS25, AS26, AS27, AS28, AS29, AS30 };
        ItemSpace = new Vector3[] { IS1, IS2, IS3, IS4, IS5, IS6, IS7, IS8, IS9, IS10, IS11, IS12, IS13, IS14, IS15, IS16, IS17, IS18, IS19, IS20, IS21, IS22, IS23, IS24, IS25, IS26, IS27, IS28, IS29, IS30 };
    }
}
