using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a fresh run of the game: an empty scene, the scripts' static state as at start-up, and the
// Player with GUI_Game standing by; it then plays through the host's frames, presses and clicks.
public abstract class Play : IDisposable
{
	protected string loaded;
	protected readonly GameObject player;

	protected Play()
	{
		Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "li3-tests", "playerprefs.txt"));
		Engine.Reset();
		foreach (Type t in typeof(GUI_Game).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour))))
		{
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral))
				f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			if (t.TypeInitializer != null) t.TypeInitializer.Invoke(null, null);
		}
		Application.LevelLoaded += Loaded;
		player = Host.Player();
	}

	void Loaded(string level) { loaded = level; }
	public void Dispose() { Application.LevelLoaded -= Loaded; }

	protected static T Put<T>(string name = null) where T : MonoBehaviour { return Host.Put<T>(name); }
	protected static void Frames(int n = 1) { for (int i = 0; i < n; i++) Engine.Step(Host.Frame); }
	protected static void Wait(float seconds) { Frames((int)Math.Ceiling(seconds / Host.Frame)); }
	protected static void Press(string name) { Input.Press(name); Frames(); }
	protected static void Click(string caption, int times = 1) { for (int i = 0; i < times; i++) { GUI.Click(caption); Frames(2); } }
	protected static bool Shows(string text) { return GUI.drawn.Any(d => d.Contains(text)); }
}
