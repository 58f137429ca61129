/*
 * Moves a projectile toward a fixed point at a constant speed and destroys it on arrival.
 */
using UnityEngine;

public class MaceMove : MonoBehaviour
{
    public float Speed;
    private Vector3 Target;

    // Update is called once per frame
    public void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, Target, Speed * Time.deltaTime);
        // MoveTowards returns the target exactly once the remaining distance is within one step,
        // so this equality check does succeed.
        if(transform.position == Target)
        {
            Destroy(gameObject);
        }
    }

    public void SetTarget(Vector3 t)
    {
        Target = t;
    }
}
