/*
 * Tracks the player's lives, spawn point and chosen skin, and moves the player back to the spawn
 * point on death. Checkpoints update CurrentSpawn, pickups add lives, and hazards call Respawn.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Spawn : MonoBehaviour
{
    public int StartingLives;
    private int Lives;
    public Text LivesText;
    public Vector3 CurrentSpawn;

    private void Awake()
	{
        // Requires a scene object named "Spawnpoint"; the player starts there.
        CurrentSpawn = GameObject.Find("Spawnpoint").transform.position;
        transform.position = CurrentSpawn;
        Lives = StartingLives;
        SetSkin();
        // A null sprite means the saved skin name did not load, for example when none was ever
        // chosen, so it falls back to the skin named "Default".
        if(GetComponent<SpriteRenderer>().sprite == null)
		{
            PlayerPrefs.SetString("Skin", "Default");
            SetSkin();
		}
        UpdateLivesText();
    }

    public void Respawn()
	{
        // The count drops and the label updates before the check. Example: with StartingLives 3,
        // the third death leaves 0 and loads DeathScene.
        Lives--;
        UpdateLivesText();
        if(Lives > 0)
		{
            transform.position = CurrentSpawn;
            SetSkin();
        }

		else
		{
            SceneManager.LoadScene("DeathScene");
		}
	}

    public void AddLives(int LivesToAdd)
	{
        // The total has no upper limit.
        Lives += LivesToAdd;
        UpdateLivesText();
    }

    private void UpdateLivesText()
	{
        LivesText.text = "Lives:" + Lives;
	}

    public void SetSpawn(Vector3 NewSpawn)
	{
        CurrentSpawn = NewSpawn;
	}

    private void SetSkin()
	{
        // The sprite is loaded from Resources at "Skins/" plus the saved name; an unknown name
        // yields null.
        GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Skins/" + PlayerPrefs.GetString("Skin"));
    }
}
