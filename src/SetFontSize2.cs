/*
 * Sets this object's Text font size to 60 every frame, undoing changes made elsewhere.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetFontSize2 : MonoBehaviour {
    void Start()
    {

    }
    void Update()
    {
        SetFontSizeWithInt();
    }
    public void SetFontSizeWithInt()
    {
        this.gameObject.GetComponent<Text>().fontSize = 60;
    }
}
