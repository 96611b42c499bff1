using UnityEngine;

/// <summary>
/// A screen label: a GUIText object made from a prefab, placed in pixels (pixelOffset) with its
/// opacity (0-255) and font size kept here.
/// </summary>
public class AKLabel
{
	public Transform self;
	public int iTag;
	public int opacity = 255;
	public float size;
	private GUIText text;

	public AKLabel (Transform prefab, Vector3 position, string str, float fontSize)
	{
		self = (Transform)Object.Instantiate(prefab, new Vector3(0, 0, position.z), Quaternion.identity);
		text = self.guiText;
		setPosition(position);
		setString(str);
		setSize(fontSize);
	}

	public Vector2 position {
		get { return text.pixelOffset; }
	}

	public void setAnchor (TextAnchor anchor)
	{
		text.anchor = anchor;
	}

	public void setAlignment (TextAlignment alignment)
	{
		text.alignment = alignment;
	}

	public void setColor (Color color)
	{
		text.color = new Color(color.r, color.g, color.b, opacity / 255f);
	}

	public void setOpacity (int value)
	{
		opacity = value;
		setColor(text.color);
	}

	public void setActive (bool active)
	{
		self.gameObject.SetActive(active);
	}

	public void setString (string str)
	{
		text.text = str;
	}

	public void setPosition (Vector2 pos)
	{
		text.pixelOffset = pos;
	}

	public void setSize (float value)
	{
		size = value;
		text.fontSize = (int)value;
	}
}
