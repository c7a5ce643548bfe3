using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a fresh run of the game: an empty scene, the scripts' static state as at start-up, and the
// Player with GUI_Game standing by; it then plays through the host's frames, presses and clicks.
public abstract class Play : IDisposable
{
	/// <summary>
	/// Set by each level load, and null until this test loads one.
	/// </summary>
	protected string loaded;
	protected readonly GameObject player;

	protected static readonly string prefs = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "li3-tests", "playerprefs.txt");

	protected Play()
	{
		Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", prefs);
		Restart();
		Application.LevelLoaded += Loaded;
		Application.loadedLevelName = "Test Scene";
		player = Host.Player();
	}

	// A new run of the game: the scene ends and the scripts' static state is as at start-up
	// (arrays copied afresh, one copy for an array that two fields share).
	protected static void Restart()
	{
		Engine.Reset();
		// Copies are matched by reference. Two fields sharing one array get one new array, and
		// arrays that are only equal stay apart.
		var copies = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
		foreach (var f in start) f.Key.SetValue(null, Fresh(f.Value, copies));
	}

	static readonly Dictionary<FieldInfo, object> start = Snapshot();

	static Dictionary<FieldInfo, object> Snapshot()
	{
		var copies = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
		return typeof(GUI_Game).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour)))
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => Fresh(f.GetValue(null), copies));
	}

	/// <summary>
	/// Only arrays are copied, and shallowly. Any other object keeps its instance, so changes made
	/// inside it carry over to the next test.
	/// </summary>
	static object Fresh(object value, Dictionary<object, object> copies)
	{
		object copy;
		if (!(value is Array)) return value;
		// Restart clones the snapshot's copies, so the snapshot itself is never handed to the
		// game.
		if (!copies.TryGetValue(value, out copy)) copies[value] = copy = ((Array)value).Clone();
		return copy;
	}

	void Loaded(string level) { loaded = level; }
	/// <summary>
	/// Unhooking keeps a finished test from recording later loads.
	/// </summary>
	public void Dispose() { Application.LevelLoaded -= Loaded; }

	protected static T Put<T>(string name = null) where T : MonoBehaviour { return Host.Put<T>(name); }
	protected static void Frames(int n = 1) { for (int i = 0; i < n; i++) Engine.Step(Host.Frame); }
	/// <summary>
	/// Rounds up to whole frames. At a 0.5 s frame, Wait(1.2f) steps 3 frames, 1.5 s, and Wait(0)
	/// steps none.
	/// </summary>
	protected static void Wait(float seconds) { Frames((int)Math.Ceiling(seconds / Host.Frame)); }
	protected static void Press(string name) { Input.Press(name); Frames(); }
	/// <summary>
	/// Each click is followed by two frames. A count of 0 clicks nothing.
	/// </summary>
	protected static void Click(string caption, int times = 1) { for (int i = 0; i < times; i++) { GUI.Click(caption); Frames(2); } }
	// An enemy of this model that the player meets: it is admitted to a combat slot in range.
	protected static enemybhav Enemy(string model = "", string where = "", Transform parent = null)
	{
		var e = Put<enemybhav>();
		e.model = model;
		e.whereAmI = where;
		e.debris = null;
		e.gameObject.AddComponent<CharacterController>();
		e.transform.parent = parent;
		// Five units along z from the origin, with no debris to spawn.
		e.transform.position = new Vector3(0, 0, 5);
		Frames();
		return e;
	}

	// A projectile named by its damage, 100, hits the enemy; it dies by its own rules.
	protected static void Shoot(Component enemy)
	{
		enemy.SendMessage("OnCollisionEnter", new Collision(new GameObject("100") { tag = "Projectile" }));
		// Three frames let the death play out.
		Frames(3);
	}

	protected static void Kill(string model, string where = "", Transform parent = null) { Shoot(Enemy(model, where, parent)); }

	// A press that starts nothing: the script plays no sound for it.
	protected static bool PressPlaysNothing(Component script, string name = "Fire3") { script.audio.lastOneShot = null; Press(name); return script.audio.lastOneShot == null; }

	/// <summary>
	/// A substring of anything drawn in the last frame counts.
	/// </summary>
	protected static bool Shows(string text) { return GUI.drawn.Any(d => d.Contains(text)); }
}
