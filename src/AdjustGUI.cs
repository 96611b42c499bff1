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
    [NonSerialized]
    public static float wmult;
    [NonSerialized]
    public static float hmult;

    public void Awake()
    {
        // On a 960x640 screen wmult is 2 and hmult is 2, so an inset at x 10 becomes 20.
        wmult = Screen.width / 480f;
        hmult = Screen.height / 320f;
        // Each Rect field is scaled in its own read-modify-write, because pixelInset returns a
        // copy and must be reassigned.
        for (var index = 0; index < TextureArray.Length; index++)
        {
            var num = TextureArray[index].pixelInset.x * wmult;
            Rect rect = TextureArray[index].pixelInset;
            rect.x = num;
            TextureArray[index].pixelInset = rect;
            var num2 = TextureArray[index].pixelInset.y * hmult;
            rect = TextureArray[index].pixelInset;
            rect.y = num2;
            TextureArray[index].pixelInset = rect;
            var num3 = TextureArray[index].pixelInset.width * wmult;
            rect = TextureArray[index].pixelInset;
            rect.width = num3;
            TextureArray[index].pixelInset = rect;
            var num4 = TextureArray[index].pixelInset.height * hmult;
            rect = TextureArray[index].pixelInset;
            rect.height = num4;
            TextureArray[index].pixelInset = rect;
        }
        // Integer division: widths below 460 give size 0, and 920 gives 28, so font size rises in
        // steps of 14.
        var num5 = 14 * (Screen.width / 460);
        var num6 = 14 * (Screen.width / 460);
        // Arrays are dropped after use, so scaling runs only once; running it again would throw on
        // the null arrays.
        TextureArray = null;
        for (var index = 0; index < NumberTextArray1.Length; index++)
        {
            var num7 = NumberTextArray1[index].pixelOffset.x * wmult;
            Vector2 vector = NumberTextArray1[index].pixelOffset;
            vector.x = num7;
            NumberTextArray1[index].pixelOffset = vector;
            var num8 = NumberTextArray1[index].pixelOffset.y * hmult;
            vector = NumberTextArray1[index].pixelOffset;
            vector.y = num8;
            NumberTextArray1[index].pixelOffset = vector;
            NumberTextArray1[index].font = numberFont1;
            NumberTextArray1[index].fontSize = (int)num5;
        }
        NumberTextArray1 = null;
        for (var index = 0; index < StringTextArray2.Length; index++)
        {
            var num9 = StringTextArray2[index].pixelOffset.x * wmult;
            Vector2 vector2 = StringTextArray2[index].pixelOffset;
            vector2.x = num9;
            StringTextArray2[index].pixelOffset = vector2;
            var num10 = StringTextArray2[index].pixelOffset.y * hmult;
            vector2 = StringTextArray2[index].pixelOffset;
            vector2.y = num10;
            StringTextArray2[index].pixelOffset = vector2;
            StringTextArray2[index].font = stringFont1;
            StringTextArray2[index].fontSize = (int)num6;
        }
        StringTextArray2 = null;
    }
}
