using System.Collections.Generic;
using UnityEngine;

public class SetPortalCode : MonoBehaviour
{
    public List<SpriteRenderer> PortalCodes = new List<SpriteRenderer>();
    public Color Colour;

    // Start is called before the first frame update
    void Start()
    {
        foreach(SpriteRenderer code in PortalCodes)
        {
            // Gives every listed portal code marker the same colour.
            code.color = Colour;
        }
    }
}
