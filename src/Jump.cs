/*
 * Handles jumping with a cap on consecutive jumps, playing one sound for the first jump and
 * another for later ones. CheckonGround calls Landed on contact with the ground, and that call
 * resets the count.
 */
using UnityEngine;

public class Jump : MonoBehaviour
{
    public AudioClip JumpSound;
    public AudioClip DoubleJumpSound;
    private AudioSource Audio;

    public KeyCode JumpKey;
    private Rigidbody2D rb;
    /// <summary>
    /// Count of jumps since the last landing; only Landed sets it back to zero.
    /// </summary>
    private int ConsecutiveJumps;
    public int MaxJumps;
    public float JumpVelocity;


    // Start is called before the first frame update
    void Start()
    {
        // A missing Rigidbody2D or AudioSource is added at runtime, so the later calls always have
        // a component to use.
        rb = GetComponent<Rigidbody2D>();
        if (rb == null)
        {
            rb = gameObject.AddComponent<Rigidbody2D>();
        }

        Audio = GetComponent<AudioSource>();
        if (Audio == null)
        {
            Audio = gameObject.AddComponent<AudioSource>();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Jumps are accepted only while vertical speed is within ±0.5, which covers standing still
        // and the top of a jump's arc. Because GetKey reads a held key, holding it jumps again as
        // soon as speed falls back inside that band.
        if (Input.GetKey(JumpKey) && rb.velocity.y > -.5 && rb.velocity.y < .5)
        {
            if (ConsecutiveJumps < MaxJumps)
            {
                // Horizontal velocity is set to zero because horizontal motion comes from moving
                // the transform directly rather than from the rigidbody.
                rb.velocity = new Vector2(0, JumpVelocity);
                ConsecutiveJumps += 1;
                // Example with MaxJumps 2: the first jump plays JumpSound, the second plays
                // DoubleJumpSound, and a third is refused until Landed runs.
                if (ConsecutiveJumps == 1)
                {
                    Audio.PlayOneShot(JumpSound);
                }
                else if (ConsecutiveJumps > 1)
                {
                    Audio.PlayOneShot(DoubleJumpSound);
                }
            }
        }
    }

    public void Landed()
    {
        ConsecutiveJumps = 0;
    }
}
