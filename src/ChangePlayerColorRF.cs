using System;
using System.Text.RegularExpressions;
using UnityEngine;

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
    /// each array. A name with no digits fails to parse, and a number beyond the array length fails
    /// the index.
    /// </summary>
    public virtual void Start()
    {
        string levelName = Application.loadedLevelName;
        // Strips every non-digit, so all digits in the name are joined: a name holding "1" and "2"
        // apart reads as 12.
        string levelDigits = Regex.Replace(levelName, "[^0-9]", string.Empty);
        int levelNumber = int.Parse(levelDigits);
        muscle_bike.material.mainTexture = bikeColor[levelNumber - 1];
        // The second bike renderer is optional and skipped when unassigned; the other three
        // renderers must be set.
        if (muscle_bike2 != null)
        {
            muscle_bike2.material.mainTexture = bikeColor[levelNumber - 1];
        }

        muscle_char1.material.mainTexture = CharacterColor[levelNumber - 1];
        muscle_char2.material.mainTexture = CharacterColor[levelNumber - 1];
    }

    public virtual void Update()
    {
    }
}
