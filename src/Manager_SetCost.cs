/*
 * Holds a shared flag; ResultPopup requests no interstitial ad while it is true.
 */
using UnityEngine;

public class Manager_SetCost : MonoBehaviour {
	public static Manager_SetCost instance;
	public bool is_cost;

	void Awake () {
		instance = FindObjectOfType (typeof(Manager_SetCost)) as Manager_SetCost;
	}
}
