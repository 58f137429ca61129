/*
 * Detects when a ground-tagged collider is touched, resets the jump count on the parent's Jump
 * component and plays a landing sound.
 */
using UnityEngine;

public class CheckonGround : MonoBehaviour
{
    public AudioSource Audio;
    // Start is called before the first frame update
    void Start()
    {
        if(Audio == null)
        {
            Audio = GetComponent<AudioSource>();
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Ground"))
        {
            // Resetting the counter here is what lets Jump allow a fresh sequence of up to
            // MaxJumps jumps.
            gameObject.GetComponentInParent<Jump>().Landed();
            // A sound that is still playing is left alone, so repeated ground contacts do not
            // restart it.
            if (Audio.isPlaying == false)
            {
                Audio.Play();
            }
        }
    }
}
