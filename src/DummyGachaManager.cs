using UnityEngine;

/// <summary>
/// Only holds scene references; every lifecycle method is empty.
/// </summary>
public class DummyGachaManager : ManagerBase<DummyGachaManager> {
	public GameObject SausageGachaCamera;

	public CameraShake cameraShake;
	public Animator fallingSausage;
	public GameObject smokeParticle;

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
}
