using System;
using System.Collections.Generic;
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

	static System.Collections.Generic.Dictionary<FieldInfo, object> initial;

	/// <summary>
	/// A launch of the app: static state starts over as in a new process (the game's, and the
	/// services' stand-ins'), the saved PlayerPrefs are kept unless <paramref name="fresh"/>, and
	/// the scene is built and its first frame run.
	/// </summary>
	public static void Launch(bool fresh = true, int seed = 1) {
		if (fresh)
			PlayerPrefs.DeleteAll();
		if (initial == null)
			initial = typeof(Board).Assembly.GetTypes().Concat(typeof(Facebook.Unity.FB).Assembly.GetTypes()
					.Where(t => t.Namespace != "UnityEngine" && t.Namespace != "UnityEngine.UI" || t == typeof(Social)))
				.Where(t => !t.IsGenericTypeDefinition)
				.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
		// A value set by an initialiser comes back; an object made by one (a list, the signed-in
		// user) is made anew.
		foreach (var field in initial)
			field.Key.SetValue(null, field.Value == null || field.Value is string || field.Key.FieldType.IsValueType
				? field.Value : Activator.CreateInstance(field.Value.GetType()));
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

	/// <summary>The word labels still to find (not green), as the board shows them.</summary>
	public static string[] WordsLeft() {
		return Do("board").Split('\n').Skip(Board.GridRow).Where(l => l.StartsWith("  ") && !l.Contains("(0,170,0)"))
			.Select(l => l.Trim().Split(' ')[0].ToLower()).ToArray();
	}

	/// <summary>Every place the word reads on the board ("_" reads as any letter): start row and
	/// column, direction and the cells as shown.</summary>
	public static List<(int r, int c, string dir, string cells)> Lines(string word) {
		string[][] rows = Game.Rows().Reverse().Select(r => r.Split(' ')).ToArray();
		var lines = new List<(int, int, string, string)>();
		for (int r = 0; r < rows.Length; r++)
			for (int c = 0; c < rows[r].Length; c++)
				for (int dr = -1; dr <= 1; dr++)
					for (int dc = -1; dc <= 1; dc++) {
						string cells = "";
						for (int k = 0; k < word.Length && (dr != 0 || dc != 0); k++) {
							int rr = r + dr * k, cc = c + dc * k;
							if (rr < 0 || cc < 0 || rr >= rows.Length || cc >= rows[rr].Length
								|| rows[rr][cc] != "_" && rows[rr][cc].ToLower() != word[k].ToString())
								break;
							cells += rows[rr][cc];
						}
						if (cells.Length == word.Length)
							lines.Add((r, c, (dc > 0 ? "R" : dc < 0 ? "L" : "") + (dr > 0 ? "U" : dr < 0 ? "D" : ""), cells));
					}
		return lines;
	}

	/// <summary>The swipe command that spells the word on the board (row 0 at the bottom).</summary>
	public static string SwipeFor(string word) {
		var line = Lines(word).First();
		int dr = line.dir.Contains('U') ? 1 : line.dir.Contains('D') ? -1 : 0;
		int dc = line.dir.Contains('R') ? 1 : line.dir.Contains('L') ? -1 : 0;
		int n = word.Length - 1;
		return "swipe " + line.r + " " + line.c + " " + (line.r + dr * n) + " " + (line.c + dc * n);
	}

	public static string Texts() {
		return Do("texts");
	}

	/// <summary>Swipes every word still to find.</summary>
	public static void FindAll() {
		foreach (string word in WordsLeft())
			Do(SwipeFor(word), "wait 1");
	}
}
