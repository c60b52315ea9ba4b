// Stand-in for the Unity engine's rendering, audio and physics parts; nothing is drawn or heard.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white
		{
			get { return new Color(1f, 1f, 1f, 1f); }
		}

		public static Color yellow
		{
			get { return new Color(1f, 0.92f, 0.016f, 1f); }
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;

		public Material()
		{
		}

		public Material(Material source)
		{
			color = source.color;
			mainTexture = source.mainTexture;
		}
	}

	public class Font : Object
	{
		public Material material = new Material();
	}

	public class Renderer : Component
	{
		Material current = new Material();
		bool instanced;

		public bool enabled { get; set; } = true;

		// Like Unity: the first read of material gives this renderer a copy of its own.
		public Material material
		{
			get
			{
				if (!instanced)
				{
					current = new Material(current);
					instanced = true;
				}
				return current;
			}
		}

		public Material sharedMaterial
		{
			get { return current; }
			set
			{
				current = value;
				instanced = false;
			}
		}
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
		public Font font;
		public Color color = Color.white;
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				// Any active object with a Camera counts here; Unity's Camera.main wants an
				// enabled camera tagged MainCamera.
				foreach (GameObject go in Host.objects)
					if (go.activeInHierarchy && go.GetComponent<Camera>() != null)
						return go.GetComponent<Camera>();
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = position };
		}
	}

	public static class Physics
	{
		// Hits the newest active object whose enabled collider sits at the ray's screen point.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			for (int i = Host.objects.Count - 1; i >= 0; i--)
			{
				GameObject go = Host.objects[i];
				Collider collider = go.GetComponent<Collider>();
				Vector3 at = go.transform.position;
				// A hit means exact x and y equality with the tap point; maxDistance, z and
				// collider size play no part, unlike in Unity's physics.
				if (collider != null && collider.enabled && go.activeInHierarchy && at.x == ray.origin.x && at.y == ray.origin.y)
				{
					hitInfo.collider = collider;
					return true;
				}
			}
			return false;
		}
	}

	public class AudioClip : Object
	{
	}

	public enum AudioRolloffMode
	{
		Logarithmic,
		Linear,
		Custom
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public AudioRolloffMode rolloffMode;

		public void Play()
		{
		}

		public void Stop()
		{
		}
	}
}
