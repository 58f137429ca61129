/*
 * Sends the player back to their current spawn point through Spawn on contact. That call costs a
 * life.
 */
using UnityEngine;

public class KillPlayer : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            collision.gameObject.GetComponent<Spawn>().Respawn();
        }
    }
}
