/*
 * Builds the sausage collection screen and its detail window through Host, then checks cards,
 * counters, locks, scene changes and upgrades against what the player owns. Card n is the child
 * named n under collectionTran and shows sausage n+1, so card 0 is sausage 1 and card 14 is
 * sausage 15. Cards reflect ownership at build time, so a test that adds sausages builds the
 * screen again.
 */
using UnityEngine;
using Xunit;

public class CollectionTests : SceneTest
{
	/// <summary>
	/// Gives null when no child has that name, as for index 36.
	/// </summary>
	static Transform Card(CollectionManager collection, int index) { return collection.collectionTran.FindChild(index.ToString()); }

	static void Own(int no, int copies)
	{
		for (int i = 0; i < copies; i++) Player.AddSausage(no);
	}

	[Fact]
	public void CardsShowEachSausageWithItsRarityAndLockTheUnowned()
	{
		Player.AddSausage(1);
		Player.AddSausage(1);
		Player.AddSausage(11);
		Player.AddCoin(30);
		CollectionManager collection = Host.BuildCollection();

		// x2 counts the two copies of sausage 1, and x1 the copy of sausage 11.
		Assert.Equal("x2", collection.commonCountLabel.text);
		Assert.Equal("x1", collection.rareCountLabel.text);
		Assert.Equal("x0", collection.epicCountLabel.text);
		Assert.Equal("30", collection.coinLabel.text);
		Assert.Equal("Rise", Sources[0].clip.name);
		// 36 cards (0 to 35) plus the inactive template make 37 children.
		Assert.Equal(37, collection.collectionTran.childCount);
		Assert.False(collection.template.activeSelf);
		Assert.Null(Card(collection, 36));

		Transform owned = Card(collection, 0);
		Assert.False(owned.FindChild("Rock").gameObject.activeSelf);
		Assert.Equal("Common", Label(owned, "RareSprite/RareLabel"));
		Assert.Equal("common_02", owned.FindChild("RareSprite").GetComponent<UISprite>().spriteName);

		// Card 12 (sausage 13) is not owned: its rock shows the lock sprite, and its model is
		// drawn with rockMaterial.
		Transform locked = Card(collection, 12);
		Assert.True(locked.FindChild("Rock").gameObject.activeSelf);
		Assert.Equal("lock", locked.FindChild("Rock").GetComponent<UISprite>().spriteName);
		Assert.False(locked.FindChild("Rock/Common").gameObject.activeSelf);
		Assert.Same(collection.rockMaterial, locked.FindChild("Sausage/PlayerSausage/Sausage/Weiswurst").GetComponent<SkinnedMeshRenderer>().material);
		Assert.True(Card(collection, 32).FindChild("Sausage/PlayerSausage/Sausage/Americandog/americandog/kushi").gameObject.activeSelf);
		Assert.Equal("collection_back", collection.bgSprite.spriteName);
	}

	[Fact]
	public void ALockedLegendaryListsItsCopyNeedsAndOffersGetOnceTheyAreMet()
	{
		// Legendary card 22 needs 30 commons and 10 rares: 29 commons show the need in red,
		// "[FF6666]30", while the met rare need shows plain "10".
		Own(1, 29);
		Own(11, 10);
		Own(16, 3);
		CollectionManager collection = Host.BuildCollection();

		Assert.Equal("x29", collection.commonCountLabel.text);
		Transform rock = Card(collection, 22).FindChild("Rock");
		Assert.True(rock.gameObject.activeSelf);
		Assert.Equal("[FF6666]30", Label(rock, "Common/CountLabel"));
		Assert.Equal("10", Label(rock, "Rare/CountLabel"));
		Assert.Equal("0", Label(rock, "Legendary/CountLabel"));
		// While the needs are unmet, selecting only writes a log line and the scene stays
		// Collection.
		Assert.Contains("条件を満たしていません", Logs(() => collection.SelectSausage(rock.parent.gameObject)));
		Assert.Equal("Collection", ActiveScene);

		// One copy of sausage 2 makes 30 commons; the rebuilt card drops its rock and shows
		// GetBtn, and selecting opens the gacha on index 22.
		Own(2, 1);
		collection = Host.BuildCollection();
		Transform ready = Card(collection, 22);
		Assert.False(ready.FindChild("Rock").gameObject.activeSelf);
		Assert.True(ready.FindChild("GetBtn").gameObject.activeSelf);
		collection.SelectSausage(ready.gameObject);
		Assert.Equal(22, GameMain.sausageGachaGetNo);
		Assert.Equal("Gacha", ActiveScene);
	}

	[Fact]
	public void SelectingAnOwnedCardOpensTheDetailAndAnUnownedCommonDoesNothing()
	{
		// Only sausage 2 is owned: card 2 (sausage 3, a Common) does nothing, and card 1 opens the
		// detail over a blur.
		Player.AddSausage(2);
		CollectionManager collection = Host.BuildCollection();

		collection.SelectSausage(Card(collection, 2).gameObject);
		Assert.False(collection.frontRoot.activeSelf);
		collection.SelectSausage(Card(collection, 1).gameObject);
		Assert.True(collection.blur.enabled);
		Assert.True(collection.frontRoot.activeSelf);
		Assert.StartsWith("Salami Sausage", collection.detailWindowManager.nameLabel.text);

		collection.HideDetail();
		Assert.False(collection.blur.enabled);
		Assert.False(collection.frontRoot.activeSelf);
		// GoBuyGold stores "Collection" in GameMain.prevScene before it changes scene.
		collection.GoBuyGold();
		Assert.Equal("BuyGold", ActiveScene);
		Assert.Equal("Collection", GameMain.prevScene);
		collection.GoTitle();
		Assert.Equal("Title", ActiveScene);
	}

