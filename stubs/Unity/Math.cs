// Stand-in for Unity's math types (not the engine): vectors, quaternions, colours, rects, Mathf, Random.
using System;
namespace UnityEngine {
public struct Vector2 {
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
	internal static Vector2 zero => new Vector2(0, 0);
	internal static Vector2 one => new Vector2(1, 1);
	internal float sqrMagnitude => x * x + y * y;
	public static Vector2 Lerp(Vector2 a, Vector2 b, float t) { t = Mathf.Clamp01(t); return a + (b - a) * t; }
	internal static Vector2 Scale(Vector2 a, Vector2 b) => new Vector2(a.x * b.x, a.y * b.y);
	public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
	public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
	public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
	public static bool operator ==(Vector2 a, Vector2 b) => (a - b).sqrMagnitude < 1e-10f;
	public static bool operator !=(Vector2 a, Vector2 b) => !(a == b);
	public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	public override bool Equals(object o) => o is Vector2 v && x == v.x && y == v.y;
	public override int GetHashCode() => x.GetHashCode() ^ y.GetHashCode() << 2;
	public override string ToString() => $"({Mathf.F(x)}, {Mathf.F(y)})";
}

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public Vector3(float x, float y) { this.x = x; this.y = y; z = 0; }
	public static Vector3 zero => new Vector3(0, 0, 0);
	public static Vector3 one => new Vector3(1, 1, 1);
	public static Vector3 up => new Vector3(0, 1, 0);
	public static Vector3 right => new Vector3(1, 0, 0);
	public static Vector3 forward => new Vector3(0, 0, 1);
	internal static Vector3 back => new Vector3(0, 0, -1);
	public float sqrMagnitude => x * x + y * y + z * z;
	public float magnitude => Mathf.Sqrt(sqrMagnitude);
	public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }
	public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
	internal static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
	public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { t = Mathf.Clamp01(t); return a + (b - a) * t; }
	public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
	public static float Angle(Vector3 a, Vector3 b) { float d = Mathf.Sqrt(a.sqrMagnitude * b.sqrMagnitude); return d < 1e-15f ? 0 : Mathf.Acos(Mathf.Clamp(Dot(a, b) / d, -1, 1)) * Mathf.Rad2Deg; }
	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
	public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	public static Vector3 operator *(float d, Vector3 a) => new Vector3(a.x * d, a.y * d, a.z * d);
	public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
	public static bool operator ==(Vector3 a, Vector3 b) => (a - b).sqrMagnitude < 1e-10f;
	public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
	public override bool Equals(object o) => o is Vector3 v && x == v.x && y == v.y && z == v.z;
	public override int GetHashCode() => x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2;
	public override string ToString() => $"({Mathf.F(x)}, {Mathf.F(y)}, {Mathf.F(z)})";
}

public struct Vector4 {
	internal float x, y, z, w;
	internal Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	public static Vector4 zero => new Vector4(0, 0, 0, 0);
	public override string ToString() => $"({Mathf.F(x)}, {Mathf.F(y)}, {Mathf.F(z)}, {Mathf.F(w)})";
}

