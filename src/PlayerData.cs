/*
 * Keeps the save in fields and writes each change to PlayerPrefs at once, while login bonuses and
 * the treasure time live only in PlayerPrefs. Awake calls Init, which reads every key with its
 * default and sizes the sausage arrays to SAUSAGE_DATA_LIST, so the list must be set before this
 * component wakes. Sausage methods take a 1-based number and index the arrays with that number
 * minus one. The collabo mission timer is kept as a tick string, and the wait left is worked out
 * against the current clock.
 */
using System;
using UnityEngine;

/// <summary>
/// プレイヤーのセーブデータ（PlayerPrefsに保存する）
/// ソーセージの引数noは1からのSausageData.No
/// </summary>
public class PlayerData : ManagerBase<PlayerData>
{
	// コラボミッションが終わるクリア回数
	public const int COLLABO_MISSION_CLEAR_COUNT = 5;
	// コラボミッションの次の挑戦までの待ち時間（秒）
	public const int COLLABO_MISSION_WAIT_SEC = 24 * 60 * 60;

	// PlayerPrefsのキー
	const string KEY_COIN = "Coin";
	const string KEY_SOUND = "Sound";
	const string KEY_LANGUAGE = "Language";
	const string KEY_TUTORIAL = "IsTutorial";
	const string KEY_SAUSAGE_COUNT = "SausageCount";
	const string KEY_SAUSAGE_LEVEL = "SausageLevel";
	const string KEY_LOGIN_BONUS = "LoginBonus";
	const string KEY_TREASURE_TIME = "TreasureTime";
	const string KEY_COLLABO_CLEAR_COUNT = "CollaboMissionClearCount";
	const string KEY_COLLABO_START_TIME = "CollaboMissionStartTime";

	int coin;
	int sound;
	int language;
	int isTutorial;
	int[] sausageCount;
	int[] sausageLevel;
	int collaboMissionClearCount;
	string collaboMissionStartTime;

	void Awake()
	{
		Init();
	}

	/// <summary>
	/// PlayerPrefsから読み込む（無いキーは初期値）
	/// </summary>
	public override void Init()
	{
		coin = PlayerPrefs.GetInt(KEY_COIN, 0);
		sound = PlayerPrefs.GetInt(KEY_SOUND, 1);
		language = PlayerPrefs.GetInt(KEY_LANGUAGE, 0);
		isTutorial = PlayerPrefs.GetInt(KEY_TUTORIAL, 0);

		sausageCount = new int[CommonConst.SAUSAGE_DATA_LIST.Length];
		sausageLevel = new int[CommonConst.SAUSAGE_DATA_LIST.Length];
		for (int i = 0; i < CommonConst.SAUSAGE_DATA_LIST.Length; i++)
		{
			// Keys are the base plus the 1-based number, so index 0 reads "SausageCount1", the
			// same key AddSausage writes for no 1.
			sausageCount[i] = PlayerPrefs.GetInt(KEY_SAUSAGE_COUNT + (i + 1), 0);
			sausageLevel[i] = PlayerPrefs.GetInt(KEY_SAUSAGE_LEVEL + (i + 1), 0);
		}

		collaboMissionClearCount = PlayerPrefs.GetInt(KEY_COLLABO_CLEAR_COUNT, 0);
		// An empty string means no mission has started, and GetNextCollaboMissionTime then gives
		// 0.
		collaboMissionStartTime = PlayerPrefs.GetString(KEY_COLLABO_START_TIME, "");

		InitFinished();
	}

	public override void InitFinished()
	{

	}

	//コイン
	public int Coin { get { return coin; } }

	public void AddCoin(int n)
	{
		coin += n;
		PlayerPrefs.SetInt(KEY_COIN, coin);
	}

	public void UseCoin(int n)
	{
		coin -= n;
		PlayerPrefs.SetInt(KEY_COIN, coin);
	}

	//サウンド（1:ON）
	public int Sound
	{
		get { return sound; }
		set { sound = value; PlayerPrefs.SetInt(KEY_SOUND, value); }
	}

	//言語（CommonConst.LANGUAGE_LISTの番号）
	public int Language
	{
		get { return language; }
		set { language = value; PlayerPrefs.SetInt(KEY_LANGUAGE, value); }
	}

