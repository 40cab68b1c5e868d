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
	}

	// Each frame something moved or changed, overlapping pairs where one side is a trigger are
	// found on a grid; a new pair sends OnTriggerEnter to both objects, a parted one OnTriggerExit.
	static class Physics
	{
		internal static List<Collider> all = new List<Collider>();
		static HashSet<long> pairs = new HashSet<long>();
		static Dictionary<int, Collider> byId = new Dictionary<int, Collider>();
		static int seen = -1;

		internal static void Reset() { pairs.Clear(); seen = -1; }

		static bool Alive(Collider c) { return !c.destroyed && c.enabled && c.gameObject.activeInHierarchy; }

		internal static void Step()
		{
			// Overlaps are checked only when Host.version has changed since the last step, not
			// every physics step as in Unity.
			if (seen == Host.version) return;
			seen = Host.version;
			all.RemoveAll(c => c.destroyed);
			var live = all.FindAll(c => c is SphereCollider && Alive(c)).ConvertAll(c => (SphereCollider)c);
			int n = live.Count;
			float[] x = new float[n], y = new float[n], z = new float[n], r = new float[n];
			float max = 0;
			var oldById = byId;
			byId = new Dictionary<int, Collider>();
			for (int i = 0; i < n; i++) {
				SphereCollider s = live[i];
				Vector3 scale = s.transform.lossyScale, p = s.transform.position;
				x[i] = p.x;
				y[i] = p.y;
				z[i] = p.z;
				// Scales the radius by the larger of the x and y scales only; Unity uses the
				// largest of all three axes.
				r[i] = s.radius * Math.Max(Math.Abs(scale.x), Math.Abs(scale.y));
				max = Math.Max(max, r[i]);
				byId[s.id] = s;
			}
			float cell = max > 0 ? 2 * max : 1;
			var grid = new Dictionary<long, List<int>>();
			var cx = new int[n];
			var cy = new int[n];
			for (int i = 0; i < n; i++) {
				cx[i] = (int)Math.Floor(x[i] / cell);
				cy[i] = (int)Math.Floor(y[i] / cell);
				long key = (long)cx[i] << 32 | (uint)cy[i];
				if (!grid.TryGetValue(key, out List<int> list)) grid[key] = list = new List<int>();
				list.Add(i);
			}
			var now = new HashSet<long>();
			for (int i = 0; i < n; i++)
				for (int dx = -1; dx <= 1; dx++)
					for (int dy = -1; dy <= 1; dy++) {
						if (!grid.TryGetValue((long)(cx[i] + dx) << 32 | (uint)(cy[i] + dy), out List<int> list)) continue;
						foreach (int j in list) {
							SphereCollider a = live[i], b = live[j];
							// No Rigidbody is needed here, while Unity sends trigger messages only
							// when one side has one.
							if (a.id >= b.id || !(a.isTrigger || b.isTrigger) || (object)a.gameObject == b.gameObject) continue;
							float ex = x[i] - x[j], ey = y[i] - y[j], ez = z[i] - z[j], sum = r[i] + r[j];
							if (ex * ex + ey * ey + ez * ez < sum * sum) now.Add((long)a.id << 32 | (uint)b.id);
						}
					}
			var old = pairs;
			pairs = now;
			var ended = new List<long>();
			foreach (long key in old)
				if (!now.Contains(key)) ended.Add(key);
			var begun = new List<long>();
			foreach (long key in now)
				if (!old.Contains(key)) begun.Add(key);
			foreach (long key in ended) Send(oldById, key, "OnTriggerExit");
			foreach (long key in begun) Send(byId, key, "OnTriggerEnter");
		}

		static void Send(Dictionary<int, Collider> ids, long key, string message)
		{
			if (!ids.TryGetValue((int)(key >> 32), out Collider a) || !ids.TryGetValue((int)key, out Collider b)) return;
			Collider[] p = { a, b };
			for (int k = 0; k < 2; k++) {
				if (!Alive(p[0]) || !Alive(p[1])) return;
				foreach (Component c in p[k].gameObject.components.ToArray())
					if (c is MonoBehaviour mb && !mb.destroyed) Host.Call0(mb, message, p[1 - k]);
			}
		}
	}
}
