// Stand-in for Unity's engine core (objects, components, transforms, lifecycle, coroutines, Invoke,
// time and the frame loop), written for this project from the calls its scripts make; not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objName;
		internal bool destroyed;
		public virtual string name { get { return objName; } set { objName = value; } }

		static bool Dead(Object o) { return (object)o == null || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return Dead(a) ? Dead(b) : (object)a == (object)b; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Dead(o); }
		public override bool Equals(object o) { return o is Object ob ? this == ob : o == null && destroyed; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static T Instantiate<T>(T original) where T : Object { return Clone(original, null); }
		/// <summary>
		/// The rotation argument is ignored because transforms in this stub carry no rotation,
		/// while Unity applies it to the copy.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return Clone(original, position); }
		static T Clone<T>(T original, Vector3? position) where T : Object
		{
			GameObject go = original as GameObject ?? (original as Component)?.gameObject;
			if ((object)go == null) return (T)original.MemberwiseClone();
			var map = new Dictionary<Object, Object>();
			Host.Copy(go, map, position);
			return (T)map[original];
		}

		public static void Destroy(Object o) { Destroy(o, 0); }
		public static void Destroy(Object o, float t) { if (!Dead(o)) Host.destroyQueue.Add(new KeyValuePair<Object, double>(o, Host.now + t)); }

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject root in Host.roots) {
				T found = root.FindInChildren<T>(false);
				if (found != null) return found;
			}
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		internal static int created;
		internal int id = created++;
		internal List<Component> components = new List<Component>();
		internal bool prefab;
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool root)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			if (root) Host.roots.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get {
				if (!active || destroyed) return false;
				Transform p = transform.parent;
				return (object)p == null ? !prefab : p.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			Host.Moved(this);
			Host.RefreshTree(this);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T t) return t;
			return default(T);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		internal Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (c is Collider) Host.version++;
			if (c is MonoBehaviour b) Host.Refresh(b);
			return c;
		}

		public T GetComponentInChildren<T>(bool includeInactive = false) { return activeInHierarchy || includeInactive ? FindInChildren<T>(includeInactive) : default(T); }
		// Depth first over this object and its descendants, the active ones unless includeInactive.
		internal T FindInChildren<T>(bool includeInactive)
		{
			if (!active && !includeInactive) return default(T);
			foreach (Component c in components)
				if (c is T t) return t;
			foreach (Transform child in transform.children) {
				T found = child.gameObject.FindInChildren<T>(includeInactive);
				if (found != null) return found;
			}
			return default(T);
		}

		/// <summary>
		/// The name is matched whole against each active object's own name, depth first from each
		/// root, while Unity treats a name containing '/' as a path.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject root in Host.roots) {
				GameObject found = root.FindActive(name);
				if (found != null) return found;
			}
			return null;
		}
		GameObject FindActive(string n)
		{
			if (!active) return null;
			if (name == n) return this;
			foreach (Transform child in transform.children) {
				GameObject found = child.gameObject.FindActive(n);
				if (found != null) return found;
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentInChildren<T>(includeInactive); }
	}

	/// <summary>
	/// Position and scale math here uses scale alone, since this stub keeps no rotation, unlike
	/// Unity's Transform.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		internal List<Transform> children = new List<Transform>();
		Transform parentT;
		Vector3 localPos;
		Vector3 localScl = new Vector3(1, 1, 1);

		public Transform parent { get { return parentT; } set { SetParent(value, true); } }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (p == parentT) return;
			Vector3 pos = position, scale = lossyScale;
			if (parentT != null) parentT.children.Remove(this);
			else Host.roots.Remove(gameObject);
			parentT = p;
			if (p != null) p.children.Add(this);
			else if (!gameObject.prefab) Host.roots.Add(gameObject);
			if (worldPositionStays) {
				position = pos;
				localScale = p == null ? scale : Divide(scale, p.lossyScale);
			}
			Host.Moved(gameObject);
			Host.RefreshTree(gameObject);
		}
		internal void Attach(Transform p) { parentT = p; p.children.Add(this); }

		public Vector3 localPosition { get { return localPos; } set { if (!localPos.Equals(value)) { localPos = value; Host.Moved(gameObject); } } }
		public Vector3 localScale { get { return localScl; } set { if (!localScl.Equals(value)) { localScl = value; Host.Moved(gameObject); } } }
		public Vector3 lossyScale { get { return parentT == null ? localScl : Scale(parentT.lossyScale, localScl); } }
		public Vector3 position
		{
			get { return parentT == null ? localPos : parentT.position + Scale(parentT.lossyScale, localPos); }
			set { localPosition = parentT == null ? value : Divide(value - parentT.position, parentT.lossyScale); }
		}

		static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		static float Div(float a, float b) { return b == 0 ? 0 : a / b; }
		static Vector3 Divide(Vector3 a, Vector3 b) { return new Vector3(Div(a.x, b.x), Div(a.y, b.y), Div(a.z, b.z)); }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
		public Transform FindChild(string n) { return Find(n); }
		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string part in n.Split('/')) {
				t = t.children.Find(c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled
		{
			get { return on; }
			set {
				if (on == value) return;
				on = value;
				if (this is Collider) Host.version++;
				if (this is MonoBehaviour b) Host.Refresh(b);
			}
		}
		public bool isActiveAndEnabled { get { return on && gameObject.activeInHierarchy; } }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait;
		internal double until;
		internal int frame;
		internal bool done;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, live, started, pending;

		public static void print(object message) { Console.WriteLine(message); }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy) {
				Console.Error.WriteLine("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = this };
			co.stack.Push(routine);
			Host.coroutines.Add(co);
			Host.Step(co);
			return co;
		}

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1); }
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.invokes.Add(new Host.Call { owner = this, method = methodName, due = Host.now + time, rate = repeatRate });
		}
		/// <summary>
		/// A null name cancels every Invoke of this behaviour, and the stub has no parameterless
		/// CancelInvoke overload, which Unity provides.
		/// </summary>
		public void CancelInvoke(string methodName)
		{
			foreach (Host.Call c in Host.invokes)
				if (c.owner == this && (methodName == null || c.method == methodName)) c.done = true;
		}
	}

	public static class Time
	{
		/// <summary>
		/// Every frame advances time by the fixed FrameSeconds times timeScale, while Unity
		/// measures the real elapsed time.
		/// </summary>
		public static float deltaTime = Host.FrameSeconds;
		public static float timeScale = 1;
	}

	public static class Host
	{
		public const float FrameSeconds = 0.02f;
		public static bool QuitRequested;

		internal static List<GameObject> roots = new List<GameObject>();
		internal static List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<Call> invokes = new List<Call>();
		static List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
		static List<MonoBehaviour> updaters = new List<MonoBehaviour>();
		internal static int version, hold, frame;
		internal static double now;
		static Action builder;
		static bool loadPending;

		internal class Call
		{
			internal MonoBehaviour owner;
			internal string method;
			internal double due;
			internal float rate;
			internal bool done;
		}

		public static void SetSceneBuilder(Action build) { builder = build; }
		internal static void RequestLoad() { loadPending = true; }

		public static void LoadScene()
		{
			loadPending = false;
			foreach (GameObject root in roots.ToArray()) {
				root.SetActive(false);
				Kill(root);
			}
			roots.Clear();
			destroyQueue.Clear();
			coroutines.Clear();
			invokes.Clear();
			pendingStart.Clear();
			updaters.Clear();
			Physics.Reset();
			version++;
			hold++;
			try { builder?.Invoke(); }
			finally { hold--; }
			var all = new List<GameObject>();
			foreach (GameObject root in roots) Collect(root, all);
			all.Sort((a, b) => a.id.CompareTo(b.id));
			foreach (GameObject go in all)
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour b) Refresh(b);
		}
		static void Collect(GameObject go, List<GameObject> all)
		{
			all.Add(go);
			foreach (Transform t in go.transform.children) Collect(t.gameObject, all);
		}

		public static GameObject Prefab(GameObject go)
		{
			go.transform.SetParent(null, false);
			roots.Remove(go);
			go.prefab = true;
			version++;
			RefreshTree(go);
			return go;
		}

		public static List<GameObject> Roots() { return new List<GameObject>(roots); }

		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / FrameSeconds);
			for (int i = 0; i < frames && !QuitRequested; i++) Frame();
		}

		public static void Quit()
		{
			foreach (GameObject root in roots.ToArray()) QuitTree(root);
			PlayerPrefs.Save();
		}
		static void QuitTree(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour b && b.awoken) Call0(b, "OnApplicationQuit");
			foreach (Transform t in go.transform.children.ToArray()) QuitTree(t.gameObject);
		}

		public static void Frame()
		{
			frame++;
			FlushDestroys();
			Input.Next();
			Physics.Step();

			Predicate<MonoBehaviour> ready = b => b.destroyed || b.isActiveAndEnabled;
			if (pendingStart.Exists(ready)) {
				var due = pendingStart.FindAll(ready);
				pendingStart.RemoveAll(ready);
				foreach (MonoBehaviour b in due) {
					b.pending = false;
					if (b.destroyed) continue;
					if (!b.isActiveAndEnabled) { b.pending = true; pendingStart.Add(b); continue; }
					b.started = true;
					if (Call0(b, "Start") is IEnumerator routine) b.StartCoroutine(routine);
				}
			}

			int n = updaters.Count;
			for (int i = 0; i < n; i++) {
				MonoBehaviour b = updaters[i];
				if (b.started && !b.destroyed && b.isActiveAndEnabled) Call0(b, "Update");
			}
			updaters.RemoveAll(b => b.destroyed);

			n = invokes.Count;
			for (int i = 0; i < n; i++) {
				Call c = invokes[i];
				while (!c.done && c.due <= now + 1e-5) {
					if (c.owner.destroyed) { c.done = true; break; }
					if (c.rate > 0) c.due += c.rate; else c.done = true;
					if (!Methods(c.owner.GetType()).ContainsKey(c.method))
						Console.Error.WriteLine("Trying to Invoke method: " + c.owner.GetType().Name + "." + c.method + " couldn't be called.");
					Call0(c.owner, c.method);
				}
			}
			invokes.RemoveAll(c => c.done);

			n = coroutines.Count;
			for (int i = 0; i < n; i++) {
				Coroutine co = coroutines[i];
				if (co.done || co.frame == frame) continue;
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; continue; }
				if (co.wait is WaitForSeconds && co.until > now + 1e-5) continue;
				if (co.wait is Coroutine inner && !inner.done) continue;
				if (co.wait is WWW www) www.Wait();
				Step(co);
			}
			coroutines.RemoveAll(c => c.done);

			Time.deltaTime = FrameSeconds * Time.timeScale;
			now += Time.deltaTime;

			FlushDestroys();
			if (loadPending) LoadScene();
		}

		// Destroys that are due; also run before a frame's physics, so that what a command (a
		// click between two frames) destroyed is gone as at the end of the frame that handled it.
		static void FlushDestroys()
		{
			if (destroyQueue.Count > 0) {
				var queue = destroyQueue.FindAll(d => d.Value <= now + 1e-5);
				destroyQueue.RemoveAll(d => d.Value <= now + 1e-5);
				foreach (var d in queue) DestroyNow(d.Key);
			}
		}

		// Runs a coroutine up to its next yield; a yielded IEnumerator runs nested.
		internal static void Step(Coroutine co)
		{
			co.frame = frame;
			while (co.stack.Count > 0 && !co.done) {
				IEnumerator e = co.stack.Peek();
				bool more;
				try { more = e.MoveNext(); }
				catch (Exception ex) { Report(ex, co.owner, "coroutine"); co.done = true; return; }
				if (!more) { co.stack.Pop(); continue; }
				if (e.Current is IEnumerator nested) { co.stack.Push(nested); continue; }
				co.wait = e.Current;
				if (co.wait is WaitForSeconds w) co.until = now + w.seconds;
				return;
			}
			co.done = true;
		}

		internal static void StopCoroutines(MonoBehaviour b)
		{
			foreach (Coroutine co in coroutines)
				if (co.owner == b) co.done = true;
		}

		// Brings a behaviour's Awake / OnEnable / OnDisable in line with its object's state.
		internal static void Refresh(MonoBehaviour b)
		{
			if (hold > 0 || b.destroyed) return;
			GameObject go = b.gameObject;
			if (!go.activeInHierarchy) {
				if (b.awoken) StopCoroutines(b);
				if (b.live) { b.live = false; Call0(b, "OnDisable"); }
				return;
			}
			if (!b.awoken) {
				b.awoken = true;
				if (Methods(b.GetType()).ContainsKey("Update")) updaters.Add(b);
				Call0(b, "Awake");
			}
			bool want = b.enabled && go.activeInHierarchy && !b.destroyed;
			if (want == b.live) return;
			b.live = want;
			if (want && !b.started && !b.pending) { b.pending = true; pendingStart.Add(b); }
			Call0(b, want ? "OnEnable" : "OnDisable");
		}

		internal static void RefreshTree(GameObject go)
		{
			if (hold > 0) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour b) Refresh(b);
			foreach (Transform t in go.transform.children.ToArray()) RefreshTree(t.gameObject);
		}

		/// <summary>
		/// Neither this nor Kill sends OnDestroy, which Unity calls on each destroyed script, and
		/// only OnDisable runs, for live behaviours.
		/// </summary>
		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is Component c) {
				if (c is MonoBehaviour b && b.live) { b.live = false; Call0(b, "OnDisable"); }
				c.gameObject.components.Remove(c);
				c.destroyed = true;
				version++;
				return;
			}
			var go = o as GameObject;
			if (go == null) { o.destroyed = true; return; }
			go.SetActive(false);
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			else roots.Remove(go);
			Kill(go);
		}
		// Trigger physics is recomputed only after a change to an object that carries colliders.
		internal static void Moved(GameObject go)
		{
			if (HasCollider(go)) version++;
		}
		static bool HasCollider(GameObject go)
		{
			foreach (Component c in go.components)
				if (c is Collider) return true;
			foreach (Transform t in go.transform.children)
				if (HasCollider(t.gameObject)) return true;
			return false;
		}

		static void Kill(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			foreach (Transform t in go.transform.children) Kill(t.gameObject);
		}

		// Instantiate: copies the hierarchy, then the public fields, pointing references into the
		// original hierarchy at their copies; Awake / OnEnable run once the copy is whole.
		internal static void Copy(GameObject original, Dictionary<Object, Object> map, Vector3? position)
		{
			hold++;
			GameObject copy;
			try {
				copy = CopyTree(original, null, map);
				copy.name += "(Clone)";
				if (position.HasValue) copy.transform.position = position.Value;
				foreach (var pair in map)
					if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			}
			finally { hold--; }
			version++;
			RefreshTree(copy);
		}
		static GameObject CopyTree(GameObject from, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(from.name, parent == null);
			go.tag = from.tag;
			if (!from.activeSelf) go.SetActive(false);
			map[from] = go;
			map[from.transform] = go.transform;
			if (parent != null) go.transform.Attach(parent);
			go.transform.localPosition = from.transform.localPosition;
			go.transform.localScale = from.transform.localScale;
			foreach (Component c in from.components)
				if (!(c is Transform)) map[c] = go.AddComponent(c.GetType());
			foreach (Transform t in from.transform.children) CopyTree(t.gameObject, go.transform, map);
			return go;
		}

		static Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
		/// <summary>
		/// Only public, non-readonly, non-delegate fields are copied, and class instances other
		/// than arrays and generic lists are shared with the original, while Unity also copies
		/// SerializeField private fields and gives the copy its own serializable objects.
		/// </summary>
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Behaviour fb) ((Behaviour)to).enabled = fb.enabled;
			if (!fieldCache.TryGetValue(from.GetType(), out FieldInfo[] fields)) {
				fields = Array.FindAll(from.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance),
					f => !f.IsInitOnly && !typeof(Delegate).IsAssignableFrom(f.FieldType));
				fieldCache[from.GetType()] = fields;
			}
			foreach (FieldInfo f in fields) f.SetValue(to, CopyValue(f.GetValue(from), map));
		}
		static object CopyValue(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
			if (v is Events.UnityEvent ev) return ev.Clone();
			if (v is Array a) {
				var arr = (Array)a.Clone();
				for (int i = 0; i < arr.Length; i++) arr.SetValue(CopyValue(a.GetValue(i), map), i);
				return arr;
			}
			if (v is IList list && v.GetType().IsGenericType) {
				var copy = (IList)Activator.CreateInstance(v.GetType());
				foreach (object item in list) copy.Add(CopyValue(item, map));
				return copy;
			}
			return v;
		}

		// Lifecycle and Invoke methods, found by name on the script's type and its bases.
		static Dictionary<Type, Dictionary<string, MethodInfo>> methodCache = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		internal static Dictionary<string, MethodInfo> Methods(Type type)
		{
			if (methodCache.TryGetValue(type, out var methods)) return methods;
			methods = new Dictionary<string, MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!methods.ContainsKey(m.Name) && m.GetParameters().Length == (m.Name.StartsWith("OnTrigger") ? 1 : 0))
						methods[m.Name] = m;
			methodCache[type] = methods;
			return methods;
		}
		internal static object Call0(MonoBehaviour b, string method, object arg = null)
		{
			if (!Methods(b.GetType()).TryGetValue(method, out MethodInfo m)) return null;
			try { return m.Invoke(b, arg == null ? null : new[] { arg }); }
			catch (TargetInvocationException ex) { Report(ex.InnerException, b, method); return null; }
		}
		static void Report(Exception ex, MonoBehaviour b, string where)
		{
			Console.Error.WriteLine(ex.GetType().Name + " in " + b.GetType().Name + "." + where + ": " + ex.Message + "\n" + ex.StackTrace);
		}
	}
}
