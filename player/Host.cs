/*
 * Runs the game from text commands. Start clears the engine, invokes each static method marked
 * [Scenes] so the scene and prefab builders are registered, and loads "Loading". Execute parses
 * one line, dispatches it to Show, Tap, Drag, Wait or a scene load, and turns argument errors into
 * reply text. Tap and Drag send pointer positions to Input and reach the object through its
 * tk2dUIItem, or through OnMouse* messages when it has none, calling Engine.Step between the
 * phases. Objects are found and listed by walking Engine.Roots() depth first, so "#N" counts in
 * the same order as Show's lines.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

namespace Player {

	/// <summary>Marks a static method (no arguments) that registers scenes and prefabs with the engine.</summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class ScenesAttribute : Attribute { }

	/// <summary>Does the host's part: registers the scenes, loads the first, and runs the commands.</summary>
	public class Host {
		/// <summary>
		/// Shared with the Loading scene's builder, which copies it into its controller. Start
		/// overwrites it before the first load.
		/// </summary>
		public static string Language = "ES";

		public void Start(string language) {
			Language = language;
			// Reset comes before the registration methods run. Those run before Load("Loading"),
			// because one of them registers that scene's builder.
			Engine.Reset();
			// Looks at every type in the assembly for static methods, public or not, that carry
			// ScenesAttribute. Each one is invoked with no target and no arguments, so a marked
			// method that takes parameters makes Invoke throw.
			foreach (MethodInfo m in typeof(Host).Assembly.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				.Where(m => m.GetCustomAttribute<ScenesAttribute>() != null))
				m.Invoke(null, null);
			Engine.Load("Loading");
			Engine.Step();
		}

		public string Execute(string line) {
			// RemoveEmptyEntries allows several spaces between words: "tap  btnAtras" gives
			// ["tap", "btnAtras"]. A blank line gives no words and an empty reply.
			string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) return "";
			// A bare "tap" makes w[1] throw IndexOutOfRangeException, which replies "missing
			// argument". A failed Object lookup throws an ArgumentException, and its message
			// becomes the reply.
			try {
				switch (w[0]) {
					case "show": return Show();
					case "tap": return Tap(Object(w[1]));
					case "drag": return Drag(Object(w[1]), F(w[2]), F(w[3]));
					case "wait": Wait(F(w[1])); return "ok " + Engine.ActiveScene + " t=" + Time.time.ToString("F2", CultureInfo.InvariantCulture);
					case "load": Engine.Load(w[1]); Engine.Step(); return "ok " + Engine.ActiveScene;
					default: return "unknown command: " + w[0];
				}
			}
			catch (ArgumentException e) { return e.Message; }
			catch (IndexOutOfRangeException) { return "missing argument"; }
		}

		/// <summary>
		/// With the invariant culture, "0.5" reads as one half whatever the machine's locale.
		/// </summary>
		static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

		public static void Wait(float seconds) { Engine.Run(seconds); }

		/// <summary>An active object by path ("Root/Child") or by name anywhere; "#N" at the end picks the Nth of that name.</summary>
		public static GameObject Object(string path) {
			int index = 1;
			int hash = path.LastIndexOf('#');
			// A '#' at index 0 is never read as a suffix. When the text after '#' is not an
			// integer, TryParse sets index to 0, so the else branch restores 1 and the whole text
			// stays the path. "Card#2" gives path "Card" and index 2.
			if (hash > 0 && int.TryParse(path.Substring(hash + 1), out index)) path = path.Substring(0, hash);
			else index = 1;
			// Only active objects count, taken depth first. A match is the exact full path, the
			// bare name, or trailing path segments such as "Box/txtTitle". Skip(index - 1) picks
			// the Nth match, and "#0" skips nothing.
			GameObject go = Engine.Roots().SelectMany(r => All(r.transform)).Select(t => t.gameObject)
				.Where(g => g.activeInHierarchy && (Path(g) == path || g.name == path || Path(g).EndsWith("/" + path))).Skip(index - 1).FirstOrDefault();
			if (go == null) throw new ArgumentException("no active object " + path);
			return go;
		}

		static IEnumerable<Transform> All(Transform t) {
			yield return t;
			foreach (Transform c in t) foreach (Transform d in All(c)) yield return d;
		}

		public static string Path(GameObject go) {
			string p = go.name;
			for (Transform t = go.transform.parent; t != null; t = t.parent) p = t.name + "/" + p;
			return p;
		}

		/// <summary>Presses and releases the object: its tk2dUIItem, or OnMouseDown/Up.</summary>
		public static string Tap(GameObject go) {
			Vector3 at = go.transform.position;
			Input.Press(at);
			var item = go.GetComponent<tk2dUIItem>();
			// An untouchable item still gets one press and release of Input, with one step, but no
			// press reaches the item.
			if (item != null && !item.Touchable) { Input.Release(at); Engine.Step(); return "not touchable: " + Path(go); }
			if (item != null) item.Press(); else go.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
			// This step between press and release is the frame with the pointer held down.
			// DontRequireReceiver lets objects without these handlers pass silently.
			Engine.Step();
			Input.Release(at);
			if (item != null) item.Release(true);
			else { go.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver); go.SendMessage("OnMouseUpAsButton", SendMessageOptions.DontRequireReceiver); }
			Engine.Step();
			return "tapped " + Path(go);
		}

		/// <summary>Presses the object, moves the pointer to x y in steps, releases.</summary>
		public static string Drag(GameObject go, float x, float y) {
			Vector3 from = go.transform.position;
			var item = go.GetComponent<tk2dUIItem>();
			if (item != null && !item.Touchable) return "not touchable: " + Path(go);
			Input.Press(from);
			if (item != null) item.Press(); else go.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
			Engine.Step();
			const int steps = 10;
			for (int i = 1; i <= steps; i++) {
				// Makes ten moves, each at i/10 of the way, keeping the starting z. From (0,0) to
				// (100,50) the first move is (10,5) and the tenth lands exactly on (100,50). With
				// the press and release steps, that makes twelve Engine.Step calls.
				Input.Move(Vector3.Lerp(from, new Vector3(x, y, from.z), i / (float)steps));
				if (item == null) go.SendMessage("OnMouseDrag", SendMessageOptions.DontRequireReceiver);
				Engine.Step();
			}
			Input.Release(new Vector3(x, y, from.z));
			if (item != null) item.Release(true); else go.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
			Engine.Step();
			return "dragged " + Path(go) + " to " + x.ToString(CultureInfo.InvariantCulture) + " " + y.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>The active objects: path, text, sprite, colour, position, what is playing.</summary>
		public static string Show() {
			var sb = new StringBuilder("scene " + Engine.ActiveScene + "\n");
			foreach (GameObject root in Engine.Roots())
				foreach (Transform t in All(root.transform)) {
					GameObject g = t.gameObject;
					if (!g.activeInHierarchy) continue;
					// Writes one line per active object. An object with both text components, or
					// both sprite kinds, gets both entries.
					sb.Append(Path(g));
					sb.Append(" @").Append(t.position.ToString());
					var text = g.GetComponent<tk2dTextMesh>();
					if (text != null) sb.Append(" text=\"").Append(Short(text.text)).Append('"');
					var tmp = g.GetComponent<TMPro.TextMeshPro>();
					if (tmp != null) sb.Append(" text=\"").Append(Short(tmp.text)).Append('"');
					var sprite = g.GetComponent<tk2dBaseSprite>();
					if (sprite != null) sb.Append(" sprite=").Append(sprite.CurrentSpriteName).Append(" color=").Append(Hex(sprite.color));
					var sr = g.GetComponent<SpriteRenderer>();
					if (sr != null && sr.sprite != null) sb.Append(" sprite=").Append(sr.sprite.name).Append(" color=").Append(Hex(sr.color));
					foreach (AudioSource a in g.GetComponents<AudioSource>())
						if (a.isPlaying) sb.Append(" playing=").Append(a.clip.name).Append(" at ").Append(a.time.ToString("F1", CultureInfo.InvariantCulture));
					if (g.GetComponent<Renderer>() is Renderer r && r.material.mainTexture is MovieTexture m) sb.Append(" movie=").Append(m.name).Append(m.isPlaying ? " playing" : " stopped");
					sb.Append('\n');
				}
			return sb.ToString().TrimEnd();
		}

		static string Short(string text) {
			// Newlines become a literal backslash-n so each object stays on one line; each one
			// counts as two characters toward the 80-character cut before "...".
			text = (text ?? "").Replace("\n", "\\n");
			return text.Length > 80 ? text.Substring(0, 80) + "..." : text;
		}

		/// <summary>
		/// Color32 scales each 0–1 channel to a byte, printed in RGBA order: opaque red gives
		/// "#FF0000FF".
		/// </summary>
		static string Hex(Color c) { Color32 k = c; return "#" + k.r.ToString("X2") + k.g.ToString("X2") + k.b.ToString("X2") + k.a.ToString("X2"); }
	}
}
