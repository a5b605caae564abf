// Stand-in for Unity's scene objects: Object, GameObject, Component, Behaviour, MonoBehaviour and Transform.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		public static void Destroy (Object o) { World.Destroy(o, 0f); }
		public static void Destroy (Object o, float t) { World.Destroy(o, t); }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			return World.Clone(original, position, rotation);
		}

		public static Object FindObjectOfType (Type t) {
			Object[] all = FindObjectsOfType(t);
			return all.Length > 0 ? all[0] : null;
		}

		// The array is of the asked type, so it can be cast to that type's array.
		public static Object[] FindObjectsOfType (Type t) {
			// Only components are searched, so asking for GameObject gives an empty array here.
			// Unity returns the active game objects.
			List<Component> found = World.Active<Component>().FindAll(c => t.IsInstanceOfType(c));
			Array arr = Array.CreateInstance(t, found.Count);
			for (int i = 0; i < found.Count; i++) {
				arr.SetValue(found[i], i);
			}
			return (Object[])arr;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;

		internal List<Component> comps = new List<Component>();
		internal bool self = true, prefab, gone;

		public GameObject (string name) {
			this.name = name;
			World.objects.Add(this);
			transform = new Transform();
			World.Attach(this, transform);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return self; } }

		public bool activeInHierarchy {
			get { return self && !prefab && !gone && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			World.Attach(this, c);
			if (World.loaded && activeInHierarchy) {
				World.Activate(this, false);
			}
			return c;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in comps) {
				if (c is T) {
					return (T)c;
				}
			}
			return null;
		}

		public void SetActive (bool on) {
			bool was = activeInHierarchy;
			self = on;
			if (!World.loaded || was == activeInHierarchy) {
				return;
			}
			if (on) {
				World.Activate(this, true);
			}
			else {
				World.Deactivate(this);
			}
		}

		public static GameObject Find (string name) {
			// This stub compares the whole name, so a "/"-separated path finds nothing unless an
			// object has that exact name. Unity walks such a path down the hierarchy.
			return World.objects.Find(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return World.objects.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object {
		[NonSerialized]
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		/// <summary>
		/// Setting name on a component here only sets Object's own name property and leaves the
		/// game object's name unchanged. Unity renames the game object.
		/// </summary>
		public override string name { get { return gameObject.name; } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		[NonSerialized]
		internal bool woke, started, on;

		public void StartCoroutine (IEnumerator routine) { World.Run(this, routine, null); }

		public void StartCoroutine (string method) { StartCoroutine(method, null); }

		public void StartCoroutine (string method, object arg) {
			object[] args = arg == null ? null : new object[] { arg };
			World.Run(this, (IEnumerator)World.Method(GetType(), method).Invoke(this, args), method);
		}

		public void StopCoroutine (string method) {
			World.routines.ForEach(r => r.stop |= r.owner == this && r.name == method);
		}

		public void InvokeRepeating (string method, float delay, float rate) { World.Schedule(this, method, delay, rate); }

		public void CancelInvoke (string method) {
			World.invokes.ForEach(i => i.stop |= i.owner == this && i.name == method);
		}

		public static void print (object message) { Console.WriteLine(message); }
	}

	// World position = parent's world position + parent's lossy scale x local position; rotation moves nothing.
	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		internal Transform up;
		internal List<Transform> kids = new List<Transform>();

		public Vector3 lossyScale { get { return up == null ? localScale : Vector3.Scale(up.lossyScale, localScale); } }

		public Vector3 position {
			get { return up == null ? localPosition : up.position + Vector3.Scale(up.lossyScale, localPosition); }
			set { localPosition = up == null ? value : Divide(value - up.position, up.lossyScale); }
		}

		public Quaternion rotation {
			get { return new Quaternion { eulerAngles = eulerAngles }; }
			set { eulerAngles = value.eulerAngles; }
		}

		// Keeps the world position and the world scale, as Unity does.
		public Transform parent {
			get { return up; }
			set {
				Vector3 pos = position, scale = lossyScale;
				if (up != null) {
					up.kids.Remove(this);
				}
				up = value;
				if (up != null) {
					up.kids.Add(this);
				}
				localScale = up == null ? scale : Divide(scale, up.lossyScale);
				position = pos;
			}
		}

		public Transform FindChild (string name) {
			return kids.Find(k => k.name == name);
		}

		static Vector3 Divide (Vector3 a, Vector3 b) { return new Vector3(a.x / b.x, a.y / b.y, a.z / b.z); }
	}
}
