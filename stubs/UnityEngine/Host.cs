// Stand-in for the Unity engine's player loop: the host-facing part that builds objects, runs frames and feeds taps.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<MonoBehaviour> unstarted = new List<MonoBehaviour>();
		static List<MonoBehaviour> unawakened;
		static int frames;

		public static string PrefsFile { get; set; } = "PlayerPrefs.txt";

		public static bool QuitCalled
		{
			get { return Application.quit; }
		}

		// Clears the scene, the clock, the input and the prefs read so far, as a restart does.
		public static void Reset()
		{
			objects.Clear();
			destroyQueue.Clear();
			behaviours.Clear();
			unstarted.Clear();
			frames = 0;
			Time.time = 0f;
			Time.deltaTime = 0f;
			Input.held = Input.down = Input.up = false;
			Application.quit = false;
			PlayerPrefs.Forget();
		}

		public static List<GameObject> ActiveObjects()
		{
			return objects.FindAll(go => go.activeInHierarchy);
		}

		public static void Put(string path, Func<GameObject> build)
		{
			Resources.assets[path] = new Prefab(build);
		}

		// Builds an object tree; Awake runs once its fields are wired, as after Unity's Instantiate.
		public static GameObject Build(Func<GameObject> build)
		{
			List<MonoBehaviour> outer = unawakened;
			unawakened = new List<MonoBehaviour>();
			GameObject root = build();
			List<MonoBehaviour> built = unawakened;
			unawakened = outer;
			foreach (MonoBehaviour behaviour in built)
				Call(behaviour, "Awake");
			return root;
		}

		internal static void Added(MonoBehaviour behaviour)
		{
			behaviours.Add(behaviour);
			unstarted.Add(behaviour);
			// Awake runs here even on an inactive object; Unity waits until the object first
			// becomes active.
			if (unawakened != null)
				unawakened.Add(behaviour);
			else
				Call(behaviour, "Awake");
		}

		public static void Press(Vector3 point)
		{
			Input.mousePosition = point;
			Input.held = Input.down = true;
		}

		public static void Release()
		{
			Input.held = false;
			Input.up = true;
		}

		public static void Frame()
		{
			frames++;
			// Each frame is a fixed 1/60 s here, whereas Unity's deltaTime follows the real frame
			// time.
			Time.deltaTime = 1f / 60f;
			Time.time = frames / 60f;
			foreach (MonoBehaviour behaviour in unstarted.ToArray())
				if (Live(behaviour))
				{
					unstarted.Remove(behaviour);
					Call(behaviour, "Start");
				}
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
				if (Live(behaviour) && !unstarted.Contains(behaviour))
					Call(behaviour, "Update");
			foreach (GameObject go in destroyQueue.ToArray())
				Remove(go);
			destroyQueue.Clear();
			Input.down = Input.up = false;
		}

		static bool Live(MonoBehaviour behaviour)
		{
			return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		static void Remove(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray())
				Remove(child.gameObject);
			go.transform.parent = null;
			go.destroyed = true;
			objects.Remove(go);
			foreach (Component component in go.components)
			{
				component.destroyed = true;
				behaviours.Remove(component as MonoBehaviour);
				unstarted.Remove(component as MonoBehaviour);
			}
		}

		static void Call(MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			// An IEnumerator Start is only invoked here, so its body never runs; Unity runs it as
			// a coroutine.
			method?.Invoke(behaviour, null);
		}
	}
}
