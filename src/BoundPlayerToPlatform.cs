/*
 * Parents the player to this trigger's object while the player is inside it, so any movement of
 * this object carries the player with it.
 */
using UnityEngine;

public class BoundPlayerToPlatform : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            other.transform.SetParent(this.transform);
        }
    }
    
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            // Setting the parent to null returns the player to the scene root, so the platform no
            // longer moves them.
            other.transform.SetParent(null);
        }
    }
}
