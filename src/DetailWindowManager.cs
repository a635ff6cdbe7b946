/*
 * Fills the detail window for one sausage, given its zero-based index, and handles level-ups.
 * SetData writes the name, level, skill text and stats, and replaces the model, using the scene's
 * lapchon object for index 14. It also starts the stat-bar animation and calls UpdateSausageBtn,
 * which refreshes the button and stores the upgrade cost. UpdateSausageClick spends that stored
 * cost, raises the level and calls SetData again to redraw. PlayerData is always addressed with
 * index plus one.
 */
using UnityEngine;
using System.Collections;

public class DetailWindowManager : MonoBehaviour 
{
	public CollectionManager collectionManager;
	public UILabel nameLabel;
	public UILabel detail;
	public UISprite life;
	public UISprite speed;
	public UISprite power;
	public UILabel lifeLabel;
	public UILabel speedLabel;
	public UILabel powerLabel;
	public UILabel addLifeLable;
	public UILabel addSpeedLabel;
	public UILabel addPowerLabel;
	public UILabel skillNameLabel;
	public UILabel skillTextLabel;
	public Transform sausageTran;
	public GameObject lapchon;
	public GameObject lopeObj;
	public UILabel sausageCountLabel;
	public UISprite rareSprite;
	public UILabel rareSpriteLabel;
	public UILabel coinLabel;
	public UILabel collectionCoinLabel;
	public Transform listScrollViewTran;
	public GameObject updateBtn;
	public UILabel updateLabel;
	public GameObject lvUpParticle;

	/// <summary>
	/// Zero-based index into SAUSAGE_DATA_LIST. SetData sets it, and the coroutine and button
	/// handlers reuse it.
	/// </summary>
	private int sausageNo;

	private GameObject sausage;
	/// <summary>
	/// Cost computed by UpdateSausageBtn and charged by UpdateSausageClick, so the button must be
	/// refreshed before it is clicked.
	/// </summary>
	private int updateNeedCoin;

