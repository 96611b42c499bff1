// Stand-in for Unity's uGUI (not the engine): Canvas, Graphic, Text, RawImage, Image, Button and vertex effects as data; text and texture changes are logged,
// and a new text's quad goes through the object's vertex effects, whose colours are logged.
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine.Events {
public delegate void UnityAction();
[System.Serializable] public class UnityEvent {
	readonly List<UnityAction> calls = new List<UnityAction>();
	public void AddListener(UnityAction a) => calls.Add(a);
	public void RemoveListener(UnityAction a) => calls.Remove(a);
	public void RemoveAllListeners() => calls.Clear();
	public void Invoke() { foreach (var a in calls.ToArray()) a(); }
}
}
namespace UnityEngine.EventSystems {
public class UIBehaviour : MonoBehaviour { public virtual bool IsActive() => isActiveAndEnabled; }
}
namespace UnityEngine {
public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }
public class Canvas : Behaviour { public RenderMode renderMode; public int sortingOrder; public float scaleFactor = 1; public Camera worldCamera; }
public struct UIVertex {
	public Vector3 position, normal; public Color32 color; public Vector2 uv0, uv1; public Vector4 tangent;
	public static UIVertex simpleVert => new UIVertex { color = Color.white, normal = Vector3.back, tangent = new Vector4(1, 0, 0, -1) };
}
}
namespace UnityEngine.UI {
using UnityEngine.EventSystems;
[RequireComponent(typeof(RectTransform))]
public class Graphic : UIBehaviour {
	public Color color = Color.white;
	public bool raycastTarget = true;
	public Material material;
	public RectTransform rectTransform => transform as RectTransform;
	public Canvas canvas => GetComponentInParent<Canvas>();
	public virtual void SetAllDirty() { }
	public virtual void SetVerticesDirty() { }
}
public class MaskableGraphic : Graphic { }
public class Text : MaskableGraphic {
	[SerializeField] string txt = "";
	public Font font;
	public int fontSize = 14;
	public FontStyle fontStyle;
	public TextAnchor alignment;
	public float lineSpacing = 1;
	public bool supportRichText = true, resizeTextForBestFit;
	public int resizeTextMinSize = 10, resizeTextMaxSize = 40;
	public string text { get => txt; set { value = value ?? ""; if (txt != value) { Driver.Write("text " + name + ": " + value); txt = value; Mesh(); } } }
	// The text as one quad, fontSize high (bottom left, top left, top right, bottom right).
	void Mesh() {
		var effects = GetComponents<BaseVertexEffect>();
		if (effects.Length == 0) return;
		var v = new[] { (0, 0), (0, fontSize), (fontSize, fontSize), (fontSize, 0) }.Select(p => { var u = UIVertex.simpleVert; u.position = new Vector3(p.Item1, p.Item2, 0); return u; }).ToList();
		foreach (var e in effects) e.ModifyVertices(v);
		Driver.Write("colours " + name + ": " + string.Join(", ", v.Select(u => "y" + u.position.y + " " + u.color)));
	}
}
public class RawImage : MaskableGraphic {
	[SerializeField] Texture tex;
	public Rect uvRect = new Rect(0, 0, 1, 1);
	public Texture texture { get => tex; set { if (tex != value) Driver.Write("picture " + name + ": " + (value == null ? "none" : value.name)); tex = value; } }
	public Texture mainTexture => tex;
}
public class Image : MaskableGraphic { public float fillAmount = 1; public bool preserveAspect; }
public abstract class BaseVertexEffect : UIBehaviour { public abstract void ModifyVertices(List<UIVertex> verts); }
public class Selectable : UIBehaviour { public bool interactable = true; public Graphic targetGraphic; }
public class Button : Selectable {
	public class ButtonClickedEvent : UnityEngine.Events.UnityEvent { }
	public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
}
}
