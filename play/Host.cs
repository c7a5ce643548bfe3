// The example host: it does the Unity engine's part for a scene that is not written. It puts the named
// scripts on objects beside the Player and a Main Camera, fills their unset inspector fields with blank
// placeholders, lets commands from standard input build the rest of the scene, and runs the frame loop.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Host
{
	public const float Frame = 0.02f;
	static readonly System.Collections.Generic.List<MonoBehaviour> scripts = new System.Collections.Generic.List<MonoBehaviour>();
	// The objects the host made, found by name; and, while the scene is set up, those that wake when it starts.
	static readonly System.Collections.Generic.List<GameObject> made = new System.Collections.Generic.List<GameObject>();
	static readonly System.Collections.Generic.List<GameObject> waiting = new System.Collections.Generic.List<GameObject>();
	static readonly System.Collections.Generic.HashSet<GameObject> asleep = new System.Collections.Generic.HashSet<GameObject>();
	static bool setup;

	// The Player: tagged "Player", with GUI_Game, a CharacterController and the AudioListener; and the Main Camera.
	public static GameObject Player()
	{
		var camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioListener>();
		camera.AddComponent<AudioSource>();
		var player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<CharacterController>();
		player.AddComponent<AudioSource>();
		player.AddComponent<AudioListener>();
		scripts.Add(player.AddComponent<GUI_Game>());
		made.Add(camera);
		made.Add(player);
		return player;
	}

	// Scripts on one object, with the engine parts that scripts reach for, and placeholders in their unset fields.
	public static MonoBehaviour Put(Type script, string name = null) { return Put(new[] { script }, name); }

	public static T Put<T>(string name = null) where T : MonoBehaviour { return (T)Put(typeof(T), name); }

	static MonoBehaviour Put(Type[] types, string name)
	{
		GameObject g = Blank(name ?? types[0].Name);
		g.active = false;	// Awake and OnEnable come after the inspector fields are set, as when a scene loads.
		MonoBehaviour first = types.Select(t => Attach(g, t)).ToList()[0];
		Wake(g);
		return first;
	}

	static MonoBehaviour Attach(GameObject g, Type script)
	{
		var b = (MonoBehaviour)g.AddComponent(script);
		scripts.Add(b);
		foreach (FieldInfo f in script.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
			if (f.GetValue(b) == null && (f.Attributes & FieldAttributes.NotSerialized) == 0) f.SetValue(b, Placeholder(f.FieldType, f.Name));
		return b;
	}

	// While the scene is set up, its scripts' objects wake together when it starts, with a MeshCollider
	// unless the scene gave them a collider.
	static void Wake(GameObject g) { if (setup) waiting.Add(g); else Activate(g); }

	static void Activate(GameObject g)
	{
		if (!g.collider) g.AddComponent<MeshCollider>();
		if (!asleep.Contains(g)) g.active = true;
	}

	// A blank object; one whose name says it is a camera has a Camera.
	static GameObject Blank(string name)
	{
		var g = new GameObject(name);
		made.Add(g);
		g.AddComponent<AudioSource>();
		g.AddComponent<Animation>();
		g.AddComponent<MeshRenderer>().materials = Enumerable.Range(0, 8).Select(i => new Material()).ToArray();
		if (name.IndexOf("cam", StringComparison.OrdinalIgnoreCase) >= 0) g.AddComponent<Camera>();
		return g;
	}

	// A blank object, component or asset named after its field; 25 entries for an array; the Player for chara and target.
	static object Placeholder(Type type, string name)
	{
		GameObject player = GameObject.FindWithTag("Player");
		if ((name == "chara" || name == "target") && player != null)
			return type == typeof(Transform) ? (object)player.transform : type == typeof(GameObject) ? player : null;
		if (type.IsArray)
		{
			Array a = Array.CreateInstance(type.GetElementType(), 25);
			for (int i = 0; i < a.Length; i++) a.SetValue(type.GetElementType().IsValueType ? null : Placeholder(type.GetElementType(), name + " " + i), i);
			return a;
		}
		if (type == typeof(string)) return name;
		if (type == typeof(GUIStyle)) return new GUIStyle();
		if (type == typeof(GameObject)) return Blank(name);
		if (type == typeof(Transform)) return Blank(name).transform;
		if (typeof(Component).IsAssignableFrom(type)) { GameObject g = Blank(name); return g.GetComponent(type) ?? g.AddComponent(type); }
		if (typeof(UnityEngine.Object).IsAssignableFrom(type)) { var o = (UnityEngine.Object)Activator.CreateInstance(type); o.name = name; return o; }
		return null;
	}

	// Runs commands, one a line, printing what the GUI shows when it changes and where the game goes.
	// Scene commands take no frame; the scene starts at the first command that does. Once a level loads
	// or the game quits, only print is still read.
	public static void Run(TextReader input, TextWriter output)
	{
		string level = null;
		bool quit = false;
		string shown = "";
		Application.LevelLoaded += name => level = name;
		Application.Quitted += () => quit = true;
		Action<int> frames = n =>
		{
			setup = false;
			foreach (GameObject g in waiting) Activate(g);
			waiting.Clear();
			asleep.Clear();
			for (int i = 0; i < n && level == null && !quit; i++)
			{
				Engine.Step(Frame);
				string now = string.Join(" | ", GUI.drawn);
				if (now != shown) output.WriteLine("GUI: " + (shown = now));
				if (level != null) output.WriteLine("LoadLevel: " + level);
				if (quit) output.WriteLine("Quit");
			}
		};
		for (string line; (line = input.ReadLine()) != null;)
		{
			string[] w = line.Trim().Split(' ');
			string rest = string.Join(" ", w.Skip(1));
			if ((level != null || quit) && w[0] != "print") continue;
			try
			{
				switch (w[0])
				{
					case "key": case "button": Input.Press(rest); break;
					case "axis": Input.SetAxis(string.Join(" ", w.Skip(1).Take(w.Length - 2)), float.Parse(w.Last(), CultureInfo.InvariantCulture)); break;
					case "click":
						if (w.Length > 2 && w[1].StartsWith("#")) GUI.Click(string.Join(" ", w.Skip(2)), int.Parse(w[1].Substring(1)));
						else GUI.Click(rest);
						break;
					case "type": GUI.Type(rest); break;
					case "slide": GUI.Slide(w.Skip(1).Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray()); break;
					case "wait": frames((int)(float.Parse(rest, CultureInfo.InvariantCulture) / Frame) - 1); break;
					case "send": Send(w.Skip(1).ToArray()); break;
					case "object": Make(rest); continue;
					case "add": Add(string.Join(" ", w.Skip(1).Take(w.Length - 2)), w.Last()); continue;
					case "set": Path(rest.Substring(0, rest.IndexOf('=')).Trim(), rest.Substring(rest.IndexOf('=') + 1).Trim()); continue;
					case "print": output.WriteLine(rest + " = " + Show(Path(rest))); continue;
					case "level": Application.loadedLevelName = rest; continue;
					case "": continue;
					default: output.WriteLine("Unknown command: " + line); continue;
				}
			}
			catch (Exception e)
			{
				output.WriteLine("Command error: " + line + ": " + (e is TargetInvocationException ? e.InnerException : e).Message);
				continue;
			}
			frames(1);
		}
		frames((int)(1 / Frame));
	}

	// The object with this name that the host made last, or one the game has.
	static GameObject Named(string name) { return made.LastOrDefault(g => g && g.name == name) ?? GameObject.Find(name); }

	// The scripts on the object with this name, or else the scripts of this class, the last one first.
	static MonoBehaviour[] Scripts(string name)
	{
		GameObject g = Named(name);
		return g ? g.GetComponents(typeof(MonoBehaviour)).Cast<MonoBehaviour>().ToArray() : scripts.Where(s => s && s.GetType().Name == name).Reverse().ToArray();
	}

	// object NAME [tag TAG] [at X Y Z] [in PARENT]: makes the object, or takes the one of that name, and places it.
	static void Make(string command)
	{
		Match m = Regex.Match(command, @"^(?<name>.+?)(?: tag (?<tag>.+?))?(?: at (?<at>\S+ \S+ \S+))?(?: in (?<in>.+))?$");
		GameObject g = Named(m.Groups["name"].Value) ?? Blank(m.Groups["name"].Value);
		if (m.Groups["tag"].Success) g.tag = m.Groups["tag"].Value;
		if (m.Groups["in"].Success) g.transform.parent = (Named(m.Groups["in"].Value) ?? Blank(m.Groups["in"].Value)).transform;
		if (m.Groups["at"].Success) g.transform.position = (Vector3)Value(m.Groups["at"].Value, typeof(Vector3));
	}

	// add NAME COMPONENT: an engine component, or a game script with placeholders in its unset fields.
	static void Add(string name, string component)
	{
		GameObject g = Named(name) ?? Blank(name);
		Type t = typeof(GUI_Game).Assembly.GetType(component) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + component);
		if (t == null || !typeof(Component).IsAssignableFrom(t)) throw new ArgumentException("no component named " + component);
		if (!typeof(MonoBehaviour).IsAssignableFrom(t)) { g.AddComponent(t); return; }
		g.active = false;
		Attach(g, t);
		Wake(g);
	}

	// TARGET.MEMBER[.MEMBER...], each a field or property, with [I] for an array's entry. TARGET is a class
	// (a game script's statics, or the engine's, such as Time), or an object's name or a script class:
	// its scripts' fields, else the object's own (active, transform, renderer...). With text, the last is set.
	static object Path(string path, string text = null)
	{
		string[] parts = path.Split('.');
		if (parts.Length < 2) throw new ArgumentException("give TARGET.MEMBER");
		const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic;
		Func<Type, string, BindingFlags, MemberInfo> member = (t, name, kind) => (MemberInfo)t.GetField(name, kind | all) ?? t.GetProperty(name, kind | all);
		string first = Regex.Replace(parts[1], @"\[\d+\]$", "");
		Type type = typeof(GUI_Game).Assembly.GetType(parts[0]) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + parts[0]);
		object owner = null;
		if (type == null || member(type, first, BindingFlags.Static) == null)
		{
			GameObject g = Named(parts[0]);
			owner = (object)Scripts(parts[0]).FirstOrDefault(b => member(b.GetType(), first, BindingFlags.Instance) != null)
				?? (g && member(typeof(GameObject), first, BindingFlags.Instance) != null ? g : null);
			if (owner == null) throw new ArgumentException(!g && made.Any(o => o.name == parts[0]) ? parts[0] + " was destroyed" : "nothing named " + parts[0] + " has " + first);
		}
		for (int i = 1; ; i++)
		{
			Match m = Regex.Match(parts[i], @"^(?<name>\w+)(?:\[(?<i>\d+)\])?$");
			MemberInfo f = member(owner == null ? type : owner.GetType(), m.Groups["name"].Value, owner == null ? BindingFlags.Static : BindingFlags.Instance);
			if (f == null) throw new ArgumentException("no " + parts[i] + " in " + path);
			Type ft = f is FieldInfo ? ((FieldInfo)f).FieldType : ((PropertyInfo)f).PropertyType;
			bool last = i == parts.Length - 1, entry = m.Groups["i"].Success;
			if (last && text != null && !entry)
			{
				object value = Value(text, ft);
				// While the scene is set up, a hidden object stays asleep when the scene starts.
				if (owner is GameObject && f.Name == "active" && waiting.Contains((GameObject)owner))
				{
					if ((bool)value) asleep.Remove((GameObject)owner); else asleep.Add((GameObject)owner);
				}
				else if (f is FieldInfo) ((FieldInfo)f).SetValue(owner, value); else ((PropertyInfo)f).SetValue(owner, value);
				return null;
			}
			object v = f is FieldInfo ? ((FieldInfo)f).GetValue(owner) : ((PropertyInfo)f).GetValue(owner);
			if (entry && last && text != null) { ((Array)v).SetValue(Value(text, ft.GetElementType()), int.Parse(m.Groups["i"].Value)); return null; }
			if (entry) v = ((Array)v).GetValue(int.Parse(m.Groups["i"].Value));
			if (last) return v;
			owner = v;
			if (owner == null) throw new ArgumentException(parts[i] + " is null in " + path);
		}
	}

	// An array as "a, b", an object by its name ("null" once destroyed).
	static string Show(object v)
	{
		return v is Array ? string.Join(", ", ((Array)v).Cast<object>().Select(Show)) : v is UnityEngine.Object ? ((UnityEngine.Object)v ? ((UnityEngine.Object)v).name : "null") : v == null ? "null" : "" + v;
	}

	// A value from text: a number, true/false, text, "x y z" for a vector or colour, "a, b" for an array;
	// else the object of that name (made blank if there is none), as a collision, trigger or component.
	static object Value(string text, Type type)
	{
		if (text == null || type == null) return null;
		if (type == typeof(string)) return text;
		if (type.IsPrimitive) return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		if (type == typeof(object))	// an untyped parameter: a number or true/false, else an object
		{
			int i;
			float x;
			bool b;
			if (int.TryParse(text, out i)) return i;
			if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out x)) return x;
			if (bool.TryParse(text, out b)) return b;
		}
		if (type.IsArray)
		{
			string[] items = text.Split(new[] { ", " }, StringSplitOptions.None);
			Array a = Array.CreateInstance(type.GetElementType(), items.Length);
			for (int i = 0; i < items.Length; i++) a.SetValue(Value(items[i], type.GetElementType()), i);
			return a;
		}
		if (type == typeof(Vector3) || type == typeof(Color))
		{
			float[] n = text.Split(' ').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
			return type == typeof(Vector3) ? (object)new Vector3(n[0], n[1], n[2]) : new Color(n[0], n[1], n[2], n.Length > 3 ? n[3] : 1);
		}
		if (typeof(UnityEngine.Object).IsAssignableFrom(type) && !typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))
			return Placeholder(type, text);	// an asset: a blank one with that name
		GameObject g = Named(text) ?? Blank(text);
		if (type == typeof(Collision)) return new Collision(g);
		if (type == typeof(ControllerColliderHit)) return new ControllerColliderHit(g);
		if (type == typeof(Collider)) return g.collider ?? g.AddComponent<MeshCollider>();
		if (typeof(Component).IsAssignableFrom(type)) return g.GetComponent(type);
		return g;
	}

	// The engine's part: TARGET METHOD [ARGUMENT], a message to the object of TARGET (which may hold spaces),
	// its argument read as the method's parameter type.
	static void Send(string[] words)
	{
		for (int k = 1; k < words.Length; k++)
		{
			string target = string.Join(" ", words.Take(k)), method = words[k];
			MonoBehaviour[] on = Scripts(target);
			MethodInfo m = on.Select(s => s.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.Where(x => x.Name == method && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault()).FirstOrDefault(x => x != null);
			if (m == null) continue;
			ParameterInfo p = m.GetParameters().FirstOrDefault();
			string argument = words.Length > k + 1 ? string.Join(" ", words.Skip(k + 1)) : null;
			on.First(s => m.DeclaringType.IsInstanceOfType(s)).SendMessage(method, p == null ? null : Value(argument, p.ParameterType));
			return;
		}
		throw new ArgumentException("no live script there has that method");
	}

	public static void Main(string[] args)
	{
		Engine.Reset();
		Player();
		setup = true;
		foreach (string name in args)
		{
			Type[] types = name.Split('+').Select(n => typeof(GUI_Game).Assembly.GetType(n)).ToArray();
			if (types.Contains(null)) { Console.WriteLine("No script named " + name); return; }
			Put(types, null);
		}
		Run(Console.In, Console.Out);
	}
}
