// Stand-in for the Unity engine's built-in components and assets, written from the game's calls; not Unity's code.
// Nothing is rendered or heard and no physics is simulated: audio and animation record what was asked,
// renderers and materials hold their colours and textures, a Rigidbody's velocity moves it, a
// CharacterController moves by Move and stands on colliders below, and Physics.Raycast tests colliders' bounds.
// The host reports collisions and triggers by calling the script's own handler with a Collision it builds.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// Art, sound, skins and styles: blank placeholders with names.
	public class AudioClip : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Mesh : Object { }
	public class GUISkin : Object { }
	public class GUIStyle { public GUIStyleState normal = new GUIStyleState(); }
	public class GUIStyleState { public Color textColor; }
	public class AnimationClip : Object { }
	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public void CopyPropertiesFromMaterial(Material m) { color = m.color; mainTexture = m.mainTexture; }
	}

	public class MeshFilter : Component { public Mesh mesh; }

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = { new Material() };
		public Material material { get { return materials[0]; } set { materials[0] = value; } }
	}
	public class MeshRenderer : Renderer { }

	// Records the clip asked for; no sound is played.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		public bool isPlaying;
		public AudioClip lastOneShot;
		public void Play() { isPlaying = clip; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
		public void PlayOneShot(AudioClip clip, float volumeScale) { lastOneShot = clip; }
	}
	public class AudioListener : Behaviour { }

	public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

	public class AnimationState
	{
		public float speed = 1;
		public int layer;
	}

	// Records the animation playing; nothing moves.
	public class Animation : Behaviour
	{
		public WrapMode wrapMode;
		public AnimationClip clip = new AnimationClip { name = "Default" };
		public string playing;
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationState this[string name] { get { AnimationState s; if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState(); return s; } }
		public bool Play() { return Play(clip.name); }
		public bool Play(string animation) { playing = animation; return true; }
		public void CrossFade(string animation) { playing = animation; }
		public void Stop() { playing = null; }
		public void Stop(string animation) { if (playing == animation) playing = null; }
		public void Rewind() { }
	}

	public class Camera : Behaviour
	{
		public Color backgroundColor;
		// The enabled camera tagged "MainCamera".
		public static Camera main
		{
			get
			{
				GameObject[] tagged = GameObject.FindGameObjectsWithTag("MainCamera");
				return tagged.Select(g => g.camera).FirstOrDefault(c => c && c.enabled);
			}
		}
	}

	public class ParticleEmitter : Component { public bool emit = true; }

	public static class RenderSettings
	{
		public static bool fog;
		public static Color fogColor;
		public static float fogDensity;
		public static Material skybox;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public float mass = 1;
		public bool isKinematic;
		public bool freezeRotation;
		public Vector3 centerOfMass;
	}

	// A collider's bounds: a unit box scaled with its object, centred on it.
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		internal virtual Vector3 extents { get { return Vector3.Scale(transform.lossyScale, new Vector3(0.5f, 0.5f, 0.5f)); } }
		internal bool Contains(Vector3 p)
		{
			Vector3 d = p - transform.position, e = extents;
			return Math.Abs(d.x) <= e.x && Math.Abs(d.y) <= e.y && Math.Abs(d.z) <= e.z;
		}
	}
	public class MeshCollider : Collider { public bool convex; }

	[Flags]
	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4, CollidedSides = 1, CollidedAbove = 2, CollidedBelow = 4 }

	// Moves by Move; a collider below stops a fall and counts as ground.
	public class CharacterController : Collider
	{
		public float radius { get; set; }
		public float height { get; set; }
		public CharacterController() { radius = 0.5f; height = 2; }
		internal override Vector3 extents { get { return new Vector3(radius, height / 2, radius); } }

		public CollisionFlags Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			float foot = p.y - height / 2;
			bool grounded = false;
			if (motion.y < 0)
				foreach (Collider c in Physics.Colliders().Where(c => c != this && !c.isTrigger))
				{
					Vector3 d = p - c.transform.position, e = c.extents;
					float top = c.transform.position.y + e.y;
					if (Math.Abs(d.x) <= e.x && Math.Abs(d.z) <= e.z && foot <= top && foot - motion.y >= top - 0.01f)
					{
						p.y = top + height / 2;
						grounded = true;
					}
				}
			transform.position = p;
			return grounded ? CollisionFlags.CollidedBelow : CollisionFlags.None;
		}
	}

	// Built by the host when it reports a collision with another object.
	public class Collision
	{
		public GameObject gameObject { get; private set; }
		public Collision(GameObject other) { gameObject = other; }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
	}

	public class ControllerColliderHit
	{
		public GameObject gameObject { get; private set; }
		public ControllerColliderHit(GameObject other) { gameObject = other; }
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
	}

	public static class Physics
	{
		internal static IEnumerable<Collider> Colliders()
		{
			return Engine.objects.Where(g => !g.destroyed && g.activeSelf).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled).ToList();
		}

		// The nearest collider whose bounds the ray enters within distance; a collider holding the origin is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit { distance = float.PositiveInfinity };
			Vector3 dir = direction.normalized;
			foreach (Collider c in Colliders().Where(c => !c.Contains(origin)))
			{
				Vector3 min = c.transform.position - c.extents, max = c.transform.position + c.extents;
				float near = 0, far = distance;
				int axis = -1;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					float o = i == 0 ? origin.x : i == 1 ? origin.y : origin.z, d = i == 0 ? dir.x : i == 1 ? dir.y : dir.z;
					float lo = i == 0 ? min.x : i == 1 ? min.y : min.z, hi = i == 0 ? max.x : i == 1 ? max.y : max.z;
					if (Math.Abs(d) < 1e-7f) { if (o < lo || o > hi) near = far + 1; continue; }
					float t1 = (lo - o) / d, t2 = (hi - o) / d;
					if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
					if (t1 > near) { near = t1; axis = i; }
					far = Math.Min(far, t2);
				}
				if (near <= far && near < hitInfo.distance)
				{
					float s = axis == 0 ? -Math.Sign(dir.x) : axis == 1 ? -Math.Sign(dir.y) : -Math.Sign(dir.z);
					hitInfo = new RaycastHit
					{
						collider = c, distance = near, point = origin + dir * near,
						normal = axis == 0 ? new Vector3(s, 0, 0) : axis == 1 ? new Vector3(0, s, 0) : new Vector3(0, 0, s)
					};
				}
			}
			return hitInfo.collider;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		internal readonly Type required;
		public RequireComponent(Type requiredComponent) { required = requiredComponent; }
	}
}
