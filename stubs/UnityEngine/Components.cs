// Stand-in for the Unity engine: the built-in components the scripts use. Nothing is rendered
// or heard; each keeps its state. Physics is plain: bodies move by their velocity, colliders
// are spheres.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;
		[NonSerialized] internal Vector3? lastPosition;
		/// <summary>A force applied over one 0.02 s physics step to a body of mass 1.</summary>
		public void AddForce(Vector3 force) { velocity += force * 0.02f; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public float radius = 0.5f;
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public sealed class Collision
	{
		public Collider collider;
		public ContactPoint[] contacts;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

		static List<Collider> Colliders()
		{
			List<Collider> all = new List<Collider>();
			foreach (GameObject go in Engine.Live())
			{
				Collider c = go.GetComponent<Collider>();
				if (c != null && c.enabled && go.activeInHierarchy)
					all.Add(c);
			}
			return all;
		}

		/// <summary>Where a segment first comes within reach of a sphere, as a fraction of it, or -1.</summary>
		static float Reach(Vector3 from, Vector3 to, Vector3 centre, float reach)
		{
			Vector3 d = to - from, m = from - centre;
			float c = Vector3.Dot(m, m) - reach * reach;
			if (c <= 0)
				return 0;
			float a = Vector3.Dot(d, d), b = Vector3.Dot(m, d);
			if (a == 0 || b >= 0 || b * b - a * c < 0)
				return -1;
			float t = (-b - (float)Math.Sqrt(b * b - a * c)) / a;
			return t <= 1 ? t : -1;
		}

		static Transform Root(Transform t)
		{
			while (t.parent != null)
				t = t.parent;
			return t;
		}

		static Tuple<Collider, Collider> Pair(Collider a, Collider b)
		{
			return a.GetHashCode() < b.GetHashCode() ? Tuple.Create(a, b) : Tuple.Create(b, a);
		}

		/// <summary>Moves every body by its velocity. Where a body's path in the frame comes within
		/// reach of a collider of another object that it was not touching yet, the first of them is
		/// touched, and OnCollisionEnter runs once on the scripts of both objects.</summary>
		internal static void Step(float dt)
		{
			List<Collider> colliders = Colliders();
			Vector3[] centres = colliders.Select(c => c.transform.position).ToArray();
			Transform[] roots = colliders.Select(c => Root(c.transform)).ToArray();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			List<Collision[]> enter = new List<Collision[]>();
			foreach (GameObject go in Engine.Live())
			{
				Rigidbody body = go.GetComponent<Rigidbody>();
				if (body == null || !go.activeInHierarchy)
					continue;
				Vector3 from = body.lastPosition ?? go.transform.position;
				go.transform.position += body.velocity * dt;
				Vector3 to = go.transform.position;
				body.lastPosition = to;
				Collider mine = go.GetComponent<Collider>();
				if (mine == null || !mine.enabled)
					continue;
				Transform root = Root(go.transform);
				Collider first = null;
				float best = 2;
				for (int i = 0; i < colliders.Count; i++)
				{
					float t = roots[i] == root ? -1 : Reach(from, to, centres[i], mine.radius + colliders[i].radius);
					if (t >= 0 && touching.Contains(Pair(mine, colliders[i])))
						now.Add(Pair(mine, colliders[i]));
					else if (t >= 0 && t < best)
					{
						best = t;
						first = colliders[i];
					}
				}
				if (first != null && now.Add(Pair(mine, first)))
				{
					ContactPoint[] contact = { new ContactPoint { point = from + (to - from) * best } };
					enter.Add(new[] { new Collision { collider = first, contacts = contact }, new Collision { collider = mine, contacts = contact } });
				}
			}
			touching = now;
			foreach (Collision[] e in enter)
			{
				foreach (Component c in e[1].gameObject.components.ToArray())
					Engine.Send(c, "OnCollisionEnter", e[0]);
				foreach (Component c in e[0].gameObject.components.ToArray())
					Engine.Send(c, "OnCollisionEnter", e[1]);
			}
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			Vector3 dir = direction.normalized;
			foreach (Collider c in Colliders())
			{
				Vector3 m = origin - c.transform.position;
				float b = Vector3.Dot(m, dir), q = Vector3.Dot(m, m) - c.radius * c.radius;
				if (q <= 0 || b > 0 || b * b - q < 0)
					continue;
				float t = -b - (float)Math.Sqrt(b * b - q);
				if (t <= maxDistance && t < hitInfo.distance)
					hitInfo = new RaycastHit { collider = c, distance = t };
			}
			return hitInfo.collider != null;
		}
	}

	public sealed class AnimationState
	{
		public float speed = 1;
		public float length = Animation.ClipLength;
		public float time;
		/// <summary>What the clip leaves behind when it plays to its end; a blank clip leaves nothing.</summary>
		public Action ended;
	}

	/// <summary>Plays named clips of a fixed length; Play stops the clip that was playing.</summary>
	public sealed class Animation : Behaviour
	{
		public const float ClipLength = 1;
		[NonSerialized] Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		[NonSerialized] public string playing;

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s))
					states[name] = s = new AnimationState();
				return s;
			}
		}
		/// <summary>
		/// Any name gets a clip of length 1 in this stub, so Play always returns true; Unity's Play
		/// returns false when the object has no clip of that name.
		/// </summary>
		public bool Play(string name)
		{
			this[name].time = 0;
			playing = name;
			return true;
		}
		public bool isPlaying { get { return playing != null; } }
		internal void Step(float dt)
		{
			AnimationState clip = playing == null ? null : this[playing];
			if (clip != null && (clip.time += dt * clip.speed) >= clip.length)
			{
				playing = null;
				if (clip.ended != null)
					clip.ended();
			}
		}
	}

	public class Texture : Object
	{
		/// <summary>
		/// Every texture is 64 by 64 in this stub; in Unity the size comes from the image.
		/// </summary>
		public int width = 64, height = 64;
		public Texture(string name) { this.name = name; }
	}

	public sealed class AudioClip : Object
	{
		public float length = 1;
		public AudioClip(string name) { this.name = name; }
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		[NonSerialized] public bool isPlaying;
		/// <summary>
		/// isPlaying stays true in this stub until Stop is called; in Unity a clip that does not
		/// loop stops at its end and isPlaying turns false.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			GameObject go = new GameObject("One shot audio");
			go.transform.position = position;
			AudioSource source = go.AddComponent<AudioSource>();
			source.clip = clip;
			source.Play();
			Object.Destroy(go, clip.length);
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public sealed class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public sealed class Light : Behaviour { }

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public sealed class Canvas : Behaviour { }

	public sealed class RectTransform : Component
	{
		public Vector2 pivot = new Vector2(0.5f, 0.5f);
	}

	/// <summary>Walks straight to its destination.</summary>
	public sealed class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public Vector3 destination;
		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return true;
		}
		internal void Step(float dt)
		{
			// The agent stands still while its destination is the origin, which Unity's agent does
			// not do.
			if (destination != Vector3.zero)
				transform.position = Vector3.MoveTowards(transform.position, destination, speed * dt);
		}
	}

	public struct NavMeshHit
	{
		public Vector3 position;
	}

	/// <summary>Every point is on the mesh.</summary>
	public static class NavMesh
	{
		public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
		{
			hit = new NavMeshHit { position = sourcePosition };
			return true;
		}
	}

	/// <summary>Notes what was drawn in this frame's OnGUI.</summary>
	public static class GUI
	{
		public static readonly List<string> drawn = new List<string>();
		public static void DrawTexture(Rect position, Texture image) { drawn.Add("texture " + image + " " + position); }
		public static void Box(Rect position, string text) { drawn.Add("box \"" + text + "\" " + position); }
	}

	public static class GUILayout
	{
		/// <summary>
		/// Areas are ignored in this stub: labels are only noted, not placed.
		/// </summary>
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static void BeginVertical(string style) { }
		public static void EndVertical() { }
		public static void Label(string text) { GUI.drawn.Add("label \"" + text + "\""); }
	}
}
