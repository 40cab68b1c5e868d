// Stand-in for Unity's engine platform parts (Input, Camera, Screen, PlayerPrefs, Resources, assets,
// renderers, Animator, AudioSource, Debug, Application, WWW, SceneManager), written for this project
// from the calls its scripts make; not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { None, Escape }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		static Queue<object> events = new Queue<object>();
		static Touch? touch;
		static KeyValuePair<KeyCode, bool>? key;

		public static void PushTouch(TouchPhase phase, Vector2 screenPixels) { events.Enqueue(new Touch { phase = phase, position = screenPixels }); }
		public static void PushKey(KeyCode code, bool down) { events.Enqueue(new KeyValuePair<KeyCode, bool>(code, down)); }
		internal static void Next()
		{
			object e = events.Count > 0 ? events.Dequeue() : null;
			touch = e as Touch?;
			key = e as KeyValuePair<KeyCode, bool>?;
		}

		/// <summary>
		/// Reports at most one touch, this frame's queued event, where Unity reports every finger
		/// down.
		/// </summary>
		public static int touchCount { get { return touch.HasValue ? 1 : 0; } }
		/// <summary>
		/// Ignores the index; with no touch, Value throws.
		/// </summary>
		public static Touch GetTouch(int index) { return touch.Value; }
		public static bool GetKeyDown(KeyCode code) { return key.HasValue && key.Value.Key == code && key.Value.Value; }
		public static bool GetKeyUp(KeyCode code) { return key.HasValue && key.Value.Key == code && !key.Value.Value; }
	}

	public static class Screen
	{
		public static int width = 1080;
		public static int height = 1920;
	}

	public class Camera : Behaviour
	{
		static List<Camera> cameras = new List<Camera>();
		public float orthographicSize = 5;
		public Camera() { cameras.Add(this); }

		public static Camera main
		{
			get {
				cameras.RemoveAll(c => c.destroyed);
				return cameras.Find(c => c.tag == "MainCamera" && c.isActiveAndEnabled);
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 cam = transform.position;
			float unit = 2 * orthographicSize / Screen.height;
			// Treats the camera as orthographic and unrotated; Unity also handles perspective and
			// rotation.
			return new Vector3(cam.x + (p.x - Screen.width / 2f) * unit, cam.y + (p.y - Screen.height / 2f) * unit, cam.z + p.z);
		}
	}

	// Kept as lines "i|s <tab> key <tab> value" (tabs, newlines and backslashes escaped).
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get {
				if (values != null) return values;
				values = new Dictionary<string, object>();
				string file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
				if (string.IsNullOrEmpty(file) || !File.Exists(file)) return values;
				foreach (string line in File.ReadAllLines(file)) {
					string[] parts = line.Split('\t');
					if (parts.Length != 3) continue;
					string k = Unescape(parts[1]), v = Unescape(parts[2]);
					values[k] = parts[0] == "i" ? (object)int.Parse(v) : v;
				}
				return values;
			}
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s) { return s.Replace("\\\\", "\0").Replace("\\t", "\t").Replace("\\n", "\n").Replace("\\r", "\r").Replace("\0", "\\"); }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value ?? ""; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteAll() { Values.Clear(); }

		public static void Save()
		{
			string file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
			if (string.IsNullOrEmpty(file)) return;
			var lines = new List<string>();
			foreach (var pair in Values)
				lines.Add((pair.Value is int ? "i" : "s") + "\t" + Escape(pair.Key) + "\t" + Escape(pair.Value.ToString()));
			File.WriteAllLines(file, lines);
		}
	}

	public static class Resources
	{
		static Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists(file) ? new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) } : null;
		}

		public static Object Load(string path, Type type)
		{
			if (type != typeof(Sprite)) return null;
			// A sprite is made for any path, so this never gives null, unlike Unity, which gives
			// null when no asset is found.
			if (!sprites.TryGetValue(path, out Sprite s)) sprites[path] = s = new Sprite { name = path };
			return s;
		}
	}

	public class TextAsset : Object { public string text = ""; }
	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class Material : Object { public Color color = Color.white; }
	public class AsyncOperation { }

	public class Renderer : Behaviour
	{
		// A property, so an Instantiate copy gets a material of its own.
		public Material material { get; set; } = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Animator : Behaviour
	{
		public string state;
		public void Play(string stateName) { state = stateName; }
		public void Play(string stateName, int layer, float normalizedTime) { state = stateName; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Nothing sounds and isPlaying stays true until Stop, where Unity clears it when the clip
		/// ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Logger
	{
		public void Log(string tag, object message) { Console.WriteLine(tag + ": " + message); }
	}

	public static class Debug
	{
		public static Logger logger = new Logger();
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum RuntimePlatform { Android, IPhonePlayer, OSXPlayer }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		/// <summary>
		/// Only prints the URL; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
		public static void Quit() { Host.QuitRequested = true; }
	}

	public class WWW
	{
		static HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };
		Task task;
		public string error;

		public WWW(string url) { task = Get(url); }
		async Task Get(string url)
		{
			try {
				using (HttpResponseMessage response = await client.GetAsync(url)) {
					// Only the status is kept; the response body is dropped.
					if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e) { error = e.Message; }
		}

		internal void Wait() { task.Wait(); }
		public static string EscapeURL(string s) { return System.Web.HttpUtility.UrlEncode(s); }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// The index is ignored; Unity loads the scene at that index.
		/// </summary>
		public static void LoadScene(int sceneBuildIndex) { Host.RequestLoad(); }
	}
}
