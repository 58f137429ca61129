/*
 * Pauses and resumes by setting the global time scale, which freezes anything driven by
 * Time.deltaTime.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenuFunctions : MonoBehaviour
{
    public void PauseGame()
    {
        Time.timeScale = 0;
        
    }

    public void ResumeGame()
    {
        Time.timeScale = 1;
    }
    
    public void ReturnToMainMenu()
    {
        // The time scale persists across scene loads, so it is restored before leaving, or the
        // menu would stay frozen.
        Time.timeScale = 1;
        SceneManager.LoadScene("MainMenu");
    }

}
