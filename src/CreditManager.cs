/*
 * Plays the cancel sound, then hides this panel by deactivating its object.
 */
using UnityEngine;

public class CreditManager : MonoBehaviour {

	public void CloseWindow() {
		ManagerBase<SoundManager>.Instance.PlaySe(CommonConst.SE_CANCEL, 1.0f, 1.0f);
		gameObject.SetActive(false);
	}
}
