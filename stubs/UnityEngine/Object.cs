// Stand-in for the Unity engine (Unity 4 API): objects, components and the scene's live objects.
// Only what the game's scripts call, plus what the host (example, tests) needs to build a scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		private string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// As in Unity, `if (obj)` is false for null and for a destroyed object.
		public static implicit operator bool (Object obj) { return obj != null && !obj.destroyed; }

		/// <summary>
		/// Takes effect at once here. Unity destroys the object only at the end of the current
		/// frame.
		/// </summary>
		public static void Destroy (Object obj)
		{
			var go = obj as GameObject;
			if (go != null)
			{
				foreach (var component in go.components)
					component.destroyed = true;
				GameObject.live.Remove(go);
			}
			else if (obj is Component)
				((Component) obj).gameObject.components.Remove((Component) obj);
			obj.destroyed = true;
		}

		public static Object[] FindObjectsOfType (Type type)
		{
			return GameObject.live.Where(go => go.activeSelf).SelectMany(go => go.components).Where(type.IsInstanceOfType).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T>(); }
		public Component GetComponent (string type) { return gameObject.components.FirstOrDefault(c => c.GetType().Name == type); }

		// Unity 4's shortcuts to the object's other components.
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine (System.Collections.IEnumerator routine) { Engine.StartCoroutine(this, routine); }

		public static void print (object message) { Console.WriteLine(message); }
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> live = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			live.Add(this);
			transform = AddComponent<Transform>();
		}

		/// <summary>
		/// Only sets the flag. Unity also calls OnEnable or OnDisable on the object's scripts.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }

		// The new component's inspector fields of plain serializable classes (GUIStyle, ...) are made, as
		// Unity's serializer does; Awake and Start run in the next frame, after the host has set the others.
		public T AddComponent<T> () where T : Component
		{
			// Unity calls Awake inside AddComponent. This stub leaves it to the next frame.
			var component = (T) Activator.CreateInstance(typeof(T));
			component.gameObject = this;
			foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				var type = field.FieldType;
				if (field.GetValue(component) == null && type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
					field.SetValue(component, Activator.CreateInstance(type));
			}
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () { return components.OfType<T>().FirstOrDefault(); }

		// Unity's message: calls the method on every script of the object; one that returns IEnumerator runs as a coroutine.
		public void SendMessage (string methodName, object value = null)
		{
			foreach (var script in components.OfType<MonoBehaviour>().ToArray())
				Engine.Call(script, methodName, value);
		}

		/// <summary>
		/// Matches the whole name only. Unity also takes a path with slashes.
		/// </summary>
		public static GameObject Find (string name)
		{
			return live.FirstOrDefault(go => go.activeSelf && go.name == name);
		}
	}

	public class Transform : Component
	{
		private Transform parentTransform;
		private readonly List<Transform> children = new List<Transform>();

		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 right { get { return rotation * Vector3.right; } }

		// Positions are kept in world space: a child does not follow its parent.
		public Transform parent
		{
			get { return parentTransform; }
			set { if (parentTransform != null) parentTransform.children.Remove(this); parentTransform = value; if (value != null) value.children.Add(this); }
		}

		public void Rotate (Vector3 eulerAngles) { rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); }
		public void Rotate (Vector3 axis, float angle) { rotation = rotation * Quaternion.AngleAxis(angle, axis); }
		public void Translate (Vector3 translation) { position = position + rotation * translation; }
		public Vector3 InverseTransformPoint (Vector3 point) { return Quaternion.Inverse(rotation) * (point - position); }

		public Transform FindChild (string name) { return children.FirstOrDefault(child => child.name == name); }
	}
}
