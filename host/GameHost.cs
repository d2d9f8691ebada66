using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Unity's part: registers the four scenes, loads the first, runs frames at a fixed step and turns
/// typed lines into what a player's taps do (see README).
/// </summary>
public class GameHost
{
	/// <summary>The fixed frame step in seconds.</summary>
	public const float STEP = 1f / 60f;

	public static readonly string[] SCENES = { "PreTitleScene", "TitleScene", "FieldScene", "ColorEditScene" };

	/// <summary>Set when the game calls Application.Quit.</summary>
	public bool Quit { get; private set; }

	public GameHost()
	{
		Player.SceneBuilder = scene => {
			if (!SCENES.Contains(scene)) throw new ArgumentException("no scene " + scene);
			SceneBuilder.Build(scene);
		};
		Application.quitting += () => Quit = true;
	}

	/// <summary>Loads the first scene and runs its first frame.</summary>
	public void Start()
	{
		Player.LoadSceneNow(SCENES[0]);
		Player.RunFrame(STEP);
	}

	/// <summary>Ends the program's state, as closing the app does: the next Start is a new run.</summary>
	public static void Shutdown()
	{
		Player.Reset();
		foreach (string singleton in new[] { "Global", "AudioManager", "AdMobManager", "RandomManager" }) {
			typeof(Global).Assembly.GetType(singleton).GetField("mInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}
	}

	public void Wait(float seconds)
	{
		for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds / STEP)); i++) Player.RunFrame(STEP);
	}

	/// <summary>Does what one typed line says (README: the host's lines).</summary>
	public void Execute(string line)
	{
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#")) return;
		switch (words[0]) {
		case "wait": Wait(float.Parse(words[1], CultureInfo.InvariantCulture)); return;
		case "key": Input.HoldKey(Enum.Parse<KeyCode>(words[1])); Player.RunFrame(STEP); Player.RunFrame(STEP); return;
		case "pause": Player.SendToAll("OnApplicationPause", true); return;
		case "resume": Player.SendToAll("OnApplicationPause", false); Player.RunFrame(STEP); return;
		case "screen": Console.Write(Screen()); return;
		case "set": Set(words[1], string.Join(" ", words.Skip(2))); Player.RunFrame(STEP); return;
		case "show": Console.WriteLine(words[1] + " = " + Show(words[1])); return;
		}
		Call(words[0], words.Skip(1).ToArray());
		Player.RunFrame(STEP);
	}

	/// <summary>The scene's object of a type: Type picks the first active one (else the first),
	/// Type[i] the i-th active one.</summary>
	public static Component Find(string spec)
	{
		return Find(spec, false);
	}

	/// <summary>As Find; with onScreen, only an active object (a tap reaches nothing else).</summary>
	static Component Find(string spec, bool onScreen)
	{
		int index = -1;
		int open = spec.IndexOf('[');
		if (open >= 0) {
			index = int.Parse(spec.Substring(open + 1, spec.IndexOf(']') - open - 1));
			spec = spec.Substring(0, open);
		}
		Type type = typeof(Global).Assembly.GetType(spec) ?? typeof(GameObject).Assembly.GetType(spec) ?? typeof(CUIColorPicker).Assembly.GetType(spec);
		if (type == null) throw new ArgumentException("no type " + spec);
		List<Component> all = Objects().SelectMany(o => o.GetComponents(type)).ToList();
		List<Component> active = all.Where(c => c.gameObject.activeInHierarchy).ToList();
		if (index >= 0) return active[index];
		return active.FirstOrDefault() ?? (onScreen ? null : all.FirstOrDefault()) ?? throw new ArgumentException("no " + spec + " on the screen");
	}

	public static T Find<T>(int index = -1) where T : Component
	{
		return (T)Find(typeof(T).Name + (index >= 0 ? "[" + index + "]" : ""));
	}

	static void Call(string target, string[] args)
	{
		int dot = target.LastIndexOf('.');
		Component c = Find(target.Substring(0, dot), true);
		string name = target.Substring(dot + 1);
		MethodInfo m = c.GetType().GetMethods().FirstOrDefault(x => x.Name == name && Arity(x) == args.Length)
			?? c.GetType().GetMethods().FirstOrDefault(x => x.Name == name)
			?? throw new ArgumentException("no method " + target);
		var values = new List<object>();
		int next = 0;
		foreach (ParameterInfo p in m.GetParameters()) values.Add(Convert(p.ParameterType, args, ref next));
		m.Invoke(c, values.ToArray());
	}

	static int Arity(MethodInfo m)
	{
		return m.GetParameters().Sum(p => p.ParameterType == typeof(Color) ? 3 : typeof(BaseEventData).IsAssignableFrom(p.ParameterType) ? 2 : 1);
	}

	static object Convert(Type type, string[] args, ref int next)
	{
		if (type == typeof(Color)) {
			float r = float.Parse(args[next++]), g = float.Parse(args[next++]), b = float.Parse(args[next++]);
			return new Color(r / 255f, g / 255f, b / 255f);
		}
		if (typeof(BaseEventData).IsAssignableFrom(type)) {
			float x = float.Parse(args[next++], CultureInfo.InvariantCulture), y = float.Parse(args[next++], CultureInfo.InvariantCulture);
			return new PointerEventData { position = new Vector2(x, y) };
		}
		if (type == typeof(string)) {
			string rest = string.Join(" ", args.Skip(next));
			next = args.Length;
			return rest;
		}
		string word = args[next++];
		if (type == typeof(bool)) return bool.Parse(word);
		if (type.IsEnum) return Enum.Parse(type, word);
		return System.Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
	}

	/// <summary>`set Type.FIELD.member value`: what typing or dragging does to a control.</summary>
	static void Set(string path, string value)
	{
		string[] parts = path.Split('.');
		Component c = Find(parts[0]);
		object control = c.GetType().GetField(parts[1]).GetValue(c);
		string[] args = value.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int next = 0;
		FieldInfo f = control.GetType().GetField(parts[2]);
		if (f != null) {
			f.SetValue(control, f.FieldType == typeof(string) ? value : Convert(f.FieldType, args, ref next));
			return;
		}
		PropertyInfo p = control.GetType().GetProperty(parts[2]);
		p.SetValue(control, p.PropertyType == typeof(string) ? value : Convert(p.PropertyType, args, ref next));
	}

	/// <summary>`show Type.FIELD.member` (FIELD[i] for a list's element): reads back a value that
	/// `screen` does not print.</summary>
	public static object Show(string path)
	{
		string[] parts = path.Split('.');
		object value = Find(parts[0]);
		foreach (string part in parts.Skip(1)) {
			string name = part.Split('[')[0];
			value = (object)value.GetType().GetField(name)?.GetValue(value) ?? value.GetType().GetProperty(name).GetValue(value);
			// FIELD[i]: an element of a list.
			if (part.Contains('[')) value = ((System.Collections.IList)value)[int.Parse(part.Split('[', ']')[1])];
		}
		return value;
	}

	static IEnumerable<GameObject> Objects()
	{
		foreach (GameObject root in Player.Roots()) {
			foreach (GameObject o in Walk(root)) yield return o;
		}
	}

	static IEnumerable<GameObject> Walk(GameObject o)
	{
		yield return o;
		foreach (Transform child in o.transform) {
			foreach (GameObject d in Walk(child.gameObject)) yield return d;
		}
	}

	/// <summary>What the screen shows: each active Text and each bitmap font's string, by path.</summary>
	public static string Screen()
	{
		var sb = new StringBuilder();
		foreach (GameObject o in Objects()) {
			if (!o.activeInHierarchy) continue;
			string shown = o.GetComponent<BitmapFont>() != null ? ReadFont(o) : o.GetComponent<Text>()?.text;
			if (string.IsNullOrEmpty(shown)) continue;
			sb.Append(Path(o)).Append(": ").Append(shown.Replace("\r\n", "\n").Replace("\n", "\\n")).Append('\n');
		}
		return sb.ToString();
	}

	/// <summary>A bitmap font's string read back from its glyphs' sprites (sheet index + ' ').</summary>
	public static string ReadFont(GameObject font)
	{
		var sb = new StringBuilder();
		foreach (Transform glyph in font.transform) {
			Sprite s = glyph.GetComponent<Image>()?.sprite;
			if (s == null) continue;
			sb.Append((char)(' ' + int.Parse(s.name.Substring(s.name.LastIndexOf('_') + 1))));
		}
		return sb.ToString();
	}

	static string Path(GameObject o)
	{
		return o.transform.parent == null ? o.name : Path(o.transform.parent.gameObject) + "/" + o.name;
	}
}