	[Fact]
	public void TheArrowsFollowTheScrollPosition()
	{
		CollectionManager collection = Host.BuildCollection();
		// The arrows change only during a frame step; at the start only the right arrow shows, and
		// at x −7000 only the left one.
		Steps(1);
		Assert.False(collection.allowLeft.activeSelf);
		Assert.True(collection.allowRight.activeSelf);

		collection.collectionTran.localPosition = new Vector3(-7000f, 0f, 0f);
		Steps(1);
		Assert.True(collection.allowLeft.activeSelf);
		Assert.False(collection.allowRight.activeSelf);
	}
}

public class DetailWindowTests : SceneTest
{
	/// <summary>
	/// Builds the screen and selects card index, then gives back the screen's detail window.
	/// </summary>
	static DetailWindowManager Open(int index, out CollectionManager collection)
	{
		collection = Host.BuildCollection();
		collection.SelectSausage(collection.collectionTran.FindChild(index.ToString()).gameObject);
		return collection.detailWindowManager;
	}

	[Fact]
	public void TheDetailShowsTheSausageAndAnUpgradeSpendsItsPrice()
	{
		// Frankfurt at stored level 0 shows Lv1; the first upgrade costs 50 and the next one 100.
		Player.AddSausage(1);
		Player.AddCoin(100);
		DetailWindowManager detail = Open(0, out CollectionManager collection);

		Assert.Equal("Frankfurt Sausage  [FF3333]Lv1", detail.nameLabel.text);
		Assert.Equal("A smoked classic from Frankfurt.", detail.detail.text);
		Assert.Equal("x1", detail.sausageCountLabel.text);
		Assert.Equal("common", detail.rareSprite.spriteName);
		Assert.Equal("Common", detail.rareSpriteLabel.text);
		Assert.Equal("100", detail.lifeLabel.text);
		Assert.Equal("60", detail.speedLabel.text);
		Assert.Equal("20", detail.powerLabel.text);
		Assert.Equal("+11", detail.addLifeLable.text);
		Assert.Equal("", detail.skillNameLabel.text);
		Assert.Equal("Update\n50 Coin", detail.updateLabel.text);
		Assert.True(detail.updateBtn.GetComponent<BoxCollider>().enabled);
		Assert.True(detail.sausageTran.FindChild("fork").gameObject.activeSelf);
		// The life bar fills over frames; after 30 steps it rests at 100/600.
		Steps(30);
		Assert.Equal(100f / 600f, detail.life.fillAmount, 4);

		// Paying 50 leaves 50, below the next price of 100, so the button's collider is off and
		// its sprite greyed to (0.5, 0.5, 0.5, 1); the upgrade adds one particle and one child
		// under sausageTran.
		detail.UpdateSausageClick();
		Assert.Equal(50, Player.Coin);
		Assert.Equal("50", collection.coinLabel.text);
		Assert.Equal(1, Player.GetSausageLevel(1));
		Assert.Equal("Frankfurt Sausage  [FF3333]Lv2", detail.nameLabel.text);
		Assert.Equal("Update\n100 Coin", detail.updateLabel.text);
		Assert.False(detail.updateBtn.GetComponent<BoxCollider>().enabled);
		Assert.Equal(new Vector4(0.5f, 0.5f, 0.5f, 1f), detail.updateBtn.GetComponent<UISprite>().color);
		Assert.Equal(1, detail.transform.FindChild("ParticlePosition").childCount);
		Assert.Equal(1, detail.sausageTran.childCount - 3);

		detail.BgClick();
		Assert.False(collection.frontRoot.activeSelf);
	}

	[Fact]
	public void TheTopLevelHidesTheButtonAndRefreshesTheCardModel()
	{
		Player.AddSausage(1);
		// The prices seen, 50 at level 0, 100 at level 1 and 12800 at level 8, fit 50 × 2^level;
		// here the upgrade spends exactly 12800 coins.
		Player.SetSausageLevel(1, 8);
		Player.AddCoin(50 * 256);
		DetailWindowManager detail = Open(0, out CollectionManager collection);
		Transform cardModel = collection.collectionTran.FindChild("0/Sausage/PlayerSausage/Sausage");
		// maxUpdateScale is set to 2, so the refreshed card model's child shows the top-level
		// scale, Vector3.one × 2.
		cardModel.GetComponent<SausageSetting>().maxUpdateScale = 2f;

		detail.UpdateSausageClick();
		Assert.Equal(0, Player.Coin);
		Assert.False(detail.updateBtn.activeSelf);
		Assert.False(detail.addLifeLable.gameObject.activeSelf);
		Assert.Equal(Vector3.one * 2f, cardModel.GetChild(0).localScale);
	}

	[Fact]
	public void LapCheongUsesTheScenesModelAndTheCornDogItsSkewer()
	{
		// Sausage 15 sits on card 14 and the corn dog, sausage 33, on index 32; SetData(32)
		// switches the open window without selecting again.
		Player.AddSausage(15);
		Player.AddSausage(33);
		DetailWindowManager detail = Open(14, out _);
		Assert.True(detail.lapchon.activeSelf);
		Assert.Equal((int)Layer.Sausageselect, detail.lopeObj.layer);

		detail.SetData(32);
		Assert.False(detail.lapchon.activeSelf);
		Assert.False(detail.sausageTran.FindChild("fork").gameObject.activeSelf);
		Assert.True(detail.sausageTran.FindChild("kushi").gameObject.activeSelf);
		Assert.Equal("epic", detail.rareSprite.spriteName);
	}
}
