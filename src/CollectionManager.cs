/*
 * Builds the sausage collection screen at Awake. It counts owned kinds per rarity into labels.
 * Then, for each rarity list, it makes one card from the template per displayable sausage, with a
 * spinning model inside. Each card gets a lock overlay, the legendary unlock requirements, or
 * nothing if the sausage is owned. Cards are named with the zero-based sausage index, which
 * SelectSausage parses back to open DetailWindowManager or, for an unlockable legendary, to load
 * the Gacha scene. The rarity counts are read once at Awake and reused by ShowSausage,
 * SelectSausage and ChangeBg, and Update toggles the scroll arrows against bounds fixed at Awake.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityStandardAssets.ImageEffects;
using UnityEngine.SceneManagement;

public class CollectionManager : MonoBehaviour {

	/// <summary>
	/// Background sprite per rarity, indexed by rarity minus one (0 to 3) from ChangeBg and SetBg.
	/// </summary>
	private readonly string[] BG_LIST = 
	{
		"collection_back",
		"collection_back",
		"collection_back",
		"collection_back"
	};

	/// <summary>
	/// Vertical offset added to each model's first child, indexed by sausage No minus one. It needs
	/// an entry for every No that gets a card.
	/// </summary>
	private readonly float[] POSITION_Y = {
		// 0
		0.0f,
		0.0f,
		0.0f,
		// 3
		0.0f,
		0.0f,
		0.0f,
		// 6
		0.0f,
		0.0f,
		0.0f,
		// 9
		0.0f,
		0.0f,
		0.0f,
		// 12
		0.0f,
		-1.0f,
		0.0f,
		// 15
		0.0f,
		0.0f,
		0.0f,
		// 18
		0.0f,
		0.0f,
		0.0f,
		// 21
		0.0f,
		0.0f,
		-0.6f,
		// 24
		0.0f,
		0.0f,
		0.0f,
		// 27
		0.0f,
		0.0f,
		0.0f,
		// 30
		0.0f,
		0.0f,
		0.0f,
		// 33
		0.0f,
		0.0f,
		0.0f,
		// 36
		0.0f,
		0.0f,
		0.0f,
	};
	/// <summary>
	/// Starting angles of each model's spin, indexed by No minus one. The tween adds 360 to the y
	/// angle, so each loop sweeps y through one full turn.
	/// </summary>
	private readonly Vector3[] TWEEN_ROTATION = {
		// 1
		new Vector3(90.0f,0.0f,0.0f),
		new Vector3(60.0f,0.0f,0.0f),
		new Vector3(60.0f,0.0f,0.0f),
		// 4
		new Vector3(60.0f,0.0f,0.0f),
		new Vector3(0.0f,90.0f,-30.0f),
		new Vector3(60.0f,0.0f,0.0f),
		// 7
		new Vector3(0.0f,90.0f,-30.0f),
		new Vector3(90.0f,0.0f,0.0f),
		new Vector3(0.0f,90.0f,-30.0f),
		// 10
		new Vector3(0.0f,90.0f,-30.0f),
		new Vector3(0.0f,90.0f,-30.0f),
		new Vector3(0.0f,90.0f,-30.0f),
		// 13
		new Vector3(0.0f,90.0f,-30.0f),
		new Vector3(0.0f,90.0f,-30.0f),
		new Vector3(0.0f,90.0f,-30.0f),
		// 16
		new Vector3(60.0f,0.0f,0.0f),
		new Vector3(0.0f,90.0f,-30.0f),
		new Vector3(60.0f,0.0f,0.0f),
		// 19
		new Vector3(0.0f,90.0f,-30.0f),
		new Vector3(0.0f,90.0f,-30.0f),
		new Vector3(60.0f,0.0f,0.0f),
		// 22
		new Vector3(90.0f,0.0f,0.0f),
		new Vector3(0.0f,90.0f,-30.0f),
		new Vector3(0.0f,90.0f,-30.0f),
		// 25
		new Vector3(60.0f,0.0f,0.0f),
		new Vector3(60.0f,0.0f,0.0f),
		new Vector3(0,-90.0f,-45.0f),
		// 28
		new Vector3(0,-90.0f,-45.0f),
		new Vector3(0,-90.0f,-45.0f),
		new Vector3(0,-90.0f,-45.0f),
		// 31
		new Vector3(0,-90.0f,-55.0f),
		new Vector3(0,-90.0f,-45.0f),
		new Vector3(0,-90.0f,-45.0f),
		// 34
		new Vector3(90.0f,0.0f,-15.0f),
		new Vector3(0,-90.0f,-45.0f),
		new Vector3(0,-90.0f,-45.0f),
		// 37
		new Vector3(0,-90.0f,-45.0f),
		new Vector3(0,-90.0f,-45.0f),
	};

	public Material rockMaterial;
	public Transform collectionTran;
	public GameObject template;
	public Blur blur;
	public GameObject frontRoot;
	public DetailWindowManager detailWindowManager;
	public RuntimeAnimatorController collectionRotateAnimator;
	public UILabel commonCountLabel;
	public UILabel rareCountLabel;
	public UILabel epicCountLabel;
	public UILabel legendaryCountLabel;
	public GameObject allowLeft;
	public GameObject allowRight;
	public UILabel coinLabel;
	public UISprite bgSprite;
	/// <summary>
	/// Scroll bounds in collectionTran local x, fixed at Awake and compared in Update to show or
	/// hide the arrows.
	/// </summary>
	float startPos;
	float endPos;
	private int commonCount;
	private int rareCount;
	private int epicCount;
	private int legendaryCount;

	void Awake()
	{
		// The detail window and blur start hidden; SelectSausage turns both on for an owned
		// sausage.
		frontRoot.SetActive(false);
		blur.enabled = false;

		// Cached owned-kind counts. They must be set before the ShowSausage calls below, which use
		// them for the legendary lock checks.
		commonCount 	= ManagerBase<PlayerData>.Instance.GetSausageKindCount(CommonConst.Rare.Common);
		rareCount 		= ManagerBase<PlayerData>.Instance.GetSausageKindCount(CommonConst.Rare.Rare);
		epicCount 		= ManagerBase<PlayerData>.Instance.GetSausageKindCount(CommonConst.Rare.Epic);
		legendaryCount 	= ManagerBase<PlayerData>.Instance.GetSausageKindCount(CommonConst.Rare.Legendary);

		commonCountLabel.text = "x" + commonCount;
		rareCountLabel.text = "x" + rareCount;
		epicCountLabel.text = "x" + epicCount;
		legendaryCountLabel.text = "x" + legendaryCount;

		coinLabel.text = ManagerBase<PlayerData>.Instance.Coin.ToString();

		ManagerBase<SoundManager>.Instance.PlayBgm(CommonConst.BGM_COLLECT);

		// ソーセージ表示
		ShowSausage(CommonFunc.GetRareSausageList(CommonConst.Rare.Common));
		ShowSausage(CommonFunc.GetRareSausageList(CommonConst.Rare.Rare));
		ShowSausage(CommonFunc.GetRareSausageList(CommonConst.Rare.Epic));
		ShowSausage(CommonFunc.GetRareSausageList(CommonConst.Rare.Legendary));

		// 表示位置の更新
		collectionTran.GetComponent<UIGrid>().Reposition();
		// テンプレートの非表示
		template.SetActive(false);
		// コレクションの位置をリセットする。
		collectionTran.GetComponent<UIScrollView>().ResetPosition();

		// For example, with 38 list entries and a local x of 0: startPos is -200; ceil(38/2) is
		// 19, times -400 is -7600, plus 400, so endPos is -7400 plus the panel width. The count
		// uses every entry of SAUSAGE_DATA_LIST, including ones ShowSausage skips.
		startPos = collectionTran.localPosition.x - 200f;
		endPos = startPos + Mathf.CeilToInt(CommonConst.SAUSAGE_DATA_LIST.Length / 2f) * - 400 + 400f;
		endPos += collectionTran.GetComponent<UIPanel>().width;

		// Picks the background from the highest rarity owned.
		ChangeBg();
	}
	private void ShowSausage(List<SausageData> sausageList)
	{
		for(int i = 0;i < sausageList.Count;i++)
		{
			// Owned count for this No; zero means the card is shown locked.
			int count = ManagerBase<PlayerData>.Instance.GetSausageCount(sausageList[i].No);

			// Only entries with ShowType 1 get a card.
			if(sausageList[i].ShowType != 1) 
				continue;

			var obj = Instantiate(template) as GameObject;
			// The name is the zero-based index; SelectSausage parses it, and UpdateSausageClick
			// finds the card by it.
			obj.name = (sausageList[i].No - 1).ToString();
			obj.transform.parent = collectionTran;
			obj.transform.localScale = Vector3.one;


			// Prefab loaded from Resources by name. Its first child is the model that gets the
			// offset and the looping spin.
			var playerObj = (GameObject)Instantiate(Resources.Load(sausageList[i].PrefabName));
			var pos = playerObj.transform.GetChild(0).transform.localPosition;
			playerObj.transform.GetChild (0).transform.localPosition = new Vector3(pos.x,pos.y + POSITION_Y[sausageList[i].No - 1],pos.z);
			var tween = playerObj.transform.GetChild(0).gameObject.AddComponent<TweenRotation>();
			var tRot = TWEEN_ROTATION[sausageList[i].No - 1];
			tween.from = tRot;
			tween.to = new Vector3(tRot.x, 360f + tRot.y, tRot.z);
			tween.duration = 3.0f;
			tween.style = UITweener.Style.Loop;
			tween.PlayForward();

			// Parenting here gives the path index/Sausage/PlayerSausage/Sausage, which
			// DetailWindowManager.UpdateSausageClick looks up.
			playerObj.transform.parent = obj.transform.FindChild("Sausage/PlayerSausage");
			playerObj.transform.localPosition = new Vector3(-8f,-3f,0f);
			playerObj.transform.localScale = Vector3.one;
			playerObj.name = "Sausage";
			playerObj.gameObject.SetActive(true);

			CommonConst.Rare rare = sausageList[i].Rare;
			var spriteObj = obj.transform.FindChild("RareSprite").gameObject;
			// The name and sprite tables are indexed by the Rare value minus one.
			spriteObj.transform.FindChild("RareLabel").GetComponent<UILabel>().text = CommonFunc.GetLocalizeText(CommonConst.RARE_NAME[(int)rare - 1]);

			var rockObj = obj.transform.FindChild("Rock").gameObject;
			spriteObj.GetComponent<UISprite>().spriteName = CommonConst.SPRITE_LARGE_RARE_NAME[(int)rare - 1];
			spriteObj.GetComponent<UISprite>().MakePixelPerfect();
			spriteObj.gameObject.SetActive(true);

			// Sausage No 33 alone turns on the Americandog/americandog/kushi child of its model.
			if(sausageList[i].No == 33)
			{
				playerObj.transform.FindChild("Americandog/americandog/kushi").gameObject.SetActive(true);
			}


			// Locked: every mesh listed in SausageSetting gets rockMaterial, whichever renderer
			// type it has, and the rock overlay is shown.
			if(count == 0)
			{
				GameObject[] mesh = playerObj.GetComponent<SausageSetting>().mesh;
				for(int j = 0; j < mesh.Length; j++ )
				{
					if( mesh[j].GetComponent<SkinnedMeshRenderer>() != null )
					{
						mesh[j].GetComponent<SkinnedMeshRenderer>().material = rockMaterial;
					}
					if( mesh[j].GetComponent<MeshRenderer>() != null )
					{
						mesh[j].GetComponent<MeshRenderer>().material = rockMaterial;
					}
				}

				// ロック表示

				rockObj.gameObject.SetActive(true);
				// A legendary shows four requirement counts. Each unmet count is drawn red with an
				// NGUI colour tag. If all four are met, the rock hides and GetBtn shows instead.
				// For example, needing 5 Common with 4 owned shows [FF6666]5 and keeps the lock.
				if(rare == CommonConst.Rare.Legendary)
				{
					int needCommonCount = sausageList[i].NeedCommonCount;
					int needRareCount = sausageList[i].NeedRareCount;
					int needEpicCount = sausageList[i].NeedEpicCount;
					int needLegendaryCount = sausageList[i].NeedLegendaryCount;

					bool flg = true;

					if(commonCount >= needCommonCount)
					{
						rockObj.transform.FindChild("Common/CountLabel").GetComponent<UILabel>().text = needCommonCount.ToString();
					}
					else
					{
						flg = false;
						rockObj.transform.FindChild("Common/CountLabel").GetComponent<UILabel>().text = "[FF6666]" + needCommonCount.ToString();
					}
					if(rareCount >= needRareCount)
					{
						rockObj.transform.FindChild("Rare/CountLabel").GetComponent<UILabel>().text = needRareCount.ToString();
					}
					else
					{
						flg = false;
						rockObj.transform.FindChild("Rare/CountLabel").GetComponent<UILabel>().text = "[FF6666]" + needRareCount.ToString();
					}
					if(epicCount >= needEpicCount)
					{
						rockObj.transform.FindChild("Epic/CountLabel").GetComponent<UILabel>().text = needEpicCount.ToString();
					}
					else
					{
						flg = false;
						rockObj.transform.FindChild("Epic/CountLabel").GetComponent<UILabel>().text = "[FF6666]" + needEpicCount.ToString();
					}
					if(legendaryCount >= needLegendaryCount)
					{
						rockObj.transform.FindChild("Legendary/CountLabel").GetComponent<UILabel>().text = needLegendaryCount.ToString();
					}
					else
					{
						flg = false;
						rockObj.transform.FindChild("Legendary/CountLabel").GetComponent<UILabel>().text = "[FF6666]" + needLegendaryCount.ToString();
					}

					if(flg)
					{
						rockObj.gameObject.SetActive(false);
						obj.transform.FindChild("GetBtn").gameObject.SetActive(true);
					}
				}
				else
				{
					// Lower rarities show only the lock sprite, with every child of the overlay
					// turned off.
					rockObj.GetComponent<UISprite>().spriteName = "lock";
					foreach(Transform child in rockObj.transform) {
						child.gameObject.SetActive(false);
					}
				}
			}
			else
			{
				rockObj.SetActive(false);
			}

			// 押せないように
			Rigidbody[] rigidbodys = playerObj.GetComponentsInChildren<Rigidbody>();
			// Turns off every object holding a Rigidbody under the model, so the display copies
			// take no part in physics.
			for(int j = 0;j < rigidbodys.Length;j++)
			{
				rigidbodys[j].gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Checks from the highest rarity down, so one owned legendary outranks any number of lower
	/// kinds.
	/// </summary>
	public void ChangeBg()
	{
		if(legendaryCount > 0)
		{
			bgSprite.spriteName = BG_LIST[3];
		}
		else if(epicCount > 0)
		{
			bgSprite.spriteName = BG_LIST[2];
		}
		else if(rareCount > 0)
		{
			bgSprite.spriteName = BG_LIST[1];
		}
		else
		{
			bgSprite.spriteName = BG_LIST[0];
		}
	}

	/// <summary>
	/// rare is zero-based, 0 to 3; any other value throws an index exception.
	/// </summary>
	public void SetBg(int rare)
	{
		bgSprite.spriteName = BG_LIST[rare];
	}

	void Start () {
	}
	/// <summary>
	/// The left arrow shows while the content sits left of startPos. The right arrow hides once the
	/// content passes left of endPos and shows otherwise.
	/// </summary>
	void Update () 
	{
		if(collectionTran.localPosition.x < startPos)
		{
			allowLeft.SetActive(true);
		}
		else
		{
			allowLeft.SetActive(false);
		}

		if(collectionTran.localPosition.x < endPos)
		{
			allowRight.SetActive(false);
		}
		else
		{
			allowRight.SetActive(true);
		}

	}
	public void GoTitle()
	{
		ManagerBase<SoundManager>.Instance.PlaySe(CommonConst.SE_CANCEL);
		SceneManager.LoadScene("Title");
	}

	/// <summary>
	/// obj.name is the zero-based index set in ShowSausage, while PlayerData counts take index plus
	/// one. An owned sausage opens the detail window. An unowned legendary with all four
	/// requirements met loads Gacha. Anything else only logs a message or does nothing. A
	/// non-numeric name makes int.Parse throw.
	/// </summary>
	public void SelectSausage(GameObject obj)
	{
		int sausageNum = int.Parse(obj.name);

		if(ManagerBase<PlayerData>.Instance.GetSausageCount(sausageNum + 1) > 0)
		{
			ManagerBase<SoundManager>.Instance.PlaySe(CommonConst.SE_OK);

			// 選んだソーセージの詳細表示
			blur.enabled = true;
			frontRoot.SetActive(true);
			detailWindowManager.SetData(int.Parse(obj.name));
		}
		else if(CommonConst.SAUSAGE_DATA_LIST[sausageNum].Rare == CommonConst.Rare.Legendary && ManagerBase<PlayerData>.Instance.GetSausageCount(sausageNum + 1) == 0)
		{
			// 選んだのがレジェンダリーで、ソーセージが０だったら、解放条件判定

			SausageData data = CommonConst.SAUSAGE_DATA_LIST[sausageNum];
			int needCommonCount = data.NeedCommonCount;
			int needRareCount = data.NeedRareCount;
			int needEpicCount = data.NeedEpicCount;
			int needLegendaryCount = data.NeedLegendaryCount;
			
			bool flg = true;

			if(commonCount < needCommonCount)
			{
				flg = false;
			}
			if(rareCount < needRareCount)
			{
				flg = false;
			}
			if(epicCount < needEpicCount)
			{
				flg = false;
			}
			if(legendaryCount < needLegendaryCount)
			{
				flg = false;
			}

			if(flg)
			{
				// The index goes into a static field, which survives the scene load into Gacha.
				GameMain.sausageGachaGetNo = sausageNum;
				SceneManager.LoadScene("Gacha");
			}
			else
			{
				Debug.Log("条件を満たしていません");
			}
		}
	}

	public void HideDetail()
	{
		ManagerBase<SoundManager>.Instance.PlaySe(CommonConst.SE_OK);
		blur.enabled = false;
		frontRoot.SetActive(false);
	}

	public void GoBuyGold()
	{
		// Stores this scene's name in a static field before leaving for BuyGold.
		GameMain.prevScene = SceneManager.GetActiveScene().name;
		ManagerBase<SoundManager>.Instance.PlaySe(CommonConst.SE_OK);
		SceneManager.LoadScene("BuyGold");
	}
}
