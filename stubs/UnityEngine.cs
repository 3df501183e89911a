// Stand-in for the Unity engine, the host these scripts are written for: it cannot run here, so this
// is a plain replacement with only the members that src/ calls. The host's part (frames, time,
// input, messages) is in Engine.cs. Not Unity's code: written from what the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		/// <summary>Removed at the end of the frame, as Unity does.</summary>
		public static void Destroy(Object obj) { Engine.destroyQueue.Add(obj); }

		/// <summary>
		/// Does nothing in this stub; in Unity the object is kept when a new level loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { }

		/// <summary>A copy of a game object with copies of its components.</summary>
		public static T Instantiate<T>(T original) where T : Object {
			// Only a GameObject can be copied here, and children are not copied; Unity also
			// accepts a component and clones the whole hierarchy.
			var source = original as GameObject;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, activeSelf = false };
			copy.transform.localPosition = source.transform.localPosition;
			foreach (var c in source.components.Where(c => !(c is Transform))) {
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				clone.awoken = clone.started = false;
				copy.components.Add(clone);
			}
			copy.SetActive(source.activeSelf);
			return (T)(Object)copy;
		}

		/// <summary>False once the object has been destroyed, as in Unity.</summary>
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; internal set; } = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public static GameObject Find(string name) {
			// Only whole names match here; Unity also treats a name containing "/" as a path
			// through the hierarchy.
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>Awake and OnEnable, or OnDisable, for this object and its children as their state changes.</summary>
		public void SetActive(bool value) {
			var tree = Engine.objects.Where(o => o == this || o.transform.IsChildOf(transform)).ToList();
			var before = tree.Select(o => o.activeInHierarchy).ToList();
			activeSelf = value;
			for (int i = 0; i < tree.Count; i++) {
				if (tree[i].activeInHierarchy == before[i]) continue;
				foreach (var c in tree[i].components.ToArray()) {
					if (value) Engine.Wake(c); else Engine.Call(c, "OnDisable");
				}
			}
		}

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			if (transform != null && activeInHierarchy) Engine.Wake(c);
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		/// <summary>Calls every method of that name on the components of an active object.</summary>
		public void SendMessage(string methodName, object value = null) {
			bool received = false;
			if (activeInHierarchy) {
				foreach (var c in components.ToArray()) {
					received |= Engine.Call(c, methodName, value);
				}
			}
			if (!received) Engine.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		internal bool awoken, started;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component {
		public Vector3 localPosition;
		private Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set { var p = position; parentTransform = value; position = p; }
		}

		public Transform root { get { return parent == null ? this : parent.root; } }

		public Vector3 position {
			// Local positions are only added up; Unity also applies each parent's rotation and
			// scale.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public bool IsChildOf(Transform other) { return parent != null && (parent == other || parent.IsChildOf(other)); }

		public void Translate(Vector3 translation) { localPosition = localPosition + translation; }

		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
	}

	public class Camera : Behaviour { }

	public class Collider : Component {
		public bool enabled = true;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	/// <summary>Only the main texture is kept, the one the scripts set.</summary>
	public class Material : Object {
		public Color color;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale;
		public void SetTextureOffset(string propertyName, Vector2 offset) { mainTextureOffset = offset; }
		public void SetTextureScale(string propertyName, Vector2 scale) { mainTextureScale = scale; }
	}

	public class GUITexture : Behaviour {
		public Color color;
		/// <summary>The texture's rectangle on the screen, in pixels.</summary>
		public Rect pixelInset;
		public bool HitTest(Vector3 screenPosition, Camera camera) { return pixelInset.Contains(screenPosition); }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool mute;
		public bool isPlaying { get; private set; }
		/// <summary>How often Play was called, for reading back.</summary>
		public int playCount;
		private bool paused;

		public void Play() { isPlaying = true; paused = false; playCount++; }
		public void Stop() { isPlaying = paused = false; }
		public void Pause() { if (isPlaying) { paused = true; isPlaying = false; } }
		public void UnPause() { if (paused) { paused = false; isPlaying = true; } }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static float Distance(Vector3 a, Vector3 b) {
			var d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector3 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public enum TouchPhase { Began }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Mathf {
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
	}

	public static class Random {
		private static readonly System.Random source = new System.Random();
		public static Vector3 insideUnitSphere {
			get {
				while (true) {
					var v = new Vector3((float)source.NextDouble() * 2 - 1, (float)source.NextDouble() * 2 - 1, (float)source.NextDouble() * 2 - 1);
					if (Vector3.Distance(v, new Vector3()) <= 1) return v;
				}
			}
		}
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { return values.TryGetValue(key, out var v) ? v as string : ""; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void Save() { }
	}

	public static class Input {
		public static int touchCount { get { return Engine.touches.Length; } }
		public static Touch GetTouch(int index) { return Engine.touches[index]; }
		public static bool GetKeyDown(string name) { return Engine.keys.Contains(name); }
	}

	public static class Handheld {
		/// <summary>How often the device vibrated, for reading back.</summary>
		public static int vibrations;
		public static void Vibrate() { vibrations++; }
	}

	public static class Application {
		/// <summary>The level last asked for; there are no scenes to load here.</summary>
		public static string loadedLevelName;
		public static void LoadLevel(string name) { loadedLevelName = name; }
	}
}

namespace UnityEngine.SceneManagement {
	/// <summary>The scripts only import this namespace.</summary>
	internal static class NamespaceMarker { }
}
