// Stand-in for the Unity engine's object model: objects, game objects and their components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		public static Object Instantiate(Object original)
		{
			if (original == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			// Only a Prefab can be copied here; any other object throws InvalidCastException,
			// whereas Unity clones it. The copy keeps the prefab's name, without the "(Clone)"
			// suffix that Unity adds.
			return Host.Build(((Prefab)original).build);
		}

		// Takes effect at the end of the frame; only game objects go away, with their children.
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
				Host.destroyQueue.Add(go);
		}

		static bool IsNull(Object o)
		{
			return (object)o == null || o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			return IsNull(a) ? IsNull(b) : (object)a == b;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		public override bool Equals(object o)
		{
			return base.Equals(o);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	// What Resources.Load hands out: a function that builds a fresh object tree.
	public class Prefab : Object
	{
		internal readonly Func<GameObject> build;

		public Prefab(Func<GameObject> build)
		{
			this.build = build;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			Host.objects.Add(this);
			AddComponent<Transform>();
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public bool active
		{
			get { return activeSelf; }
		}

		internal bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component
		{
			T component = (T)Activator.CreateInstance(typeof(T));
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour)
				Host.Added(behaviour);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return null;
		}

		public Component GetComponent(string type)
		{
			return components.Find(component => component.GetType().Name == type);
		}

		public static GameObject Find(string name)
		{
			return Host.objects.Find(go => go.name == name && go.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		/// <summary>
		/// A plain stored value that does not follow the parent, unlike Unity's world position.
		/// </summary>
		public Vector3 position { get; set; }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
