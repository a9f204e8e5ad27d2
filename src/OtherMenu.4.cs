using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class OtherMenu : MonoBehaviour
{
    public void Save1() { }
    public void Save2() { }
    public void Save3() { }

    /// <summary>
    /// Back to the main menu: the scene loads anew, a fresh game; the saves stay on disk.
    /// </summary>
    void GMToMainMenu()
    {
        SceneManager.LoadScene(0);
    }
}
