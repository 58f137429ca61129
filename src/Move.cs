/*
 * Moves the object sideways by changing its transform directly while a key is held, scaled by
 * frame time so speed is MoveRate units per second.
 */
using UnityEngine;

public class Move : MonoBehaviour
{
    [SerializeField] private KeyCode LeftKey, RightKey;
    public float MoveRate;


    // Update is called once per frame
    void Update()
    {
        Vector3 vel = new Vector3();
        if(Input.GetKey(LeftKey))
        {
            vel.x = -MoveRate * Time.deltaTime;
        }
        else if(Input.GetKey(RightKey))
        {
            vel.x = MoveRate * Time.deltaTime;
        }
        transform.position += vel;
    }
}
