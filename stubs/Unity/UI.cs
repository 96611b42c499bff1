// Stand-in for Unity's uGUI (not the engine): Canvas, Graphic, Text, RawImage, Button and vertex effects as data; text and texture changes are logged.
using System.Collections.Generic;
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
	public string text { get => txt; set { value = value ?? ""; if (txt != value) Driver.Write("text " + name + ": " + value); txt = value; } }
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
