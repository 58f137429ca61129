/*
 * Skin button: shows its sprite on the UI Image and saves that sprite's name, which Spawn loads
 * from Resources "Skins/".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SelectSkin : MonoBehaviour
{
    public void Awake()
    {
        GetComponent<Image>().sprite = GetComponent<SpriteRenderer>().sprite;
    }

    public void SkinSelected()
    {
        // Only the name is stored, so a matching sprite must exist under Resources/Skins.
        PlayerPrefs.SetString("Skin", GetComponent<SpriteRenderer>().sprite.name);
    }

}
