// Stand-in for 2D Toolkit (tk2d): sprites that keep their sprite name, colour, scale and sorting
// order, with bounds from the sprite's size in its collection; text meshes; sprite collections
// (also built at run time from a texture); cameras and anchors; the UI items that turn a press and
// release into the down/up/click messages and events the scripts listen to, and the drag item
// that makes its object follow the pointer while pressed. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class tk2dSpriteDefinition {
	public string name;
	public Vector2 size = new Vector2(100f, 100f);
	public Material material;
	public Material[] materials;
	public Rect rect;
}

public class tk2dSpriteCollectionData : MonoBehaviour {
	public tk2dSpriteDefinition[] spriteDefinitions = new tk2dSpriteDefinition[0];
	public Material material;
	public Material[] materials;
	public bool premultipliedAlpha;

	public int GetSpriteIdByName(string spriteName) { return Array.FindIndex(spriteDefinitions, d => d.name == spriteName); }
	public bool IsValidSpriteId(int id) { return id >= 0 && id < spriteDefinitions.Length; }

	/// <summary>A collection whose sprites have the given names and sizes (the host's art).</summary>
	public static tk2dSpriteCollectionData Make(string name, IEnumerable<KeyValuePair<string, Vector2>> sprites) {
		var go = new GameObject(name);
		var data = go.AddComponent<tk2dSpriteCollectionData>();
		data.spriteDefinitions = sprites.Select(p => new tk2dSpriteDefinition { name = p.Key, size = p.Value }).ToArray();
		return data;
	}
}

public class tk2dSpriteCollectionSize {
	public static tk2dSpriteCollectionSize ForTk2dCamera() { return new tk2dSpriteCollectionSize(); }
}

public static class tk2dSystem {
	public static string CurrentPlatform = "1x";
}

namespace tk2dRuntime {
	public static class SpriteCollectionGenerator {
		/// <summary>A collection of one sprite covering the region of the texture.</summary>
		public static tk2dSpriteCollectionData CreateFromTexture(Texture2D texture, tk2dSpriteCollectionSize size, Rect region, Vector2 anchor) {
			return CreateFromTexture(texture, size, new[] { "Unnamed" }, new[] { region }, new[] { anchor });
		}
		/// <summary>A collection with a sprite for each name, its size that of its region of the texture.</summary>
		public static tk2dSpriteCollectionData CreateFromTexture(Texture2D texture, tk2dSpriteCollectionSize size, string[] names, Rect[] regions, Vector2[] anchors) {
			var go = new GameObject("SpriteCollection");
			var data = go.AddComponent<tk2dSpriteCollectionData>();
			var material = new Material((Shader)null) { mainTexture = texture };
			data.material = material;
			data.materials = new[] { material };
			data.spriteDefinitions = names.Select((n, i) => new tk2dSpriteDefinition {
				name = n, rect = regions[i], size = new Vector2(regions[i].width, regions[i].height), material = material, materials = new[] { material }
			}).ToArray();
			return data;
		}
	}
}

public enum TextAnchor { MiddleLeft, MiddleCenter, MiddleRight }

public class tk2dBaseSprite : MonoBehaviour, ISized {
	public tk2dSpriteCollectionData Collection;
	[SerializeField] string spriteName = "";
	public Color color = Color.white;
	public Vector3 scale = Vector3.one;
	public int SortingOrder;

	public string CurrentSpriteName { get { return spriteName; } }
	public int spriteId {
		get { return Collection == null ? -1 : Collection.GetSpriteIdByName(spriteName); }
		set { if (Collection != null && Collection.IsValidSpriteId(value)) spriteName = Collection.spriteDefinitions[value].name; }
	}
	public tk2dSpriteDefinition CurrentSprite {
		get { int id = spriteId; return id >= 0 ? Collection.spriteDefinitions[id] : new tk2dSpriteDefinition { name = spriteName }; }
	}

	/// <summary>Takes the sprite by name; a name the collection lacks is logged, as tk2d does, and kept.</summary>
	public bool SetSprite(string name) {
		spriteName = name;
		if (Collection != null && Collection.GetSpriteIdByName(name) < 0) {
			Debug.LogError("SetSprite - Sprite not found in collection: " + name);
			return false;
		}
		return true;
	}
	public bool SetSprite(int id) { spriteId = id; return true; }
	public bool SetSprite(tk2dSpriteCollectionData collection, string name) { Collection = collection; return SetSprite(name); }
	public bool SetSprite(tk2dSpriteCollectionData collection, int id) { Collection = collection; return SetSprite(id); }

	protected virtual Vector2 SpriteSize() { return CurrentSprite.size; }
	public Bounds GetBounds() { Vector2 s = SpriteSize(); return new Bounds(Vector3.zero, new Vector3(Math.Abs(s.x * scale.x), Math.Abs(s.y * scale.y), 0f)); }
	public Bounds GetUntrimmedBounds() { return GetBounds(); }
	public Bounds LocalBounds() { return GetBounds(); }
}

public class tk2dSprite : tk2dBaseSprite {
}

