/*
 * Fills a scroll view with one button per entry in LANGUAGE_LIST: the template itself becomes the
 * first button and clones form the rest. Clicking a button saves the chosen index and switches the
 * I2 localization language to it.
 */
using UnityEngine;

using I2.Loc;

public class LanguageSelectManager : MonoBehaviour {

	public Transform scrollTran;
	public GameObject template;

	void Awake() {
		for(int i=0;i<CommonConst.LANGUAGE_LIST.Length;i++) {
			GameObject languageObj = null;
			if(i == 0) {
				languageObj = template;
			} else {
				languageObj = Instantiate(template) as GameObject;
			}
			languageObj.transform.parent = scrollTran;
			languageObj.transform.localScale = Vector3.one;
			// SelectLanguage parses this index back out of the name, so DISPLAY_LANGUAGE_LIST must
			// be at least as long as LANGUAGE_LIST.
			languageObj.name = i.ToString();
			languageObj.transform.FindChild("Label").GetComponent<UILabel>().text = CommonConst.DISPLAY_LANGUAGE_LIST[i];
		}
		
		scrollTran.GetComponent<UIScrollView>().ResetPosition();
	}

	public void SelectLanguage(GameObject obj) {
		ManagerBase<SoundManager>.Instance.PlaySe(CommonConst.SE_OK, 1.0f, 1.0f);

		ManagerBase<PlayerData>.Instance.Language = int.Parse(obj.name);
		ManagerBase<AdManager>.Instance.HideBanner();
		// The saved index selects the language. "UI Root" then gets an UpdateBtn message, and the
		// message fails if no object with that name exists.
		LocalizationManager.CurrentLanguage = CommonConst.LANGUAGE_LIST[ManagerBase<PlayerData>.Instance.Language];
		GameObject uiRoot = GameObject.Find("UI Root");
		uiRoot.SendMessage("UpdateBtn");
		ManagerBase<AdManager>.Instance.ShowBanner();
	}

	public void CloseWindow() {
		ManagerBase<SoundManager>.Instance.PlaySe(CommonConst.SE_CANCEL, 1.0f, 1.0f);
		gameObject.SetActive(false);
	}
}
