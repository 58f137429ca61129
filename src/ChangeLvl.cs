/*
 * Plays this object's sound when the player first reaches it, then loads the next scene in build
 * order once the clip has finished.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeLvl : MonoBehaviour
{
    private bool Arrived;
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.CompareTag("Player") && !Arrived)
        {
           GetComponent<AudioSource>().Play();
           // The delay is the clip length, so the next level loads only after the sound has played
           // through.
           Invoke("LoadNextLvl", GetComponent<AudioSource>().clip.length);
           // Blocks further triggers, so a second contact cannot restart the sound or queue a
           // second load.
           Arrived = true;
        }
    }

    private void LoadNextLvl()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
