/*
 * Loads the first level or quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenuFunctions : MonoBehaviour
{
    public void ClickPlay()
    {
        SceneManager.LoadScene("Lvl1");
    }

    public void ExitGame()
    {
        // Application.Quit has no effect when running inside the Unity editor.
        Application.Quit();
    }
}
