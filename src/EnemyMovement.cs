/*
 * Moves an enemy left along a lane. At down points it may drop straight down until a move point
 * puts it back on a lane. Touching the banana hurts the character by dmg and removes the enemy.
 * After SetDie, Update fades the sprite and destroys the object at alpha 0. All motion runs only
 * while timeScale is at least 1.
 */
using UnityEngine;

public class EnemyMovement : MonoBehaviour {
	enum STATUS {
		IS_DOWNMOVE = 0,
		IS_NORMOVE,
		IS_DIE
	}

	STATUS cur_status;

	[HideInInspector]
	public float movespd = 0f;
	[HideInInspector]
	public float downspd = 0f;
	[HideInInspector]
	public float alpspd = 0f;
	[HideInInspector]
	public int score = 0;
	[HideInInspector]
	public int gold = 0;
	[HideInInspector]
	public int dmg = 0;
	[HideInInspector]
	public int ismove = 1;
	[HideInInspector] 
	public bool isfly = false;
	[HideInInspector]
	public UISprite thisspr;

	EnemyMoveAnimation emacom;
	EnemyHealth ehcom;

	Transform thistrsf;
	
	void Start ( ) {
		SetObject();	
	} // END Start()
	
	void SetObject ( ) {
		thistrsf = transform;
		emacom = thistrsf.GetComponent<EnemyMoveAnimation>();
		ehcom = thistrsf.GetComponent<EnemyHealth>();
		cur_status = STATUS.IS_NORMOVE;
	} // END SetObject()

	// 트리거 체크
	void OnTriggerEnter (Collider other) {
		// Flying enemies ignore both point types. A down point is checked only while walking and a
		// move point only while descending, so each switch happens once per arrival.
		if (other.tag == "Obj_DownPoint" && cur_status == STATUS.IS_NORMOVE && ! isfly) {
			DownPointCheck(other.GetComponent<DownPointOption>().type, other.gameObject);
		}
		else if (other.tag == "Obj_MovePoint" && cur_status == STATUS.IS_DOWNMOVE && ! isfly) {
			// Snapping y to the move point lines the enemy up on the new lane before it walks on.
			MoveChange(true, new Vector3(thistrsf.position.x, other.transform.position.y, thistrsf.position.z), STATUS.IS_NORMOVE);
		}
		else if (other.tag == "Obj_Banana") {
			// Regardless of flying or movement state, touching the banana subtracts dmg from the
			// character's health and vibrates the device, then removes the enemy.
			CharHealth.instance.HealthCount(- dmg);
			Manager_Vibe.instance.VibePlay();
			Destroy(gameObject);
		}
	} // END OnTriggerEnter()

	void Update () {
		if (Time.timeScale >= 1.0f) {
			switch (cur_status) {
			    case STATUS.IS_NORMOVE:
					// Steps are per frame and multiplied by timeScale, so at speed 2 each frame
					// moves twice as far.
					thistrsf.position += ThisPosition(- movespd * Time.timeScale, 0f);
					break;
				case STATUS.IS_DOWNMOVE:
					thistrsf.position += ThisPosition(0f, - downspd * Time.timeScale);
					break;
				case STATUS.IS_DIE:
					// The ThisAlpha getter gives the per-frame fade. Assigning the new alpha to it
					// destroys the object once alpha reaches 0.
					thisspr.alpha -= ThisAlpha;
					ThisAlpha = thisspr.alpha;
					break;
			}
		}
	} // ENd Update()

	Vector3 ThisPosition (float xpos, float ypos) {
		return new Vector3(xpos, ypos, 0f);
	} // END ThisPosition()

	float ThisAlpha {
		get {
			return alpspd * Time.timeScale;
		}
		set {
			if (value <= 0f) {
				Destroy(thistrsf.gameObject);
			}
		}
	} // END ThisAlpha()

	void DownPointCheck (int n, GameObject o) {
		// Only a roll of 0 makes the enemy descend. x snaps to the point so it drops straight
		// down.
		if (downpointnum(n) == 0) {
			MoveChange(false, new Vector3(o.transform.position.x, thistrsf.position.y, thistrsf.position.z), STATUS.IS_DOWNMOVE);
		}
	} // END DownPointCheck()

	public void SetDie () {
		cur_status = STATUS.IS_DIE;
	} // END SetDie()

	void MoveChange (bool is_move, Vector3 pos, STATUS stat) {
		thistrsf.position = pos;
		emacom.MoveAniChange(is_move);
		cur_status = stat;
	}

	/// <summary>
	/// Type 0 descends 1 time in 4, type 1 1 in 3, type 2 1 in 2 and type 3 always. Any other type
	/// also returns 0 and always descends.
	/// </summary>
	int downpointnum (int n) {
		int num = 0;
		switch (n) {
		    case 0:
				num = Random.Range(0, 4);
				break;
			case 1:
				num = Random.Range(0, 3);
				break;
			case 2:
				num = Random.Range(0, 2);
				break;
			case 3:
				num = 0;
				break;
		}

		return num;
	} // downpointnum()
} // END CLASS
