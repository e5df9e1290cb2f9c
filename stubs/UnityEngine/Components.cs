// Stand-in for the Unity engine: cameras, colliders and raycasts, bodies and wheels, GUI
// textures, renderers, materials and audio. Nothing is drawn, heard or simulated: components keep
// what they are told, and the host sends the trigger and collision messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float orthographicSize = 5;

		public float aspect { get { return (float)Screen.width / Screen.height; } }

		/// <summary>
		/// The first active camera on an object tagged "MainCamera", or null.
		/// </summary>
		public static Camera mainCamera {
			get {
				GameObject g = PlayerLoop.scene.Find(o => o.active && o.tag == "MainCamera" && o.camera != null);
				return g == null ? null : g.camera;
			}
		}

		/// <summary>
		/// A perspective ray from the camera's position through a screen point (pixels from the
		/// bottom left).
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) {
			float tan = Mathf.Tan(fieldOfView / 2 * Mathf.Deg2Rad);
			Vector3 direction = new Vector3((2 * position.x / Screen.width - 1) * tan * aspect, (2 * position.y / Screen.height - 1) * tan, 1);
			return new Ray(transform.position, transform.rotation * direction);
		}
	}

	/// <summary>
	/// A box at its object's position, its localScale in size, along the world axes.
	/// </summary>
	public class Collider : Component
	{
		internal bool Hit(Ray ray, out float distance) {
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] center = { transform.position.x, transform.position.y, transform.position.z };
			float[] size = { transform.localScale.x, transform.localScale.y, transform.localScale.z };
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++) {
				float min = center[i] - Math.Abs(size[i]) / 2, max = center[i] + Math.Abs(size[i]) / 2;
				if (direction[i] == 0) {
					if (origin[i] < min || origin[i] > max)
						far = -1;
					continue;
				}
				float t1 = (min - origin[i]) / direction[i], t2 = (max - origin[i]) / direction[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			distance = near;
			return near <= far;
		}
	}

	public class Collision
	{
		public readonly GameObject gameObject;

		public Collision(GameObject other) {
			gameObject = other;
		}
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest collider on an active object that the ray meets within maxDistance.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity) {
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			foreach (GameObject g in PlayerLoop.scene) {
				Collider collider = g.GetComponent<Collider>();
				float distance;
				if (g.active && collider != null && collider.Hit(ray, out distance) && distance <= nearest) {
					nearest = distance;
					hitInfo.collider = collider;
					hitInfo.distance = distance;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public enum RigidbodyConstraints
	{
		None,
		FreezeRotationY
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;
		public bool isKinematic;
		public float mass = 1;
		public float drag;
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
		public bool freezeRotation;
	}

	public class WheelCollider : Component
	{
		public float rpm;
		public float steerAngle;
		public float motorTorque;
		public float brakeTorque;
		public float radius = 0.5f;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		/// <summary>
		/// The viewport position times the screen size, plus pixelInset.
		/// </summary>
		public Rect GetScreenRect() {
			return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition) {
			return GetScreenRect().Contains(screenPosition);
		}
	}

	public static class GUI
	{
		public static Matrix4x4 matrix { get; set; }

		public static void DrawTexture(Rect position, Texture image) {
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) {
		}
	}

	public class Renderer : Component
	{
		Material shared;

		/// <summary>
		/// One material per renderer, made on first use.
		/// </summary>
		public Material material {
			get { return shared ?? (shared = new Material()); }
			set { shared = value; }
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string propertyName, Vector2 offset) {
			offsets[propertyName] = offset;
		}

		public Vector2 GetTextureOffset(string propertyName) {
			Vector2 offset;
			offsets.TryGetValue(propertyName, out offset);
			return offset;
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	/// <summary>
	/// Nothing is heard; what was asked stays readable.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool playOnAwake = true;
		public bool isPlaying { get; private set; }
		public readonly List<AudioClip> playedOneShots = new List<AudioClip>();

		public void Play() {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip) {
			playedOneShots.Add(clip);
		}
	}

	public class TextMesh : Component
	{
		public string text;
	}
}
