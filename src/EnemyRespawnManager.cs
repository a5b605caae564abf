/*
 * Runs enemy waves on a repeating timer. Every wavetime + resttime seconds, WaveStart shows the
 * wave text and starts one spawn coroutine per unlocked enemy type. wavetime seconds later,
 * WaveStop ends them for the rest period. Each wave unlocks one more type. Once all types are
 * unlocked, each wave raises addnum, which shortens every spawn interval.
 */
using UnityEngine;
using System.Collections;

public class EnemyRespawnManager : MonoBehaviour {
	public WaveTextAnimation wtacom;  

	public Transform[] respoint;
	public Transform wavetext;

	public int[] resnum;

	public int wavetime = 0;
	public int resttime = 0;

	GameObject[] enemytrsf;

	int wavecnt = 0;
	int addnum = 0;

	void Awake (){
		SetObject();
	} // END Awake()

	// 오브젝트 할당
	void SetObject ( ) {
		enemytrsf = new GameObject[resnum.Length];
		for ( int i = 0; i < resnum.Length; i++) {
			// Prefabs load by index formatted as two digits; for example, index 3 loads Enemy_03.
			// resnum's length decides how many are loaded.
			enemytrsf[i] = Resources.Load("EnemyObject/Enemy_" + i.ToString("0#")) as GameObject;
		}	
	} // END SetObject()

	public void Reset ( ) {
		Wait();
		wavecnt = 0;
		addnum = 0;
		// Wait runs first and cancels any earlier schedule, so calling Reset again does not double
		// the timers.
		InvokeRepeating("WaveStart", 0.0f, wavetime + resttime);
		InvokeRepeating("WaveStop", wavetime, wavetime + resttime);
	} // END Reset()

	// 적 생성 기능 대기
	public void Wait ( ) {
		CancelInvoke("WaveStart");
		CancelInvoke("WaveStop");
		StopCoroutine("RespawnControl");
		wavetext.gameObject.SetActive(false);
	} // END Wait()

	void WaveStart ( ) {
		// Stopping every RespawnControl first keeps the previous wave's chains from running
		// alongside the new ones.
		WaveStop();
		SetWaveTime();
	} // END WaveStart()

	// 쉬는 시간은 적 생성 X
	void WaveStop ( ) {
		StopCoroutine("RespawnControl");
	} // END WaveStop()

	void SetWaveTime ( ) {
		wtacom.wavecnt = wavecnt + 1;
		wavetext.gameObject.SetActive(true);
		Manager_EFF.instance.SoundPlay(10);
		// Wave k (counting from 0) starts types 0 through k; for example, wavecnt 1 starts types 0
		// and 1.
		if (wavecnt < enemytrsf.Length) {
			for( int i = 0; i < enemytrsf.Length; i++){
				if(i <= wavecnt) {
					StartCoroutine("RespawnControl", i);		
				}
			}
		}
		else {
			addnum++;
			for(int i = 0; i < enemytrsf.Length; i++){
				StartCoroutine("RespawnControl", i);
			}
		}

		wavecnt++;
	} // END SetWaveTime()

	// 적 생성
	IEnumerator RespawnControl (int n) {
		float rand = Random.Range(- 0.1f, 0.1f);
		// The interval is 30 / (resnum + addnum) seconds with up to 0.1 s of jitter either way.
		// For example, resnum 3 with addnum 0 gives about 10 s, and with addnum 2 about 6 s.
		yield return new WaitForSeconds(30.0f / (resnum[n] + addnum) + rand);
		Instantiate(enemytrsf[n], RespawnPoint(n), transform.rotation);	
		StartCoroutine("RespawnControl", n);
	} // END RespawnControl()

	// 몬스터 생성 위치
	Vector3 RespawnPoint (int n) {
		Vector3 vec3;
		// Type 2 spawns at the second point. Type 5 uses the first point's x and z with a random y
		// from -0.20 to 0.49. Every other type spawns at the first point.
		if (n == 2) {
			vec3 = respoint[1].transform.position;		
		}
		else if (n == 5) {
			vec3 = new Vector3(respoint[0].transform.position.x, RespawnYpos(), respoint[0].transform.position.z);
		}
		else {
			vec3 = respoint[0].transform.position;
		}

		return vec3;
	} // END RespawnPoint()

	// 벌룬몬스터 전용 랜덤 y좌표
	float RespawnYpos ( ) {
		float ran = Random.Range(-20, 50);
		return ran / 100.0f;
	} // END RespawnYpos()
} // END CLASS
