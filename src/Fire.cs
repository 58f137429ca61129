/*
 * Repeatedly spawns projectiles that travel from this object toward a child marker named "Target".
 * The coroutine waits FireRate seconds before each shot, so the first one appears only after one
 * full interval.
 */
using System.Collections;
using UnityEngine;

public class Fire : MonoBehaviour
{
    public float FireRate;
    public float Speed;
    private Transform Target;
    public GameObject Mace;

    // Start is called before the first frame update
    void Start()
    {
        // The target is looked up once, so moving the marker later changes the aim only through
        // its live position, which is read on each shot.
        Target = transform.Find("Target");
        StartCoroutine(LaunchProjectile());
    }

    IEnumerator LaunchProjectile()
    {
        while (true)
        {
            yield return new WaitForSeconds(FireRate);
            GameObject mace = Instantiate(Mace, transform.position, transform.rotation);
            // Each MaceMove receives its target and speed at spawn, then flies on its own and
            // destroys itself when it arrives.
            mace.GetComponent<MaceMove>().SetTarget(Target.position);
            mace.GetComponent<MaceMove>().Speed = Speed;
        }
    }
}