	public void SetData(int i)
	{
		sausageNo = i;
		// The coroutine runs up to its first yield right away, so sausageNo must already be set
		// here.
		StartCoroutine(ShowPlayer1StatusAnim());
		int level = ManagerBase<PlayerData>.Instance.GetSausageLevel(sausageNo + 1);

		// The stored level is zero-based and is shown plus one, so a stored 0 reads Lv1.
		nameLabel.text = CommonConst.SAUSAGE_DATA_LIST[sausageNo].Name + "  [FF3333]Lv" + (level + 1);
		detail.text = CommonConst.SAUSAGE_DATA_LIST[sausageNo].Detail;
		coinLabel.text = ManagerBase<PlayerData>.Instance.Coin.ToString();
		collectionCoinLabel.text = ManagerBase<PlayerData>.Instance.Coin.ToString();

		// SkillType 0 means no skill, and both skill labels are blanked.
		if(CommonConst.SAUSAGE_DATA_LIST[sausageNo].SkillType == 0)
		{
			skillNameLabel.text = string.Empty;
			skillTextLabel.text = string.Empty;
		}
		else
		{
			skillNameLabel.text = CommonFunc.GetLocalizeText(CommonConst.SAUSAGE_DATA_LIST[sausageNo].SausageSkillName);
			skillTextLabel.text = CommonFunc.GetSkillText(CommonConst.SAUSAGE_DATA_LIST[sausageNo],level);
		}

		// ソーセージ表示
        if (sausage != null)
        {
            // Removes the model from an earlier SetData so only one model sits under sausageTran.
            Destroy(sausage);
        }

		lapchon.gameObject.SetActive(false);

		sausageCountLabel.text = "x" + ManagerBase<PlayerData>.Instance.GetSausageCount(sausageNo + 1);
		// Index 14 reuses the preplaced lapchon object, refreshed through UpdateObj, instead of
		// loading a prefab.
		if(sausageNo == 14)
		{
			lapchon.gameObject.SetActive(true);
			lapchon.GetComponent<SausageSetting>().UpdateObj();
			lopeObj.layer = (int)Layer.Sausageselect;
		}
		else
		{
			sausage = (GameObject)Instantiate(Resources.Load(CommonConst.SAUSAGE_DATA_LIST[sausageNo].PrefabName));
			sausage.transform.parent = sausageTran;
			sausage.transform.localEulerAngles = Vector3.zero;
			sausage.transform.localScale = Vector3.one;
			sausage.transform.localPosition = Vector3.zero;
			sausage.name = "Sausage";
			
			// Mesh and particle objects are moved to the Sausageselect layer, as lopeObj is for
			// index 14.
			GameObject[] meshObj = sausage.GetComponent<SausageSetting>().mesh;
			GameObject[] particleObj = sausage.GetComponent<SausageSetting>().particle;
			for(int j=0;j<meshObj.Length;j++)
			{
				meshObj[j].gameObject.layer = (int)Layer.Sausageselect;
			}
			for(int j=0;j<particleObj.Length;j++)
			{
				particleObj[j].gameObject.layer = (int)Layer.Sausageselect;
			}
			sausage.gameObject.SetActive(true);

		}

		// フォークの表示有無

		if(sausageNo == 32)
		{
			// Index 32 shows kushi in place of fork; this is the same sausage as No 33 in
			// CollectionManager.ShowSausage.
			sausageTran.FindChild("fork").gameObject.SetActive(false);
			sausageTran.FindChild("kushi").gameObject.SetActive(true);
		}
		else
		{
			sausageTran.FindChild("fork").gameObject.SetActive(true);
			sausageTran.FindChild("kushi").gameObject.SetActive(false);
		}


		CommonConst.Rare rare = CommonConst.SAUSAGE_DATA_LIST[i].Rare;
		rareSprite.GetComponent<UISprite>().spriteName = CommonConst.SPRITE_RARE_NAME[(int)rare - 1];

		rareSpriteLabel.text = CommonFunc.GetLocalizeText(CommonConst.RARE_NAME[(int)rare - 1]);

		// Switches the collection background to this rarity; BgClick restores it through ChangeBg.
		collectionManager.SetBg((int)rare-1);

        // ステータス表示
        lifeLabel.text  = CommonFunc.CalcUpdateValue(sausageNo + 1, level, StatusKind.HP).ToString();
        speedLabel.text = CommonFunc.CalcUpdateValue(sausageNo + 1, level, StatusKind.CHARGE_SPEED).ToString();
        powerLabel.text = CommonFunc.CalcUpdateValue(sausageNo + 1, level, StatusKind.ATTACK).ToString();

		// アップデートボタンの表示設定
		UpdateSausageBtn();
	}

	public void BgClick()
	{
		collectionManager.ChangeBg();
		collectionManager.HideDetail();
	}

	/// <summary>
	/// Fills the three bars linearly over 0.4 seconds up to value over max. For example, HP 300
	/// with MAX_HP 600 gives 0.25 at 0.2 seconds and 0.5 at the end.
	/// </summary>
	IEnumerator ShowPlayer1StatusAnim()
	{
		float nowTime = 0f;
		float maxTime = 0.4f;
		
		int sausageLv = ManagerBase<PlayerData>.Instance.GetSausageLevel(sausageNo + 1);
		int hpValue				= CommonFunc.CalcUpdateValue(sausageNo + 1, sausageLv, StatusKind.HP);
		int chargeSpeedValue	= CommonFunc.CalcUpdateValue(sausageNo + 1, sausageLv, StatusKind.CHARGE_SPEED);
		int attackValue			= CommonFunc.CalcUpdateValue(sausageNo + 1, sausageLv, StatusKind.ATTACK);
		life.fillAmount = 0;
		speed.fillAmount = 0;
		power.fillAmount = 0;
		// Waits one frame with the bars empty, so the fill visibly starts from zero.
		yield return null;
		while(nowTime < maxTime)
		{
			nowTime += Time.deltaTime;
			// Clamped so the last frame lands exactly on the full ratio.
			if(nowTime > maxTime) nowTime = maxTime;

			life.fillAmount		= hpValue			/ (float)CommonConst.MAX_HP * nowTime / maxTime;
			speed.fillAmount	= chargeSpeedValue	/ (float)CommonConst.MAX_SPEED * nowTime / maxTime;
			power.fillAmount	= attackValue		/ (float)CommonConst.MAX_ATTACK * nowTime / maxTime;

			yield return null;
		}
	}

