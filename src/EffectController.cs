/*
 * Deactivates its object endTime seconds after each enable.
 */
using UnityEngine;

public class EffectController : MonoBehaviour {
	public float endTime;
	void OnEnable()
	{
		Invoke("End",endTime);
	}

	public void End()
	{
		gameObject.SetActive(false);
	}
}
