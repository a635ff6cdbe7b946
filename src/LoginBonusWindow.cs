/*
 * Fills a row of login-bonus day slots from a LoginBonusData and, on the button press, grants the
 * reward for the next unclaimed day. SetData must run first: it stores the data, the current day
 * string and the number of days already claimed, which GetBtnClick later uses as the index of the
 * reward to grant. Coins are added directly and the coin scene is loaded. Sausages are either a
 * fixed number or drawn at random by rarity through GetRareSausageList; then GameMain flags are
 * set and the gacha scene is loaded.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

/// <summary>
/// ログインボーナスをデータから生成.
/// </summary>
public class LoginBonusWindow : MonoBehaviour {
	public UILabel endDayLabel;
	public Transform gridTran;
	public Transform[] bonusObjTran;

	private LoginBonusData data;
	private string nowDay;
	/// <summary>
	/// Number of days already claimed, which is also the index into Kind and Value of the reward to
	/// grant next.
	/// </summary>
	private int getCount;

	/// <summary>
	/// データセット
	/// </summary>
	public void SetData(LoginBonusData data, string nowDay, int getCount) {
		this.data = data;
		this.nowDay = nowDay;
		this.getCount = getCount;
		endDayLabel.text = "〜" + data.EndDate.ToString(CommonFunc.GetLocalizeText("DateFormat"));
		// Kind and Value are read by slot index, so they need at least as many entries as
		// bonusObjTran. For example, slot index 0 shows "1" plus the localized day text.
		for (int cnt = 0; cnt < bonusObjTran.Length; cnt++) {
			bonusObjTran[cnt].FindChild("Label").GetComponent<UILabel>().text = (cnt + 1) + CommonFunc.GetLocalizeText("Day");
			UISprite rewardSprite = bonusObjTran[cnt].FindChild("RewardSprite").GetComponent<UISprite>();
			UILabel rewardLabel = bonusObjTran[cnt].FindChild("RewardText").GetComponent<UILabel>();
			switch (data.Kind[cnt]) {
			case LoginBonusType.COIN:
				rewardSprite.spriteName = "coin";
				rewardSprite.width = 86;
				rewardSprite.height = 90;
				rewardLabel.text = data.Value[cnt] + CommonFunc.GetLocalizeText("Coin");
				break;
			case LoginBonusType.SAUSAGE:
				rewardSprite.spriteName = "Sausage";
				rewardSprite.width = 86;
				rewardSprite.height = 90;
				rewardLabel.text = "??";
				break;
			case LoginBonusType.SAUSAGE_RARE_RANDOM_1:
			case LoginBonusType.SAUSAGE_RARE_RANDOM_2:
				// For these kinds, Value holds a rarity rather than an amount, so rarity 2 reads
				// index 1 of both name arrays.
				rewardSprite.spriteName = CommonConst.SPRITE_RARE_NAME[data.Value[cnt] - 1];	// Rareが1-4なので見た目は配列は-1する
				rewardSprite.width = 90;
				rewardSprite.height = 90;
				rewardLabel.text = CommonFunc.GetLocalizeText(CommonConst.RARE_NAME[data.Value[cnt] - 1]);
				break;
			}
			// Slots before getCount get the "Get" marker, and the slot at getCount gets "NoGet";
			// later slots are left untouched. For example, with getCount 2, slots 0 and 1 show Get
			// and slot 2 shows NoGet.
			if (cnt < getCount) {
				bonusObjTran[cnt].FindChild("Get").gameObject.SetActive(true);
			} else if (cnt == getCount) {
				bonusObjTran[cnt].FindChild("NoGet").gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// ボタン押したとき
	/// </summary>
	public void GetBtnClick() {
		ManagerBase<SoundManager>.Instance.PlaySe(CommonConst.SE_OK, 1f, 1f);

		// ログインボーナス付与
		LoginBonusType type = data.Kind[getCount];
		// Every case stores getCount + 1 through SetLoginBonus before loading its scene, so the
		// claim is recorded before the window goes away.
		int value = data.Value[getCount];
		Debug.Log("付与" + this.nowDay + " : " + getCount + "ログインボーナス" + type + " : " + value);

		// ソーセージリスト
		List<int> sausageList = new List<int>();
		switch (type) {
		case LoginBonusType.COIN:
			GameMain.loginBonusTreasureCoin = value;
			ManagerBase<PlayerData>.Instance.AddCoin(value);
			ManagerBase<PlayerData>.Instance.SetLoginBonus(data.Id, nowDay, getCount + 1);
			// ガチャ画面を表示
			SceneManager.LoadScene("CoinTreasure");
			break;
		case LoginBonusType.SAUSAGE:
			ManagerBase<PlayerData>.Instance.AddSausage(value);
			// sausageGachaGetNo is one less than the sausage number, so sausage 5 is stored as 4.
			GameMain.sausageGachaGetNo = value - 1;
			GameMain.isLoginBonus = true;
			ManagerBase<PlayerData>.Instance.SetLoginBonus(data.Id, nowDay, getCount + 1);
			// ガチャ画面を表示
			SceneManager.LoadScene("Gacha");
			break;
		// Value is cast to a rarity, and the draw is uniform over every listed sausage of that
		// rarity, whether or not it is already owned.
		case LoginBonusType.SAUSAGE_RARE_RANDOM_1:
			// ソーセージリストを取得
			sausageList = this.GetRareSausageList((CommonConst.Rare)value);
			// ソーセージリストへ付与
			int result = sausageList[Random.Range(0, sausageList.Count)];
			Debug.Log("ソーセージ番号" + result + "が当たりましたよ");
			ManagerBase<PlayerData>.Instance.AddSausage(result);
			GameMain.sausageGachaGetNo = result - 1;
			GameMain.isLoginBonus = true;
			ManagerBase<PlayerData>.Instance.SetLoginBonus(data.Id, nowDay, getCount + 1);
			// ガチャ画面を表示
			SceneManager.LoadScene("Gacha");
			break;
		case LoginBonusType.SAUSAGE_RARE_RANDOM_2:
			// 未所持の指定したレアリティのソーセージリストを取得
			foreach (int no in this.GetRareSausageList((CommonConst.Rare)value)) {
				// Only the unowned ones among GetRareSausageList's sausages are considered, so number
				// 26, the hidden ones and, before the game is cleared, the later legendaries stay out.
				if (ManagerBase<PlayerData>.Instance.GetSausageCount(no) == 0) {
					sausageList.Add(no);
				}
			}
			// 未所持ソーセージが無い時は全てからランダムで渡す
			if (sausageList.Count == 0) {
				// When every candidate of this rarity is already owned, the draw falls back to the
				// full list.
				sausageList = this.GetRareSausageList((CommonConst.Rare)value);
			}

			// ソーセージリストへ付与
			result = sausageList[Random.Range(0, sausageList.Count)];
			Debug.Log("ソーセージ番号" + result + "が当たりましたよ");
			ManagerBase<PlayerData>.Instance.AddSausage(result);
			GameMain.sausageGachaGetNo = result - 1;
			GameMain.isLoginBonus = true;
			ManagerBase<PlayerData>.Instance.SetLoginBonus(data.Id, nowDay, getCount + 1);
			// ガチャ画面を表示
			SceneManager.LoadScene("Gacha");
			break;
		}
	}

	/// <summary>
	/// Collects sausage numbers of the given rarity. Non-legendary entries need ShowType 1.
	/// Legendary entries skip ENDING_SAUSAGE_NO, and before the game is cleared they also skip any
	/// higher number; the remaining entries still need ShowType 1.
	/// </summary>
	private List<int> GetRareSausageList(CommonConst.Rare rare) {
		List<int> sausageList = new List<int>();

		for (int cnt = 0; cnt < CommonConst.SAUSAGE_DATA_LIST.Length; cnt++) {
			// ソーセージリストへ付与
			// レジェンド以外
			if (CommonConst.SAUSAGE_DATA_LIST[cnt].Rare == rare && rare != CommonConst.Rare.Legendary && CommonConst.SAUSAGE_DATA_LIST[cnt].ShowType == 1) {
				sausageList.Add(CommonConst.SAUSAGE_DATA_LIST[cnt].No);
				// レジェンド
			} else if (CommonConst.SAUSAGE_DATA_LIST[cnt].Rare == rare && rare == CommonConst.Rare.Legendary && CommonConst.SAUSAGE_DATA_LIST[cnt].No != CommonConst.ENDING_SAUSAGE_NO) {
				// クリアしてない時はレジェンド以外から
				if (!CommonFunc.IsGameClear() && CommonConst.SAUSAGE_DATA_LIST[cnt].No >= CommonConst.ENDING_SAUSAGE_NO) {
					//	クリアしてる時はレジェンド全てから
				} else if (CommonConst.SAUSAGE_DATA_LIST[cnt].ShowType == 1) {
					sausageList.Add(CommonConst.SAUSAGE_DATA_LIST[cnt].No);
				}
			}
		}
		// The list may be empty when no entry matches.
		return sausageList;
	}
}
