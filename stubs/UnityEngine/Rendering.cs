// Plain stand-in of the Unity engine: renderers, the orthographic camera and its frustum, lights, particles, assets, sound.
using System;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public Material material { get; set; }
		// Centred on the position, as large as the world scale, no depth.
		public Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), 0f));
			}
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		// The first enabled camera on an active object tagged MainCamera.
		public static Camera main { get { return EngineHost.Live<Camera>().Find(c => c.enabled && c.tag == "MainCamera"); } }

		public Vector3 ViewportToScreenPoint(Vector3 position) { return new Vector3(position.x * Screen.width, position.y * Screen.height, position.z); }

		// position.z is the distance from the camera.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Quaternion r = transform.rotation;
			float x = (position.x / Screen.width * 2f - 1f) * orthographicSize * aspect, y = (position.y / Screen.height * 2f - 1f) * orthographicSize;
			return transform.position + r * new Vector3(x, y, position.z);
		}
	}

	public static class GeometryUtility
	{
		// Left, right, bottom, top, near, far; the normals point inside.
		public static Plane[] CalculateFrustumPlanes(Camera camera)
		{
			Quaternion r = camera.transform.rotation;
			Vector3 p = camera.transform.position, right = r * Vector3.right, up = r * Vector3.up, forward = r * Vector3.forward;
			float h = camera.orthographicSize, w = h * camera.aspect;
			return new[]
			{
				new Plane(right, p - right * w), new Plane(-right, p + right * w),
				new Plane(up, p - up * h), new Plane(-up, p + up * h),
				new Plane(forward, p + forward * camera.nearClipPlane), new Plane(-forward, p + forward * camera.farClipPlane)
			};
		}

		// False when the box lies wholly outside any plane.
		public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
		{
			Vector3 e = bounds.extents;
			foreach (Plane plane in planes)
			{
				Vector3 n = plane.normal;
				if (plane.GetDistanceToPoint(bounds.center) + Math.Abs(n.x) * e.x + Math.Abs(n.y) * e.y + Math.Abs(n.z) * e.z < 0f)
				{
					return false;
				}
			}
			return true;
		}
	}

	public class Light : Behaviour
	{
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class Sprite : Object
	{
		internal Sprite(Texture2D texture) { name = texture.name; }
	}

	public class Material : Object
	{
	}

	public class TextAsset : Object
	{
		public TextAsset(string text) { this.text = text; }
		public string text { get; }
	}

	public class AudioClip : Object
	{
		internal AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { EngineHost.Log("sound: " + clip.name); }
	}
}
