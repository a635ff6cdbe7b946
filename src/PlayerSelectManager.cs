/*
 * Builds the character-select carousels. The first child of each selection view serves as a card
 * template, and one clone is added per sausage with a positive count and ShowType 1, grouped by
 * rarity from Common to Legendary. The player-2 view is built only outside single mode; in single
 * mode its parent is hidden. Each card is named with its list index (No minus 1) and gets the same
 * index through SelectItem.SetData. When UICenterOnChild centres a card, UpdatePageController
 * parses that name into GameMain.player1Sausage or player2Sausage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerSelectManager : MonoBehaviour {
	public UILabel coinLabel;

	const string playerSelectImgName = "title_1player";
	const string playersSelectImgName = "title_2players";

	public GameObject player1SelectView;
	public GameObject player2SelectView;
	
	/// <summary>
	/// Cloned in place of a Resources prefab for the sausage whose No is 15.
	/// </summary>
	public GameObject lapchon;
	
	
	
	// Use this for initialization
	void Awake () {
		ManagerBase<SoundManager>.Instance.PlayBgm(CommonConst.BGM_SELECT);
		
		// onCenter passes the centred card to UpdatePageController, which records that player's
		// selection.
		player1SelectView.transform.GetComponent<UICenterOnChild>().onCenter += UpdatePageController;
		SetSausage(player1SelectView.transform);
		if(GameMain.playMode == PlayMode.SINGLE_MODE) {
			// The player-2 view's parent is deactivated and no cards are built for it.
			player2SelectView.transform.parent.gameObject.SetActive(false);
		} else {
			player2SelectView.transform.GetComponent<UICenterOnChild>().onCenter += UpdatePageController;
			SetSausage(player2SelectView.transform);
		}

		coinLabel.text = ManagerBase<PlayerData>.Instance.Coin.ToString();
	}

	/// <summary>
	/// Cards are appended in call order, so this order sets the carousel order: Common, then Rare,
	/// Epic and Legendary.
	/// </summary>
	void SetSausage(Transform parent) {
		// common
		ShowSausage(parent, CommonFunc.GetRareSausageList(CommonConst.Rare.Common));

		// rare
		ShowSausage(parent, CommonFunc.GetRareSausageList(CommonConst.Rare.Rare));

		// epic
		ShowSausage(parent, CommonFunc.GetRareSausageList(CommonConst.Rare.Epic));

		// legendary
		ShowSausage(parent, CommonFunc.GetRareSausageList(CommonConst.Rare.Legendary));
	}

	void ShowSausage(Transform parent, List<SausageData> sausageList) {
		// Child 0 is the template, and clones are appended after it, so child 0 stays the template
		// on every rarity pass.
		GameObject template = parent.GetChild(0).gameObject;

		// collabo
		if(ManagerBase<PlayerData>.Instance.useCollaboChara() && sausageList[0].Rare == CommonConst.Rare.Common && ManagerBase<PlayerData>.Instance.GetSausageCount(37) > 0) {
			CreateSausage(parent, template, CommonConst.SAUSAGE_DATA_LIST[36]);
		}

		for(int i = 0; i < sausageList.Count; i++) {
			// Only sausages with a positive count and ShowType 1 get a card.
			if(ManagerBase<PlayerData>.Instance.GetSausageCount(sausageList[i].No) > 0 && sausageList[i].ShowType == 1) {
				CreateSausage(parent, template, sausageList[i]);
			}
		}
	}

	
	/// <summary>
	/// Makes one card from the template in a fixed order: name and labels, the sausage model, then
	/// the SelectItem data.
	/// </summary>
	void CreateSausage(Transform parent, GameObject template, SausageData data) {
		
		GameObject selectObj = Instantiate(template) as GameObject;
		// The name holds the list index (No - 1), which UpdatePageController parses into the
		// player's selection.
		selectObj.name = (data.No-1).ToString();
		selectObj.transform.parent = parent;
		selectObj.transform.localScale = Vector3.one;
		
		// The status panel starts hidden; SelectItem shows it once the card nears the centre.
		selectObj.transform.FindChild("Status").gameObject.SetActive(false);
		selectObj.transform.FindChild("Status/NameLabel").GetComponent<UILabel>().text = data.Name;
		if(GameMain.gameMode == GameMode.UPDATE && data.ShowType == 1) {
			UILabel nameLabel = selectObj.transform.FindChild("Status/NameLabel").GetComponent<UILabel>();
			// Stored levels count from 0, so a stored 0 shows as Lv1. [FF3333] is an NGUI colour
			// tag applied to the level suffix.
			nameLabel.text = nameLabel.text + "  [FF3333]Lv" + (ManagerBase<PlayerData>.Instance.GetSausageLevel(data.No) + 1);
		}
		selectObj.SetActive(true);
		
		GameObject sausageObj = null;
		// No 15 uses the lapchon prefab from this component. Every other No loads its PrefabName
		// from Resources.
		if(data.No == 15) {
			sausageObj = Instantiate(lapchon) as GameObject;
		} else {
			sausageObj = Instantiate(Resources.Load(data.PrefabName)) as GameObject;
		}
		// Assigning transform.parent keeps the world transform, so the local rotation, scale and
		// position are reset to seat the model on its mount.
		sausageObj.transform.parent = selectObj.transform.FindChild("Sausage/PlayerSausage/PlayerSausage");
		sausageObj.transform.localEulerAngles = Vector3.zero;
		sausageObj.transform.localScale = Vector3.one;
		sausageObj.transform.localPosition = Vector3.zero;


		// kushi
		if(data.No == 33) {
			// For No 33 the kushi child replaces the fork child.
			selectObj.transform.FindChild("Sausage/PlayerSausage/PlayerSausage/fork").gameObject.SetActive(false);
			selectObj.transform.FindChild("Sausage/PlayerSausage/PlayerSausage/kushi").gameObject.SetActive(true);
		}
		else if(data.No == 37) {
			// For No 37 the fork is hidden and a party3 prefab is mounted under
			// Sausage/PlayerSausage at a fixed offset and 0.9 scale. The model is then moved onto
			// a joint inside that prefab.
			selectObj.transform.FindChild("Sausage/PlayerSausage/PlayerSausage/fork").gameObject.SetActive(false);
			GameObject party = Instantiate(Resources.Load<GameObject>("Prefabs/Sausage/party3")) as GameObject;
			party.transform.parent = selectObj.transform.FindChild("Sausage/PlayerSausage");
			sausageObj.transform.parent = party.transform.FindChild("brenda_frank/Frank_Brenda_Global_Pos/Frank_Ctrl_Main/Frank_Joint_05");
			// The mount is turned 180° about Y. A card in the player-2 view is turned back to 0 a
			// few lines below.
			selectObj.transform.FindChild("Sausage/PlayerSausage").SetLocalEulerAngles(0f, 180f, 0f);
			party.transform.localPosition = new Vector3(0f, 0.96f, 0f);
			party.transform.localScale = Vector3.one * 0.9f;
			party.transform.localEulerAngles = Vector3.zero;
			// These are reset again because re-parenting onto the joint also kept the world
			// transform.
			sausageObj.transform.localPosition = Vector3.zero;
			sausageObj.transform.localScale = Vector3.one;
			sausageObj.transform.localEulerAngles = Vector3.zero;
			if(parent == player2SelectView.transform) selectObj.transform.FindChild("Sausage/PlayerSausage").SetLocalEulerAngles(0f, 0f, 0f);
		}
		sausageObj.gameObject.SetActive(true);
		// The Animator starts stopped; SelectItem clears Stop while the card is centred.
		selectObj.transform.FindChild("Sausage/PlayerSausage/PlayerSausage").GetComponent<Animator>().SetBool("Stop", true);

		// This must come after the model is attached and the card is active. SetData collects
		// Rigidbodies under Sausage and uses fields that SelectItem.Awake assigns.
		selectObj.GetComponent<SelectItem>().SetData(data.No-1);
	}
	
	IEnumerator ShowPlayer1StatusAnim(Transform playerStatusTran, int sausageNo) {
		GameObject playerStatusObj = playerStatusTran.gameObject;
		float nowTime = 0.0f;
		float maxTime = 0.4f;
		if(playerStatusObj.activeSelf == false) {
			playerStatusTran.FindChild("Bar").GetComponent<UISprite>().fillAmount = 0.0f;
			playerStatusTran.FindChild("LifeGauge").GetComponent<UISprite>().fillAmount = 0.0f;
			playerStatusTran.FindChild("SpeedGauge").GetComponent<UISprite>().fillAmount = 0.0f;
			playerStatusTran.FindChild("PowerGauge").GetComponent<UISprite>().fillAmount = 0.0f;
			
			yield return null;
			
			playerStatusObj.SetActive(true);
			
			while(nowTime <= maxTime && playerStatusObj.activeSelf == true) {
				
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
	
	IEnumerator ShowPlayer2StatusAnim(Transform playerStatusTran, int sausageNo) {
		GameObject playerStatusObj = playerStatusTran.gameObject;
		float nowTime = 0.0f;
		float maxTime = 0.4f;
		if(playerStatusObj.activeSelf == false) {
			playerStatusTran.FindChild("Bar").GetComponent<UISprite>().fillAmount = 0.0f;
			playerStatusTran.FindChild("LifeGauge").GetComponent<UISprite>().fillAmount = 0.0f;
			playerStatusTran.FindChild("SpeedGauge").GetComponent<UISprite>().fillAmount = 0.0f;
			playerStatusTran.FindChild("PowerGauge").GetComponent<UISprite>().fillAmount = 0.0f;
			
			yield return null;
			
			playerStatusObj.SetActive(true);
			
			while(nowTime <= maxTime && playerStatusObj.activeSelf == true) {
				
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
	
	void UpdatePageController(GameObject centerObj) {
		// character select
		if(centerObj.transform.parent.name == "Player1Select") {
			// Cards under Player1Select set player 1's choice, and a card under any other parent
			// sets player 2's. The card name must parse as an int.
			GameMain.player1Sausage = int.Parse(centerObj.name);
		} else {
			GameMain.player2Sausage = int.Parse(centerObj.name);
		}
	}

	void Start () {
	
	}

	void Update () {
	}

	public void BtnBackClick() {
		ManagerBase<SoundManager>.Instance.PlaySe(CommonConst.SE_CANCEL, 1.0f, 1.0f);
		UnityEngine.SceneManagement.SceneManager.LoadScene("Title");
	}

	public void BtnStartClick() {
		ManagerBase<SoundManager>.Instance.PlaySe(CommonConst.SE_OK, 1.0f, 1.0f);
		UnityEngine.SceneManagement.SceneManager.LoadScene("Battle");
	}

	public void GoBuyGold() {
		// The current scene name is stored before LoadScene replaces the scene.
		GameMain.prevScene = SceneManager.GetActiveScene().name;
		ManagerBase<SoundManager>.Instance.PlaySe(CommonConst.SE_OK, 1.0f, 1.0f);
		UnityEngine.SceneManagement.SceneManager.LoadScene("BuyGold");
	}
}
