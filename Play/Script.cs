// Reads the input script (format in README.md) and feeds it to the driver, one line a command.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Script
{
	/// <summary>
	/// Parses with the invariant culture, so script numbers always use a dot, as in 0.5, whatever
	/// the machine's locale.
	/// </summary>
	static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	/// <summary>A fresh engine with every scene registered, then the scene loaded and its first frame run.</summary>
	public static void Start(string scene, string prefsFile = null)
	{
		// Statics are reset first, so anything Driver.Reset or Scenes.Register stores afterwards
		// is not wiped.
		FreshStatics(typeof(Monitor).Assembly);
		Driver.Reset();
		Scenes.Register();
		// A null prefsFile leaves Driver.PrefsFile as Driver.Reset left it.
		if (prefsFile != null) Driver.PrefsFile = prefsFile;
		Driver.Load(scene);
		// One step runs the loaded scene's first frame before any script command.
		Driver.Step();
	}

	/// <summary>A new launch of the game: every static field of its scripts back to its first value.</summary>
	static void FreshStatics(Assembly game)
	{
		foreach (var t in game.GetTypes())
		{
			// Open generic types are skipped, since their static fields cannot be set without
			// concrete type arguments.
			if (t.ContainsGenericParameters) continue;
			// Constants and readonly fields are left untouched; every other static goes to its
			// default, zero for value types and null for references, and then the type's static
			// constructor runs again to restore any initialisers.
			foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			if (t.TypeInitializer != null) Rerun(t.TypeInitializer);
		}
	}

	/// <summary>Runs a static constructor again (ConstructorInfo.Invoke only makes sure it ran once).</summary>
	static void Rerun(ConstructorInfo cctor)
	{
		// A dynamic method in the constructor's module, with visibility checks skipped, whose body
		// only calls the static constructor and returns; invoking it runs that constructor's body
		// again.
		var m = new System.Reflection.Emit.DynamicMethod("cctor", null, null, cctor.Module, true);
		var il = m.GetILGenerator();
		il.Emit(System.Reflection.Emit.OpCodes.Call, cctor);
		il.Emit(System.Reflection.Emit.OpCodes.Ret);
		((Action)m.CreateDelegate(typeof(Action)))();
	}

	public static void Run(TextReader input)
	{
		// Executes each line in turn until the reader returns null at end of input.
		string line;
		while ((line = input.ReadLine()) != null) Do(line);
	}

	public static void Run(params string[] lines) { foreach (var l in lines) Do(l); }

	static GameObject Obj(string name) => Driver.Find(name) ?? throw new ArgumentException("no object " + name);

	public static void Do(string line)
	{
		// A null separator array splits on any whitespace and empty entries are dropped, so "wait
		// 1.5" gives two words; blank lines and words starting with # do nothing.
		var w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return;
		switch (w[0])
		{
			case "wait": Driver.Run(F(w[1])); break;
			case "frames": Driver.Step(int.Parse(w[1])); break;
			case "screen": Driver.SetScreen(int.Parse(w[1]), int.Parse(w[2])); break;
			case "axis": Driver.SetAxis(w[1], F(w[2])); break;
			case "button": Driver.SetButton(w[1], w[2] == "down"); break;
			case "key": Driver.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1]), w[2] == "down"); break;
			case "mouse":
				Driver.SetMouse(F(w[1]), F(w[2]));
				// An optional third argument also sets mouse button 0, pressed only for down; any
				// other word counts as released.
				if (w.Length > 3) Driver.SetMouseButton(0, w[3] == "down");
				break;
			// The phase name is parsed case-insensitively, so began and Began both work.
			case "touch": Driver.SetTouch(int.Parse(w[1]), (TouchPhase)Enum.Parse(typeof(TouchPhase), w[2], true), F(w[3]), F(w[4])); break;
			// Missing y and z components default to 0.
			case "tilt": Driver.SetAcceleration(new Vector3(F(w[1]), w.Length > 2 ? F(w[2]) : 0, w.Length > 3 ? F(w[3]) : 0)); break;
			case "click": Driver.Click(Obj(w[1])); Driver.Step(); break;
			case "send":
				object arg = null;
				// A fourth word that parses as an integer is sent as that int; otherwise it is
				// looked up as an object name and, failing that, as a tag.
				if (w.Length > 3 && int.TryParse(w[3], out var k)) arg = k;
				else if (w.Length > 3) arg = Driver.Find(w[3]) ?? GameObject.FindWithTag(w[3]);
				Driver.Send(Obj(w[1]), w[2], arg); Driver.Step(); break;
			case "pref":
				// The two purchase-only keys are refused with a message; other values are stored
				// as an int when they parse as one, then as a float, and otherwise as a string of
				// all remaining words, so "pref name 3" stores int 3 and "pref name 2.5" stores
				// float 2.5.
				if (w[1] == "isAdsRemoved" || w[1] == "keysCount") Driver.Write("pref " + w[1] + " refused: only a purchase gives it");
				else if (int.TryParse(w[2], out var i)) PlayerPrefs.SetInt(w[1], i);
				else if (float.TryParse(w[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var f)) PlayerPrefs.SetFloat(w[1], f);
				else PlayerPrefs.SetString(w[1], string.Join(" ", w.Skip(2)));
				break;
			case "prefs": Driver.Write("prefs " + Driver.DumpPrefs()); break;
			case "show": Driver.Write("show " + Show(Obj(w[1]))); break;
			case "load": Driver.Load(w[1]); Driver.Step(); break;
			case "ads":
				if (w[1] == "skip") GoogleMobileAd.SkipNextVideo = true;
				else GoogleMobileAd.Offline = w[1] == "offline";
				break;
			// Any other first word throws an error that quotes the whole line.
			default: throw new ArgumentException("unknown command: " + line);
		}
	}

	public static string Show(GameObject o)
	{
		var t = o.transform;
		// Positions and angles print with at most two decimals and no trailing zeros, so 3.0
		// prints as 3.
		var s = $"{o.name} active={o.activeInHierarchy} pos=({t.position.x:0.##},{t.position.y:0.##},{t.position.z:0.##}) rot=({t.eulerAngles.x:0.##},{t.eulerAngles.y:0.##},{t.eulerAngles.z:0.##})";
		// Each extra part is appended only when the object has that component; a disabled
		// GUITexture or GUIText prints hidden in place of its texture name or text.
		if (o.GetComponent<GUITexture>() is GUITexture g) s += $" picture={(g.enabled ? g.texture?.name : "hidden")} inset=({g.pixelInset.x:0.##},{g.pixelInset.y:0.##},{g.pixelInset.width:0.##},{g.pixelInset.height:0.##})";
		if (o.GetComponent<GUIText>() is GUIText x) s += $" text=\"{(x.enabled ? x.text : "hidden")}\"";
		if (o.GetComponent<UnityEngine.UI.Text>() is UnityEngine.UI.Text u) s += $" text=\"{u.text}\"";
		if (o.GetComponent<Renderer>()?.sharedMaterial?.mainTexture is Texture m) s += $" texture={m.name}";
		return s;
	}
}
