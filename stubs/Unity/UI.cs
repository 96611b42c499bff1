// Stand-in for Unity's uGUI (not the engine): Canvas, Graphic, Text, RawImage, Button and vertex effects as data; text and texture changes are logged,
// and a new text's quad goes through the object's vertex effects, whose colours are logged.
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine.Events {
public delegate void UnityAction();
[System.Serializable] public class UnityEvent {
	readonly List<UnityAction> calls = new List<UnityAction>();
	public void AddListener(UnityAction a) => calls.Add(a);
	internal void Invoke() { foreach (var a in calls.ToArray()) a(); }
}
}
namespace UnityEngine.EventSystems {
public class UIBehaviour : MonoBehaviour { public virtual bool IsActive() => isActiveAndEnabled; }
}
namespace UnityEngine {
public class Canvas : Behaviour { }
public struct UIVertex {
	public Vector3 position; internal Vector3 normal; public Color32 color; internal Vector4 tangent;
	internal static UIVertex simpleVert => new UIVertex { color = Color.white, normal = Vector3.back, tangent = new Vector4(1, 0, 0, -1) };
}
}
namespace UnityEngine.UI {
using UnityEngine.EventSystems;
[RequireComponent(typeof(RectTransform))]
public class Graphic : UIBehaviour {
	public Color color = Color.white;
	public RectTransform rectTransform => transform as RectTransform;
}
public class MaskableGraphic : Graphic { }
public class Text : MaskableGraphic {
	[SerializeField] string txt = "";
	public Font font;
	public int fontSize = 14;
	public TextAnchor alignment;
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
	public Texture texture { get => tex; set { if (tex != value) Driver.Write("picture " + name + ": " + (value == null ? "none" : value.name)); tex = value; } }
}
public abstract class BaseVertexEffect : UIBehaviour { public abstract void ModifyVertices(List<UIVertex> verts); }
public class Selectable : UIBehaviour { internal bool interactable = true; }
public class Button : Selectable {
	public class ButtonClickedEvent : UnityEngine.Events.UnityEvent { }
	public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
}
}
