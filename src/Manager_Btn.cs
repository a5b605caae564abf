/*
 * Base for buttons: a raycast of up to 10 units from the main camera at a screen point calls the
 * delegate only when it hits the given object's collider.
 */
using UnityEngine;

public class Manager_Btn : MonoBehaviour {
	public delegate void Event_Del ();

	public void MouseEvent (GameObject t_obj, Event_Del del, Vector2 t_pos) {
		Ray ray = Camera.main.ScreenPointToRay (t_pos);
		RaycastHit hit;
		if (Physics.Raycast (ray, out hit, 10.0f)) {
			if (hit.collider.gameObject == t_obj) {
				del ();
			}
		}
		del = null;
	}
}
