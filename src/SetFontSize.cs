/*
 * Sets this object's Text font size to 45 every frame, undoing changes made elsewhere.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetFontSize : MonoBehaviour {
    void Start()
    {

    }
    void Update()
    {
        SetFontSizeWithInt();
    }
    public void SetFontSizeWithInt()
    {
        this.gameObject.GetComponent<Text>().fontSize = 45;
    }
}
