using UnityEngine;

public class GameManager : MonoBehaviour {
	// 유니티 전체에서 사용할 게임의 전반적인 상태 변수를 관리하기 위한 선언
	public static GameManager instance;
	// --------------------------------------------------------------------
	// 화면에 출력될 전체 오브젝트를 관리하기 위한 탐색 변수들과 
	// 컴포넌트 변수들을 선언한다.
	// --------------------------------------------------------------------
	[HideInInspector]
	public Transform gamepanel, mainpanel, waitstpopup;
	public WaitPopupAni wspcom;
	public CharAttackAnimation caacom;
	public CharAttack cacom;
	public CharHealth chcom;
	public CharMovement cmcom;
	public EnemyRespawnManager ermcom;

	PrefabObjectSetting[] allobj;
	GameObject[] skillbtn;

	void Awake () {
		instance = FindObjectOfType (typeof(GameManager)) as GameManager;
	}

	/// <summary>
	/// Resets everything for a new run and shows the start popup; attacks and spawning begin only
	/// in GameStart, once that popup has closed.
	/// </summary>
	public void GameStartWait () {
		// 몬스터의 등장이 멈춘 후
		// 캐릭터가 공격을 멈추고 게임 시작 알림 창이 출력된 후에
		// 캐릭터의 이동을 제어하고 몬스터가 움직이게 하는 함수
		GameGold.instance.Reset ();
		GameScore.instance.Reset ();
		GameTime.instance.Wait ();
		DestroyObject ();
		ResetSkill ();

		Manager_BGM.instance.SoundPlay (1);
		Manager_BGM.instance.VolumeControl (1.0f);

		chcom.Reset ();
		cmcom.Reset ();
		caacom.Reset ();
		ermcom.Wait ();

		// Must be set before the popup is activated, because WaitPopupAni reads it in OnEnable to
		// pick the start or game-over sequence.
		wspcom.isstart = true;
		waitstpopup.gameObject.SetActive (true);
	}

	/// <summary>
	/// Called by the start popup's close callback, so the clock and spawning begin only after the
	/// ready/go animation.
	/// </summary>
	public void GameStart () {
		// 알림 창의 애니메이션이 끝나 사라진 후에
		// 캐릭터가 공격하게 하고 몬스터가 순서대로 등장되게 하는 함수
		cacom.Reset ();
		ermcom.Reset ();
		GameTime.instance.Reset ();
	}

	/// <summary>
	/// The clock is stopped here but realtime and nowtime keep their last values, which the result
	/// popup reads.
	/// </summary>
	public void GameOver () {
		// 체력이 모두 소진되었을 때
		// 캐릭터의 공격이 멈추고 몬스터의 등장이 멈춘 후
		// 공격과 이동이 멈추고 게임 오버 알림 창이 출력되게 하는 함수
		caacom.Reset ();
		ermcom.Wait ();
		GameTime.instance.Wait ();

		wspcom.isstart = false;
		waitstpopup.gameObject.SetActive (true);
	}

	public void GameQuit () {
		// 게임 오버 알림 창에서 애니메이션이 끝난 후에
		// 게임에서 생성되었던 오브젝트가 파괴되고 메인 화면으로 넘어가게 하는 함수
		ermcom.Wait ();
		caacom.Reset ();

		DestroyObject ();

		Manager_BGM.instance.VolumeControl (1.0f);
		Manager_BGM.instance.SoundPlay (0);

		mainpanel.gameObject.SetActive (true);
		gamepanel.gameObject.SetActive (false);
	}

	/// <summary>
	/// Only objects carrying PrefabObjectSetting are removed; anything spawned without it survives
	/// between runs.
	/// </summary>
	void DestroyObject () {
		// 게임에서 생성된 오브젝트 중 프리팹으로 만들어서 사용한 
		// 오브젝트들의 DestroyThis 함수로 제거하는 함수
		allobj = FindObjectsOfType (typeof(PrefabObjectSetting)) as PrefabObjectSetting[];
		foreach (PrefabObjectSetting obj in allobj) {
			obj.DestroyThis ();
		}
		allobj = null;
	}

	/// <summary>
	/// Only active objects tagged Obj_SkillBtn are found, so a hidden skill button keeps its old
	/// level and cooldown.
	/// </summary>
	void ResetSkill () {
		skillbtn = GameObject.FindGameObjectsWithTag ("Obj_SkillBtn");
		foreach (GameObject obj in skillbtn) {
			obj.GetComponent<SkillBtn> ().Reset ();
		}
	}
}
