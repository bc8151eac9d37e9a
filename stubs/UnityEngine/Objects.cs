// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform): only the members the game's scripts and the other
// stand-ins call. Loop.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj != null)
				Loop.destroyQueue.Add(obj);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			// The cast to GameObject means passing a component throws an InvalidCastException
			// here, whereas Unity copies the component's whole object and returns the copied
			// component.
			GameObject copy = ((GameObject)(Object)original).Copy(null);
			Loop.Wake(copy);
			return (T)(Object)copy;
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// The rotation argument is ignored here, while Unity sets the copy's rotation from it.
			GameObject copy = ((GameObject)(Object)original).Copy(null);
			copy.transform.position = position;
			Loop.Wake(copy);
			return (T)(Object)copy;
		}

		/// <summary>
		/// Keeps a root object, with its children, across level loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			if (go.transform.parent == null)
				go.kept = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, kept, asset, destroyed;
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			asset = Loop.makingAsset;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			if (!asset)
				Loop.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			active = value;
			if (value)
				Loop.Wake(this);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.type) == null)
					AddComponent(required.type);
			Component component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			Loop.Wake(this);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			return GetComponent(typeof(T)) as T;
		}

		internal Component GetComponent(Type type)
		{
			foreach (Component component in components)
				if (type.IsInstanceOfType(component))
					return component;
			return null;
		}

		/// <summary>
		/// Calls the method on every MonoBehaviour of an active object; no receiver is no error.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy)
				return;
			foreach (Component component in components.ToArray())
				if (component is MonoBehaviour)
					Loop.Call((MonoBehaviour)component, methodName, value);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Loop.objects)
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
			// A root copy is always active here, even from an inactive original, while Unity gives
			// the clone the original's active state.
			copy.active = parent == null || active;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.eulerAngles = transform.eulerAngles;
			foreach (Component component in components)
			{
				if (component is Transform)
					continue;
				Component clone = component.Clone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			for (int i = 0; i < transform.childCount; i++)
				transform.GetChild(i).gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component Clone()
		{
			// A memberwise copy keeps references to the original's objects, whereas Unity's
			// Instantiate points references inside the copied hierarchy at the copies.
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine)
		{
			Loop.Run(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		internal override Component Clone()
		{
			MonoBehaviour clone = (MonoBehaviour)base.Clone();
			clone.awoken = clone.started = false;
			return clone;
		}
	}

	/// <summary>
	/// World position = parent's world position + localPosition scaled by the parent's world scale;
	/// a parent's rotation is not applied.
	/// </summary>
	public class Transform : Component
	{
		Vector3 local, scale = Vector3.one, euler;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return local; } set { local = value; } }
		public Vector3 localScale { get { return scale; } set { scale = value; } }
		/// <summary>
		/// Angles are returned as they were set, unlike Unity, which returns them normalised to the
		/// range 0 to 360.
		/// </summary>
		public Vector3 eulerAngles { get { return euler; } set { euler = value; } }
		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void Rotate(Vector3 eulers)
		{
			euler = euler + eulers;
		}

		Vector3 lossyScale
		{
			get { return parentTransform == null ? scale : Scaled(parentTransform.lossyScale, scale, false); }
		}

		public Vector3 position
		{
			get { return parentTransform == null ? local : parentTransform.position + Scaled(local, parentTransform.lossyScale, false); }
			set { local = parentTransform == null ? value : Scaled(value - parentTransform.position, parentTransform.lossyScale, true); }
		}

		/// <summary>
		/// Setting it keeps the world position.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = world;
			}
		}

		static Vector3 Scaled(Vector3 v, Vector3 s, bool divide)
		{
			if (!divide)
				return new Vector3(v.x * s.x, v.y * s.y, v.z * s.z);
			return new Vector3(s.x == 0f ? 0f : v.x / s.x, s.y == 0f ? 0f : v.y / s.y, s.z == 0f ? 0f : v.z / s.z);
		}
	}
}
