// Stands in for Unity's objects, components and frame loop: only what the game's scripts call,
// and Engine, through which the start program plays the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// False for null and for destroyed objects, as in Unity.
		public static implicit operator bool (Object o) => o != null && !o.destroyed && !(o is Component c && c.gameObject.destroyed);

		public static void Destroy (Object obj)
		{
			// Unlike Unity, which destroys at the end of the frame, the flag makes the object test
			// false at once; a destroyed component also stays in its object's list, so
			// GetComponent still returns it.
			obj.destroyed = true;
			if (obj is GameObject g)
				foreach (GameObject child in g.children)
					Destroy (child);
		}

		// Copies the whole hierarchy with every component's fields, and points the fields that
		// referred into the original hierarchy at the copies.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			var copies = new Dictionary<Object, Object> ();
			GameObject copy = Copy ((GameObject)original, copies);
			foreach (Object o in copies.Values)
				for (Type t = o.GetType (); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue (o) is Object v && copies.TryGetValue (v, out Object c))
							f.SetValue (o, c);
			copy.name = original.name + "(Clone)";
			copy.prefab = false;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static GameObject Copy (GameObject original, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject (original.name) { tag = original.tag, active = original.active, prefab = original.prefab };
			copies [original] = copy;
			copy.components.Clear ();
			foreach (Component c in original.components) {
				var k = (Component)c.MemberwiseClone ();
				if (k is MonoBehaviour m)
					m.started = false;
				copies [c] = k;
				copy.components.Add (k);
			}
			foreach (GameObject child in original.children)
				Copy (child, copies);
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool active = true;
		// A prefab stays out of the running scene, as an asset does; only its copies join it.
		public bool prefab;
		public string tag = "Untagged";

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Transform transform => GetComponent<Transform> ();
		public Camera camera => GetComponent<Camera> ();
		public Renderer renderer => GetComponent<Renderer> ();
		public bool activeInHierarchy => active && !prefab && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		internal List<GameObject> children => Engine.objects.Where (o => o.transform.parent == transform).ToList ();

		/// <summary>
		/// Only sets the flag: OnEnable and OnDisable, which Unity calls here, never run.
		/// </summary>
		public void SetActive (bool value) => active = value;

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public static GameObject Find (string name) => Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print (object message) => Debug.Log (message);
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Transform parent;

		public Vector3 position {
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse (parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation {
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse (parent.rotation) * value;
		}

		public Vector3 right => rotation * Vector3.right;

		public void Translate (Vector3 translation) => position += rotation * translation;

		public void LookAt (Transform target)
		{
			Vector3 d = target.position - position;
			rotation = Quaternion.Euler (-MathF.Atan2 (d.y, MathF.Sqrt (d.x * d.x + d.z * d.z)) * 180 / MathF.PI, MathF.Atan2 (d.x, d.z) * 180 / MathF.PI, 0);
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public class Renderer : Behaviour
	{
		public Material material;
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Texture : Object
	{
	}

	public class GUIText : Behaviour
	{
		public Vector2 pixelOffset;
		public int fontSize;
	}

	public class GUITexture : Behaviour
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		/// <summary>
		/// Play and Pause only set this flag: unlike Unity, a missing clip still plays and
		/// isPlaying never falls when a clip ends.
		/// </summary>
		public bool isPlaying { get; private set; }

		public void Play () => isPlaying = true;
		public void Pause () => isPlaying = false;
	}

	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject> ();

		// One frame: each enabled MonoBehaviour on an active object gets its Start once, before its
		// first Update; then destroyed objects leave, pressed keys are released and the frame count advances.
		public static void Frame ()
		{
			// Each script's Start runs just before its own Update, object by object, where Unity
			// runs the frame's Starts before any Update; Awake, OnEnable and LateUpdate are never
			// called.
			foreach (GameObject o in objects.ToList ())
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour> ().ToList ())
					if (o.activeInHierarchy && b.enabled) {
						if (!b.started) {
							b.started = true;
							Call (b, "Start");
						}
						Call (b, "Update");
					}
			objects.RemoveAll (o => o.destroyed);
			Input.pressed.Clear ();
			Time.frameCount++;
		}

		static void Call (MonoBehaviour b, string message) => b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (b, null);
	}
}
