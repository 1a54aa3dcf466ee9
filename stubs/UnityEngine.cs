// Stand-in for the Unity engine, the host of these scripts: only the members they and their host's part call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { None, Escape }
	public enum Space { World }

	public class GameObject
	{
		internal readonly List<Component> components = new();
		public string name;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public void SetActive(bool value) => activeSelf = value;

		/// <summary>
		/// Awake is not called here, unlike Unity's AddComponent, which runs Awake at once.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			Component.all.Add(component);
			return component;
		}
	}

	public class Component
	{
		internal static readonly List<Component> all = new();
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string name => gameObject.name;

		public static Component FindObjectOfType(Type type) =>
			all.Find(component => type.IsInstanceOfType(component) && component.gameObject.activeSelf);

		/// <summary>
		/// A method name that no component has is silently skipped in this stub, whereas Unity logs
		/// an error for a message with no receiver.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (var component in gameObject.components)
			{
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					?.Invoke(component, null);
			}
		}
	}

	public class MonoBehaviour : Component { }

	public class WheelCollider : Component
	{
		public float brakeTorque;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 forward = new Vector3(0, 0, 1), up = new Vector3(0, 1, 0);
		public Vector3 right => Cross(up, forward);

		public void Translate(Vector3 translation, Space relativeTo) => position = position + translation;

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			RotateAround(position, up, yAngle);
			RotateAround(position, right, xAngle);
			RotateAround(position, forward, zAngle);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			axis = axis.normalized;
			position = point + Turn(position - point, axis, angle);
			forward = Turn(forward, axis, angle);
			up = Turn(up, axis, angle);
		}

		static Vector3 Turn(Vector3 v, Vector3 axis, float degrees)
		{
			float radians = degrees * MathF.PI / 180, cos = MathF.Cos(radians);
			return v * cos + Cross(axis, v) * MathF.Sin(radians) + axis * (Vector3.Dot(axis, v) * (1 - cos));
		}

		static Vector3 Cross(Vector3 a, Vector3 b) =>
			new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude => MathF.Sqrt(Dot(this, this));
		public Vector3 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : new Vector3();

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

		public static float Angle(Vector3 from, Vector3 to)
		{
			float lengths = from.magnitude * to.magnitude;
			return lengths < 1e-15f ? 0 : MathF.Acos(Math.Clamp(Dot(from, to) / lengths, -1f, 1f)) * 180 / MathF.PI;
		}
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Input
	{
		public static KeyCode keyDownThisFrame;

		public static bool GetKeyDown(KeyCode key) => key == keyDownThisFrame;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new();

		/// <summary>
		/// Values live only in memory for this process, unlike Unity, which saves PlayerPrefs
		/// across runs.
		/// </summary>
		public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Application
	{
		public static string loadedLevelName, openedURL;
		public static bool quitRequested;

		/// <summary>
		/// Only the name is recorded and no scene is loaded, unlike Unity. Quit likewise only sets
		/// a flag and does not close the application.
		/// </summary>
		public static void LoadLevel(string name) => loadedLevelName = name;
		public static void Quit() => quitRequested = true;
		public static void OpenURL(string url) => openedURL = url;
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}
}
