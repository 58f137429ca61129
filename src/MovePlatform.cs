/*
 * Moves a platform along a list of node transforms at a set speed. At either end of the list it
 * either wraps around (cyclical) or reverses direction (ping-pong), and it can draw the path with
 * a LineRenderer.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class MovePlatform : MonoBehaviour
{
    public List<Transform> Nodes = new List<Transform>();
    /// <summary>
    /// Direction is +1 to walk forward through Nodes and -1 to walk backward.
    /// </summary>
    private int Direction;
    public float Speed;
    int NextNode;
    public bool Cyclical;
    public bool DrawLine;

    void Awake()
    {
        NextNode = 0;
        Direction = 1;
        if (DrawLine == true)
        {
            DrawLines();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Node positions are read every frame, so nodes that move are followed live.
        transform.position = Vector3.MoveTowards(transform.position, Nodes[NextNode].position, Speed * Time.deltaTime);

        // An exact match is reached because MoveTowards lands on the target once within one step.
        if (transform.position == Nodes[NextNode].position)
        {
            ChangeNode();
        }
    }

    public void ChangeNode()
    {
        // Past either end: a cyclical path goes round to the other end, otherwise it reverses and
        // steps back one node.
        if(NextNode + Direction > Nodes.Count - 1 || NextNode + Direction < 0)
        {
            if(Cyclical)
            {
                // Example with three nodes going forward from node 2: the index wraps to 0, and
                // going backward from 0 it wraps to 2.
                NextNode = Direction == 1 ? 0 : Nodes.Count - 1;
            }
            else
            {
                // Example with three nodes, not cyclical: at node 2 going forward, Direction
                // becomes -1 and the next node is 1.
                Direction *= -1;
                NextNode += Direction;
            }
        }
        else
        {
            NextNode += Direction;
        }
    }

    /// <summary>
    /// The new direction takes effect at once, because ChangeNode immediately moves the target one
    /// step that way.
    /// </summary>
    public void ChangeDirection(int NewDirection)
    {
        Direction = NewDirection;
        ChangeNode();
    }

    public void DrawLines()
    {
        LineRenderer line = GetComponent<LineRenderer>();
        if(line == null)
        {
            line = gameObject.AddComponent<LineRenderer>();
        }
        // The line uses node positions as they are in Awake, so it does not follow nodes that move
        // later.
        line.positionCount = Nodes.Count;
        line.SetPositions(Nodes.Select(o => o.position).ToArray());
        if(Cyclical)
        {
            // Looping closes the drawn path from the last node back to the first, matching
            // cyclical wrapping.
            line.loop = true;
        }
    }
}
