using UnityEngine;

/// <summary>
/// type sets how likely an enemy is to drop at this point, as read by EnemyMovement.
/// </summary>
public class DownPointOption : MonoBehaviour {
	// DownPointOption 오브젝트의 변수를 설정해두는 스크립트
	public int type = 0;
} // END CLASS
