using UnityEngine;

public class FollowPlayer : MonoBehaviour
{
    public Transform Player;
    public float Setback;
    
    // Start is called before the first frame update
    void Start()
    {
        if(Player == null)
        {
            // Falls back to a scene object named "Player".
            Player = GameObject.Find("Player").transform;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Follows only on x; y is fixed at 0 and z is Setback.
        transform.position = new Vector3(Player.position.x, 0, Setback);
    }
}
