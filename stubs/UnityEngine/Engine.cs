// Stand-in for the Unity engine: only the members that the scripts in src/ call, and what the
// example needs to play Unity's part. Sound, scenes, quitting and the browser are the host's:
// their calls record what was asked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		// An unassigned object tests false.
		public static implicit operator bool(Object o) { return o is not null; }
	}

	public class GameObject : Object {
		public bool activeSelf = true;
		public readonly Transform transform;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		// Null where the object holds no T.
		public T GetComponent<T>() {
			foreach (Component component in components)
				if (component is T found) return found;
			return default(T);
		}

		public void SetActive(bool value) { activeSelf = value; }

		// Calls the named method, private or not, on each MonoBehaviour that has one.
		public void SendMessage(string methodName) {
			foreach (Component component in components.ToArray()) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (component is MonoBehaviour && method != null) method.Invoke(component, null);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component {
		public Vector3 eulerAngles;

		public void Rotate(Vector3 eulers) { eulerAngles = eulerAngles + eulers; }
	}

	public class MonoBehaviour : Component {
		// Runs the routine through to its end at once, each WaitForSeconds passing on Time's clock.
		public void StartCoroutine(IEnumerator routine) {
			while (routine.MoveNext())
				if (routine.Current is WaitForSeconds wait) Time.time += wait.seconds;
		}
	}

	public class WaitForSeconds {
		public readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class HideInInspector : Attribute { }

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 operator *(Vector3 v, float d) { return new Vector3(v.x * d, v.y * d, v.z * d); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	}

	public static class Time {
		public static float deltaTime;
		public static float time;
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		// The upper bound is left out.
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Application {
		public static string levelAsked;
		public static bool quitAsked;
		public static string urlAsked;

		public static void LoadLevel(string name) { levelAsked = name; }
		public static void Quit() { quitAsked = true; }
		public static void OpenURL(string url) { urlAsked = url; }
	}

	public static class PlayerPrefs {
		public static readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int>();

		// A missing key reads 0.
		public static int GetInt(string key) { ints.TryGetValue(key, out int value); return value; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip) { played.Add(clip); }
	}

	public class Sprite : Object { }
}

namespace UnityEngine.UI {
	public class Image : Component {
		public Sprite sprite;
	}
}
