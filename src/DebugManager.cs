/*
 * Holds the handlers for a debug-build panel that cycles through BGM and sound-effect tracks,
 * wipes or edits saved player data, and jumps to the Gacha scene with a preset sausage number.
 * Awake deletes the panel and this component when Debug.isDebugBuild is false. Each handler except
 * the two sound testers and the Gacha jumps plays the OK sound first. The handlers then act
 * through the shared SoundManager and PlayerData instances reached via ManagerBase.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class DebugManager : MonoBehaviour {

	public GameObject debugObj;
	public UILabel bgmNameLabel;
	public UILabel seNameLabel;
	/// <summary>
	/// 99 marks that nothing has been played yet, so the first press starts at index 0 instead of
	/// 1.
	/// </summary>
	int bgmNo = 99;
	int seNo = 99;
	string[] bgmList = new string[]{CommonConst.BGM_TITLE, 
		CommonConst.BGM_SELECT, 
		CommonConst.BGM_BATTLE1, 
		CommonConst.BGM_BATTLE2, 
		CommonConst.BGM_BATTLE3, 
		CommonConst.BGM_BATTLE4, 
		CommonConst.BGM_BATTLE5
	};

	string[] seList = new string[]{CommonConst.SE_OK, 
		CommonConst.SE_CANCEL, 
		CommonConst.SE_SELECT,
		CommonConst.SE_COIN_GET,
		CommonConst.SE_TREASURE_OPEN,
		CommonConst.SE_TREASURE_GET,
		CommonConst.SE_LIGHT_HIT1,
		CommonConst.SE_LIGHT_HIT2,
		CommonConst.SE_LIGHT_HIT3,
		CommonConst.SE_LIGHT_HIT4,
		CommonConst.SE_LIGHT_HIT5,
		CommonConst.SE_LIGHT_HIT6,
		CommonConst.SE_LIGHT_HIT7,
		CommonConst.SE_HEAVY_HIT1,
		CommonConst.SE_HEAVY_HIT2,
		CommonConst.SE_HEAVY_HIT3,
		CommonConst.SE_HEAVY_HIT4,
		CommonConst.SE_HEAVY_HIT5,
		CommonConst.SE_HEAVY_HIT6,
		CommonConst.SE_HEAVY_HIT7,
		CommonConst.SE_ATTACK,
		CommonConst.SE_BATTLE_WIN,
		CommonConst.SE_BATTLE_LOSE,
	};


	/// <summary>
	/// Destroy is deferred to the end of the frame, so the panel is also deactivated at once to
	/// keep it from showing in the meantime.
	/// </summary>
	void Awake () {
		if (!Debug.isDebugBuild) {
			debugObj.SetActive (false);
			Destroy (debugObj);
			Destroy (this);
		} else {
			debugObj.SetActive (true);
		}
	}
	/// <summary>
	/// Advances the cursor and plays that track. With the 7 entries in bgmList, presses go 0, 1, …
	/// 6 and then back to 0. The label shows the key being played.
	/// </summary>
	public void TestBgm () {
		if (bgmNo == 99) {
			bgmNo = 0;
		} else {
			bgmNo++;
			if (bgmNo >= bgmList.Length)
				bgmNo = 0;
		}

		bgmNameLabel.text = bgmList [bgmNo];
		ManagerBase<SoundManager>.Instance.PlayBgm (bgmList [bgmNo]);
	}

	/// <summary>
	/// Uses the same cursor scheme as TestBgm over the 23 effects in seList, with both float
	/// arguments set to 1.
	/// </summary>
	public void TestSe () {
		if (seNo == 99) {
			seNo = 0;
		} else {
			seNo++;
			if (seNo >= seList.Length)
				seNo = 0;
		}
		seNameLabel.text = seList [seNo];
		ManagerBase<SoundManager>.Instance.PlaySe (seList [seNo], 1f, 1f);
	}

	public void PrefsAllClear () {
		ManagerBase<SoundManager>.Instance.PlaySe (CommonConst.SE_OK, 1.0f, 1.0f);

		// Every PlayerPrefs key is removed before PlayerData.Init runs, so Init sees an empty
		// store.
		PlayerPrefs.DeleteAll ();
		ManagerBase<PlayerData>.Instance.Init ();
	}

	public void ResetCoin () {
		ManagerBase<SoundManager>.Instance.PlaySe (CommonConst.SE_OK, 1.0f, 1.0f);
		// Passes the whole current balance to UseCoin.
		ManagerBase<PlayerData>.Instance.UseCoin (ManagerBase<PlayerData>.Instance.Coin);
	}
	
	public void AddCoin () {
		ManagerBase<SoundManager>.Instance.PlaySe (CommonConst.SE_OK, 1.0f, 1.0f);
		// Adds a fixed 10000 coins on each press.
		ManagerBase<PlayerData>.Instance.AddCoin(10000);
	}

	public void Tutorial () {
		ManagerBase<SoundManager>.Instance.PlaySe (CommonConst.SE_OK, 1.0f, 1.0f);
		ManagerBase<PlayerData>.Instance.IsTutorial = 1;
	}

	public void GetAllSausage () {
		ManagerBase<SoundManager>.Instance.PlaySe (CommonConst.SE_OK, 1.0f, 1.0f);
		// Calls AddSausage with the No of every entry in SAUSAGE_DATA_LIST, once per press.
		for (int i = 0; i < CommonConst.SAUSAGE_DATA_LIST.Length; i++) {
			ManagerBase<PlayerData>.Instance.AddSausage (CommonConst.SAUSAGE_DATA_LIST [i].No);
		}
	}
	
	public void AddCommonSausage () {
		ManagerBase<SoundManager>.Instance.PlaySe (CommonConst.SE_OK, 1.0f, 1.0f);
		GetSausage (CommonConst.Rare.Common);
	}

	public void AddRareSausage () {
		ManagerBase<SoundManager>.Instance.PlaySe (CommonConst.SE_OK, 1.0f, 1.0f);
		GetSausage (CommonConst.Rare.Rare);
	}

	public void AddEpicSausage () {
		ManagerBase<SoundManager>.Instance.PlaySe (CommonConst.SE_OK, 1.0f, 1.0f);
		GetSausage (CommonConst.Rare.Epic);
	}

	/// <summary>
	/// Grants one sausage chosen uniformly from the entries of the given rarity. Random.Range with
	/// int bounds excludes the upper bound, so the index stays within 0..Count-1. At least one
	/// entry must have that rarity, because an empty list is still indexed at 0.
	/// </summary>
	void GetSausage (CommonConst.Rare rare) {
		List<SausageData> sausageList = new List<SausageData> ();
		
		for (int i = 0; i < CommonConst.SAUSAGE_DATA_LIST.Length; i++) {
			if (CommonConst.SAUSAGE_DATA_LIST [i].Rare == rare) {
				sausageList.Add (CommonConst.SAUSAGE_DATA_LIST [i]);
			}
		}
		
		SausageData sausageData = sausageList [UnityEngine.Random.Range (0, sausageList.Count)];
		
		ManagerBase<PlayerData>.Instance.AddSausage (sausageData.No);
	}
	/// <summary>
	/// Each Gacha button stores a preset number in the static GameMain.sausageGachaGetNo before
	/// loading the Gacha scene. A static field keeps its value across the scene switch.
	/// </summary>
	public void GachaRare () {
		GameMain.sausageGachaGetNo = 14;
		UnityEngine.SceneManagement.SceneManager.LoadScene ("Gacha");
	}
	
	public void GachaEpic () {
		GameMain.sausageGachaGetNo = 20;
		UnityEngine.SceneManagement.SceneManager.LoadScene ("Gacha");
	}
	
	public void GachaLegendary () {
		GameMain.sausageGachaGetNo = 25;
		UnityEngine.SceneManagement.SceneManager.LoadScene ("Gacha");
	}
	
	public void ResetTreasureTime () {
		ManagerBase<SoundManager>.Instance.PlaySe (CommonConst.SE_OK, 1.0f, 1.0f);
		ManagerBase<PlayerData>.Instance.ResetTreasureTime ();
	}

	/// <summary>
	/// Finds the first login-bonus entry whose StartDate..EndDate window contains the current time,
	/// with both ends inclusive, and deletes its stored record. If no entry is active, only the
	/// sound plays.
	/// </summary>
	public void DeleteLoginBonus () {
		ManagerBase<SoundManager>.Instance.PlaySe (CommonConst.SE_OK, 1.0f, 1.0f);
		DateTime now = System.DateTime.Now;

		LoginBonusData data = null;
		for(int i=0;i<CommonConst.LOGIN_BONUS_LIST.Count;i++) {
			if(CommonConst.LOGIN_BONUS_LIST[i].StartDate <= now && CommonConst.LOGIN_BONUS_LIST[i].EndDate >= now) {
				data = CommonConst.LOGIN_BONUS_LIST[i];
				break;
			}
		}
		
		if(data != null) {
			ManagerBase<PlayerData>.Instance.DeleteLoginBonus(data.Id);
		}
	}

	/// <summary>
	/// Uses the same active-entry lookup as DeleteLoginBonus. It then rewrites that entry's stored
	/// record, keeping the count but replacing the date with the fixed "2000/01/01".
	/// </summary>
	public void ResetLoginBonus () {
		ManagerBase<SoundManager>.Instance.PlaySe (CommonConst.SE_OK, 1.0f, 1.0f);

		DateTime now = System.DateTime.Now;
		LoginBonusData data = null;
		for (int i = 0; i < CommonConst.LOGIN_BONUS_LIST.Count; i++) {
			if (CommonConst.LOGIN_BONUS_LIST [i].StartDate <= now && CommonConst.LOGIN_BONUS_LIST [i].EndDate >= now) {
				data = CommonConst.LOGIN_BONUS_LIST [i];
				break;
			}
		}

		int count = 0;
		string lastDate = null;
		string nowDate = null;

		if (data != null) {
			string bonusData = ManagerBase<PlayerData>.Instance.GetLoginBonus (data.Id);
			if (! string.IsNullOrEmpty (bonusData)) {
				// The stored value is read as "count:date". A non-empty value with no ':' leaves
				// split[1] out of range, and a non-numeric count makes int.Parse throw.
				string[] split = bonusData.Split (new char[]{ ':' });

				count = int.Parse (split [0]);
				lastDate = split [1];
				nowDate = now.ToString (CommonConst.DATE_FORMAT);

				ManagerBase<PlayerData>.Instance.SetLoginBonus (data.Id, "2000/01/01", count);
			}
		}
	}

	/// <summary>
	/// Sets the level of every sausage in the list to 0.
	/// </summary>
	public void SausageAllLvReset () {
		ManagerBase<SoundManager>.Instance.PlaySe (CommonConst.SE_OK, 1.0f, 1.0f);

		for (int i = 0; i < CommonConst.SAUSAGE_DATA_LIST.Length; i++) {
			ManagerBase<PlayerData>.Instance.SetSausageLevel(CommonConst.SAUSAGE_DATA_LIST[i].No, 0);
		}
	}
	
	/// <summary>
	/// Sets each sausage's level to its own UpdateCount.
	/// </summary>
	public void SausageAllLvMax () {
		ManagerBase<SoundManager>.Instance.PlaySe (CommonConst.SE_OK, 1.0f, 1.0f);
		
		for (int i = 0; i < CommonConst.SAUSAGE_DATA_LIST.Length; i++) {
			ManagerBase<PlayerData>.Instance.SetSausageLevel(CommonConst.SAUSAGE_DATA_LIST[i].No, CommonConst.SAUSAGE_DATA_LIST[i].UpdateCount);
		}
	}

	public void ResetCollaboTime () {
		ManagerBase<SoundManager>.Instance.PlaySe (CommonConst.SE_OK, 1.0f, 1.0f);
		ManagerBase<PlayerData>.Instance.ResetCollaboMissionTime ();
	}
	public void AddCollaboMissionClearCount () {
		ManagerBase<SoundManager>.Instance.PlaySe (CommonConst.SE_OK, 1.0f, 1.0f);
		ManagerBase<PlayerData>.Instance.CollaboMissionClearCount += 1;
	}
	public void ResetCollaboMissionCount () {
		ManagerBase<SoundManager>.Instance.PlaySe (CommonConst.SE_OK, 1.0f, 1.0f);
		ManagerBase<PlayerData>.Instance.CollaboMissionClearCount = 0;
	}
}
