/*
 * Rescales legacy GUITexture and GUIText layouts made for a 480 by 320 screen to the current
 * resolution, once, in Awake. Texture insets are scaled in both position and size. Text offsets
 * are scaled in position, and each text also gets a font and a size derived from screen width. The
 * scale factors live in static fields so other code can read them after this Awake has run.
 */
using System;
using UnityEngine;
[Serializable]
public class AdjustGUI : MonoBehaviour
{
    public GUITexture[] TextureArray;
    public GUIText[] NumberTextArray1;
    public GUIText[] StringTextArray2;
    public Font numberFont1;
    public Font numberFont2;
    public Font stringFont1;
    public Font stringFont2;
    /// <summary>
    /// Horizontal factor against the 480-pixel-wide layout; a 960 by 640 screen gives wmult 2 and
    /// hmult 2.
    /// </summary>
    [NonSerialized]
    public static float wmult;
    [NonSerialized]
    public static float hmult;

    public void Awake()
    {
        wmult = Screen.width / 480f;
        hmult = Screen.height / 320f;
        for (var index = 0; index < TextureArray.Length; index++)
        {
            // Rect is a struct, so each changed field must be written back through pixelInset to
            // take effect.
            Rect rect = TextureArray[index].pixelInset;
            rect.x *= wmult;
            TextureArray[index].pixelInset = rect;
            rect = TextureArray[index].pixelInset;
            rect.y *= hmult;
            TextureArray[index].pixelInset = rect;
            rect = TextureArray[index].pixelInset;
            rect.width *= wmult;
            TextureArray[index].pixelInset = rect;
            rect = TextureArray[index].pixelInset;
            rect.height *= hmult;
            TextureArray[index].pixelInset = rect;
        }
        // Integer division, so the size moves in whole multiples of 14: a 960-wide screen gives
        // 960 / 460 = 2, so size 28.
        var fontSize = 14 * (Screen.width / 460);
        // Each array is cleared after its single pass, so later code reading these fields finds
        // null.
        TextureArray = null;
        for (var index = 0; index < NumberTextArray1.Length; index++)
        {
            Vector2 offset = NumberTextArray1[index].pixelOffset;
            offset.x *= wmult;
            NumberTextArray1[index].pixelOffset = offset;
            offset = NumberTextArray1[index].pixelOffset;
            offset.y *= hmult;
            NumberTextArray1[index].pixelOffset = offset;
            NumberTextArray1[index].font = numberFont1;
            NumberTextArray1[index].fontSize = fontSize;
        }
        NumberTextArray1 = null;
        for (var index = 0; index < StringTextArray2.Length; index++)
        {
            Vector2 offset = StringTextArray2[index].pixelOffset;
            offset.x *= wmult;
            StringTextArray2[index].pixelOffset = offset;
            offset = StringTextArray2[index].pixelOffset;
            offset.y *= hmult;
            StringTextArray2[index].pixelOffset = offset;
            StringTextArray2[index].font = stringFont1;
            StringTextArray2[index].fontSize = fontSize;
        }
        StringTextArray2 = null;
    }
}
