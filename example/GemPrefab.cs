using UnityEngine;

public static partial class Scene {
	// Gem-local units (the neighbour cell sits 0.79 to 1.47 away over all grid sizes): root
	// radius 0.25; side triggers at 1.0 with radius 0.275; corner triggers at (1.13, 1.13) with
	// radius 0.27; each reaches its adjacent gem only, worst margin 0.039.
	public static GameObject GemPrefab() {
		GameObject root = new GameObject ("Gem");
		Gem gem = root.AddComponent<Gem> ();
		root.AddComponent<SpriteRenderer> ();
		root.AddComponent<Animator> ();
		root.AddComponent<SphereCollider> ().radius = 0.25f;
		root.tag = "Sphere";

		GemTrigger<Up> (root, "Up", 0, 1f, 0.275f).owner = gem;
		GemTrigger<Down> (root, "Down", 0, -1f, 0.275f).owner = gem;
		GemTrigger<Left> (root, "Left", -1f, 0, 0.275f).owner = gem;
		GemTrigger<Right> (root, "Right", 1f, 0, 0.275f).owner = gem;
		GemTrigger<UpLeft> (root, "UpLeft", -1.13f, 1.13f, 0.27f).owner = gem;
		GemTrigger<UpRight> (root, "UpRight", 1.13f, 1.13f, 0.27f).owner = gem;
		GemTrigger<DownLeft> (root, "DownLeft", -1.13f, -1.13f, 0.27f).owner = gem;
		GemTrigger<DownRight> (root, "DownRight", 1.13f, -1.13f, 0.27f).owner = gem;

		// The swipe path images Board's activate* and deavtivateAllSelectoion turn on and off.
		GameObject images = GemChild (root, "images");
		foreach (string dir in new string[] { "Right", "Left", "Up", "Down", "UpRight", "UpLeft", "DownRight", "DownLeft" }) {
			GameObject path = GemChild (images, dir);
			foreach (string part in new string[] { "Start", "Middle", "End" }) {
				GameObject image = GemChild (path, part);
				image.AddComponent<SpriteRenderer> ();
				image.SetActive (false);
			}
		}
		return Host.Prefab (root);
	}

	static GameObject GemChild(GameObject parent, string name) {
		GameObject go = new GameObject (name);
		go.transform.SetParent (parent.transform, false);
		return go;
	}

	static T GemTrigger<T>(GameObject root, string name, float x, float y, float radius) where T : Component {
		GameObject go = GemChild (root, name);
		go.transform.localPosition = new Vector3 (x, y, 0);
		SphereCollider sphere = go.AddComponent<SphereCollider> ();
		sphere.radius = radius;
		sphere.isTrigger = true;
		return go.AddComponent<T> ();
	}
}
