// Stand-in for Unity's built-in components and assets: Renderer, SpriteRenderer, MeshRenderer,
// Collider/BoxCollider (bounds used for hits), Camera (screen and world are one to one), Animator,
// AudioSource/AudioClip (playback on the simulated clock; a clip's length read from its file),
// Texture2D (real pixels), Sprite, Material, Shader, ParticleSystem, MovieTexture. They keep the
// state the code sets and draw nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }

	public class Shader : Object {
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object {
		public Texture mainTexture;
		public Shader shader;
		public Material(Shader shader) { this.shader = shader; }
	}

	public class Renderer : Component {
		public bool enabled = true;
		Material materialValue;
		public Material material { get { return materialValue ?? (materialValue = new Material((Shader)null)); } set { materialValue = value; } }
		/// <summary>World bounds: the sprite's size scaled by the transform, else one unit.</summary>
		public virtual Bounds bounds {
			get {
				Vector3 size = Vector3.one;
				var sr = this as SpriteRenderer;
				if (sr != null && sr.sprite != null) size = new Vector3(sr.sprite.bounds.size.x, sr.sprite.bounds.size.y, 0f);
				else {
					var sized = gameObject.GetComponents<Component>().OfType<ISized>().FirstOrDefault();
					if (sized != null) size = sized.LocalBounds().size;
				}
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.position, new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)));
			}
		}
	}

	/// <summary>What gives an object its size for bounds and hits (sprites, text meshes).</summary>
	public interface ISized { Bounds LocalBounds(); }

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Collider : Component {
		public bool enabled = true;
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

		/// <summary>The front-most (smallest z) enabled collider of an active object holding the point.</summary>
		internal static Collider At(Vector3 point) {
			return Object.FindObjectsOfType<Collider>().Where(c => c.enabled && c.bounds.Contains(point))
				.OrderBy(c => c.transform.position.z).FirstOrDefault();
		}
	}

	public class BoxCollider : Collider {
		public Vector3 center;
		Vector3? sizeValue;
		/// <summary>Unset, the collider takes the size of the object's sprite or text, as Unity's editor does when it is added.</summary>
		public Vector3 size {
			get {
				if (sizeValue.HasValue) return sizeValue.Value;
				var sized = gameObject.GetComponents<Component>().OfType<ISized>().FirstOrDefault();
				if (sized != null) return sized.LocalBounds().size;
				var sr = gameObject.GetComponent<SpriteRenderer>();
				if (sr != null && sr.sprite != null) return sr.sprite.bounds.size;
				return Vector3.one;
			}
			set { sizeValue = value; }
		}
		public Vector3 extents { get { return size * 0.5f; } set { size = value * 2f; } }
		public override Bounds bounds {
			get {
				Vector3 s = transform.lossyScale;
				Vector3 sz = size;
				return new Bounds(transform.position + Vector3.Scale(center, s), new Vector3(Math.Abs(sz.x * s.x), Math.Abs(sz.y * s.y), Math.Abs(sz.z * s.z)));
			}
		}
	}

	public class Camera : Behaviour {
		public static Camera main {
			get {
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go != null ? go.GetComponent<Camera>() : Object.FindObjectOfType<Camera>();
			}
		}
		/// <summary>The stand-in screen is the world seen from the front, one unit a pixel.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) { return new Vector3(p.x, p.y, p.z); }
		public Ray ScreenPointToRay(Vector3 p) { return new Ray(new Vector3(p.x, p.y, -1000f), Vector3.forward); }
	}

	public class Animator : Behaviour {
		public readonly List<string> Triggers = new List<string>();
		public void SetTrigger(string name) { Triggers.Add(name); }
	}

	public class ParticleSystem : Component {
		public bool isPlaying;
		public EmissionModule emission { get { return new EmissionModule { system = this }; } }
		internal MinMaxCurve rate;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public struct MinMaxCurve {
			public float constantMax;
		}
		public struct EmissionModule {
			internal ParticleSystem system;
			public MinMaxCurve rate { get { return system.rate; } set { system.rate = value; } }
		}
	}

	public enum AudioDataLoadState { Unloaded, Loaded }

	public class AudioClip : Object {
		public float length;
		public AudioDataLoadState loadState = AudioDataLoadState.Loaded;
		public int frequency = 44100;

		/// <summary>A clip whose length comes from the file: the WAV header, else one second.</summary>
		internal static AudioClip FromFile(string path, string name) { return FromBytes(File.ReadAllBytes(path), name); }
		internal static AudioClip FromBytes(byte[] b, string name) {
			var clip = new AudioClip { name = name, length = 1f };
			{
				if (b.Length > 44 && b[0] == 'R' && b[1] == 'I' && b[8] == 'W') {
					int rate = BitConverter.ToInt32(b, 24), byteRate = BitConverter.ToInt32(b, 28);
					int pos = 12;
					while (pos + 8 <= b.Length) {
						int size = BitConverter.ToInt32(b, pos + 4);
						if (b[pos] == 'd' && b[pos + 1] == 'a' && b[pos + 2] == 't' && b[pos + 3] == 'a') { clip.length = byteRate > 0 ? (float)size / byteRate : 1f; break; }
						pos += 8 + size;
					}
					clip.frequency = rate;
				}
			}
			return clip;
		}
	}

	/// <summary>Plays a clip for its length on the simulated clock; time can be read and set.</summary>
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;
		bool playing;
		float position;
		float lastFrameTime;

		public bool isPlaying { get { Catch(); return playing; } }
		public float time { get { Catch(); return position; } set { Catch(); position = value; } }

		/// <summary>Brings the play position up to the clock (no Update needed, so a disabled source keeps time too).</summary>
		void Catch() {
			float now = Time.time;
			if (playing && clip != null) {
				position += now - lastFrameTime;
				if (position >= clip.length) {
					if (loop && clip.length > 0f) position %= clip.length;
					else { playing = false; position = 0f; }
				}
			}
			lastFrameTime = now;
		}

		public void Play() { Catch(); if (clip == null) return; playing = true; if (position >= clip.length) position = 0f; }
		public void PlayDelayed(float delay) { Catch(); if (clip == null) return; Engine.After(delay, () => { if (this) Play(); }); }
		public void Pause() { Catch(); playing = false; }
		public void Stop() { Catch(); playing = false; position = 0f; }
	}

	public class Texture : Object {
		public int width, height;
		public FilterMode filterMode;
	}
	public enum FilterMode { Point }

	/// <summary>Keeps real pixels; PNG sizes are read from the file's header.</summary>
	public class Texture2D : Texture {
		Color[] pixels;
		public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }

		internal static Texture2D FromFile(string path, string name) {
			var tex = FromBytes(File.ReadAllBytes(path));
			tex.name = name;
			return tex;
		}
		internal static Texture2D FromBytes(byte[] b) {
			int w = 1, h = 1;
			if (b.Length > 24 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G') { w = BE(b, 16); h = BE(b, 20); }
			else if (b.Length > 4 && b[0] == 0xFF && b[1] == 0xD8) {
				for (int i = 2; i + 9 < b.Length;) {
					if (b[i] != 0xFF) { i++; continue; }
					int marker = b[i + 1], len = (b[i + 2] << 8) | b[i + 3];
					if (marker >= 0xC0 && marker <= 0xC3) { h = (b[i + 5] << 8) | b[i + 6]; w = (b[i + 7] << 8) | b[i + 8]; break; }
					i += 2 + len;
				}
			}
			var tex = new Texture2D(w, h);
			for (int i = 0; i < tex.pixels.Length; i++) tex.pixels[i] = Color.white;
			return tex;
		}
		static int BE(byte[] b, int at) { return (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3]; }

		public bool LoadImage(byte[] data) {
			Texture2D t = FromBytes(data);
			width = t.width; height = t.height; pixels = t.pixels;
			return true;
		}
		public Color GetPixel(int x, int y) { return InRange(x, y) ? pixels[y * width + x] : Color.clear; }
		public void SetPixel(int x, int y, Color c) { if (InRange(x, y)) pixels[y * width + x] = c; }
		public Color[] GetPixels() { return (Color[])pixels.Clone(); }
		public void SetPixels(Color[] colors) { pixels = (Color[])colors.Clone(); }
		public void Apply() { }
		bool InRange(int x, int y) { return x >= 0 && y >= 0 && x < width && y < height; }
	}

	public class Sprite : Object {
		public Texture2D texture;
		public Rect rect;
		public Vector2 pivot;
		public float pixelsPerUnit = 100f;
		public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0f)); } }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) { return Create(texture, rect, pivot, pixelsPerUnit, texture == null ? "" : texture.name); }
		internal static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, string name) {
			return new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, name = name };
		}
	}

	/// <summary>A video: keeps play, pause and stop state and its sound clip.</summary>
	public class MovieTexture : Texture {
		public bool isPlaying;
		public AudioClip audioClip;
		public bool isReadyToPlay = true;
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; }
	}
}
