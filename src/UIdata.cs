using UnityEngine;

/// <summary>
/// The screen height and width, copied every frame for the panels that size themselves by them.
/// </summary>
public class UIdata : MonoBehaviour
{
    public float H;
    public float W;

    void Update()
    {
        H = Screen.height;
        W = Screen.width;
    }
}
