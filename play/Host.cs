// The example host: it does the Unity engine's part for a scene that is not written. It puts the named
// scripts on objects beside the Player and a Main Camera, fills their unset inspector fields with blank
// placeholders, runs the frame loop and feeds it commands from standard input.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	public const float Frame = 0.02f;
	static readonly System.Collections.Generic.List<MonoBehaviour> scripts = new System.Collections.Generic.List<MonoBehaviour>();

	// The Player: tagged "Player", with GUI_Game and a CharacterController; and the Main Camera.
	public static GameObject Player()
	{
		var camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioListener>();
		camera.AddComponent<AudioSource>();
		var player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<CharacterController>();
		player.AddComponent<AudioSource>();
		player.AddComponent<GUI_Game>();
		return player;
	}

	// A script on its own object, with the engine parts that scripts reach for, and placeholders in its unset fields.
	public static MonoBehaviour Put(Type script, string name = null)
	{
		GameObject g = Blank(name ?? script.Name);
		g.active = false;	// Awake and OnEnable come after the inspector fields are set, as when a scene loads.
		g.AddComponent<MeshCollider>();
		var b = (MonoBehaviour)g.AddComponent(script);
		scripts.Add(b);
		foreach (FieldInfo f in script.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
			if (f.GetValue(b) == null && (f.Attributes & FieldAttributes.NotSerialized) == 0) f.SetValue(b, Placeholder(f.FieldType, f.Name));
		g.active = true;
		return b;
	}

	public static T Put<T>(string name = null) where T : MonoBehaviour { return (T)Put(typeof(T), name); }

	static GameObject Blank(string name)
	{
		var g = new GameObject(name);
		g.AddComponent<AudioSource>();
		g.AddComponent<Animation>();
		g.AddComponent<MeshRenderer>().materials = new[] { new Material(), new Material(), new Material() };
		return g;
	}

	// A blank object, component or asset named after its field; a few entries for an array; the Player for chara and target.
	static object Placeholder(Type type, string name)
	{
		GameObject player = GameObject.FindWithTag("Player");
		if ((name == "chara" || name == "target") && player != null)
			return type == typeof(Transform) ? (object)player.transform : type == typeof(GameObject) ? player : null;
		if (type.IsArray)
		{
			Array a = Array.CreateInstance(type.GetElementType(), 12);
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
	public static void Run(TextReader input, TextWriter output)
	{
		bool over = false;
		string shown = "";
		Application.LevelLoaded += level => { output.WriteLine("LoadLevel: " + level); over = true; };
		Application.Quitted += () => { output.WriteLine("Quit"); over = true; };
		Action<int> frames = n =>
		{
			for (int i = 0; i < n && !over; i++)
			{
				Engine.Step(Frame);
				string now = string.Join(" | ", GUI.drawn);
				if (now != shown && !over) output.WriteLine("GUI: " + (shown = now));
			}
		};
		frames(1);
		for (string line; !over && (line = input.ReadLine()) != null;)
		{
			string[] w = line.Trim().Split(' ');
			string rest = string.Join(" ", w.Skip(1));
			switch (w[0])
			{
				case "key": case "button": Input.Press(rest); break;
				case "axis": Input.SetAxis(string.Join(" ", w.Skip(1).Take(w.Length - 2)), float.Parse(w.Last())); break;
				case "click": GUI.Click(rest); break;
				case "type": GUI.Type(rest); break;
				case "wait": frames((int)(float.Parse(rest) / Frame) - 1); break;
				case "send": Send(w[1], w[2], w.Length > 3 ? string.Join(" ", w.Skip(3)) : null); break;
				case "": continue;
				default: output.WriteLine("Unknown command: " + line); continue;
			}
			frames(1);
		}
		frames((int)(1 / Frame));
	}

	// The engine's part: a message to a script's object; with another object's name, a collision or trigger with it.
	public static void Send(string script, string method, string other = null)
	{
		MonoBehaviour target = scripts.Last(s => s && s.GetType().Name == script);
		GameObject with = other == null ? null : GameObject.Find(other) ?? Blank(other);
		MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		Type p = m.GetParameters().Select(x => x.ParameterType).FirstOrDefault();
		target.SendMessage(method, p == typeof(Collision) ? new Collision(with) : p == typeof(Collider) ? with.collider ?? with.AddComponent<MeshCollider>() : (object)with);
	}

	public static void Main(string[] args)
	{
		Player();
		foreach (string name in args)
		{
			Type script = typeof(GUI_Game).Assembly.GetType(name);
			if (script == null) { Console.WriteLine("No script named " + name); return; }
			Put(script);
		}
		Run(Console.In, Console.Out);
	}
}
