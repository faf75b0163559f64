// Stand-in for the Unity engine (UnityEngine.dll): Application, Screen, Input, PlayerPrefs, Resources, WWW and scene loading.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum RuntimePlatform { IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public static class Application
	{
		public static bool isPlaying { get { return true; } }
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
		public static string dataPath { get { return AppDomain.CurrentDomain.BaseDirectory; } }
		public static string loadedLevelName { get { return SceneManagement.SceneManager.current; } }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
		public static void Quit() { Debug.Log("Application.Quit"); }
		public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
		public static AsyncOperation LoadLevelAsync(string name) { SceneManagement.SceneManager.LoadScene(name); return new AsyncOperation(); }
		public static AsyncOperation LoadLevelAdditiveAsync(string name) { SceneManagement.SceneManager.Load(name, false); return new AsyncOperation(); }
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class QualitySettings
	{
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { }
	}

	public enum KeyCode
	{
		None = 0, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52,
		A = 97, D = 100, E = 101, G = 103, J = 106, K = 107, Q = 113, S = 115, W = 119, X = 120, Z = 122,
		UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276
	}

	// No keyboard or mouse: every key is up.
	public static class Input
	{
		public static Vector3 mousePosition { get; set; }
		public static bool GetKey(KeyCode key) { return false; }
		public static bool GetKeyDown(KeyCode key) { return false; }
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier { get; set; } = "stand-in-device-0001";
	}

	// Values live in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static void SetInt(string key, int v) { values[key] = v; }
		public static void SetString(string key, string v) { values[key] = v ?? ""; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int def) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : def; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string def) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : def; }
	}

	public struct LayerMask
	{
		static readonly List<string> layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		public static int NameToLayer(string name)
		{
			if (string.IsNullOrEmpty(name)) return -1;
			int i = layers.IndexOf(name);
			if (i < 0 && layers.Count < 32) { layers.Add(name); i = layers.Count - 1; }
			return i;
		}
	}

	public class TextAsset : Object
	{
		public TextAsset() { }
		public TextAsset(string text) { this.text = text; }
		public string text { get; private set; } = "";
	}

	// Art and prefabs are not in the repository: a load gives a blank placeholder, unless the host provided a real asset for the path.
	// The game's data files stand in Folder (ROT_RESOURCES, else "Resources" beside the program) as <path>.<txt|json|csv|bytes>.
	public static class Resources
	{
		static readonly Dictionary<string, Object> provided = new Dictionary<string, Object>();
		static readonly string[] textExtensions = { ".txt", ".json", ".csv", ".bytes" };
		public static string Folder = Environment.GetEnvironmentVariable("ROT_RESOURCES") ?? System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");
		public static void Provide(string path, Object asset) { if (asset == null) provided.Remove(path); else provided[path] = asset; }
		public static Object Load(string path) { return Load(path, null); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		static Object Load(string path, Type type)
		{
			Object known;
			if (path != null && provided.TryGetValue(path, out known) && (type == null || type.IsInstanceOfType(known))) return known;
			if (path != null && (type == null || type == typeof(TextAsset) || type == typeof(Object)))
				foreach (string ext in textExtensions)
					if (System.IO.File.Exists(System.IO.Path.Combine(Folder, path + ext)))
						return new TextAsset(System.IO.File.ReadAllText(System.IO.Path.Combine(Folder, path + ext))) { name = path.Substring(path.LastIndexOf('/') + 1) };
			if (type == null) type = typeof(GameObject);
			string name = path == null ? "" : path.Substring(path.LastIndexOf('/') + 1);
			if (type == typeof(GameObject) || type == typeof(Object)) return Engine.Asset(name);
			if (typeof(Component).IsAssignableFrom(type)) return Engine.Asset(name).GetComponent(type);
			if (typeof(ScriptableObject).IsAssignableFrom(type)) return ScriptableObject.CreateInstance(type);
			return Placeholders.NewBlank(type, name);
		}
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	// A request is answered by Responder when the host sets one (null means not found), by a real GET when the URL is on
	// this machine, and otherwise fails: the stand-in does not reach outside servers.
	public class WWW
	{
		public static Func<string, string> Responder;
		readonly Task<string> task;
		string failure;

		public WWW(string url)
		{
			var r = Responder;
			if (r != null) { text = r(url); if (text_ == null) failure = "404 Not Found"; return; }
			Uri uri;
			if (Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.IsLoopback && (uri.Scheme == "http" || uri.Scheme == "https"))
				task = Task.Run(() => new System.Net.Http.HttpClient().GetStringAsync(uri));
			else failure = "no network in the stand-in: " + url;
		}
		public bool isDone { get { return task == null || task.IsCompleted; } }
		public string error
		{
			get
			{
				if (task != null && task.IsFaulted) return task.Exception.GetBaseException().Message;
				return failure;
			}
		}
		string text_;
		public string text
		{
			get { return task != null && task.Status == TaskStatus.RanToCompletion ? task.Result : text_ ?? ""; }
			private set { text_ = value; }
		}
	}

	public static class StaticBatchingUtility { public static void Combine(GameObject root) { } }

	public static class GUI
	{
		public static bool Button(Rect position, string text) { return false; }
	}
}

namespace UnityEngine.SceneManagement
{
	// A scene in the stand-in is empty: loading one records its name and, unless it is added, drops the old scene's
	// objects at the end of the frame (those marked DontDestroyOnLoad stay).
	public static class SceneManager
	{
		internal static string current = "";
		public static void LoadScene(string name) { Load(name, true); }
		internal static void Load(string name, bool single)
		{
			Debug.Log("Load scene " + name + (single ? "" : " (added)"));
			if (!single) return;
			current = name;
			Engine.UnloadScene();
		}
	}
}

namespace UnityEngine.Assertions
{
	public static class Assert
	{
		public static void IsTrue(bool condition) { if (!condition) throw new Exception("Assertion failed: value was false"); }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour { }
}
