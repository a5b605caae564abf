/*
 * Moves a spawned object under the scene object named by parent on Awake and restores its local
 * scale, which reparenting would otherwise change; GameManager finds these objects and destroys
 * them through DestroyThis.
 */
using UnityEngine;

public class PrefabObjectSetting : MonoBehaviour {
	public string parent;

	void Awake () {
		Vector3 stlocs = transform.localScale;

		transform.parent = GameObject.Find (parent).transform;
		transform.localScale = stlocs;
	}

	public void DestroyThis () {
		Destroy (gameObject);
	}
}
