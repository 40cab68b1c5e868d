using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's side: each typed line becomes what a finger or a wired UI button does, then a few
/// frames run so its effects settle. Answers and everything the game prints go to standard output.
/// </summary>
public static class Commands {

	static Dictionary<string, string> usage = new Dictionary<string, string> {
		["call"] = "call OBJECT METHOD [ARG]", ["click"] = "click OBJECT", ["swipe"] = "swipe R1 C1 R2 C2",
		["key"] = "key escape", ["wait"] = "wait SECONDS", ["active"] = "active OBJECT", ["pref"] = "pref KEY" };

	public static void Run(string line) {
		string[] a = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0 || a[0].StartsWith("#"))
			return;
		if (usage.TryGetValue(a[0], out string u) && a.Length < u.Split(' ').Count(w => !w.StartsWith("["))) {
			Console.WriteLine("usage: " + u);
			return;
		}
		try {
			switch (a[0]) {
			case "call": Call(Active(a[1]), a[2], a.Length > 3 ? string.Join(" ", a.Skip(3)) : null); break;
			case "click": (Active(a[1]).GetComponent<Button>() ?? throw new Exception(a[1] + " has no Button")).onClick.Invoke(); break;
			case "swipe": Swipe(int.Parse(a[1]), int.Parse(a[2]), int.Parse(a[3]), int.Parse(a[4])); break;
			case "key":
				if (a[1] != "escape")
					throw new Exception("unknown key: " + a[1]);
				Input.PushKey(KeyCode.Escape, true);
				Host.Frame();
				Input.PushKey(KeyCode.Escape, false);
				Host.Frame();
				break;
			case "wait": Host.Run(float.Parse(a[1], CultureInfo.InvariantCulture)); return;
			case "board": PrintBoard(); return;
			case "texts": Texts(); return;
			case "active":
				GameObject go = All().FirstOrDefault(g => g.name == a[1]);
				Console.WriteLine(a[1] + ": " + (go == null ? "not found" : go.activeInHierarchy ? "active" : "inactive"));
				return;
			case "pref":
				string s = PlayerPrefs.GetString(a[1]);
				Console.WriteLine(a[1] + ": " + (s != "" ? s : PlayerPrefs.GetInt(a[1]).ToString()));
				return;
			default: Console.WriteLine("unknown command: " + a[0]); return;
			}
			Host.Run(0.1f);
		} catch (Exception e) {
			if (e is TargetInvocationException && e.InnerException != null)
				e = e.InnerException;
			// Where it broke, when that is in the game's scripts.
			Type where = e.TargetSite?.DeclaringType;
			string at = where?.Assembly == typeof(Board).Assembly ? " in " + where.Name + "." + e.TargetSite.Name : "";
			Console.WriteLine("error: " + (e.GetType() == typeof(Exception) ? "" : e.GetType().Name + at + ": ") + e.Message);
		}
	}

	static GameObject Active(string name) {
		GameObject go = GameObject.Find(name);
		if (go == null)
			throw new Exception("no active object " + name);
		return go;
	}

	// Calls the public method of the object's game script that has it, as a button wired in the
	// Inspector does.
	static void Call(GameObject go, string method, string arg) {
		MethodInfo get = typeof(GameObject).GetMethod("GetComponent", Type.EmptyTypes);
		foreach (Type t in typeof(Board).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour)))) {
			MethodInfo m = t.GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1));
			object c = m == null ? null : get.MakeGenericMethod(t).Invoke(go, null);
			if (c == null)
				continue;
			object[] args = null;
			if (arg != null) {
				object value = int.TryParse(arg, out int n) ? n : arg;
				args = new[] { Convert.ChangeType(value, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
			}
			m.Invoke(c, args);
			return;
		}
		throw new Exception(go.name + " has no method " + method + (arg == null ? " without argument" : " with one argument"));
	}

	// One finger from gem (r1, c1) to gem (r2, c2), row 0 at the bottom: Began on the start gem,
	// Moved to where Board's rules (TouchAngle, AddLetters) stop at the end gem, Ended.
	static void Swipe(int r1, int c1, int r2, int c2) {
		int dr = Math.Sign(r2 - r1), dc = Math.Sign(c2 - c1);
		Board board = Active("Board").GetComponent<Board>();
		Gem start = Gem(board, r1, c1), end = Gem(board, r2, c2);
		float s = Math.Abs(Gem(board, 0, 1).xCoor - Gem(board, 0, 0).xCoor);
		float x = start.xCoor, y = start.yCoor;
		if (dr == 0)
			x = end.xCoor + .25f + dc * s / 2;
		else
			y = end.yCoor + .25f + dr * s / 2;
		if (dr != 0 && dc != 0) {
			float d = Math.Abs(y - start.yCoor);
			x = start.xCoor + dc * d;
			y = start.yCoor + dr * d;
		}
		// Off the eight directions the finger stops on the end gem.
		if (dr != 0 && dc != 0 && Math.Abs(r2 - r1) != Math.Abs(c2 - c1)) {
			x = end.xCoor;
			y = end.yCoor;
		}
		Touch(TouchPhase.Began, start.xCoor, start.yCoor);
		Touch(TouchPhase.Moved, x, y);
		Touch(TouchPhase.Ended, x, y);
	}

	static Gem Gem(Board board, int row, int col) {
		if (row < 0 || col < 0 || row >= board.GridRow || col >= board.GridCol)
			throw new Exception("no gem at " + row + " " + col);
		return Board.gems[row * board.GridCol + col];
	}

	// World to screen pixels: the inverse of the orthographic camera's ScreenToWorldPoint.
	static void Touch(TouchPhase phase, float x, float y) {
		Camera cam = Camera.main;
		float k = Screen.height / (2 * cam.orthographicSize);
		Vector3 c = cam.transform.position;
		Input.PushTouch(phase, new Vector2(Screen.width / 2f + (x - c.x) * k, Screen.height / 2f + (y - c.y) * k));
		Host.Frame();
	}

	static void PrintBoard() {
		Board board = Active("Board").GetComponent<Board>();
		for (int row = board.GridRow - 1; row >= 0; row--)
			Console.WriteLine(string.Join(" ", Enumerable.Range(0, board.GridCol).Select(col => {
				Gem g = Gem(board, row, col);
				Sprite shown = g.GetComponent<SpriteRenderer>().sprite;
				return shown != null && shown.name == "blank" ? "_" : g.isSelected ? g.color.ToUpper() : g.color;
			})));
		// Board empties WordsText when it lays the gems out, so the labels come from the word group.
		Text[][] sets = { board.levelOneWords, board.levelTwoWords, board.levelThreeWords, board.levelFourWords, board.levelFiveWords };
		foreach (Text t in sets[PlayerPrefs.GetInt("wordGroup")].Take(board.wordsToFind)) {
			Color32 c = t.color;
			Console.WriteLine("  " + t.text + (t.color == Color.white ? "" : " (" + c.r + "," + c.g + "," + c.b + ")"));
		}
		Console.WriteLine("word: " + board.WORD.text);
	}

	static void Texts() {
		foreach (GameObject go in All().Where(g => g.activeInHierarchy && g.GetComponent<Text>() != null))
			Console.WriteLine(Path(go.transform) + ": " + go.GetComponent<Text>().text.Replace("\n", "\\n"));
	}

	static string Path(Transform t) {
		return t.parent == null ? t.name : Path(t.parent) + "/" + t.name;
	}

	// Every scene object, active or not, depth first from the roots.
	static IEnumerable<GameObject> All() {
		return Host.Roots().SelectMany(r => Tree(r.transform));
	}

	static IEnumerable<GameObject> Tree(Transform t) {
		yield return t.gameObject;
		foreach (Transform child in t)
			foreach (GameObject go in Tree(child))
				yield return go;
	}
}

public static class Program {

	public static void Main(string[] args) {
		Console.SetError(Console.Out);
		if (args.Length > 0)
			UnityEngine.Random.InitState(int.Parse(args[0]));
		Host.SetSceneBuilder(Scene.Build);
		Host.LoadScene();
		Host.Frame();
		string line;
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null) {
			Console.WriteLine("> " + line);
			Commands.Run(line);
		}
		Host.Quit();
	}
}
