/*
 * Shows a tip on a shared text object while the player stands inside this trigger and clears it
 * when they leave. Each trigger carries its own message, colour and size, and ShowMessage applies
 * them.
 */
using UnityEngine;

public class DisplayTip : MonoBehaviour
{
    public string Message;
    public int FontSize;
    public Color Colour;
    public GameObject TextObject;

    // Start is called before the first frame update
    void Start()
    {
        if(TextObject == null)
        {
            // Falls back to a scene object named "TipText" when no text object is assigned in the
            // inspector.
            TextObject = GameObject.Find("TipText");
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            TextObject.GetComponent<ShowMessage>().ChangeText(Message, Colour, FontSize);
        }
    }

	private void OnTriggerExit2D(Collider2D collision)
	{
        if (collision.gameObject.CompareTag("Player"))
        {
            // Clearing is done by writing an empty string, not by hiding the object, so the next
            // trigger can simply overwrite the text.
            TextObject.GetComponent<ShowMessage>().ChangeText("", Colour, FontSize);
        }
	}
}
