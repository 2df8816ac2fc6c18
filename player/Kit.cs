using System;
using System.Reflection;
using UnityEngine;

namespace Player {

	/// <summary>Short ways to build the objects a scene's scripts find by name or hold in their fields.</summary>
	public static class Kit {

		public static GameObject Obj(string name, Transform parent = null, float x = 0f, float y = 0f, float z = 0f) {
			var go = new GameObject(name);
			if (parent != null) go.transform.SetParent(parent, false);
			go.transform.localPosition = new Vector3(x, y, z);
			return go;
		}

		public static T Add<T>(string name, Transform parent = null, float x = 0f, float y = 0f) where T : Component {
			return Obj(name, parent, x, y).AddComponent<T>();
		}

		/// <summary>An object with the script, its unset object fields filled by children named after them.</summary>
		public static T Script<T>(string name, Transform parent = null) where T : MonoBehaviour {
			T script = Add<T>(name, parent);
			Fill(script);
			return script;
		}

		/// <summary>Each public field of an object type still unset gets a child named after the field, with that component.</summary>
		public static void Fill(Component script) {
			foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				if (f.GetValue(script) is UnityEngine.Object o && o) continue;
				Type t = f.FieldType;
				if (t == typeof(GameObject)) f.SetValue(script, Obj(f.Name, script.transform));
				else if (t == typeof(Transform)) f.SetValue(script, Obj(f.Name, script.transform).transform);
				else if (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract) f.SetValue(script, Obj(f.Name, script.transform).AddComponent(t));
			}
		}

		public static tk2dSprite Sprite(string name, Transform parent, string sprite, float x = 0f, float y = 0f) {
			tk2dSprite s = Add<tk2dSprite>(name, parent, x, y);
			s.SetSprite(sprite);
			s.gameObject.AddComponent<BoxCollider>();
			return s;
		}

		public static tk2dTextMesh Text(string name, Transform parent, float x = 0f, float y = 0f) {
			return Add<tk2dTextMesh>(name, parent, x, y);
		}

		/// <summary>Makes the object a button: collider, ButtonUIScript, and a tk2dUIItem sending the methods to the target.</summary>
		public static tk2dUIItem Button(GameObject go, GameObject target, string click, string down = "", string up = "") {
			if (go.GetComponent<BoxCollider>() == null) go.AddComponent<BoxCollider>();
			if (go.GetComponent<ButtonUIScript>() == null) go.AddComponent<ButtonUIScript>();
			if (go.GetComponent<tk2dBaseSprite>() == null && go.GetComponent<tk2dTextMesh>() == null) go.AddComponent<tk2dSprite>();
			var item = go.GetComponent<tk2dUIItem>() ?? go.AddComponent<tk2dUIItem>();
			item.sendMessageTarget = target;
			item.SendMessageOnClickMethodName = click;
			item.SendMessageOnDownMethodName = down;
			item.SendMessageOnUpMethodName = up;
			return item;
		}

		public static tk2dUIItem Button(string name, Transform parent, GameObject target, string click, float x = 0f, float y = 0f) {
			return Button(Obj(name, parent, x, y), target, click);
		}

		/// <summary>A blank clip of that length (the scene's inspector sounds).</summary>
		public static AudioClip Clip(string name, float length) { return new AudioClip { name = name, length = length }; }

		/// <summary>The instructions box, inactive until shown; tapping its "Box" sends the method to the target (the box itself when none).</summary>
		public static InfoBoxScript InfoBox(GameObject target, string click) {
			InfoBoxScript info = Add<InfoBoxScript>("InfoBox", null, 512f, 384f);
			GameObject box = Obj("Box", info.transform, 0f, 0f, -8f);
			box.AddComponent<BoxCollider>().size = new Vector3(600f, 400f, 0f);
			Button(box, target ?? info.gameObject, click);
			info.txtTitle = Text("txtTitle", box.transform, 0f, 150f);
			info.txtDescription = Text("txtDescription", box.transform);
			info.audioShow = Clip("infobox_show", 0.5f);
			info.audioHide = Clip("infobox_hide", 0.5f);
			Fill(info);
			info.gameObject.SetActive(false);
			return info;
		}

		/// <summary>The camera and the fade cover every scene has.</summary>
		public static FadeScript Common() {
			GameObject cam = Obj("Camera2dtk", null, 0f, 0f, -10f);
			cam.tag = "MainCamera";
			cam.AddComponent<Camera>();
			cam.AddComponent<tk2dCamera>();
			GameObject fade = Obj("FadeScene", null, 0f, 0f, -5f);
			fade.AddComponent<tk2dTiledSprite>();
			fade.AddComponent<tk2dCameraAnchor>();
			return fade.AddComponent<FadeScript>();
		}

		/// <summary>The back button, going to the scene it names.</summary>
		public static ButtonAtras Back(string sceneName, Transform parent = null) {
			GameObject go = Obj("btnAtras", parent, -460f, 330f);
			ButtonAtras back = go.AddComponent<ButtonAtras>();
			back.sceneName = sceneName;
			Button(go, go, "clickBtnAtras", "down", "up");
			return back;
		}
	}
}
