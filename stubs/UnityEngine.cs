// Stand-in for the Unity engine (namespace UnityEngine), not the engine itself: only the members
// that the game's scripts and the example call, and the engine's frame loop, which the host (the
// example) runs one frame at a time. Nothing is drawn, simulated or heard: the host reads the
// components' state, and a sound played prints one line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace UnityEngine {

	public class Object {
		public string name;
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;
		public string tag = "Untagged";

		// A new object belongs to the scene that is loaded.
		public GameObject(string name) {
			this.name = name;
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public void SetActive(bool value) {
			active = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Calls the method on each script of this object, whatever its access, with the value
		/// converted to the parameter's type, as the engine does for UI events and messages.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			bool received = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray()) {
				MethodInfo method = script.GetType().GetMethod(methodName, MonoBehaviour.anyAccess);
				if (method == null)
					continue;
				Type type = method.GetParameters().Select(p => p.ParameterType).FirstOrDefault();
				object[] args = type == null ? null
					: new[] { value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture) };
				method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
				received = true;
			}
			if (!received)
				throw new MissingMethodException(name + " has no receiver for " + methodName);
		}

		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(o => o.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T>() where T : class {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal const BindingFlags anyAccess = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal bool awoken;
		internal bool started;

		// The time counts in scaled seconds, so a paused game holds it back.
		public void Invoke(string methodName, float time) {
			Engine.invokes.Add((this, methodName, Engine.clock + time));
		}

		internal void Call(string methodName) {
			GetType().GetMethod(methodName, anyAccess, Type.EmptyTypes)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class Collider2D : Component { }

	public class Transform : Component { }

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Component {
		// The speakers: one line for each clip played.
		public void PlayOneShot(AudioClip clip) {
			Console.WriteLine("sound " + clip.name + ", volume " + AudioListener.volume.ToString("0.##", CultureInfo.InvariantCulture));
		}
	}

	public static class AudioListener {
		public static float volume = 1f;
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y);
		}
	}

	public static class Physics2D {
		public static Vector2 gravity = new Vector2(0f, -9.81f);
	}

	public enum KeyCode { E, R }

	public static class Input {
		public static bool GetKey(KeyCode key) {
			return Engine.heldKeys.Contains(key);
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Application {
		// Set by the host.
		public static string persistentDataPath;

		// The scene changes at the end of the frame.
		public static void LoadLevel(string name) {
			Engine.levelToLoad = name;
		}
	}

	public static class JsonUtility {
		// Public fields only; NaN and infinity are written as names rather than refused.
		private static readonly JsonSerializerOptions options = new JsonSerializerOptions {
			IncludeFields = true,
			NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals,
		};

		public static string ToJson(object obj) {
			return JsonSerializer.Serialize(obj, obj.GetType(), options);
		}

		// Text that is not JSON throws ArgumentException, as the engine does.
		public static T FromJson<T>(string json) {
			try {
				return JsonSerializer.Deserialize<T>(json, options);
			}
			catch (JsonException e) {
				throw new ArgumentException(e.Message, e);
			}
		}
	}

	/// <summary>
	/// The engine's part that the host drives: the loaded scene's objects, the frame loop and the
	/// loading of scenes, which the host builds.
	/// </summary>
	public static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour target, string method, double time)> invokes = new List<(MonoBehaviour, string, double)>();
		internal static double clock;
		internal static string levelToLoad;

		// Builds the scene of the given name's objects; set by the host.
		public static Action<string> sceneBuilder;
		public static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();

		public static IReadOnlyList<GameObject> sceneObjects { get { return objects; } }

		// Ends every object of the scene, builds the new one and wakes its scripts.
		public static void LoadScene(string name) {
			objects.Clear();
			invokes.Clear();
			sceneBuilder(name);
			Awaken();
		}

		public static void RunFrame(float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			Awaken();
			MonoBehaviour[] scripts = Scripts().ToArray();
			foreach (MonoBehaviour script in scripts) {
				if (!script.started && script.gameObject.activeSelf) {
					script.started = true;
					script.Call("Start");
				}
			}
			foreach (MonoBehaviour script in scripts) {
				if (script.started && script.gameObject.activeSelf)
					script.Call("Update");
			}
			foreach (var due in invokes.Where(i => i.time <= clock).ToArray()) {
				invokes.Remove(due);
				due.target.Call(due.method);
			}
			if (levelToLoad != null) {
				string level = levelToLoad;
				levelToLoad = null;
				LoadScene(level);
			}
		}

		// Awake runs on every new script before any of them starts.
		private static void Awaken() {
			foreach (MonoBehaviour script in Scripts().Where(s => !s.awoken).ToArray()) {
				script.awoken = true;
				script.Call("Awake");
			}
		}

		private static IEnumerable<MonoBehaviour> Scripts() {
			return objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>());
		}
	}
}
