using UnityEngine;
using System.Collections;

/// <summary>
/// Holds the gacha scene references and zooms the camera in; every lifecycle method is empty.
/// </summary>
public class GachaManager : ManagerBase<GachaManager> {
	public GameObject SausageGachaCamera;

	public CameraShake cameraShake;
	public Animator fallingSausage;
	public GameObject smokeParticle;

	// ズームインの時間と距離
	const float ZOOM_IN_TIME = 0.5f;
	const float ZOOM_IN_DISTANCE = 3.0f;

	public override void Init()
	{

	}

	public override void InitFinished()
	{

	}
	
	// Use this for initialization
	void Start( ) {
		
	}
	
	// Update is called once per frame
	void Update( ) {
		
	}

	/// <summary>
	/// ガチャカメラをだんだん近づける
	/// </summary>
	public IEnumerator ZoomInAnim() {
		float nowTime = 0f;
		Vector3 startPos = SausageGachaCamera.transform.localPosition;
		while(nowTime < ZOOM_IN_TIME) {
			nowTime += Time.deltaTime;
			if(nowTime > ZOOM_IN_TIME) nowTime = ZOOM_IN_TIME;
			SausageGachaCamera.transform.localPosition = startPos + new Vector3(0f, 0f, ZOOM_IN_DISTANCE * nowTime / ZOOM_IN_TIME);
			yield return null;
		}
	}
}