public struct Quaternion {
	internal float x, y, z, w;
	internal Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	public static Quaternion identity => new Quaternion(0, 0, 0, 1);
	public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
		a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
		a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
	public static Vector3 operator *(Quaternion q, Vector3 v) {
		var u = new Vector3(q.x, q.y, q.z); var t = 2f * Vector3.Cross(u, v);
		return v + q.w * t + Vector3.Cross(u, t);
	}
	public override bool Equals(object o) => o is Quaternion q && x == q.x && y == q.y && z == q.z && w == q.w;
	public override int GetHashCode() => x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2 ^ w.GetHashCode() >> 1;
	internal static float Dot(Quaternion a, Quaternion b) => a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
	internal static Quaternion Inverse(Quaternion q) { float n = Dot(q, q); return n < 1e-12f ? identity : new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n); }
	static Quaternion Norm(Quaternion q) { float n = Mathf.Sqrt(Dot(q, q)); return n < 1e-6f ? identity : new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n); }
	internal static Quaternion AngleAxis(float angle, Vector3 axis) {
		axis = axis.normalized; float h = angle * Mathf.Deg2Rad * 0.5f, s = Mathf.Sin(h);
		return new Quaternion(axis.x * s, axis.y * s, axis.z * s, Mathf.Cos(h));
	}
	public static Quaternion Euler(float x, float y, float z) => AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);
	internal static Quaternion Euler(Vector3 e) => Euler(e.x, e.y, e.z);
	public Vector3 eulerAngles {
		get {
			float sx = Mathf.Clamp(2 * (w * x - y * z), -1, 1), ex, ey, ez;
			ex = Mathf.Asin(sx);
			if (Math.Abs(sx) < 0.99999f) {
				ey = Mathf.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				ez = Mathf.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
			} else { ey = Mathf.Atan2(-2 * (x * z - w * y), 1 - 2 * (y * y + z * z)); ez = 0; }
			return new Vector3(Deg(ex), Deg(ey), Deg(ez));
		}
		set => this = Euler(value);
	}
	static float Deg(float r) { float d = Mathf.Repeat(r * Mathf.Rad2Deg, 360); return d >= 359.9999f ? 0 : d; }
	public static Quaternion LookRotation(Vector3 f) => LookRotation(f, Vector3.up);
	internal static Quaternion LookRotation(Vector3 f, Vector3 up) {
		if (f.sqrMagnitude < 1e-12f) return identity;
		var z = f.normalized; var xv = Vector3.Cross(up, z);
		if (xv.sqrMagnitude < 1e-12f) xv = Vector3.Cross(Math.Abs(z.y) < 0.9f ? Vector3.up : Vector3.right, z);
		xv = xv.normalized; var y = Vector3.Cross(z, xv);
		float m00 = xv.x, m01 = y.x, m02 = z.x, m10 = xv.y, m11 = y.y, m12 = z.y, m20 = xv.z, m21 = y.z, m22 = z.z, t = m00 + m11 + m22;
		Quaternion q;
		if (t > 0) { float s = 0.5f / Mathf.Sqrt(t + 1); q = new Quaternion((m21 - m12) * s, (m02 - m20) * s, (m10 - m01) * s, 0.25f / s); }
		else if (m00 > m11 && m00 > m22) { float s = 2 * Mathf.Sqrt(1 + m00 - m11 - m22); q = new Quaternion(0.25f * s, (m01 + m10) / s, (m02 + m20) / s, (m21 - m12) / s); }
		else if (m11 > m22) { float s = 2 * Mathf.Sqrt(1 + m11 - m00 - m22); q = new Quaternion((m01 + m10) / s, 0.25f * s, (m12 + m21) / s, (m02 - m20) / s); }
		else { float s = 2 * Mathf.Sqrt(1 + m22 - m00 - m11); q = new Quaternion((m02 + m20) / s, (m12 + m21) / s, 0.25f * s, (m10 - m01) / s); }
		return Norm(q);
	}
	internal static Quaternion FromToRotation(Vector3 a, Vector3 b) {
		a = a.normalized; b = b.normalized; float d = Vector3.Dot(a, b);
		if (d < -0.999999f) { var ax = Vector3.Cross(Vector3.right, a); if (ax.sqrMagnitude < 1e-6f) ax = Vector3.Cross(Vector3.up, a); return AngleAxis(180, ax); }
		var c = Vector3.Cross(a, b); return Norm(new Quaternion(c.x, c.y, c.z, 1 + d));
	}
	public static float Angle(Quaternion a, Quaternion b) => Mathf.Acos(Mathf.Min(Math.Abs(Dot(a, b)), 1)) * 2 * Mathf.Rad2Deg;
	public static Quaternion Lerp(Quaternion a, Quaternion b, float t) => LerpUnclamped(a, b, Mathf.Clamp01(t));
	internal static Quaternion LerpUnclamped(Quaternion a, Quaternion b, float t) {
		if (Dot(a, b) < 0) b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
		return Norm(new Quaternion(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t));
	}
	public static Quaternion Slerp(Quaternion a, Quaternion b, float t) {
		t = Mathf.Clamp01(t); float d = Dot(a, b);
		if (d < 0) { b = new Quaternion(-b.x, -b.y, -b.z, -b.w); d = -d; }
		if (d > 0.9995f) return LerpUnclamped(a, b, t);
		float th = Mathf.Acos(d), s = Mathf.Sin(th), wa = Mathf.Sin((1 - t) * th) / s, wb = Mathf.Sin(t * th) / s;
		return Norm(new Quaternion(a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb));
	}
	public override string ToString() => $"({Mathf.F(x)}, {Mathf.F(y)}, {Mathf.F(z)}, {Mathf.F(w)})";
}

