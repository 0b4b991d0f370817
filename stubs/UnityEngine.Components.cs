// Stand-in for the Unity engine (namespace UnityEngine): vectors and maths, the camera, physics,
// animation, sound and materials. The camera is orthographic and looks along +z: screen pixel
// (x, y) becomes the ray from (x / 100, y / 100, camera z) along +z. The stand-in's collision world
// for Physics.Raycast is the plane z = 0. Rigidbodies fall under gravity and move by their velocity,
// but no contacts are detected: OnCollisionEnter and OnTriggerStay2D / OnTriggerExit2D reach scripts
// only when the host sends them. Sounds write a line instead of playing; there is no renderer.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public float magnitude => (float)Math.Sqrt (x * x + y * y);

		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0f);

		public override string ToString () => $"({x:F2}, {y:F2})";
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude => (float)Math.Sqrt (x * x + y * y + z * z);

		public static Vector3 Normalize (Vector3 v) => v.magnitude > 1E-05f ? v / v.magnitude : new Vector3 ();

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 v, float d) => new Vector3 (v.x * d, v.y * d, v.z * d);
		public static Vector3 operator / (Vector3 v, float d) => new Vector3 (v.x / d, v.y / d, v.z / d);

		public override string ToString () => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion identity => new Quaternion ();

		public static Quaternion Euler (float x, float y, float z) => new Quaternion { eulerAngles = new Vector3 (x, y, z) };
	}

	public static class Mathf
	{
		public const float Rad2Deg = 57.29578f;

		public static float Atan2 (float y, float x) => (float)Math.Atan2 (y, x);

		public static float Clamp (float value, float min, float max) => value < min ? min : value > max ? max : value;

		public static float SmoothStep (float from, float to, float t)
		{
			t = Clamp (t, 0f, 1f);
			t = -2f * t * t * t + 3f * t * t;
			return to * t + from * (1f - t);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		// The upper bound is left out.
		public static int Range (int min, int max) => random.Next (min, max);

		// Both ends can come up.
		public static float Range (float min, float max) => min + (max - min) * (random.Next (int.MaxValue) / (float)(int.MaxValue - 1));
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public class Camera : Component
	{
		// The camera tagged "MainCamera".
		public static Camera main => GameObject.FindWithTag ("MainCamera")?.GetComponent<Camera> ();

		public Ray ScreenPointToRay (Vector3 position) => new Ray (new Vector3 (position.x / 100f, position.y / 100f, transform.position.z), new Vector3 (0f, 0f, 1f));
	}

	public static class Physics
	{
		// Hits the plane z = 0 where the ray meets it within maxDistance.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit ();
			float distance = ray.direction.z == 0f ? -1f : -ray.origin.z / ray.direction.z;
			if (distance < 0f || distance > maxDistance)
				return false;
			hitInfo.point = ray.origin + ray.direction * distance;
			return true;
		}
	}

	public enum ForceMode { Impulse }

	public class Rigidbody : Component
	{
		static readonly Vector3 gravity = new Vector3 (0f, -9.81f, 0f);
		public float mass = 1f;
		public Vector3 velocity;

		public void AddForce (Vector3 force, ForceMode mode) => velocity += force / mass;

		internal void Simulate ()
		{
			velocity += gravity * Time.deltaTime;
			transform.position += velocity * Time.deltaTime;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Collider2D : Component
	{
		public bool isTrigger;
	}

	public class Animator : Component
	{
		public string state { get; private set; }

		public void Play (string stateName) => state = stateName;
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Component
	{
		float endsAt = -1f;
		public AudioClip clip;

		// True until the length of the clip last played has passed.
		public bool isPlaying => Host.Now < endsAt;

		public void Play ()
		{
			endsAt = Host.Now + clip.length;
			Debug.Log ("Sound: " + clip.name);
		}
	}

	public class Material : Object
	{
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();

		public void SetTextureOffset (string propertyName, Vector2 offset) => offsets[propertyName] = offset;

		public Vector2 GetTextureOffset (string propertyName) => offsets.TryGetValue (propertyName, out Vector2 offset) ? offset : new Vector2 ();
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}
}
