using UnityEngine.SceneManagement;

public class PauseMenuFunctions : UnityEngine.MonoBehaviour
{
    public void PauseGame()
    {
        // A timeScale of 0 freezes deltaTime-based motion and WaitForSeconds.
        UnityEngine.Time.timeScale = 0;
        
    }

    public void ResumeGame()
    {
        UnityEngine.Time.timeScale = 1;
    }
    
    public void ReturnToMainMenu()
    {
        // Time is restored first so the menu scene doesn't start frozen.
        UnityEngine.Time.timeScale = 1;
        SceneManager.LoadScene("MainMenu");
    }

}