public struct Color {
	public float r, g, b, a;
	public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
	public static Color white => new Color(1, 1, 1);
	public static Color black => new Color(0, 0, 0);
	public static bool operator ==(Color x, Color y) => x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
	public static bool operator !=(Color x, Color y) => !(x == y);
	public override bool Equals(object o) => o is Color c && this == c;
	public override int GetHashCode() => r.GetHashCode() ^ g.GetHashCode() << 2 ^ b.GetHashCode() >> 2 ^ a.GetHashCode() >> 1;
	public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
}

public struct Color32 {
	public byte r;
	internal byte g, b, a;
	internal Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	static byte B(float f) => (byte)Math.Round(Mathf.Clamp01(f) * 255);
	public static implicit operator Color32(Color c) => new Color32(B(c.r), B(c.g), B(c.b), B(c.a));
	public static Color32 Lerp(Color32 x, Color32 y, float t) {
		t = Mathf.Clamp01(t); byte L(byte p, byte q) => (byte)(p + (q - p) * t);
		return new Color32(L(x.r, y.r), L(x.g, y.g), L(x.b, y.b), L(x.a, y.a));
	}
	public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
}

public struct Rect {
	public float x, y, width, height;
	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	internal float xMin { get => x; set { width += x - value; x = value; } }
	internal float yMin { get => y; set { height += y - value; y = value; } }
	internal float xMax { get => x + width; set => width = value - x; }
	internal float yMax { get => y + height; set => height = value - y; }
	public Vector2 position { get => new Vector2(x, y); set { x = value.x; y = value.y; } }
	public bool Contains(Vector2 p) => p.x >= xMin && p.x < xMax && p.y >= yMin && p.y < yMax;
	internal bool Contains(Vector3 p) => Contains((Vector2)p);
	public static bool operator ==(Rect p, Rect q) => p.x == q.x && p.y == q.y && p.width == q.width && p.height == q.height;
	public static bool operator !=(Rect p, Rect q) => !(p == q);
	public override bool Equals(object o) => o is Rect r && this == r;
	public override int GetHashCode() => x.GetHashCode() ^ y.GetHashCode() << 2 ^ width.GetHashCode() >> 2 ^ height.GetHashCode() >> 1;
	public override string ToString() => $"(x:{x:F2}, y:{y:F2}, width:{width:F2}, height:{height:F2})";
}

public static class Mathf {
	public const float PI = (float)Math.PI, Rad2Deg = 180f / PI;
	internal const float Deg2Rad = PI / 180f;
	internal static string F(float f) => f.ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
	public static float Abs(float f) => Math.Abs(f);
	internal static float Min(float a, float b) => a < b ? a : b;
	public static int Min(int a, int b) => a < b ? a : b;
	public static float Clamp(float v, float a, float b) => v < a ? a : v > b ? b : v;
	public static float Clamp01(float v) => Clamp(v, 0, 1);
	public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
	internal static float LerpAngle(float a, float b, float t) { float d = Repeat(b - a, 360); if (d > 180) d -= 360; return a + d * Clamp01(t); }
	public static float MoveTowards(float c, float t, float d) => Math.Abs(t - c) <= d ? t : c + Math.Sign(t - c) * d;
	internal static float Repeat(float t, float l) => Clamp(t - Floor(t / l) * l, 0, l);
	public static float Sin(float f) => (float)Math.Sin(f);
	public static float Cos(float f) => (float)Math.Cos(f);
	internal static float Tan(float f) => (float)Math.Tan(f);
	internal static float Asin(float f) => (float)Math.Asin(f);
	internal static float Acos(float f) => (float)Math.Acos(f);
	public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
	internal static float Sqrt(float f) => (float)Math.Sqrt(f);
	internal static float Floor(float f) => (float)Math.Floor(f);
	public static float Round(float f) => (float)Math.Round(f);
	public static int RoundToInt(float f) => (int)Math.Round(f);
}

public static class Random {
	/// <summary>
	/// Unity seeds its generator from a varying value at startup; this one always starts from seed
	/// 0 (and Driver.Reset sets it back to 0), so runs repeat exactly, though the numbers differ
	/// from Unity's own sequence.
	/// </summary>
	static System.Random rng = new System.Random(0);
	internal static void InitState(int seed) { rng = new System.Random(seed); }
	/// <summary>
	/// NextDouble never returns 1, so the result lies in [a, b) here, while Unity's float Range can
	/// also return b.
	/// </summary>
	public static float Range(float a, float b) => a + (b - a) * (float)rng.NextDouble();
	public static int Range(int a, int b) => b <= a ? a : rng.Next(a, b);
}
}
