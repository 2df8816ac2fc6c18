// Stand-in for the Unity player loop: the objects of the scene, the life cycle (Awake, OnEnable,
// Start, Update, LateUpdate, OnDisable, OnDestroy, OnLevelWasLoaded), frames on a simulated clock,
// coroutines, Invoke, delayed calls, scene loading and Instantiate's deep copy. The host (player/)
// registers scenes and prefabs and calls Step to run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// Runs the simulated player loop for the host. Each frame it advances a fixed clock, then
	/// calls Start, Update, coroutines, Invoke timers and LateUpdate in that order, then loads any
	/// pending scene.
	/// </summary>
	public static class Engine {
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(float at, Action action, MonoBehaviour owner, string method, float repeat)> timers = new List<(float, Action, MonoBehaviour, string, float)>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<string> sceneOrder = new List<string>();
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
		static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
		static string pendingScene;
		static AsyncOperation pendingOperation;
		static int deferDepth;
		internal static bool buildingAsset;

		/// <summary>
		/// Each frame adds this fixed step to Time.time no matter how much real time passes,
		/// whereas Unity measures the real frame time.
		/// </summary>
		public static float DeltaTime = 1f / 30f;
		public static string ActiveScene { get; private set; } = "";
		public static int ActiveSceneIndex { get { return sceneOrder.IndexOf(ActiveScene); } }
		public static int FrameCount { get; private set; }

		/// <summary>Forgets every object, scene, prefab and clock state (tests start from here); the scene's objects go as at quitting (OnDisable, OnDestroy).</summary>
		public static void Reset() {
			foreach (GameObject go in objects.Where(g => !g.isAsset && g.transform.parent == null).ToList()) DestroyNow(go);
			foreach (GameObject go in objects.ToList()) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
			objects.Clear(); coroutines.Clear(); timers.Clear(); scenes.Clear(); sceneOrder.Clear(); prefabs.Clear(); pendingAwake.Clear();
			pendingScene = null; pendingOperation = null; deferDepth = 0; buildingAsset = false;
			ActiveScene = ""; FrameCount = 0;
			Time.time = 0f; Time.deltaTime = DeltaTime;
			Input.Reset();
			PlayerPrefs.Reload();
		}

		public static void RegisterScene(string name, Action build) { scenes[name] = build; if (!sceneOrder.Contains(name)) sceneOrder.Add(name); }

		/// <summary>Builds a prefab, stored under its Resources path; it is not part of any scene.</summary>
		public static GameObject RegisterPrefab(string path, Func<GameObject> build) {
			bool before = buildingAsset;
			buildingAsset = true;
			deferDepth++;
			try {
				GameObject go = build();
				foreach (Transform t in go.transform.SelfAndDescendants()) t.gameObject.isAsset = true;
				prefabs[path] = go;
				return go;
			}
			finally { deferDepth--; buildingAsset = before; pendingAwake.RemoveAll(m => m.gameObject.isAsset); }
		}
		internal static GameObject Prefab(string path) { return prefabs.TryGetValue(path, out GameObject go) ? go : null; }

		/// <summary>Objects made inside Build get their fields set before Awake runs, as a saved scene does.</summary>
		public static void Build(Action build) {
			deferDepth++;
			try { build(); }
			finally { deferDepth--; }
			if (deferDepth == 0) AwakePending();
		}

		internal static void Register(GameObject go) { objects.Add(go); }
		internal static IEnumerable<GameObject> SceneObjects() { return objects.Where(g => !g.destroyed && !g.isAsset); }
		public static IEnumerable<GameObject> Roots() { return SceneObjects().Where(g => g.transform.parent == null).ToList(); }

		internal static void ComponentAdded(Component c) {
			if (!(c is MonoBehaviour mb) || c.gameObject.isAsset) return;
			if (deferDepth > 0) { pendingAwake.Add(mb); return; }
			if (c.gameObject.activeInHierarchy) Wake(mb);
		}

		static void AwakePending() {
			var list = pendingAwake.ToList();
			pendingAwake.Clear();
			foreach (MonoBehaviour mb in list) if (!mb.destroyed && mb.gameObject.activeInHierarchy && !mb.awoken) Wake(mb);
		}

		static void Wake(MonoBehaviour mb) {
			if (!mb.awoken) { mb.awoken = true; Messages.Call(mb, "Awake", null, false); }
			if (mb.enabledValue && !mb.destroyed && mb.gameObject.activeInHierarchy) Messages.Call(mb, "OnEnable", null, false);
		}

		internal static void ActiveChanged(GameObject go, bool before) {
			foreach (Transform t in go.transform.SelfAndDescendants().ToList()) {
				GameObject g = t.gameObject;
				if (g.isAsset) continue;
				if (!before && go.activeInHierarchy && g.activeInHierarchy) {
					foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList())
						if (deferDepth > 0 && !mb.awoken) { if (!pendingAwake.Contains(mb)) pendingAwake.Add(mb); }
						else if (!mb.destroyed) Wake(mb);
				}
				else if (before && !go.activeInHierarchy && (g == go || g.activeSelf)) {
					foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList()) {
						coroutines.RemoveAll(c => c.owner == mb);
						if (mb.awoken && mb.enabledValue) Messages.Call(mb, "OnDisable", null, false);
					}
				}
			}
		}

		internal static void DestroyNow(Object obj) {
			if (obj is GameObject go) {
				if (go.destroyed) return;
				foreach (Transform t in go.transform.SelfAndDescendants().Reverse().ToList()) {
					foreach (MonoBehaviour mb in t.gameObject.components.OfType<MonoBehaviour>().ToList()) DestroyComponent(mb);
					t.gameObject.destroyed = true;
					foreach (Component c in t.gameObject.components) c.destroyed = true;
				}
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				objects.RemoveAll(g => g.destroyed);
			}
			else if (obj is Component c && !(c is Transform)) {
				if (c is MonoBehaviour mb) DestroyComponent(mb);
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		static void DestroyComponent(MonoBehaviour mb) {
			if (mb.destroyed) return;
			if (mb.awoken && mb.enabledValue && mb.gameObject.activeInHierarchy) Messages.Call(mb, "OnDisable", null, false);
			if (mb.awoken) Messages.Call(mb, "OnDestroy", null, false);
			mb.destroyed = true;
			coroutines.RemoveAll(c => c.owner == mb);
			timers.RemoveAll(t => t.owner == mb);
		}

		// ---- coroutines and timers ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine) {
			var co = new Coroutine { routine = routine, owner = owner };
			co.stack.Push(routine);
			if (owner.destroyed || !owner.gameObject.activeInHierarchy) {
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				co.done = true;
				return co;
			}
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		/// <summary>Runs the coroutine until it yields something to wait for, or ends.</summary>
		static void Advance(Coroutine co) {
			while (!co.done) {
				if (co.waitUntil != null) {
					if (!co.waitUntil()) return;
					co.waitUntil = null;
				}
				var top = (IEnumerator)co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); more = false; co.stack.Clear(); }
				if (!more) {
					if (co.stack.Count > 0) co.stack.Pop();
					if (co.stack.Count == 0) { co.done = true; coroutines.Remove(co); return; }
					continue;
				}
				object y = top.Current;
				// WaitForEndOfFrame waits for the next frame here, as null does, whereas Unity
				// resumes it at the end of the same frame.
				if (y == null || y is int || y is WaitForEndOfFrame) { float frame = FrameCount; co.waitUntil = () => FrameCount > frame; return; }
				if (y is WaitForSeconds w) { float until = Time.time + w.seconds; co.waitUntil = () => Time.time >= until - 1e-4f; return; }
				if (y is Coroutine other) { co.waitUntil = () => other.done; continue; }
				if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
				if (y is WWW www) { co.waitUntil = () => www.isDone; continue; }
				if (y is AsyncOperation op) { co.waitUntil = () => op.isDone; continue; }
				float f = FrameCount; co.waitUntil = () => FrameCount > f; return;
			}
		}

		internal static void Invoke(MonoBehaviour owner, string method, float time, float repeat) {
			timers.Add((Time.time + time, null, owner, method, repeat));
		}
		/// <summary>Runs an action after the given simulated seconds (used by the stand-ins).</summary>
		public static void After(float seconds, Action action) { timers.Add((Time.time + seconds, action, null, null, -1f)); }

		// ---- frames ----

		/// <summary>One frame: Start for new scripts, Update, coroutines and timers, LateUpdate, then a pending scene load.</summary>
		public static void Step() {
			WWW.WaitFrame();
			Time.deltaTime = DeltaTime;
			Time.time += DeltaTime;
			FrameCount++;
			var live = SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour mb in live)
				if (!mb.started && Alive(mb)) { mb.started = true; Messages.Call(mb, "Start", null, true); }
			foreach (MonoBehaviour mb in live) if (Alive(mb) && mb.started) Messages.Call(mb, "Update", null, false);
			// A disabled script's coroutines go on, as Unity's; only an inactive object stops them.
			foreach (Coroutine co in coroutines.ToList()) if (!co.done && !co.owner.destroyed && co.owner.gameObject.activeInHierarchy) Advance(co);
			foreach (var t in timers.Where(t => t.at <= Time.time + 1e-4f).OrderBy(t => t.at).ToList()) {
				timers.Remove(t);
				if (t.action != null) { t.action(); continue; }
				if (t.owner.destroyed) continue;
				if (t.repeat > 0f) timers.Add((t.at + t.repeat, null, t.owner, t.method, t.repeat));
				Messages.Call(t.owner, t.method, null, true);
			}
			foreach (MonoBehaviour mb in live) if (Alive(mb) && mb.started) Messages.Call(mb, "LateUpdate", null, false);
			Input.EndFrame();
			if (pendingScene != null) LoadNow();
		}

		static bool Alive(MonoBehaviour mb) { return !mb.destroyed && mb.enabledValue && mb.gameObject.activeInHierarchy; }

		public static void Run(float seconds) {
			int frames = (int)Math.Ceiling(seconds / DeltaTime - 1e-4);
			for (int i = 0; i < frames; i++) Step();
		}

		// ---- scenes ----

		internal static AsyncOperation LoadScene(string name) {
			if (!scenes.ContainsKey(name)) {
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
				return new AsyncOperation { isDone = true, progress = 1f };
			}
			pendingScene = name;
			pendingOperation = new AsyncOperation();
			return pendingOperation;
		}

		/// <summary>Loads a scene at once, as the editor's play button does.</summary>
		public static void Load(string name) {
			if (LoadScene(name).isDone) return;
			LoadNow();
		}

		static void LoadNow() {
			string name = pendingScene;
			AsyncOperation op = pendingOperation;
			pendingScene = null;
			pendingOperation = null;
			foreach (GameObject root in Roots()) if (!root.keepOnLoad) DestroyNow(root);
			ActiveScene = name;
			Build(scenes[name]);
			int index = ActiveSceneIndex;
			foreach (MonoBehaviour mb in SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
				if (!mb.destroyed) Messages.Call(mb, "OnLevelWasLoaded", index, false);
			if (op != null) { op.isDone = true; op.progress = 1f; }
		}

		// ---- Instantiate ----

		internal static Object Clone(Object original, Transform parent) {
			GameObject source = original is Component comp ? comp.gameObject : original as GameObject;
			if (source == null) return original;
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			bool assetBefore = buildingAsset;
			buildingAsset = false;
			deferDepth++;
			GameObject copy;
			try {
				copy = CopyTree(source, map);
				foreach (var pair in map.ToList()) if (pair.Value is Component c && !(c is Transform)) Remap(c, map);
				if (parent != null) copy.transform.SetParent(parent, false);
				copy.name = source.name + "(Clone)";
			}
			finally { deferDepth--; buildingAsset = assetBefore; }
			if (deferDepth == 0) AwakePending();
			return (Object)map[original];
		}

		static GameObject CopyTree(GameObject source, Dictionary<object, object> map) {
			var go = new GameObject(source.name) { tag = source.tag, layer = source.layer, activeSelfValue = source.activeSelfValue };
			map[source] = go;
			Transform st = source.transform, t = go.transform;
			map[st] = t;
			t.localPosition = st.localPosition; t.localScale = st.localScale; t.localRotation = st.localRotation;
			foreach (Component c in source.components.Skip(1)) {
				if (c.destroyed) continue;
				// MemberwiseClone copies every field, private and non-serialized ones included,
				// and leaves other referenced objects shared except the arrays and lists that
				// Remap copies. Unity's Instantiate copies by serialization instead, so
				// non-serialized fields start as a new instance sets them and serializable class
				// instances are copied as well.
				var clone = (Component)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
				clone.owner = go;
				if (clone is MonoBehaviour mb) { mb.awoken = false; mb.started = false; }
				go.components.Add(clone);
				map[c] = clone;
				ComponentAdded(clone);
			}
			foreach (Transform child in st.children) {
				GameObject cc = CopyTree(child.gameObject, map);
				cc.transform.SetParent(t, false);
			}
			return go;
		}

		const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>References into the copied hierarchy point at the copies; lists and arrays are copied, as Unity serializes them.</summary>
		static void Remap(Component c, Dictionary<object, object> map) {
			for (Type type = c.GetType(); type != null && type != typeof(Component); type = type.BaseType)
				foreach (FieldInfo f in type.GetFields(Fields | BindingFlags.DeclaredOnly)) {
					if (f.IsInitOnly || f.DeclaringType == typeof(Object)) continue;
					object v = f.GetValue(c);
					if (v == null) continue;
					if (v is Object && map.TryGetValue(v, out object mapped)) f.SetValue(c, mapped);
					else if (v is Array arr && !(v is byte[])) {
						var copy = (Array)arr.Clone();
						for (int i = 0; i < copy.Length; i++) if (copy.GetValue(i) is Object o && map.TryGetValue(o, out object m)) copy.SetValue(m, i);
						f.SetValue(c, copy);
					}
					else if (v is IList list && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>)) {
						var copy = (IList)Activator.CreateInstance(v.GetType());
						foreach (object o in list) copy.Add(o is Object u && map.TryGetValue(u, out object m) ? m : o);
						f.SetValue(c, copy);
					}
				}
		}
	}
}
