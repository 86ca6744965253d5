// Stand-in for the Unity engine, which can't run here: only what the scripts and the example call,
// and a frame loop (Engine) doing the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Unity also treats destroyed objects as false; this stub only tests for null.
		/// </summary>
		public static implicit operator bool (Object o) { return o != null; }
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		public bool activeSelf = true;
		public Transform transform;

		public GameObject () { transform = AddComponent<Transform> (); Engine.objects.Add (this); }
		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () => (T)(object)components.Find (c => c is T);

		public T AddComponent<T> () where T : Component, new ()
		{
			T c = new T { gameObject = this };
			components.Add (c);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Transform : Component { public Vector3 position; }
	public class Behaviour : Component { public bool enabled = true; }
	public class WaitForSeconds (float seconds) { public float seconds = seconds; }
	public class HeaderAttribute (string header) : Attribute { }
	public class SpaceAttribute : Attribute { }
	public static class Time { public static float deltaTime, time; }

	public class MonoBehaviour : Behaviour
	{
		HashSet<string> done = new HashSet<string> ();
		List<(float due, IEnumerator routine)> waiting = new List<(float, IEnumerator)> ();

		public static void print (object message) => Console.WriteLine (message);

		void send (string method)
		{
			GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}

		public void Invoke (string method, float time) => StartCoroutine (call (method, time));

		IEnumerator call (string method, float time)
		{
			yield return new WaitForSeconds (time);
			send (method);
		}

		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				waiting.Add ((Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
		}

		// Awake and Start once each, Update each frame; "" resumes what is due, give or take float error.
		internal void step (string name)
		{
			if (name == "Update" || name != "" && done.Add (name))
				send (name);
			else if (name == "")
				foreach (var w in waiting.FindAll (w => w.due <= Time.time + 1e-4f)) {
					waiting.Remove (w);
					StartCoroutine (w.routine);
				}
		}
	}

	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject> (); // the loaded scene

		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds;
			Time.time += seconds;
			foreach (string step in new[] { "Awake", "Start", "Update", "" })
				foreach (GameObject o in objects.ToArray ())
					foreach (Component c in o.components.ToArray ())
						if (c is MonoBehaviour b && o.activeSelf && (b.enabled || step == "Awake"))
							b.step (step);
		}
	}

	public struct Vector2 { public float x, y; }

	public struct Vector3 (float x, float y, float z)
	{
		public float x = x, y = y, z = z;
		public static Vector3 up => new Vector3 (0, 1, 0);
		public static Vector3 down => new Vector3 (0, -1, 0);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
	}

	public struct Color { public float a; }

	public class Animator : Behaviour
	{
		float[] weights = new float[8];
		public void SetLayerWeight (int layer, float weight) => weights[layer] = weight;
		public float GetLayerWeight (int layer) => weights[layer];
	}

	// Moves above the ground, the plane y = 0; isGrounded tells of the last Move.
	public class CharacterController : Component
	{
		public bool isGrounded;

		public void Move (Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			isGrounded = p.y <= 0;
			p.y = Math.Max (p.y, 0);
			transform.position = p;
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour { public Color color; }
}
