/*
 * When the player touches this pickup, it adds one life through Spawn and removes itself.
 */
using UnityEngine;

public class CollectExtraLife : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            collision.GetComponent<Spawn>().AddLives(1);
            // Destroying the pickup makes it usable only once.
            Destroy(gameObject);
        }
    }
}
