// Stand-in of the Unity engine (not the engine itself): the built-in components and assets that the
// game's scripts use. Art and sound are named placeholders; playing a sound prints its name.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum CollisionDetectionMode2D { None, Continuous }

	public sealed class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
		public float mass = 1;
		public CollisionDetectionMode2D collisionDetectionMode;

		/// <summary>The velocity grows by force / mass over one 0.02 s physics step.</summary>
		public void AddForce(Vector2 force) { velocity += force * (0.02f / mass); }
	}

	public class Collider2D : Component
	{
		public bool isTrigger;
	}

	public sealed class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public sealed class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
	}

	public sealed class PolygonCollider2D : Collider2D { }

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public class Collision2D
	{
		public Collision2D(Component other) { collider = (Collider2D)other; }

		public Collider2D collider { get; private set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public class Renderer : Component
	{
		public Material[] materials = { new Material() };

		/// <summary>A box of the object's scale around its position.</summary>
		public Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.position, new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)));
			}
		}
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public sealed class MeshRenderer : Renderer { }

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Sprite : Object { }

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class AudioClip : Object { }

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play()
		{
			Engine.Print("sound: " + (clip == null ? "(none)" : clip.name));
		}

		public void Stop() { }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { PlayClipAtPoint(clip, position, 1); }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			Engine.Print("sound: " + (clip == null ? "(none)" : clip.name));
		}
	}

	/// <summary>Keeps its parameters and speed; there are no clips.</summary>
	public sealed class Animator : Behaviour
	{
		public readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();
		public float speed = 1;

		public void SetInteger(string name, int value) { values[name] = value; }
		public int GetInteger(string name) { return values.TryGetValue(name, out var v) ? v : 0; }
	}

	public sealed class Light : Behaviour
	{
		public float intensity = 1;
	}

	public sealed class Camera : Behaviour
	{
		public float orthographicSize = 5;
	}

	public sealed class GUIText : Behaviour
	{
		public string text = "";
	}

	public sealed class GUITexture : Behaviour
	{
		public Rect pixelInset;

		/// <summary>The inset is in pixels, placed at the object's position in screen fractions.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 p = transform.position;
			var r = new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
			return r.Contains(screenPosition);
		}
	}
}
