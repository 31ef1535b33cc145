// A stand-in for the Unity engine: only what the game's scripts call and what a host sets or reads.
// It draws nothing and plays nothing; it keeps what would be seen or heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public record struct Vector3(float x, float y, float z = 0) {
		public static readonly Vector3 zero, up = new Vector3(0, 1);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
		public override string ToString() => FormattableString.Invariant($"({x:0.0}, {y:0.0}, {z:0.0})");
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public record struct Rect(float x, float y, float width, float height);

	public enum KeyCode { Escape }

	public static class Random {
		static System.Random random = new();
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Time {
		/// <summary>
		/// deltaTime is a fixed 0.02 seconds per frame in this stub, whereas Unity measures each
		/// frame.
		/// </summary>
		public static float deltaTime = 0.02f, time;
	}

	public static class Screen {
		public static int width = 800, height = 600;
		public static bool showCursor = true;
	}

	public static class Input {
		public static float horizontal;
		public static bool escape, click, hold;
		public static Vector3 mouse;
		/// <summary>
		/// The axis name is ignored and every axis reads the one horizontal value, unlike Unity,
		/// which answers per named axis. GetKeyDown and GetKey likewise ignore which key is asked.
		/// </summary>
		public static float GetAxis(string axisName) => horizontal;
		public static bool GetKeyDown(KeyCode key) => escape;
		public static bool GetKey(string name) => escape;
	}

	public static class Application {
		public static Dictionary<string, Action> levels = new();
		public static string loadedLevelName, asked;
		public static bool quit;
		public static void LoadLevel(string name) {
			if (levels.ContainsKey(name)) asked = name;
			else Console.WriteLine("no level " + name);
		}
		public static void Quit() => quit = true;
	}

	public class Object {
		public string name;
		/// <summary>
		/// Only GameObjects can be copied here, and only their own components, shallowly, with the
		/// rotation ignored. Unity accepts any Object, copies children too and applies the
		/// rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var source = (GameObject)original;
			var made = new GameObject(source.name + "(Clone)");
			foreach (var c in source.components) made.Add((Component)c.MemberwiseClone());
			made.transform.position = position;
			return made;
		}
		/// <summary>
		/// Removal is immediate and a component passed here is left alone, whereas Unity destroys
		/// at the end of the frame and can remove a single component.
		/// </summary>
		public static void Destroy(Object obj) => Player.scene.Remove(obj as GameObject);
	}

	public class GameObject : Object {
		internal List<Component> components = new();
		public Transform transform;
		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Player.scene.Add(this);
		}
		public T AddComponent<T>() where T : Component, new() => Add(new T());
		internal T Add<T>(T c) where T : Component {
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T GetComponentInChildren<T>() =>
			GetComponent<T>() ?? transform.children.Select(g => g.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public new string name => gameObject.name;
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
		public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
		public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
	}

	public class Transform : Component {
		public Transform parent;
		Vector3 local;
		Vector3 origin => parent?.position ?? Vector3.zero;
		public Vector3 position { get => origin + local; set => local = value - origin; }
		public void Translate(float x, float y, float z) => local += new Vector3(x, y, z);
		internal IEnumerable<GameObject> children => Player.scene.Where(g => g.transform.parent == this);
		public Transform FindChild(string name) => children.FirstOrDefault(g => g.name == name)?.transform;
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public void StartCoroutine(IEnumerator routine) => Player.Resume(routine);
		internal void Send(string message, params object[] args) {
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
		}
	}

	public class GUITexture : Component {
		public Rect pixelInset;
	}

	public class GUISkin : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public bool mute;
		public void PlayOneShot(AudioClip clip) {
			if (!mute) Console.WriteLine("sound " + clip.name);
		}
	}

	public class ConstantForce : Component {
		public Vector3 torque;
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
	}

	public class Collider : Component {
		public Vector3 size;
		public bool isTrigger;
		internal HashSet<Collider> inside = new();
		internal bool Overlaps(Collider other) {
			Vector3 d = transform.position - other.transform.position, s = size + other.size;
			return Math.Abs(d.x) * 2 < s.x && Math.Abs(d.y) * 2 < s.y && Math.Abs(d.z) * 2 < s.z;
		}
	}

	public record WaitForSeconds(float seconds);

	public static class GUI {
		public delegate void WindowFunction(int id);
		public static GUISkin skin;
		public static List<string> drawn = new();
		public static bool Toggle(Rect position, bool value, string text) {
			value ^= Draw(text, position, Input.click);
			drawn[^1] = (value ? "[x]" : "[ ]") + text;
			return value;
		}
		public static bool Button(Rect position, string text) => Draw("[" + text + "]", position, Input.click);
		public static bool RepeatButton(Rect position, string text) => Draw("[" + text + "]", position, Input.hold);
		public static void Box(Rect position, string text) => drawn.Add(text);
		public static void Label(Rect position, string text) => drawn.Add(text);
		public static void ModalWindow(int id, Rect position, WindowFunction func, string title) {
			drawn.Add(title);
			func(id);
		}
		// Keeps the text; answers a press inside r.
		static bool Draw(string text, Rect r, bool pressed) {
			drawn.Add(text);
			Vector3 p = Input.mouse;
			return pressed && p.x >= r.x && p.x < r.x + r.width && p.y >= r.y && p.y < r.y + r.height;
		}
	}

	public static class Player {
		public static List<GameObject> scene = new();
		static List<(IEnumerator steps, float due)> routines = new();

		public static void Load(string level) {
			scene.Clear();
			routines.Clear();
			Application.asked = null;
			Application.loadedLevelName = level;
			Application.levels[level]();
		}

		public static void Frame() {
			Time.time += Time.deltaTime;
			foreach (var b in All<MonoBehaviour>().Where(b => !b.started)) {
				b.started = true;
				b.Send("Start");
			}
			Send("FixedUpdate");
			Physics();
			Send("Update");
			// Half a frame early, as summed frame times drift.
			foreach (var r in routines.ToList().Where(r => Time.time >= r.due - Time.deltaTime / 2)) {
				routines.Remove(r);
				Resume(r.steps);
			}
			GUI.drawn.Clear();
			Send("OnGUI");
			Input.escape = Input.click = false;
			if (Application.asked != null) Load(Application.asked);
		}

		internal static void Resume(IEnumerator steps) {
			if (steps.MoveNext()) routines.Add((steps, Time.time + ((steps.Current as WaitForSeconds)?.seconds ?? Time.deltaTime)));
		}

		static void Physics() {
			foreach (var body in All<Rigidbody>()) {
				body.velocity -= Vector3.up * (9.81f * Time.deltaTime);
				body.transform.position += body.velocity * Time.deltaTime;
			}
			var colliders = All<Collider>();
			// Only the trigger's own behaviours get OnTriggerEnter, and only for colliders with a
			// Rigidbody. Unity also tells the entering object's scripts.
			foreach (var trigger in colliders.Where(c => c.isTrigger)) {
				foreach (var other in colliders.Where(c => c.rigidbody != null)) {
					if (!trigger.Overlaps(other)) trigger.inside.Remove(other);
					else if (trigger.inside.Add(other))
						foreach (var b in trigger.gameObject.components.OfType<MonoBehaviour>()) b.Send("OnTriggerEnter", other);
				}
			}
		}

		static void Send(string message) {
			foreach (var b in All<MonoBehaviour>().Where(b => b.started)) b.Send(message);
		}

		static List<T> All<T>() => scene.SelectMany(g => g.components.OfType<T>()).ToList();
	}
}
