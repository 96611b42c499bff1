// Stand-in for Unity's Transform and RectTransform (not the engine): the object hierarchy with real vector and quaternion math.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine {
public enum Space { World, Self }

public class Transform : Component, IEnumerable {
	[System.NonSerialized] internal Transform _parent;
	[System.NonSerialized] internal List<Transform> kids = new List<Transform>();
	internal Vector3 lp, ls = Vector3.one;
	internal Quaternion lr = Quaternion.identity;
	public Vector3 localPosition { get => lp; set => lp = value; }
	public Quaternion localRotation { get => lr; set => lr = value; }
	public Vector3 localScale { get => ls; set => ls = value; }
	public Vector3 localEulerAngles { get => lr.eulerAngles; set => lr = Quaternion.Euler(value); }
	public Vector3 position { get => _parent == null ? lp : _parent.TransformPoint(lp); set => lp = _parent == null ? value : _parent.InverseTransformPoint(value); }
	public Quaternion rotation { get => _parent == null ? lr : _parent.rotation * lr; set => lr = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
	public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
	/// <summary>
	/// Scales multiply per axis here and the parents' rotation is ignored, where Unity's lossyScale
	/// also reflects rotation under a rotated, unevenly scaled parent.
	/// </summary>
	internal Vector3 lossyScale => _parent == null ? ls : Vector3.Scale(_parent.lossyScale, ls);
	public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }
	public Vector3 right { get => rotation * Vector3.right; set => rotation = Quaternion.FromToRotation(Vector3.right, value); }
	public Vector3 up { get => rotation * Vector3.up; set => rotation = Quaternion.FromToRotation(Vector3.up, value); }
	public Transform parent { get => _parent; set => SetParent(value); }
	internal Transform root => _parent == null ? this : _parent.root;
	public int childCount => kids.Count;
	public Transform GetChild(int i) => kids[i];
	public IEnumerator GetEnumerator() => kids.ToList().GetEnumerator();
	public Transform Find(string n) {
		var t = this;
		foreach (var p in n.Split('/')) { t = t.kids.FirstOrDefault(k => k.name == p); if (t == null) return null; }
		return t;
	}
	internal bool IsChildOf(Transform p) { for (var t = this; t != null; t = t._parent) if (t == p) return true; return false; }
	public void SetParent(Transform p) => SetParent(p, true);
	internal void SetParent(Transform p, bool worldStays) {
		if (p != null && p.IsChildOf(this)) return;
		Vector3 wp = position, ws = lossyScale; Quaternion wr = rotation;
		_parent?.kids.Remove(this); _parent = p; p?.kids.Add(this);
		if (worldStays) {
			position = wp; rotation = wr;
			if (p != null) { var s = p.lossyScale; ls = new Vector3(s.x == 0 ? ws.x : ws.x / s.x, s.y == 0 ? ws.y : ws.y / s.y, s.z == 0 ? ws.z : ws.z / s.z); } else ls = ws;
		}
		if (gameObject != null) Engine.Refresh(gameObject);
	}
	public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
	public Vector3 InverseTransformPoint(Vector3 p) { var s = lossyScale; var v = Quaternion.Inverse(rotation) * (p - position); return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z); }
	internal Vector3 TransformDirection(Vector3 d) => rotation * d;
	public void Rotate(Vector3 e, Space s = Space.Self) => Turn(Quaternion.Euler(e), s);
	public void Rotate(float x, float y, float z, Space s = Space.Self) => Turn(Quaternion.Euler(x, y, z), s);
	void Turn(Quaternion q, Space s) { if (s == Space.Self) lr = lr * q; else rotation = q * rotation; }
	public void RotateAround(Vector3 point, Vector3 axis, float angle) { var q = Quaternion.AngleAxis(angle, axis); position = point + q * (position - point); rotation = q * rotation; }
	public void LookAt(Transform t) => LookAt(t.position, Vector3.up);
	internal void LookAt(Vector3 p, Vector3 up) { var d = p - position; if (d.sqrMagnitude > 1e-12f) rotation = Quaternion.LookRotation(d, up); }
	internal void ToRect() {
		var r = new RectTransform { lp = lp, lr = lr, ls = ls, _parent = _parent, kids = kids };
		if (_parent != null) _parent.kids[_parent.kids.IndexOf(this)] = r;
		foreach (var k in kids) k._parent = r;
		var g = gameObject; g.comps[g.comps.IndexOf(this)] = r; Engine.comps[Engine.comps.IndexOf(this)] = r;
		r.gameObject = g; g.transform = r; destroyed = true;
	}
}

public class RectTransform : Transform {
	public Vector2 sizeDelta = new Vector2(100, 100), pivot = new Vector2(0.5f, 0.5f);
	internal Vector2 anchorMin = new Vector2(0.5f, 0.5f), anchorMax = new Vector2(0.5f, 0.5f);
	Vector2 Anchor() {
		// The parent's size is taken as its sizeDelta, which in Unity equals the parent's rect
		// size only when the parent's anchors coincide. A parent that is not a RectTransform gives
		// a zero offset here.
		if (!(_parent is RectTransform p)) return Vector2.zero;
		var a = anchorMin + Vector2.Scale(anchorMax - anchorMin, pivot);
		return Vector2.Scale(a - p.pivot, p.sizeDelta);
	}
	public Vector2 anchoredPosition { get => (Vector2)lp - Anchor(); set { var a = Anchor(); lp = new Vector3(value.x + a.x, value.y + a.y, lp.z); } }
}
}