	//チュートリアル
	public int IsTutorial
	{
		get { return isTutorial; }
		set { isTutorial = value; PlayerPrefs.SetInt(KEY_TUTORIAL, value); }
	}

	//ソーセージを一つ増やす
	public void AddSausage(int no)
	{
		// The number must be 1 to the list's length; no 1 touches index 0.
		sausageCount[no - 1]++;
		PlayerPrefs.SetInt(KEY_SAUSAGE_COUNT + no, sausageCount[no - 1]);
	}

	public int GetSausageCount(int no)
	{
		return sausageCount[no - 1];
	}

	//そのレア度のソーセージを全部で何個持っているか（重複も数える）
	public int GetSausageKindCount(CommonConst.Rare rare)
	{
		int count = 0;
		for (int i = 0; i < CommonConst.SAUSAGE_DATA_LIST.Length; i++)
		{
			if (CommonConst.SAUSAGE_DATA_LIST[i].Rare == rare)
			{
				// Duplicates count: two of one Rare sausage and one of another Rare sausage give
				// 3.
				count += sausageCount[i];
			}
		}
		return count;
	}

	//進化レベル（最初は0）
	public int GetSausageLevel(int no)
	{
		return sausageLevel[no - 1];
	}

	public void SetSausageLevel(int no, int lv)
	{
		sausageLevel[no - 1] = lv;
		PlayerPrefs.SetInt(KEY_SAUSAGE_LEVEL + no, lv);
	}

	//レベルを一つ上げる
	public void UpdateSausageLevel(int no)
	{
		// The level is read before one is added, and saving through SetSausageLevel writes the
		// prefs too; a level of 0 becomes 1.
		SetSausageLevel(no, sausageLevel[no - 1] + 1);
	}

	//ログインボーナス "回数:日付"（無い時は空）
	public string GetLoginBonus(int id)
	{
		return PlayerPrefs.GetString(KEY_LOGIN_BONUS + id, "");
	}

	public void SetLoginBonus(int id, string date, int count)
	{
		// Stored as count, a colon, then the date, so count 3 gives "3:" followed by the date.
		PlayerPrefs.SetString(KEY_LOGIN_BONUS + id, count + ":" + date);
	}

	public void DeleteLoginBonus(int id)
	{
		PlayerPrefs.DeleteKey(KEY_LOGIN_BONUS + id);
	}

	//次の無料宝箱の時間を消す（すぐ開けられる）
	public void ResetTreasureTime()
	{
		PlayerPrefs.DeleteKey(KEY_TREASURE_TIME);
	}

	//コラボミッションのクリア回数
	public int CollaboMissionClearCount
	{
		get { return collaboMissionClearCount; }
		set { collaboMissionClearCount = value; PlayerPrefs.SetInt(KEY_COLLABO_CLEAR_COUNT, value); }
	}

	//コラボミッションの開始時間を今にする
	public void CollaboMissionStart()
	{
		// Ticks are saved as a decimal string because PlayerPrefs holds no long; long.Parse reads
		// them back.
		collaboMissionStartTime = DateTime.Now.Ticks.ToString();
		PlayerPrefs.SetString(KEY_COLLABO_START_TIME, collaboMissionStartTime);
	}

	//次のコラボミッションまでの秒数（0以下なら挑戦できる）
	public int GetNextCollaboMissionTime()
	{
		if (string.IsNullOrEmpty(collaboMissionStartTime)) { return 0; }

		// The start plus 86400 seconds; one hour after the start this gives 82800, and the result
		// turns negative once the wait is over. The cast drops the fraction.
		DateTime nextTime = new DateTime(long.Parse(collaboMissionStartTime)).AddSeconds(COLLABO_MISSION_WAIT_SEC);
		return (int)(nextTime - DateTime.Now).TotalSeconds;
	}

	public void ResetCollaboMissionTime()
	{
		collaboMissionStartTime = "";
		PlayerPrefs.DeleteKey(KEY_COLLABO_START_TIME);
	}

	//コラボミッションが終わったらコラボキャラを使える
	public bool useCollaboChara()
	{
		// True from the fifth clear on.
		return collaboMissionClearCount >= COLLABO_MISSION_CLEAR_COUNT;
	}
}
