/*
 * Lets the player drag the character up and down. A left press whose ray hits boxcol starts a
 * drag. While the button is held, the cursor's height sets the local y, clamped to -125..175.
 * Reset returns the character to the world position read in Awake.
 */
using UnityEngine;

public class CharMovement : MonoBehaviour {
	public Collider boxcol;

	Transform thistrsf;

	Vector3 startpos;

	bool use = false;

	void Awake () {
		SetObject();
	} // END Awake()

	// 오브젝트 할당
	void SetObject () {
		thistrsf = transform;
		startpos = thistrsf.position;	
	} // END SetObject()

	public void Reset () {
		thistrsf.position = startpos;
	} // END Reset()

	// 드래그 컨트롤
	void Update () {
		if (Input.GetKeyDown(KeyCode.Mouse0)) {
			Ray rayPoint = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// Only a hit within 10 units on boxcol itself starts the drag.
			if(Physics.Raycast(rayPoint, out hit, 10f) && hit.collider == boxcol) {
				use = true;		
			}
		}
		else if (Input.GetKey(KeyCode.Mouse0) && use) {
			Movement();
		}
		else if (Input.GetKeyUp(KeyCode.Mouse0) && use) {
			use = false;
		}
	} // END Update()

	// 마우스 포지션에 따라 좌표값 대입
	void Movement () {
		float ypos = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
		// Screen.height / 2 is integer division, done before the float multiply. It scales world y
		// to local units; for example, y 0.5 on a 640-pixel-high screen gives 160.
		float ftspos = ypos * (Screen.height / 2);

		Ray rayPoint = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		// The position updates only while the ray still hits boxcol, so moving the cursor off it
		// leaves the character where it is.
		if(Physics.Raycast(rayPoint, out hit, 10f) && hit.collider == boxcol) {
			transform.localPosition = SetPosition(ftspos);		
		}
	} // END Movement()

	// 좌표범위에 따라 좌표값 대입
	Vector3 SetPosition (float r) {
		Vector3 vec3 = new Vector3();
		// Values above 175 or below -125 snap to that bound, and x and z are kept. For example,
		// 200 gives 175.
		if (r <= 175.0f && r >= -125.0f) {
			vec3 = new Vector3(thistrsf.localPosition.x, r, thistrsf.localPosition.z);
		}
		if (r > 175.0f) {
			vec3 = new Vector3(thistrsf.localPosition.x, 175.0f, thistrsf.localPosition.z);
		}
		if (r < -125.0f) {
			vec3 = new Vector3(thistrsf.localPosition.x, -125.0f, thistrsf.localPosition.z);
		}
		return vec3;
	} // END SetPosition()
} // END CLASS
