// Stand-in for the Unity engine (not the engine): objects, the scene graph, components and behaviours,
// in plain C#, with only the members that the game's scripts, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			if (original is Material) return new Material { name = original.name + "(Clone)" };
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// Awake runs on every copied component, active or not; Unity runs Awake only when the
			// object is active.
			foreach (Component component in copy.Tree().SelectMany(go => go.components).ToList()) Engine.Call(component, "Awake");
			return copy;
		}

		/// <summary>
		/// Removes the object at once and ignores anything that is not a GameObject; Unity destroys
		/// at the end of the frame and also removes a component passed to it.
		/// </summary>
		public static void Destroy(Object obj) {
			if (!(obj is GameObject go)) return;
			go.transform.parent = null;
			Engine.Roots.Remove(go);
		}

		public static void DontDestroyOnLoad(Object target) {
			Engine.persistent.Add((GameObject)target);
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool _active = true;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.Roots.Add(this);
		}

		public bool activeSelf => _active;
		public bool activeInHierarchy => _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) { _active = value; }

		internal bool InScene => transform.parent == null ? Engine.Roots.Contains(this) : transform.parent.gameObject.InScene;
		internal IEnumerable<GameObject> Tree() => new[] { this }.Concat(transform.children.SelectMany(child => child.gameObject.Tree()));

		internal GameObject Copy(Transform parent) {
			GameObject copy = new GameObject(name) { tag = tag, _active = _active };
			if (parent != null) copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components.Skip(1)) {
				Component clone = component.Clone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			foreach (Transform child in transform.children) child.gameObject.Copy(copy.transform);
			return copy;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T GetComponentInChildren<T>(bool includeInactive = false) =>
			Tree().Where(go => includeInactive || go.activeInHierarchy).SelectMany(go => go.components).OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type) {
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (InScene) Engine.Call(component, "Awake");
			return component;
		}

		/// <summary>
		/// A method that no component has is silently ignored here, whereas Unity's default logs an
		/// error for a missing receiver.
		/// </summary>
		public void SendMessage(string methodName) {
			foreach (Component component in components.ToList()) Engine.Call(component, methodName);
		}

		public static GameObject Find(string name) => Engine.Active().FirstOrDefault(go => go.name == name);
		public static GameObject FindWithTag(string tag) => Engine.Active().FirstOrDefault(go => go.tag == tag);
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Active().Where(go => go.tag == tag).ToArray();
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>(bool includeInactive = false) => gameObject.GetComponentInChildren<T>(includeInactive);
		internal Component Clone() => (Component)MemberwiseClone();
	}

	// WORLD VALUES ARE THE PARENT'S PLUS THE LOCAL ONES; SETTING THE PARENT KEEPS THE WORLD VALUES
	public class Transform : Component, IEnumerable {
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition, localScale = new Vector3(1, 1, 1);
		public Quaternion localRotation;

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this); else Engine.Roots.Remove(gameObject);
				parentTransform = value;
				if (value != null) value.children.Add(this); else Engine.Roots.Add(gameObject);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		/// <summary>
		/// Adds only the parent's position and ignores its rotation and scale, unlike Unity.
		/// </summary>
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		/// <summary>
		/// Adds Euler angles, while Unity composes rotations as quaternions.
		/// </summary>
		public Quaternion rotation {
			get { return parent == null ? localRotation : new Quaternion { eulerAngles = parent.rotation.eulerAngles + localRotation.eulerAngles }; }
			set { localRotation = parent == null ? value : new Quaternion { eulerAngles = value.eulerAngles - parent.rotation.eulerAngles }; }
		}

		public void LookAt(Transform target) {
			Vector3 d = target.position - position;
			double yaw = Math.Atan2(d.x, d.z), pitch = -Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z));
			rotation = Quaternion.Euler((float)(pitch * 180 / Math.PI), (float)(yaw * 180 / Math.PI), 0);
		}

		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void Invoke(string methodName, float time) {
			Engine.pending.Add(new Engine.Pending { owner = this, method = methodName, due = Engine.time + time });
		}

		public void CancelInvoke(string methodName) {
			Engine.pending.RemoveAll(p => p.owner == this && p.method == methodName);
		}

		public void StartCoroutine(IEnumerator routine) {
			Engine.Resume(this, routine);
		}
	}
}
