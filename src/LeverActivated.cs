/*
 * Opens a linked door when the player touches this lever, by hiding the door and removing its
 * collision, and swaps the lever to its activated sprite.
 */
using UnityEngine;

public class LeverActivated : MonoBehaviour
{
    public GameObject Door;
    public Sprite UncheckedLever, CheckedLever;
    private SpriteRenderer Renderer;

    // Start is called before the first frame update
    void Start()
    {
        // Renderer is private and never serialized, so this check always fills it from the lever's
        // own SpriteRenderer.
        if(Renderer == null)
        {
            Renderer = GetComponent<SpriteRenderer>();
        }
    }

    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            OpenDoor();
        }
    }

    private void OpenDoor()
	{
        // Turning off both the collider and the sprite makes the door passable and invisible, but
        // the door object still exists.
        Door.GetComponent<BoxCollider2D>().enabled = false;
        Door.GetComponent<SpriteRenderer>().enabled = false;
        Renderer.sprite = CheckedLever;
        // The sound plays on every player contact, including after the door is already open.
        GetComponent<AudioSource>().Play();
     }
}
