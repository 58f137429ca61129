using System.Collections;
using UnityEngine;

public class DissappearPlatform : MonoBehaviour
{
    private float TimeElapsed;
    private bool Visible;
    public float MaxTimeInvisible, MaxTimeVisible;

    // Start is called before the first frame update
    void Start()
    {
        Visible = true;
        StartCoroutine(Period());
    }

    /// <summary>
    /// Toggles collider and sprite together, after MaxTimeVisible seconds while shown and
    /// MaxTimeInvisible seconds while gone.
    /// </summary>
    IEnumerator Period()
    {
        while (true)
        {
            yield return new WaitForSeconds(Visible ? MaxTimeVisible : MaxTimeInvisible);
            Visible = !Visible;
            // Collider and renderer are flipped as a pair so the platform is solid only while
            // visible.
            GetComponent<BoxCollider2D>().enabled = !GetComponent<BoxCollider2D>().enabled;
            GetComponent<SpriteRenderer>().enabled = !GetComponent<SpriteRenderer>().enabled;
        }
    }

    private void SwitchState()
    {
        StopCoroutine("Period");
        StartCoroutine(Period());
        if (Visible)
        {
            StartCoroutine(Period());
        }
        if (!Visible)
        {
            StartCoroutine(Period());
        }
    }
}
