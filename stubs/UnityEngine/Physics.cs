// Stand-in for Unity's colliders, cameras, raycasts and pointer and key input; no real physics.
namespace UnityEngine {
	public class Collider : Component {
		public bool enabled = true;

		internal virtual Rect Box () { return new Rect(transform.position.x, transform.position.y, 0f, 0f); }
		internal virtual float Near () { return transform.position.z; }
		internal virtual float Far () { return transform.position.z; }
	}

	// The box is center and size in local units, scaled by the lossy scale.
	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = Vector3.one;

		Vector3 Mid () { return transform.position + Vector3.Scale(transform.lossyScale, center); }
		Vector3 Half () {
			Vector3 s = Vector3.Scale(transform.lossyScale, size);
			return new Vector3(System.Math.Abs(s.x) / 2f, System.Math.Abs(s.y) / 2f, System.Math.Abs(s.z) / 2f);
		}

		internal override Rect Box () {
			Vector3 m = Mid(), h = Half();
			return new Rect(m.x - h.x, m.y - h.y, h.x * 2f, h.y * 2f);
		}
		internal override float Near () { return Mid().z - Half().z; }
		internal override float Far () { return Mid().z + Half().z; }
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public static class Physics {
		// The nearest enabled collider of an active object whose box holds the ray's x and y and whose
		// near face lies within distance along +z.
		public static bool Raycast (Ray ray, out RaycastHit hit, float distance) {
			hit = new RaycastHit();
			float best = float.MaxValue;
			foreach (Collider col in World.Active<Collider>()) {
				Rect b = col.Box();
				float t = System.Math.Max(col.Near() - ray.origin.z, 0f);
				if (col.enabled && ray.origin.x >= b.x && ray.origin.x <= b.x + b.width && ray.origin.y >= b.y && ray.origin.y <= b.y + b.height
					&& col.Far() >= ray.origin.z && t <= distance && t < best) {
					best = t;
					hit.collider = col;
				}
			}
			return hit.collider != null;
		}
	}

	// Orthographic: the view is orthographicSize high each way from the camera, aspect times that wide.
	public class Camera : Behaviour {
		public float orthographicSize = 1f;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);

		public static Camera main {
			get {
				GameObject g = World.objects.Find(o => o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>() != null);
				return g == null ? null : g.GetComponent<Camera>();
			}
		}

		float Aspect { get { return (float)Screen.width / Screen.height; } }

		public Vector3 ScreenToWorldPoint (Vector3 p) {
			Vector3 c = transform.position;
			float vx = (p.x / Screen.width - rect.x) / rect.width - 0.5f;
			float vy = (p.y / Screen.height - rect.y) / rect.height - 0.5f;
			return new Vector3(c.x + vx * 2f * orthographicSize * Aspect, c.y + vy * 2f * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 w) {
			Vector3 c = transform.position;
			float vx = (w.x - c.x) / (2f * orthographicSize * Aspect) + 0.5f;
			float vy = (w.y - c.y) / (2f * orthographicSize) + 0.5f;
			return new Vector3((vx * rect.width + rect.x) * Screen.width, (vy * rect.height + rect.y) * Screen.height, w.z - c.z);
		}

		public Ray ScreenPointToRay (Vector3 p) {
			Vector3 o = ScreenToWorldPoint(new Vector3(p.x, p.y, 0f));
			return new Ray { origin = o };
		}
	}

	public enum KeyCode {
		Escape,
		Mouse0
	}

	// Set by the host one frame at a time: mouse 1 is the frame the button goes down, 2 held, 3 up.
	public static class Input {
		static int mouse;
		static bool back;

		public static Vector3 mousePosition;

		public static void Feed (int state, Vector3 position, bool escape) {
			mouse = state;
			mousePosition = position;
			back = escape;
		}

		public static bool GetMouseButtonDown (int button) { return button == 0 && mouse == 1; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && mouse == 3; }

		public static bool GetKeyDown (KeyCode key) { return key == KeyCode.Mouse0 ? mouse == 1 : back; }
		public static bool GetKey (KeyCode key) { return key == KeyCode.Mouse0 ? mouse == 1 || mouse == 2 : back; }
		public static bool GetKeyUp (KeyCode key) { return key == KeyCode.Mouse0 && mouse == 3; }
	}
}
