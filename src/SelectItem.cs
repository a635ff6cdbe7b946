/*
 * Drives one character-select card. Each frame it scales the sausage model by the card's distance
 * from world y = 0. Within 0.2 of that line it shows an animated stats panel and lets the model
 * animate. SetData supplies the SAUSAGE_DATA_LIST index the panel reads, and ShowPlayerStatusAnim
 * fills in the skill text and numbers, then grows the gauges. Update hides the panel again when
 * the card moves away, which also ends the gauge loop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SelectItem : MonoBehaviour {
	Transform tran;
	Transform sausageTran;
	Transform statusTran;
	/// <summary>
	/// Index into SAUSAGE_DATA_LIST, which is the sausage No minus 1.
	/// </summary>
	int sausageNo;
	/// <summary>
	/// True while the card is inside the centre band, so the show and hide branches each fire once
	/// per crossing rather than every frame.
	/// </summary>
	bool showStatusFlg;

	Rigidbody[] rigidBodyList;

	void Awake() {
		tran = transform;
		sausageTran = tran.FindChild("Sausage");
		statusTran = tran.FindChild("Status");
	}

	/// <summary>
	/// Clears showStatusFlg so the next centring starts the panel animation again. It also deletes
	/// the rope of the first UltimateRope under Sausage, if there is one.
	/// </summary>
	public void SetData(int no) {
		sausageNo = no;

		rigidBodyList = sausageTran.GetComponentsInChildren<Rigidbody>();

		if(sausageTran.GetComponentInChildren<UltimateRope>() != null) {
			sausageTran.GetComponentInChildren<UltimateRope>().DeleteRope(false);
		}
		showStatusFlg = false;
	}
	
	void Update() {
		//scaleだんだん
		float centerValue = Mathf.Abs(tran.position.y);
		// Scale falls off with |y|: at y=0.5 it is 0.75, and at y=2 it is 0; beyond 2 it stays 0.
		sausageTran.localScale = Vector3.one * Mathf.Max(0f, 1f - (centerValue / 2f));
		
		// ステータス表示
		if(centerValue <= 0.2f && showStatusFlg == false) {
			// A card at |y| <= 0.2 counts as centred; the hide branch below uses the strict > 0.2,
			// so each position falls in exactly one branch.
			showStatusFlg = true;
			StartCoroutine(ShowPlayerStatusAnim());
			sausageTran.FindChild("PlayerSausage/PlayerSausage").GetComponent<Animator>().SetBool("Stop", false);
		}
		
		// ステータス非表示
		if(centerValue > 0.2f && showStatusFlg == true) {
			// Deactivating the panel also stops the gauge loop, which checks activeSelf.
			statusTran.gameObject.SetActive(false);
			showStatusFlg = false;
			
			sausageTran.FindChild("PlayerSausage/PlayerSausage").GetComponent<Animator>().SetBool("Stop", true);
		}
	}
	
	IEnumerator ShowPlayerStatusAnim() {
		Transform playerStatusTran = statusTran;
		GameObject playerStatusObj = playerStatusTran.gameObject;

		// スキル表示
		if(CommonConst.SAUSAGE_DATA_LIST[sausageNo].SkillType == 0) {
			// SkillType 0 blanks both skill labels.
			playerStatusTran.FindChild("SkillName").GetComponent<UILabel>().text = string.Empty;
			playerStatusTran.FindChild("SkillLabel").GetComponent<UILabel>().text = string.Empty;
		} else {
			playerStatusTran.FindChild("SkillName").GetComponent<UILabel>().text = CommonFunc.GetLocalizeText(CommonConst.SAUSAGE_DATA_LIST[sausageNo].SausageSkillName);
			int level = 0;
			// The level is read only in the Select or Battle scene and in UPDATE mode; otherwise
			// it stays 0. sausageNo + 1 turns the index back into a No.
			if(SceneManager.GetActiveScene().name == "Select" || SceneManager.GetActiveScene().name == "Battle") {
				if(GameMain.gameMode == GameMode.UPDATE) {
					level = ManagerBase<PlayerData>.Instance.GetSausageLevel(sausageNo + 1);
				}
			}
			playerStatusTran.FindChild("SkillLabel").GetComponent<UILabel>().text = CommonFunc.GetSkillText(CommonConst.SAUSAGE_DATA_LIST[sausageNo], level);
		}
		
		float nowTime = 0.0f;
		float maxTime = 0.4f;
		// The values and gauges are set up only when the panel is hidden, so an already visible
		// panel is left unchanged.
		if(playerStatusObj.activeSelf == false) {
			playerStatusTran.FindChild("LifeValue").GetComponent<UILabel>().text = CommonConst.SAUSAGE_DATA_LIST[sausageNo].CalcMaxHp.ToString();
			playerStatusTran.FindChild("SpeedValue").GetComponent<UILabel>().text = CommonConst.SAUSAGE_DATA_LIST[sausageNo].CalcPowerChargeSpeed.ToString();
			playerStatusTran.FindChild("PowerValue").GetComponent<UILabel>().text = CommonConst.SAUSAGE_DATA_LIST[sausageNo].CalcAttack.ToString();
			playerStatusTran.FindChild("Bar").GetComponent<UISprite>().fillAmount = 0.0f;
			playerStatusTran.FindChild("LifeGauge").GetComponent<UISprite>().fillAmount = 0.0f;
			playerStatusTran.FindChild("SpeedGauge").GetComponent<UISprite>().fillAmount = 0.0f;
			playerStatusTran.FindChild("PowerGauge").GetComponent<UISprite>().fillAmount = 0.0f;
			
			yield return null;
			
			// After one frame with zeroed gauges, the panel is shown only if the card is still
			// centred.
			if(showStatusFlg == true) playerStatusObj.SetActive(true);
			
			while(nowTime <= maxTime && playerStatusObj.activeSelf == true) {
				// Progress is nowTime / maxTime, capped at 1. At nowTime 0.2 the factor is 0.5, so
				// each gauge shows half of its stat-to-maximum ratio.
				nowTime += Time.deltaTime;
				if(nowTime > maxTime) nowTime = maxTime;
				
				playerStatusTran.FindChild("Bar").GetComponent<UISprite>().fillAmount = nowTime / maxTime;
				playerStatusTran.FindChild("LifeGauge").GetComponent<UISprite>().fillAmount = (CommonConst.SAUSAGE_DATA_LIST[sausageNo].CalcMaxHp / CommonConst.MAX_HP) * (nowTime / maxTime);
				playerStatusTran.FindChild("SpeedGauge").GetComponent<UISprite>().fillAmount = (CommonConst.SAUSAGE_DATA_LIST[sausageNo].CalcPowerChargeSpeed / CommonConst.MAX_SPEED) * (nowTime / maxTime);
				playerStatusTran.FindChild("PowerGauge").GetComponent<UISprite>().fillAmount = (CommonConst.SAUSAGE_DATA_LIST[sausageNo].CalcAttack / CommonConst.MAX_ATTACK) * (nowTime / maxTime);
				
				yield return null;
			}
		}
	}
}
