// A plain stand-in for the Unity engine: the members the scripts call, and the engine's part (Engine).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public enum ForceMode { VelocityChange }
	public enum KeyCode { Escape }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new(0f, 1f, 0f);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a) => new(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###})";
	}

	public struct Quaternion { public static Quaternion identity; }

	public class Object
	{
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			// The rotation argument is ignored in this stub, unlike Unity, which gives the copy
			// that rotation.
			var copy = new GameObject(original.name) { tag = original.tag };
			copy.components = original.components.Select(c => c.CopyTo(copy)).ToList();
			copy.transform.position = position;
			return copy;
		}
		/// <summary>
		/// This stub removes the object at once, unlike Unity, which destroys it only after the
		/// current frame's updates.
		/// </summary>
		public static void Destroy(GameObject obj) => SceneManager.objects.Remove(obj);
	}

	public class GameObject : Object
	{
		public string name, tag = "Untagged";
		public List<Component> components = new();
		public GameObject(string name) { this.name = name; AddComponent<Transform>(); SceneManager.objects.Add(this); }
		public Transform transform => GetComponent<Transform>();
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
		// Calls the method, private or public, on each component that has it.
		public void SendMessage(string methodName, params object[] value)
		{
			foreach (var c in components.ToArray())
				c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		internal Component CopyTo(GameObject owner) { var c = (Component)MemberwiseClone(); c.gameObject = owner; return c; }
	}

	public class MonoBehaviour : Component { public static void print(object message) => Debug.Log(message); }

	public class Transform : Component
	{
		public Vector3 position, eulerAngles;
		// The scripts turn only about the up axis.
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			float a = angle * axis.y * MathF.PI / 180, c = MathF.Cos(a), s = MathF.Sin(a), dx = position.x - point.x, dz = position.z - point.z;
			position = new(point.x + dx * c + dz * s, position.y, point.z - dx * s + dz * c);
			eulerAngles.y += angle * axis.y;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 position { get => transform.position; set => transform.position = value; }
		public void AddForce(float x, float y, float z, ForceMode mode) => velocity += new Vector3(x, y, z);
	}

	public class Collider : Component { }

	public class Collision { public Collider collider; public GameObject gameObject; }

	public class AudioSource : Component
	{
		public float volume = 1f;
		// No sound device: it logs.
		public void Play() => Debug.Log(gameObject.name + " plays at volume " + volume);
	}

	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

	public static class Input
	{
		public static readonly HashSet<string> held = new();
		public static bool GetKey(string name) => held.Contains(name);
		public static bool GetKey(KeyCode key) => held.Contains(key.ToString().ToLower());
	}

	/// <summary>
	/// A fixed step in this stub, unlike Unity, where it is the measured time of the last frame.
	/// </summary>
	public static class Time { public static float deltaTime => 0.02f; }

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, float> values = new();
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void SetFloat(string key, float value) => values[key] = value;
		/// <summary>
		/// Values live only in memory in this stub, unlike Unity, which saves them between runs.
		/// </summary>
		public static float GetFloat(string key) => values.GetValueOrDefault(key);
		public static void DeleteAll() => values.Clear();
	}

	public static class Application { public static bool hasQuit; public static void Quit() => hasQuit = true; }

	public static class Engine
	{
		public static void Frame()
		{
			Send("FixedUpdate");
			foreach (var o in SceneManager.objects)
				if (o.GetComponent<Rigidbody>() is Rigidbody rb) rb.position += rb.velocity * Time.deltaTime;
			Send("Update");
		}
		public static void Collide(GameObject self, GameObject other) =>
			self.SendMessage("OnCollisionEnter", new Collision { collider = other.GetComponent<Collider>(), gameObject = other });
		public static void Send(string methodName)
		{
			foreach (var o in SceneManager.objects.ToArray()) o.SendMessage(methodName);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene { public int buildIndex; }

	public static class SceneManager
	{
		public static List<GameObject> objects = new();
		// Builds a scene in place of scene files; the start sets it.
		public static Action<int> build;
		static int active;
		public static Scene GetActiveScene() => new Scene { buildIndex = active };
		public static void LoadScene(int sceneBuildIndex)
		{
			active = sceneBuildIndex;
			objects = new();
			build(sceneBuildIndex);
			// The scene is built and started within the call in this stub, unlike Unity, which
			// finishes loading in the next frame.
			Engine.Send("Start");
		}
	}
}

namespace UnityEngine.UI
{
	public class Slider : Component { public float value; }
	public class Text : Component { public string text; }
}