	private void UpdateSausageBtn()
	{
		addLifeLable.gameObject.SetActive(true);
		addSpeedLabel.gameObject.SetActive(true);
		addPowerLabel.gameObject.SetActive(true);

		int coin = ManagerBase<PlayerData>.Instance.Coin;

		int nowLevel = ManagerBase<PlayerData>.Instance.GetSausageLevel(sausageNo + 1);

		int sausageMaxLevel = CommonConst.SAUSAGE_DATA_LIST[sausageNo].UpdateCount;

		// Base cost per rarity, doubled for each level. For example, a base of 100 at level 3
		// costs 100 × 8 = 800.
		updateNeedCoin = CommonConst.BASE_UPDATE_COIN[(int)CommonConst.SAUSAGE_DATA_LIST[sausageNo].Rare - 1];

		if(nowLevel > 0)
		{
			updateNeedCoin = updateNeedCoin * (int)Mathf.Pow(2,nowLevel);
		}


		if(nowLevel == sausageMaxLevel)
		{
			updateBtn.SetActive(false);
			addLifeLable.gameObject.SetActive(false);
			addSpeedLabel.gameObject.SetActive(false);
			addPowerLabel.gameObject.SetActive(false);
		}
		else
		{
			// Each gain is the stat at the next level minus the stat at the current level.
			addLifeLable.text = "+" + (CommonFunc.CalcUpdateValue(sausageNo + 1, nowLevel + 1, StatusKind.HP) - CommonFunc.CalcUpdateValue(sausageNo + 1, nowLevel, StatusKind.HP));
			addSpeedLabel.text = "+" + (CommonFunc.CalcUpdateValue(sausageNo + 1, nowLevel + 1, StatusKind.CHARGE_SPEED) - CommonFunc.CalcUpdateValue(sausageNo + 1, nowLevel, StatusKind.CHARGE_SPEED));
			addPowerLabel.text = "+" + (CommonFunc.CalcUpdateValue(sausageNo + 1, nowLevel + 1, StatusKind.ATTACK) - CommonFunc.CalcUpdateValue(sausageNo + 1, nowLevel, StatusKind.ATTACK));
			// With too few coins, the button is greyed and its collider turned off so it cannot be
			// clicked; the cost text is the same either way.
			if(coin < updateNeedCoin)
			{
				updateBtn.GetComponent<BoxCollider>().enabled = false;
				updateBtn.GetComponent<UISprite>().color = new Vector4(0.5f,0.5f,0.5f,1f);
				updateLabel.text = CommonFunc.GetLocalizeText("Update") + "\n" +  updateNeedCoin + CommonFunc.GetLocalizeText("Coin");
			}
			else
			{
				updateBtn.GetComponent<BoxCollider>().enabled = true;
				updateBtn.GetComponent<UISprite>().color = Vector4.one;
				updateLabel.text = CommonFunc.GetLocalizeText("Update") + "\n" +  updateNeedCoin + CommonFunc.GetLocalizeText("Coin");
			}
			updateBtn.SetActive(true);
		}
	}


	public void UpdateSausageClick()
	{
		ManagerBase<SoundManager>.Instance.PlaySe(CommonConst.SE_UPDATE);
		ManagerBase<PlayerData>.Instance.UseCoin(updateNeedCoin);
		ManagerBase<PlayerData>.Instance.UpdateSausageLevel(sausageNo + 1);
		int level = ManagerBase<PlayerData>.Instance.GetSausageLevel(sausageNo + 1);
		int sausageMaxLevel = CommonConst.SAUSAGE_DATA_LIST[sausageNo].UpdateCount;

		// Reaching the maximum level also refreshes the matching card's model in the collection
		// list, found through its index-named path.
		if(level == sausageMaxLevel)
		{
			listScrollViewTran.FindChild(sausageNo + "/Sausage/PlayerSausage/Sausage").GetComponent<SausageSetting>().UpdateObj();
		}

		// The level-up effect is created under the ParticlePosition child.
		var lightningObj = Instantiate(lvUpParticle) as GameObject;
		lightningObj.transform.parent = transform.FindChild("ParticlePosition");
		lightningObj.transform.localScale = Vector3.one;
		lightningObj.transform.localPosition = Vector3.zero;

		// Redraws with the new level, which also recomputes the next cost.
		SetData(sausageNo);
	}
}
