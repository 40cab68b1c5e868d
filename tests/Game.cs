using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the start does (its scene builder, its commands) and reads what it shows.
/// </summary>
static class Game {

	/// <summary>
	/// A launch of the app: static state starts over as in a new process (the game's, and the
	/// services' stand-ins'), the saved PlayerPrefs are kept unless <paramref name="fresh"/>, and
	/// the scene is built and its first frame run.
	/// </summary>
	public static void Launch(bool fresh = true, int seed = 1) {
		if (fresh)
			PlayerPrefs.DeleteAll();
		foreach (Type t in typeof(Board).Assembly.GetTypes().Concat(typeof(Facebook.Unity.FB).Assembly.GetTypes()
				.Where(t => t.Namespace != "UnityEngine" && t.Namespace != "UnityEngine.UI" || t == typeof(Social)))) {
			if (t.IsGenericTypeDefinition)
				continue;
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly)
					f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			t.TypeInitializer?.Invoke(null, null);
		}
		Time.timeScale = 1;
		UnityEngine.Random.InitState(seed);
		Host.QuitRequested = false;
		Host.SetSceneBuilder(Scene.Build);
		Capture(() => { Host.LoadScene(); Host.Frame(); });
	}

	/// <summary>Runs the start's commands, one a line, and returns all that they printed.</summary>
	public static string Do(params string[] lines) {
		return Capture(() => { foreach (string line in lines) Commands.Run(line); });
	}

	static string Capture(Action run) {
		TextWriter was = Console.Out, wasError = Console.Error;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Console.SetError(output);
		try {
			run();
		} finally {
			Console.SetOut(was);
			Console.SetError(wasError);
		}
		// A command that fails, or a script that throws in a frame, fails the test.
		Assert.DoesNotContain("error:", output.ToString());
		Assert.DoesNotContain("Exception", output.ToString());
		return output.ToString();
	}

	public static T Get<T>(string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	public static bool Active(string name) {
		return Do("active " + name).Contains(": active");
	}

	public static int Int(string key) {
		return PlayerPrefs.GetInt(key);
	}

	public static string Text(GameObject go) {
		return go.GetComponent<UnityEngine.UI.Text>().text;
	}

	public static Board Board {
		get { return Get<Board>("Board"); }
	}

	/// <summary>The grid as the board shows it, top row first.</summary>
	public static string[] Rows() {
		return Do("board").Split('\n').Take(Board.GridRow).Select(r => r.Trim()).ToArray();
	}
}
