// Stand-in for the Unity engine: objects, components, behaviours and transforms. It draws and
// simulates nothing; it keeps what the scripts set and finds what they look up.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// Copies a GameObject, with its components, into the scene as "name(Clone)".
		/// </summary>
		public static Object Instantiate(Object original) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = source.transform.position;
			copy.transform.rotation = source.transform.rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components) {
				if (component is Transform)
					continue;
				Component clone = component.Clone();
				clone.gameObject = copy;
				copy.Add(clone);
			}
			return copy;
		}

		/// <summary>
		/// Removes the object at the end of the frame; null is ignored.
		/// </summary>
		public static void Destroy(Object obj) {
			if (obj != null)
				PlayerLoop.destroyQueue.Add(obj);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool isActive = true;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name) : this(name, true) {
		}

		internal GameObject(string name, bool inScene) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			if (inScene)
				PlayerLoop.scene.Add(this);
		}

		public bool active {
			get { return isActive; }
			set {
				// Deactivating an object ends the coroutines of its behaviours.
				if (!value)
					PlayerLoop.coroutines.ForEach(c => { if (c.owner.gameObject == this) c.done = true; });
				isActive = value;
			}
		}

		public void SetActive(bool value) {
			active = value;
		}

		public Component AddComponent(Type componentType) {
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		internal void Add(Component component) {
			components.Add(component);
			if (component is MonoBehaviour) {
				((MonoBehaviour)component).started = false;
				PlayerLoop.toAwake.Add((MonoBehaviour)component);
			}
		}

		public Component GetComponent(Type type) {
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		/// <summary>
		/// Calls the named method on every behaviour of this object that has it, with value as its
		/// argument when one is given.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (Component component in components.ToArray())
				if (component is MonoBehaviour)
					PlayerLoop.Call(component, methodName, value == null ? new object[0] : new[] { value });
		}

		/// <summary>
		/// The first active object in the scene with this name, or null.
		/// </summary>
		public static GameObject Find(string name) {
			return PlayerLoop.scene.Find(g => g.active && g.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		internal Component Clone() {
			return (Component)MemberwiseClone();
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public bool active {
			get { return gameObject.active; }
			set { gameObject.active = value; }
		}

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Camera camera { get { return gameObject.camera; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }

		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Runs the routine up to its first yield now, and on in the player loop.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine) {
			return StartCoroutine(routine, null);
		}

		public Coroutine StartCoroutine(string methodName, object value = null) {
			object[] args = value == null ? new object[0] : new[] { value };
			return StartCoroutine((IEnumerator)PlayerLoop.Call(this, methodName, args), methodName);
		}

		Coroutine StartCoroutine(IEnumerator routine, string methodName) {
			Coroutine coroutine = new Coroutine(this, routine, methodName);
			PlayerLoop.coroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		public void StopCoroutine(string methodName) {
			PlayerLoop.coroutines.ForEach(c => { if (c.owner == this && c.methodName == methodName) c.done = true; });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			PlayerLoop.invokes.Add(new PlayerLoop.Invoke(this, methodName, Time.now + time, repeatRate));
		}

		public void CancelInvoke(string methodName) {
			PlayerLoop.invokes.RemoveAll(i => i.owner == this && i.methodName == methodName);
		}

		public static void print(object message) {
			Debug.Log(message);
		}
	}

	/// <summary>
	/// Positions and rotations are world values: the parent, set by the host, only gives root and
	/// FindChild.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();

		public Quaternion localRotation {
			get { return rotation; }
			set { rotation = value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles {
			get { return eulerAngles; }
			set { eulerAngles = value; }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		/// <summary>
		/// Rotates about the object's own axes.
		/// </summary>
		public void Rotate(Vector3 eulerAngles) {
			rotation = rotation * Quaternion.Euler(eulerAngles);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) {
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}

		/// <summary>
		/// Turns the forward (+Z) axis toward the target, keeping up toward world up.
		/// </summary>
		public void LookAt(Transform target) {
			rotation = Quaternion.LookRotation(target.position - position, Vector3.up);
		}

		public Vector3 TransformDirection(Vector3 direction) {
			return rotation * direction;
		}

		/// <summary>
		/// A direct child of that name, active or not, or null.
		/// </summary>
		public Transform FindChild(string name) {
			return children.Find(c => c.name == name);
		}
	}

	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		internal readonly string methodName;
		readonly IEnumerator routine;
		object wait;
		double resumeAt;
		int frame;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName) {
			this.owner = owner;
			this.routine = routine;
			this.methodName = methodName;
		}

		internal void Step() {
			if (!routine.MoveNext()) {
				done = true;
				return;
			}
			wait = routine.Current;
			frame = PlayerLoop.frame;
			if (wait is WaitForSeconds)
				resumeAt = Time.now + ((WaitForSeconds)wait).seconds;
		}

		/// <summary>
		/// null waits a frame, WaitForSeconds that much scaled time, a Coroutine until it ends.
		/// </summary>
		internal void Resume() {
			if (done)
				return;
			if (owner.destroyed || owner.gameObject.destroyed || !owner.gameObject.active) {
				done = true;
				return;
			}
			bool ready = wait is WaitForSeconds ? Time.Reached(resumeAt)
				: wait is Coroutine ? ((Coroutine)wait).done : frame < PlayerLoop.frame;
			if (ready)
				Step();
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) {
		}
	}
}
