// Stand-in for Unity 4's UnityEngine.Object, GameObject, Component, Behaviour, MonoBehaviour and Transform:
// only what the scripts and the player call. The running scene is Application.scene.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;
		protected internal bool destroyed;

		public static implicit operator bool(Object obj) {
			return obj != null && !obj.destroyed;
		}

		// Copies a GameObject, its children and its components into the running scene.
		public static Object Instantiate(Object original) {
			GameObject copy = Copy((GameObject) original);
			copy.name = original.name + "(Clone)";
			return copy;
		}

		private static GameObject Copy(GameObject original) {
			GameObject copy = new GameObject(original.name);
			copy.transform.position = original.transform.position;
			copy.transform.eulerAngles = original.transform.eulerAngles;
			foreach (Component component in original.components) {
				if (!(component is Transform)) {
					copy.components.Add(component.CopyTo(copy));
				}
			}
			foreach (Transform child in original.transform.children) {
				Copy(child.gameObject).transform.parent = copy.transform;
			}
			return copy;
		}

		public static void Destroy(Object obj) {
			Destroy(obj, 0f);
		}

		/// <summary>
		/// Only a GameObject can be destroyed in this stub: a component makes the cast throw
		/// InvalidCastException, unlike Unity, which removes just that component.
		/// </summary>
		public static void Destroy(Object obj, float t) {
			Application.destroying.Add(new KeyValuePair<GameObject, float>((GameObject) obj, Time.time + t));
		}
	}

	public class GameObject : Object {
		public Transform transform;
		protected internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Application.scene.Add(this);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return (T) components.Find(c => c is T);
		}

		public T[] GetComponents<T>() where T : Component {
			return components.FindAll(c => c is T).ConvertAll(c => (T) c).ToArray();
		}

		// A scene object by name, children included; prefabs are not in the scene.
		public static GameObject Find(string name) {
			return Application.scene.Find(o => o.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>() where T : Component {
			return gameObject.GetComponents<T>();
		}

		public T GetComponentInChildren<T>() where T : Component {
			T[] found = GetComponentsInChildren<T>();
			return found.Length > 0 ? found[0] : null;
		}

		// The object itself, then its children, depth first.
		public T[] GetComponentsInChildren<T>() where T : Component {
			List<T> found = new List<T>(GetComponents<T>());
			foreach (Transform child in transform.children) {
				found.AddRange(child.GetComponentsInChildren<T>());
			}
			return found.ToArray();
		}

		protected internal virtual Component CopyTo(GameObject owner) {
			Component copy = (Component) MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		protected internal bool started;
	}

	public class Transform : Component {
		/// <summary>
		/// This is a plain world position in this stub, so children do not move or turn with their
		/// parent as they do in Unity.
		/// </summary>
		public Vector3 position;
		// The rotation, as Euler angles in degrees.
		public Vector3 eulerAngles;
		protected internal List<Transform> children = new List<Transform>();
		protected Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			// Setting null throws here, and the old parent keeps the child in its list. Unity
			// instead unparents the child and moves it to the new parent.
			set {
				parentTransform = value;
				value.children.Add(this);
			}
		}

		public Transform GetChild(int index) {
			return children[index];
		}

		public Transform FindChild(string name) {
			return children.Find(c => c.gameObject.name == name);
		}

		/// <summary>
		/// This stub adds Euler angles, while Unity composes rotations, so the results can differ
		/// when more than one axis is turned.
		/// </summary>
		public void Rotate(Vector3 eulers) {
			eulerAngles += eulers;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) {
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}

		public void Rotate(Vector3 axis, float angle) {
			Rotate(axis * angle);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			position = point + Turn(position - point, axis * angle);
			Rotate(axis, angle);
		}

		public Vector3 TransformDirection(Vector3 direction) {
			return Turn(direction, eulerAngles);
		}

		// Turns v by Euler angles in Unity's order: z, then x, then y.
		private static Vector3 Turn(Vector3 v, Vector3 euler) {
			double z = euler.z * Math.PI / 180, x = euler.x * Math.PI / 180, y = euler.y * Math.PI / 180;
			v = new Vector3((float) (v.x * Math.Cos(z) - v.y * Math.Sin(z)), (float) (v.x * Math.Sin(z) + v.y * Math.Cos(z)), v.z);
			v = new Vector3(v.x, (float) (v.y * Math.Cos(x) - v.z * Math.Sin(x)), (float) (v.y * Math.Sin(x) + v.z * Math.Cos(x)));
			return new Vector3((float) (v.x * Math.Cos(y) + v.z * Math.Sin(y)), v.y, (float) (v.z * Math.Cos(y) - v.x * Math.Sin(y)));
		}
	}
}
