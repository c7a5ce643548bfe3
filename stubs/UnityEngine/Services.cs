// Stand-in for the Unity engine's services: Time, Screen, Application, PlayerPrefs, Debug and WWW,
// written from the game's calls; not Unity's code.
// PlayerPrefs live in a file that lasts between runs: $UNITY_PLAYERPREFS, else the user's application data.
// WWW never reaches the internet: file:// URLs are read from disk, other URLs go to $UNITY_WWW_HOST
// (a server on this machine, e.g. http://127.0.0.1:8080) with their path kept, and without it fail at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public enum RuntimePlatform { OSXPlayer, WindowsPlayer, LinuxPlayer }

	public static class Application
	{
		// The current level; the host names the scene it builds.
		public static string loadedLevelName { get; set; } = "";
		public static bool isEditor { get { return false; } }
		public static RuntimePlatform platform
		{
			get
			{
				return RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? RuntimePlatform.WindowsPlayer
					: RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
			}
		}

		// The host hears of a level load (after the scene has ended) and of Quit.
		public static event Action<string> LevelLoaded;
		public static event Action Quitted;

		public static void LoadLevel(string name)
		{
			if (string.IsNullOrEmpty(name)) Debug.LogError("Level '' couldn't be loaded: there is no level without a name.");
			else Engine.levelToLoad = name;
		}
		public static void Quit() { if (Quitted != null) Quitted(); }
		internal static void OnLevelLoad(string name) { if (LevelLoaded != null) LevelLoaded(name); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string FilePath
		{
			get
			{
				return Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS")
					?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LEGO Island 3", "playerprefs.txt");
			}
		}

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(FilePath))
						foreach (string line in File.ReadAllLines(FilePath).Where(l => l.Contains('\t')))
							values[Uri.UnescapeDataString(line.Split('\t')[0])] = Uri.UnescapeDataString(line.Split('\t')[1]);
				}
				return values;
			}
		}

		internal static void Reload() { values = null; }

		static void Set(string key, string value)
		{
			Values[key] = value;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			File.WriteAllLines(FilePath, Values.Select(v => Uri.EscapeDataString(v.Key) + "\t" + Uri.EscapeDataString(v.Value)));
		}

		public static int GetInt(string key) { string v; int i; return Values.TryGetValue(key, out v) && int.TryParse(v, out i) ? i : 0; }
		public static string GetString(string key) { string v; return Values.TryGetValue(key, out v) ? v : ""; }
		public static void SetInt(string key, int value) { Set(key, value.ToString()); }
		public static void SetString(string key, string value) { Set(key, value); }
	}

	// Writes the log to standard output; a line that repeats the one before is collapsed.
	public static class Debug
	{
		static string last;
		static void Write(string line) { if (line != last) Console.WriteLine(last = line); }
		public static void Log(object message) { Write("" + message); }
		public static void LogError(object message) { Write("Error: " + message); }
		public static void LogException(Exception exception) { Write("Exception: " + exception.GetType().Name + ": " + exception.Message + (exception.StackTrace ?? "").Split('\n').FirstOrDefault()); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public sealed class WWW
	{
		readonly Task<string> request;
		readonly string url;

		public WWW(string url)
		{
			this.url = url;
			string host = Environment.GetEnvironmentVariable("UNITY_WWW_HOST");
			if (url.StartsWith("file://")) request = Task.Run(() => File.ReadAllText(new Uri(url).LocalPath));
			else if (string.IsNullOrEmpty(host)) request = Task.FromException<string>(new InvalidOperationException("There is no internet here: set UNITY_WWW_HOST to a server on this machine."));
			else request = new HttpClient().GetStringAsync(host.TrimEnd('/') + new Uri(url).PathAndQuery);
		}

		public bool isDone { get { return request.IsCompleted; } }
		public string error { get { return request.IsFaulted ? request.Exception.InnerException.Message : null; } }
		public string data { get { return request.IsCompletedSuccessfully ? request.Result : ""; } }
		public string text { get { return data; } }
		public AudioClip audioClip { get { return new AudioClip { name = url }; } }
	}
}
