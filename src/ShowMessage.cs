/*
 * Sets the text, colour and font size of the Text component on this object; DisplayTip uses it for
 * level tips.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowMessage : MonoBehaviour
{
    public void ChangeText(string message, Color colour, int fontsize)
    {
        // The component is fetched on each call.
        Text text = GetComponent<Text>();
        text.text = message;
        text.color = new Color(colour.r, colour.g, colour.b, 255);
        text.fontSize = fontsize;
    } 
}
