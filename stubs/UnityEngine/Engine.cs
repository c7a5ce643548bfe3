// Stand-in for the Unity engine's player loop, messages and coroutines; not Unity's code.
// The host builds a scene with `new GameObject` and AddComponent, then calls Engine.Step for each frame.
// Engine.Reset ends the scene and starts a fresh run (time, input, PlayerPrefs re-read from disk).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static int frame;
		internal static string levelToLoad;

		// One frame: Start (with UnityScript's Main), FixedUpdate, Update, coroutines, LateUpdate, physics, OnGUI,
		// then the frame's destroys and level load. dt is real seconds; scripts see it scaled by Time.timeScale.
		public static void Step(float dt = 0.02f)
		{
			frame++;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Scripts().Where(b => !b.started).ToList())
			{
				if (b.started || !b.isEnabled || b.destroyed || !b.gameObject.activeSelf) continue;	// another script's Start hid it: it starts when shown
				b.started = true;
				Call(b, "Main");
				Call(b, "Start");
			}
			// FixedUpdate runs exactly once per frame here, even at timeScale 0. Unity runs it on
			// a fixed step, zero or more times a frame.
			foreach (MonoBehaviour b in Scripts().Where(b => b.started).ToList()) Call(b, "FixedUpdate");
			foreach (MonoBehaviour b in Scripts().Where(b => b.started).ToList()) Call(b, "Update");
			foreach (Coroutine c in coroutines.ToList()) c.Resume();
			coroutines.RemoveAll(c => c.done);
			foreach (MonoBehaviour b in Scripts().Where(b => b.started).ToList()) Call(b, "LateUpdate");
			// Rigidbodies here only move by their velocity, with no gravity or collisions, unlike
			// Unity's physics.
			foreach (Rigidbody r in Live().SelectMany(g => g.components.OfType<Rigidbody>()).ToList())
				if (!r.isKinematic) r.transform.position += r.velocity * Time.deltaTime;
			GUI.BeginPass();
			foreach (MonoBehaviour b in Scripts().Where(b => b.started).ToList()) Call(b, "OnGUI");
			GUI.EndPass();
			foreach (var d in destroyQueue.Where(d => d.Value <= Time.time).ToList())
			{
				destroyQueue.Remove(d);
				Kill(d.Key);
			}
			Input.EndFrame();
			if (levelToLoad != null)
			{
				string level = levelToLoad;
				levelToLoad = null;
				Clear();
				Application.loadedLevelName = level;
				Application.OnLevelLoad(level);
			}
		}

		// A fresh run: the scene is emptied, time and input reset, PlayerPrefs read again from disk.
		public static void Reset()
		{
			Clear();
			levelToLoad = null;
			Application.loadedLevelName = "";
			Time.time = 0;
			Time.timeScale = 1;
			Input.Reset();
			GUI.Reset();
			PlayerPrefs.Reload();
			Random.Seed(0);
		}

		static void Clear()
		{
			foreach (GameObject g in objects.ToList()) Kill(g);
			objects.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
		}

		/// <summary>
		/// Only an object's own flag counts here. A child of an inactive object still updates,
		/// unlike Unity, where it is inactive in the hierarchy.
		/// </summary>
		static IEnumerable<GameObject> Live() { return objects.Where(g => !g.destroyed && g.activeSelf); }
		static IEnumerable<MonoBehaviour> Scripts() { return Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => !b.destroyed && b.isEnabled); }

		// Awake and OnEnable for the scripts of an object that is now active, or of each active object of a copied tree.
		internal static void Wake(GameObject g, bool tree = false)
		{
			if (g.activeSelf) foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList()) Wake(b);
			if (tree) foreach (Transform child in g.transform) Wake(child.gameObject, true);
		}

		internal static void Wake(MonoBehaviour b)
		{
			if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			if (b.isEnabled && !b.destroyed) Call(b, "OnEnable");
		}

		internal static void Sleep(GameObject g)
		{
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().Where(b => b.isEnabled && b.awoken).ToList()) Call(b, "OnDisable");
			foreach (Coroutine c in coroutines.Where(c => c.owner.gameObject == g)) c.done = true;
		}

		static void Kill(Object o)
		{
			// No OnDestroy is sent here, unlike Unity, which calls it on destroyed scripts that
			// were awoken.
			if (o.destroyed) return;
			var g = o as GameObject;
			if (g != null)
			{
				foreach (Transform child in g.transform) Kill(child.gameObject);
				if (g.activeSelf) Sleep(g);
				foreach (Component c in g.components) c.destroyed = true;
				if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
				objects.Remove(g);
			}
			else
			{
				var c = (Component)o;
				if (c is MonoBehaviour && c.gameObject.activeSelf && ((MonoBehaviour)c).isEnabled) Call((MonoBehaviour)c, "OnDisable");
				c.gameObject.components.Remove(c);
			}
			o.destroyed = true;
		}

		// Copies an object with its children and components; references inside the copied tree point at the copies.
		internal static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = Root(source, parent, map);
			foreach (Component c in map.Values.OfType<Component>().ToList())
				foreach (FieldInfo f in Fields(c.GetType(), c is MonoBehaviour))
				{
					object v = f.GetValue(c);
					if (v is Object && map.ContainsKey((Object)v)) f.SetValue(c, map[(Object)v]);
					else if (v is Array)
					{
						var a = (Array)((Array)v).Clone();
						for (int i = 0; i < a.Length; i++)
							if (a.GetValue(i) is Object && map.ContainsKey((Object)a.GetValue(i))) a.SetValue(map[(Object)a.GetValue(i)], i);
						f.SetValue(c, a);
					}
				}
			return copy;
		}

		static GameObject Root(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Where(c => !(c is Transform) && !c.destroyed))
			{
				var n = (Component)Activator.CreateInstance(c.GetType());
				n.gameObject = copy;
				// Private fields of a script are not copied here, even ones Unity serializes.
				foreach (FieldInfo f in Fields(c.GetType(), c is MonoBehaviour)) f.SetValue(n, f.GetValue(c));
				if (c is Behaviour) ((Behaviour)n).isEnabled = ((Behaviour)c).isEnabled;
				copy.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in source.transform) Root(child.gameObject, copy.transform, map);
			return copy;
		}

		// What a copy takes over: a script's public fields (its inspector values), or all of an engine component's state.
		static IEnumerable<FieldInfo> Fields(Type t, bool script)
		{
			for (; t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!script || f.IsPublic) yield return f;
		}

		internal static IEnumerable<GameObject> Upwards(GameObject g)
		{
			for (Transform t = g.transform; t != null; t = t.parent) yield return t.gameObject;
		}

		internal static IEnumerable<GameObject> Downwards(GameObject g)
		{
			yield return g;
			foreach (Transform child in g.transform)
				foreach (GameObject d in Downwards(child.gameObject)) yield return d;
		}

		internal static void Send(IEnumerable<GameObject> targets, string methodName, object value)
		{
			bool received = false;
			foreach (GameObject g in targets.Where(g => !g.destroyed && g.activeSelf).ToList())
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
					if (Method(b.GetType(), methodName) != null)
					{
						received = true;
						Call(b, methodName, value);
					}
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		static MethodInfo Method(Type t, string name)
		{
			string key = t.FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
				methods[key] = m;
			}
			return m;
		}

		// Calls a script's method by name, as the engine does: the argument is dropped when the method takes none,
		// an IEnumerator is started as a coroutine, and an exception is logged without stopping the loop.
		internal static void Call(MonoBehaviour b, string methodName, object value = null)
		{
			if (Method(b.GetType(), methodName) == null) return;
			try
			{
				var routine = Invoke(b, methodName, value) as IEnumerator;
				if (routine != null) Start(b, routine);
			}
			catch (Exception e)
			{
				Debug.LogException(e is TargetInvocationException ? e.InnerException : e);
			}
		}

		internal static object Invoke(MonoBehaviour b, string methodName, object value)
		{
			MethodInfo m = Method(b.GetType(), methodName);
			if (m == null) return null;
			ParameterInfo[] p = m.GetParameters();
			return m.Invoke(b, p.Length == 0 ? null : new[] { Boo.Lang.Runtime.RuntimeServices.Coerce(value, p[0].ParameterType) });
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string name = null)
		{
			var c = new Coroutine { owner = owner, routine = routine, name = name };
			coroutines.Add(c);
			c.Next();
			return c;
		}

		// StopCoroutine(name) ends the coroutines this script started by that name.
		internal static void Stop(MonoBehaviour owner, string name)
		{
			foreach (Coroutine c in coroutines.Where(c => c.owner == owner && c.name == name)) c.done = true;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// A running coroutine. It waits one frame for null or a number, scaled time for WaitForSeconds,
	// and for a nested coroutine or a WWW to finish; it ends with its object.
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string name;
		internal bool done;
		object waitFor;
		float waitUntil;
		int frame;

		internal void Resume()
		{
			if (done) return;
			if (!owner || !owner.gameObject.activeSelf) { done = true; return; }
			if (frame == Engine.frame || Time.time < waitUntil) return;
			if (waitFor is Coroutine && !((Coroutine)waitFor).done) return;
			if (waitFor is WWW && !((WWW)waitFor).isDone) return;
			Next();
		}

		internal void Next()
		{
			frame = Engine.frame;
			waitFor = null;
			try
			{
				if (!routine.MoveNext()) { done = true; return; }
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				done = true;
				return;
			}
			object y = routine.Current;
			if (y is WaitForSeconds) waitUntil = Time.time + ((WaitForSeconds)y).seconds;
			else if (y is IEnumerator) waitFor = Engine.Start(owner, (IEnumerator)y);
			else waitFor = y;
		}
	}
}
