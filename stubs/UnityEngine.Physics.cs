// Stand-in for Unity's engine trigger physics (Collider, SphereCollider, OnTriggerEnter/Exit),
// written for this project from the calls its scripts make; not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Behaviour
	{
		internal static int count;
		internal int id = count++;
		public bool isTrigger;
		public Collider() { Physics.all.Add(this); }
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		public Vector3 center;
	}

	// Each frame something moved or changed, overlapping pairs where one side is a trigger are
	// found on a grid; a new pair sends OnTriggerEnter to both objects, a parted one OnTriggerExit.
	static class Physics
	{
		internal static List<Collider> all = new List<Collider>();
		static Dictionary<long, Collider[]> pairs = new Dictionary<long, Collider[]>();
		static int seen = -1;

		internal static void Reset() { pairs.Clear(); seen = -1; }

		static bool Alive(Collider c) { return !c.destroyed && c.enabled && c.gameObject.activeInHierarchy; }

		internal static void Step()
		{
			if (seen == Host.version) return;
			seen = Host.version;
			all.RemoveAll(c => c.destroyed);
			var live = new List<SphereCollider>();
			var centre = new List<Vector3>();
			var radius = new List<float>();
			float max = 0;
			foreach (Collider c in all)
				if (c is SphereCollider s && Alive(s)) {
					Vector3 scale = s.transform.lossyScale;
					live.Add(s);
					centre.Add(s.transform.position + new Vector3(scale.x * s.center.x, scale.y * s.center.y, scale.z * s.center.z));
					radius.Add(s.radius * Math.Max(Math.Abs(scale.x), Math.Abs(scale.y)));
					max = Math.Max(max, radius[radius.Count - 1]);
				}
			float cell = max > 0 ? 2 * max : 1;
			var grid = new Dictionary<long, List<int>>();
			var cells = new long[live.Count];
			for (int i = 0; i < live.Count; i++) {
				long cx = (long)Math.Floor(centre[i].x / cell), cy = (long)Math.Floor(centre[i].y / cell);
				cells[i] = cx << 32 | (cy & 0xffffffffL);
				if (!grid.TryGetValue(cells[i], out List<int> list)) grid[cells[i]] = list = new List<int>();
				list.Add(i);
			}
			var now = new Dictionary<long, Collider[]>();
			for (int i = 0; i < live.Count; i++) {
				long cx = cells[i] >> 32, cy = (int)cells[i];
				for (long dx = -1; dx <= 1; dx++)
					for (long dy = -1; dy <= 1; dy++) {
						if (!grid.TryGetValue((cx + dx) << 32 | ((cy + dy) & 0xffffffffL), out List<int> list)) continue;
						foreach (int j in list) {
							SphereCollider a = live[i], b = live[j];
							if (a.id >= b.id || !(a.isTrigger || b.isTrigger) || a.gameObject == b.gameObject) continue;
							float x = centre[i].x - centre[j].x, y = centre[i].y - centre[j].y, z = centre[i].z - centre[j].z;
							float r = radius[i] + radius[j];
							if (x * x + y * y + z * z < r * r) now[(long)a.id << 32 | (uint)b.id] = new Collider[] { a, b };
						}
					}
			}
			var old = pairs;
			pairs = now;
			var ended = new List<Collider[]>();
			foreach (var pair in old)
				if (!now.ContainsKey(pair.Key)) ended.Add(pair.Value);
			var begun = new List<Collider[]>();
			foreach (var pair in now)
				if (!old.ContainsKey(pair.Key)) begun.Add(pair.Value);
			foreach (Collider[] p in ended) Send(p, "OnTriggerExit");
			foreach (Collider[] p in begun) Send(p, "OnTriggerEnter");
		}

		static void Send(Collider[] p, string message)
		{
			for (int k = 0; k < 2; k++) {
				if (!Alive(p[0]) || !Alive(p[1])) return;
				foreach (Component c in p[k].gameObject.components.ToArray())
					if (c is MonoBehaviour b && !b.destroyed) Host.Call0(b, message, p[1 - k]);
			}
		}
	}
}
