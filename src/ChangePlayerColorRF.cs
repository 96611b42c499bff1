using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ChangePlayerColorRF : MonoBehaviour
{
    public Renderer muscle_bike;
    public Renderer muscle_bike2;
    public Renderer muscle_char1;
    public Renderer muscle_char2;
    public Texture2D[] CharacterColor;
    public Texture2D[] bikeColor;

    /// <summary>
    /// Picks textures by the digits in the scene name, so a scene named with level 3 uses slot 2 of
    /// each array. A name with no digits, or a number beyond the array length, makes the index fail
    /// here.
    /// </summary>
    public virtual void Start()
    {
        string text = Application.loadedLevelName;
        // Strips every non-digit, so all digits in the name are joined: a name holding "1" and "2"
        // apart reads as 12.
        string text2 = Regex.Replace(text, "[^0-9]", string.Empty);
        int num = UnityBuiltins.parseInt(text2);
        muscle_bike.material.mainTexture = bikeColor[num - 1];
        // The second bike renderer is optional and skipped when unassigned; the other three
        // renderers must be set.
        if (muscle_bike2 != null)
        {
            muscle_bike2.material.mainTexture = bikeColor[num - 1];
        }

        muscle_char1.material.mainTexture = CharacterColor[num - 1];
        muscle_char2.material.mainTexture = CharacterColor[num - 1];
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
