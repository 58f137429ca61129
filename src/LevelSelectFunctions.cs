/*
 * Loads a level by the scene name passed in, so one method can serve every level button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelSelectFunctions : MonoBehaviour
{   
    public void LoadLevel(string LevelName)
    {
        SceneManager.LoadScene(LevelName);
    }
}
