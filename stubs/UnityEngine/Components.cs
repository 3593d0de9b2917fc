// Stand-in for the Unity engine's built-in components: renderers, audio, particles, canvas, camera and 2D physics.
// Objects are blank 1 x 1 placeholders: bounds and boxes come from the transform alone.
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public Bounds bounds => new Bounds(transform.position, Abs(transform.lossyScale));

		internal static Vector3 Abs(Vector3 v) => new Vector3(System.Math.Abs(v.x), System.Math.Abs(v.y), System.Math.Abs(v.z));
	}

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; Engine.Log("sound", name); }
		public void Stop() => isPlaying = false;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; Engine.Log("particles", name); }
		public void Stop() => isPlaying = false;
	}

	public class Canvas : Behaviour { }

	public class Camera : Behaviour
	{
		/// <summary>
		/// Unity's Camera.main returns the first enabled camera tagged MainCamera; this stub
		/// ignores the tag and returns the first enabled Camera on any active object in the scene.
		/// </summary>
		public static Camera main => Engine.Scene().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

		// Screen points are world points here.
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);
		public Vector2 offset;

		internal Bounds Box => new Bounds(transform.position + (Vector3)offset, Renderer.Abs(Vector3.Scale(transform.lossyScale, size)));
	}

	public class Collision2D
	{
		public Collider2D collider { get; internal set; }
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1f;
	}
}
