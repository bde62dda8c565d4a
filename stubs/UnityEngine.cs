// Stand-in for the Unity engine (UnityEngine): not the engine, only the members that src/ and example/ call,
// written from those callers. example/ plays the engine's part: it lays out the scenes and sends the messages.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable 660, 661
	// As in Unity, an object that the engine didn't make (a component made with new) compares equal to null.
	public class Object
	{
		internal bool made;

		static bool Null (Object o)
		{
			return o is null || !o.made;
		}

		public static bool operator == (Object a, Object b)
		{
			return Null (a) || Null (b) ? Null (a) && Null (b) : (object)a == (object)b;
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Only prints; Unity removes the object.
		/// </summary>
		public static void Destroy (Object obj)
		{
			Console.WriteLine ("[Object] Destroy " + obj);
		}

		/// <summary>
		/// Does nothing here; Unity keeps the object alive across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad (Object target)
		{
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
		public static void print (object message)
		{
			Console.WriteLine (message);
		}
	}

	public class GameObject : Object
	{
		public string name;
		public Transform transform = new Transform ();
		List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			made = true;
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			component.made = true;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> ()
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return default (T);
		}

		// Calls the method of that name, private too, on each component that has one.
		public void SendMessage (string methodName)
		{
			// A component without the method is skipped silently, unlike Unity, which by default
			// logs an error when no component receives the message.
			foreach (Component component in components.ToArray ()) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke (component, null);
			}
		}

		public override string ToString ()
		{
			return name;
		}
	}

	public class Transform
	{
		public Quaternion rotation = Quaternion.identity;

		// Turns it in its own frame.
		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler (xAngle, yAngle, zAngle);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
	}

	public class WheelCollider : Component
	{
		public float rpm;
	}

	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3 (0, 0, 0);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			return new Vector3 (Mathf.Lerp (a.x, b.x, t), Mathf.Lerp (a.y, b.y, t), Mathf.Lerp (a.z, b.z, t));
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static readonly Quaternion identity = new Quaternion (0, 0, 0, 1);

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		// Degrees: about z first, then x, then y.
		public static Quaternion Euler (float x, float y, float z)
		{
			return About (y, 0, 1, 0) * About (x, 1, 0, 0) * About (z, 0, 0, 1);
		}

		static Quaternion About (float degrees, float axisX, float axisY, float axisZ)
		{
			double half = degrees * Math.PI / 360;
			float sin = (float)Math.Sin (half);
			return new Quaternion (axisX * sin, axisY * sin, axisZ * sin, (float)Math.Cos (half));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1}, {3:F1})", x, y, z, w);
		}
	}

	public static class Mathf
	{
		public static float Clamp01 (float value)
		{
			return Math.Clamp (value, 0f, 1f);
		}

		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Clamp01 (t);
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform;
		public static int loadedLevel = -1;

		/// <summary>
		/// Only records the index; Unity loads the scene.
		/// </summary>
		public static void LoadLevel (int index)
		{
			Console.WriteLine ("[Application] LoadLevel " + index);
			loadedLevel = index;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			return values.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value)
		{
			values[key] = value;
		}

		/// <summary>
		/// Does nothing; values live in memory only, unlike Unity, which writes them to storage.
		/// </summary>
		public static void Save ()
		{
		}
	}
}
