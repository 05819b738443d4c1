// A plain stand-in for the Unity engine, with what the scripts call. Colliders are spheres of radius 0.5;
// objects turn about Y alone, as the scripts do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 forward = new(0, 0, 1);
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public struct Color { public static Color red; }
	public struct Ray { }
	public struct RaycastHit { public Collider collider; }
	public class Collision { public Collider collider; }
	public static class Time { public static float timeScale = 1, time, fixedTime; }

	public class WaitForSeconds
	{
		public float until;
		public WaitForSeconds(float seconds) { until = Time.time + seconds; }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void DrawRay(Vector3 start, Vector3 direction, Color color) { }
	}

	public class Transform
	{
		public Vector3 position, eulerAngles;
		/// <summary>
		/// Only the Y angle changes here, while Unity's Rotate also turns about X and Z.
		/// </summary>
		public void Rotate(float x, float y, float z) => eulerAngles.y += y;
		public Vector3 TransformDirection(Vector3 d)
		{
			float a = eulerAngles.y * MathF.PI / 180;
			return new(d.x * MathF.Cos(a) + d.z * MathF.Sin(a), d.y, d.z * MathF.Cos(a) - d.x * MathF.Sin(a));
		}
	}

	public class GameObject
	{
		public static List<GameObject> all = new();
		public string tag;
		public bool activeSelf = true;
		public Transform transform = new();
		List<Component> components = new();
		public GameObject(string tag) { this.tag = tag; all.Add(this); }
		public Animation animation => GetComponent<Animation>();
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public static GameObject FindWithTag(string tag) => all.Find(o => o.activeSelf && o.tag == tag);
		public static IEnumerable<T> Active<T>() => all.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>());
		/// <summary>
		/// Start runs as soon as the component is added, whereas Unity waits until just before its
		/// first Update.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			(component as MonoBehaviour)?.SendMessage("Start");
			return component;
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Camera : Component { }
	public class Collider : Component { }
	public class Animation : Component
	{
		public bool isPlaying;
		public void Play() => isPlaying = true;
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = new();
			foreach (Collider c in GameObject.Active<Collider>())
			{
				var p = c.transform.position;
				float x = p.x - origin.x, y = p.y - origin.y, z = p.z - origin.z, along = x * direction.x + y * direction.y + z * direction.z;
				// NaN if the ray passes by; below 0 if it is behind or holds the origin.
				float enter = along - MathF.Sqrt(0.25f - x * x - y * y - z * z + along * along);
				if (enter >= 0 && enter <= maxDistance)
				{
					maxDistance = enter;
					hit.collider = c;
				}
			}
			return hit.collider != null;
		}
	}

	public class MonoBehaviour : Component
	{
		List<IEnumerator> coroutines = new();

		/// <summary>
		/// Only non-public instance methods are found, and a missing one gives null silently;
		/// Unity's SendMessage returns nothing and reports a missing receiver.
		/// </summary>
		public object SendMessage(string methodName, params object[] value) =>
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, value);

		public void StartCoroutine(string methodName)
		{
			var routine = (IEnumerator)SendMessage(methodName);
			if (routine.MoveNext())
			{
				coroutines.Add(routine);
			}
		}

		// The host's loop: one frame, with a physics step per 0.02 s of scaled time.
		public static void RunFrame(float seconds)
		{
			var scripts = GameObject.Active<MonoBehaviour>().ToList();
			Time.time += seconds * Time.timeScale;
			for (; Time.fixedTime + 0.02f <= Time.time; Time.fixedTime += 0.02f)
			{
				scripts.ForEach(s => s.SendMessage("FixedUpdate"));
			}
			scripts.ForEach(s => s.SendMessage("Update"));
			// A yielded value that is not a WaitForSeconds makes the cast throw, unlike Unity,
			// which also takes null.
			scripts.ForEach(s => s.coroutines.RemoveAll(routine => ((WaitForSeconds)routine.Current).until <= Time.time && !routine.MoveNext()));
		}
	}
}
