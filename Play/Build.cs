// Small helpers for the scene builders: objects, components with their inspector fields, blank named art.
using System;
using System.Linq;
using UnityEngine;

public static class Build
{
	public static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	public static T Add<T>(this GameObject go, Action<T> set = null) where T : Component
	{
		var c = go.AddComponent<T>();
		set?.Invoke(c);
		return c;
	}

	public static Texture2D Tex(string name) => new Texture2D(4, 4) { name = name };

	/// <summary>Pictures name1 .. nameN.</summary>
	public static Texture2D[] Texs(string name, int n) => Enumerable.Range(1, n).Select(i => Tex(name + i)).ToArray();

	public static UnityEngine.UI.Text UiText(string name, Transform parent, float x, float y, string text = "") => Obj(name, parent, x, y).Add<UnityEngine.UI.Text>(t => t.text = text);

	public static AudioClip Clip(string name) => new AudioClip(name);

	/// <summary>A GUITexture at viewport (x, y) with its pixel inset and picture, as menus hold them.</summary>
	public static GameObject Picture(string name, float x, float y, float w, float h, Transform parent = null)
	{
		var go = Obj(name, parent, x, y);
		go.Add<GUITexture>(g => { g.texture = Tex(name); g.pixelInset = new Rect(-w / 2, -h / 2, w, h); });
		return go;
	}

	public static GameObject Label(string name, float x, float y, string text = "", Transform parent = null)
	{
		var go = Obj(name, parent, x, y);
		go.Add<GUIText>(g => g.text = text);
		return go;
	}
}
