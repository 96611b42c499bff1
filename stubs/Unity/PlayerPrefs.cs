// Stand-in for Unity's PlayerPrefs (not the engine): an in-memory store, saved to the Driver's PrefsFile when one is set
// (the file does not load isAdsRemoved, which only a purchase gives).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
namespace UnityEngine {
public static class PlayerPrefs {
	internal static SortedDictionary<string, object> store = new SortedDictionary<string, object>(System.StringComparer.Ordinal);
	internal static string file;
	static readonly CultureInfo C = CultureInfo.InvariantCulture;
	internal static void Load() {
		store.Clear();
		if (file == null || !File.Exists(file)) return;
		foreach (var l in File.ReadAllLines(file)) {
			var p = l.Split('\t'); if (p.Length < 3 || p[0] == "isAdsRemoved") continue;
			var v = string.Join("\t", p.Skip(2));
			store[p[0]] = p[1] == "i" ? int.Parse(v, C) : p[1] == "f" ? float.Parse(v, C) : (object)v;
		}
	}
	internal static void Save() {
		if (file != null) File.WriteAllLines(file, store.Select(kv => kv.Key + "\t" + (kv.Value is int i ? "i\t" + i.ToString(C) : kv.Value is float f ? "f\t" + f.ToString("R", C) : "s\t" + kv.Value)));
	}
	/// <summary>
	/// Every change rewrites the whole file at once, where Unity keeps changes in memory until
	/// PlayerPrefs.Save or quit.
	/// </summary>
	static void Set(string k, object v) { store[k] = v; Save(); }
	public static void SetInt(string k, int v) => Set(k, v);
	public static void SetFloat(string k, float v) => Set(k, v);
	public static void SetString(string k, string v) => Set(k, v ?? "");
	public static int GetInt(string k, int d = 0) => store.TryGetValue(k, out var v) && v is int i ? i : d;
	public static string GetString(string k, string d = "") => store.TryGetValue(k, out var v) && v is string s ? s : d;
	public static bool HasKey(string k) => store.ContainsKey(k);
	public static void DeleteKey(string k) { store.Remove(k); Save(); }
}
}
