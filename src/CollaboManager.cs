/*
 * Sets up a collaboration mission screen from player data at Awake and handles its buttons. Awake
 * picks sprites by language, then shows one of three states. When all clears are done, the button
 * is greyed and its collider turned off. When a mission is available, the remaining count shows in
 * red. Otherwise a countdown shows and the button is hidden. The mission button sets static battle
 * settings on GameMain, records the start in PlayerData and loads the Battle scene; the other
 * buttons open localized URLs or return to Title.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CollaboManager : MonoBehaviour
{
	public UILabel missionTitleLabel;
	public UILabel missionDetailLabel;
	public UISprite missionBtn;
	public UILabel missionBtnLabel;
	public UISprite siteSprite;
	public UISprite textSprite;

	public void Awake()
	{
		Debug.Log(ManagerBase<PlayerData>.Instance.Language);

		// Language value 1 selects the sprites without the _en suffix; every other value gets the
		// English sprites.
		if(ManagerBase<PlayerData>.Instance.Language == 1)
		{
			siteSprite.spriteName = "site";
			textSprite.spriteName = "dvd";
		}
		else
		{
			siteSprite.spriteName = "site_en";
			textSprite.spriteName = "dvd_en";
		}
		
		// Missions still to clear. For example, with a clear count of 3 and 1 already cleared,
		// this is 2.
		int nokoriCount = PlayerData.COLLABO_MISSION_CLEAR_COUNT - ManagerBase<PlayerData>.Instance.CollaboMissionClearCount;
		missionTitleLabel.text = string.Format(CommonFunc.GetLocalizeText("MissionTitle"),CommonConst.SAUSAGE_DATA_LIST[37].Name,PlayerData.COLLABO_MISSION_CLEAR_COUNT);
		int nextMissionSec = ManagerBase<PlayerData>.Instance.GetNextCollaboMissionTime();
		// This is checked before the timer, so a finished series shows as cleared even if a wait
		// time remains.
		if(ManagerBase<PlayerData>.Instance.CollaboMissionClearCount >= PlayerData.COLLABO_MISSION_CLEAR_COUNT)
		{
			missionDetailLabel.text = string.Empty;
			missionBtnLabel.text = CommonFunc.GetLocalizeText("ClearText");
			missionBtn.spriteName = "Button_blank_b";
			missionBtn.GetComponent<BoxCollider>().enabled = false;

		}
		else if(nextMissionSec <= 0 )
		{
			missionDetailLabel.text = string.Format(CommonFunc.GetLocalizeText("MissionDetail"),"[FF0000]" + nokoriCount + CommonFunc.GetLocalizeText("Count") + "[-]",CommonConst.SAUSAGE_DATA_LIST[36].Name);
			missionBtnLabel.text = string.Format(CommonFunc.GetLocalizeText("MissionBtn"),CommonConst.SAUSAGE_DATA_LIST[37].Name);
		}
		else
		{
			string time = CommonFunc.GetTimeString(nextMissionSec);
			missionDetailLabel.text = CommonFunc.GetLocalizeText("NextFightTime") + "[FF0000]" + time;
			missionBtn.gameObject.SetActive(false);
		}
	}

	// 公式サイトボタン
	public void OfficialSiteBtnClick()
	{
		ManagerBase<SoundManager>.Instance.PlaySe(CommonConst.SE_OK);
		Application.OpenURL(CommonFunc.GetLocalizeText("CollaboOfficialURL"));
	}

	// ゲーム内トレイラー動画ボタン
	public void TrailerBtnClick()
	{
		ManagerBase<SoundManager>.Instance.PlaySe(CommonConst.SE_OK);
		Application.OpenURL(CommonFunc.GetLocalizeText("CollaboTrailerURL"));
	}

	public void MissionBtnClick()
	{
		ManagerBase<SoundManager>.Instance.PlaySe(CommonConst.SE_OK);
		// Fighter indices 36 and 37 are the same list entries whose names the mission text uses in
		// Awake.
		GameMain.playMode 			= PlayMode.COLLABO_MODE;
		GameMain.gameMode 			= GameMode.UPDATE;
		GameMain.player1Sausage 	= 36;
		GameMain.player2Sausage 	= 37;
		ManagerBase<PlayerData>.Instance.CollaboMissionStart();
		SceneManager.LoadScene("Battle");
	}

	// 戻るボタン
	public void BackBtnClick()
	{
		ManagerBase<SoundManager>.Instance.PlaySe(CommonConst.SE_CANCEL);
		SceneManager.LoadScene("Title");
	}
}