public class tk2dSlicedSprite : tk2dBaseSprite {
	/// <summary>Size in pixels; the bounds take it instead of the sprite's own size.</summary>
	public Vector2 dimensions = new Vector2(100f, 100f);
	public float borderLeft, borderBottom, borderRight, borderTop;
	public void SetBorder(float left, float bottom, float right, float top) { borderLeft = left; borderBottom = bottom; borderRight = right; borderTop = top; }
	protected override Vector2 SpriteSize() { return dimensions; }
}

public class tk2dTiledSprite : tk2dBaseSprite {
	public Vector2 dimensions = new Vector2(100f, 100f);
	protected override Vector2 SpriteSize() { return dimensions; }
}

public class tk2dTextMesh : MonoBehaviour, ISized {
	public string text = "";
	public Color color = Color.white;
	public Vector3 scale = Vector3.one;
	public TextAnchor anchor = TextAnchor.MiddleCenter;
	public int SortingOrder;
	/// <summary>Glyphs are taken as 20 by 40 pixels.</summary>
	public Bounds GetEstimatedMeshBoundsForString(string str) {
		string[] lines = (str ?? "").Split('\n');
		return new Bounds(Vector3.zero, new Vector3(lines.Max(l => l.Length) * 20f * scale.x, lines.Length * 40f * scale.y, 0f));
	}
	public Bounds LocalBounds() { return GetEstimatedMeshBoundsForString(text); }
}

public class tk2dCamera : MonoBehaviour {
	static tk2dCamera instance;
	public static tk2dCamera Instance { get { return instance != null ? instance : (instance = UnityEngine.Object.FindObjectOfType<tk2dCamera>()); } }
	void Awake() { instance = this; }
}

public class tk2dCameraAnchor : MonoBehaviour {
	public Camera AnchorCamera;
}

/// <summary>
/// A touchable item. The host presses and releases it (Press/Release, as tk2d's UI manager does after
/// its raycast): events first, then the message names sent to sendMessageTarget with the item.
/// </summary>
public class tk2dUIItem : MonoBehaviour {
	public GameObject sendMessageTarget;
	public string SendMessageOnDownMethodName = "";
	public string SendMessageOnUpMethodName = "";
	public string SendMessageOnClickMethodName = "";
	public string SendMessageOnReleaseMethodName = "";
	bool pressed;

	public event Action OnDown, OnRelease;

	public bool IsPressed { get { return pressed; } }

	/// <summary>Whether a press reaches it: active, enabled, and its collider (if any) on.</summary>
	public bool Touchable {
		get {
			if (!isActiveAndEnabled) return false;
			var col = GetComponent<Collider>();
			return col == null || col.enabled;
		}
	}

	void Send(string method) {
		if (string.IsNullOrEmpty(method)) return;
		GameObject target = sendMessageTarget != null ? sendMessageTarget : null;
		if (target != null) target.SendMessage(method, this, SendMessageOptions.DontRequireReceiver);
	}

	public void Press() {
		pressed = true;
		OnDown?.Invoke();
		Send(SendMessageOnDownMethodName);
		foreach (tk2dUIBaseItemControl c in GetComponents<tk2dUIBaseItemControl>()) c.ItemDown();
	}

	public void Release(bool over) {
		if (!pressed) return;
		pressed = false;
		foreach (tk2dUIBaseItemControl c in GetComponents<tk2dUIBaseItemControl>()) c.ItemRelease();
		OnRelease?.Invoke();
		Send(SendMessageOnReleaseMethodName);
		if (!over) return;
		Send(SendMessageOnUpMethodName);
		Send(SendMessageOnClickMethodName);
	}
}

public class tk2dUIBaseItemControl : MonoBehaviour {
	internal virtual void ItemDown() { }
	internal virtual void ItemRelease() { }
}

/// <summary>While pressed, the object follows the pointer, keeping the offset it was grabbed at.</summary>
public class tk2dUIDragItem : tk2dUIBaseItemControl {
	bool dragging;
	Vector3 offset;

	internal override void ItemDown() { if (enabled) ButtonDown(); }
	internal override void ItemRelease() { dragging = false; }

	public void ButtonDown() {
		dragging = true;
		Vector3 p = Camera.main != null ? Camera.main.ScreenToWorldPoint(Input.mousePosition) : Input.mousePosition;
		offset = transform.position - new Vector3(p.x, p.y, transform.position.z);
	}

	void Update() {
		if (!dragging) return;
		Vector3 p = Input.mousePosition;
		transform.position = new Vector3(p.x + offset.x, p.y + offset.y, transform.position.z);
	}
}

public class tk2dUIScrollbar : MonoBehaviour {
	float valueField;
	public float Value { get { return valueField; } set { valueField = Mathf.Clamp01(value); } }
	public tk2dUIItem barUIItem;
	public float scrollBarLength = 100f;

	/// <summary>While its bar is pressed, the value follows the pointer along the bar (from this object's position, scrollBarLength long).</summary>
	void Update() {
		if (barUIItem != null && barUIItem.IsPressed) Value = (Input.mousePosition.x - transform.position.x) / scrollBarLength;
	}
}

public class tk2dButton : MonoBehaviour {
	public delegate void ButtonHandlerDelegate(tk2dButton source);
	public event ButtonHandlerDelegate ButtonPressedEvent;
	public void Press() { ButtonPressedEvent?.Invoke(this); }
}
