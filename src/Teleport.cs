/*
 * Teleports the player to a set location when T is pressed while they are inside this trigger.
 */
using UnityEngine;

public class Teleport : MonoBehaviour
{
    /// <summary>
    /// Static, so every Teleport instance listens for the same key.
    /// </summary>
    private static KeyCode TeleportKey = KeyCode.T;
    public Transform TeleportLocation;
    private bool CanTeleport;
    private GameObject Player;
    
    public void Start()
    {
        // Finds the player by the object name "Player", not by tag.
        Player = GameObject.Find("Player");
    }

    public void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            // Leaving the trigger disarms it, so the key has no effect from elsewhere in the
            // level.
            CanTeleport = false;
        }
    }

    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            CanTeleport = true;
        }
    }

    void Update()
    {
        CheckTeleportKeyPressed();
    }

    void CheckTeleportKeyPressed()
    {
        // GetKeyDown fires only on the frame the key is pressed, so holding T teleports once.
        if (Input.GetKeyDown(TeleportKey) && CanTeleport)
        {
            Player.transform.position = TeleportLocation.position;
        }
    }

}
