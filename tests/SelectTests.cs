/*
 * Builds the Select scene by hand and checks what its sausage lists show and which sausage each
 * player ends up with. Open sets up two scroll lists whose inactive template carries every label,
 * gauge and model node the manager fills in, then wakes the scene. Entries carry the template's
 * children and are named by the sausage's list index, No minus 1, which is how the tests find
 * them.
 */
using UnityEngine;
using Xunit;

public class SelectTests : SceneTest
{
	// One scroll list as the scene holds it: the inactive template entry first.
	static GameObject List(Transform root, string path)
	{
		GameObject view = Host.Node(root, path);
		view.AddComponent<UICenterOnChild>();
		Transform template = Host.Node(view.transform, "Template").transform;
		template.gameObject.SetActive(false);
		template.gameObject.AddComponent<SelectItem>();
		foreach (string label in new[] { "NameLabel", "SkillName", "SkillLabel", "LifeValue", "SpeedValue", "PowerValue" }) Host.Add<UILabel>(template, "Status/" + label);
		foreach (string gauge in new[] { "Bar", "LifeGauge", "SpeedGauge", "PowerGauge" }) Host.Add<UISprite>(template, "Status/" + gauge);
		Host.Add<Animator>(template, "Sausage/PlayerSausage/PlayerSausage");
		Host.Node(template, "Sausage/PlayerSausage/PlayerSausage/fork");
		// The skewer starts hidden and the fork shown, so the corn dog test below can see the two
		// swapped.
		Host.Node(template, "Sausage/PlayerSausage/PlayerSausage/kushi").SetActive(false);
		return view;
	}

	static PlayerSelectManager Open()
	{
		Transform root = Host.Scene("Select");
		var select = Host.Build<PlayerSelectManager>(root, "Select");
		select.player1SelectView = List(root, "List1/Player1Select");
		select.player2SelectView = List(root, "List2/Player2Select");
		select.lapchon = Host.BlankModel(15, "LapCheong");
		select.lapchon.transform.parent = root;
		Host.Wake(root);
		return select;
	}

	static Transform Entry(GameObject view, string name) { return view.transform.FindChild(name); }

	[Fact]
	public void OnePlayerListsOwnedSausagesByRarityAndCentresTheFirstThenTheSwipedOne()
	{
		// No 22 and No 2 become entries "21" and "1"; No 38 gets none, leaving the template plus
		// two entries.
		Player.AddSausage(22);
		Player.AddSausage(2);
		Player.AddSausage(38);
		Player.SetSausageLevel(2, 2);
		Player.AddCoin(70);
		PlayerSelectManager select = Open();

		Assert.Equal(CommonConst.BGM_SELECT, Sources[0].clip.name);
		Assert.Equal("70", select.coinLabel.text);
		Assert.False(select.player2SelectView.transform.parent.gameObject.activeSelf);
		Transform list = select.player1SelectView.transform;
		Assert.Equal(3, list.childCount);
		Assert.Equal("1", list.GetChild(1).name);
		Assert.Equal("21", list.GetChild(2).name);
		// The stored level 2 is shown as Lv3, after the name and a colour tag.
		Assert.Equal("Salami Sausage  [FF3333]Lv3", Label(list.GetChild(1), "Status/NameLabel"));
		Steps(1);
		// One frame after waking, the first entry is centred and its index becomes player 1's
		// sausage.
		Assert.Equal(1, GameMain.player1Sausage);

		select.player1SelectView.GetComponent<UICenterOnChild>().CenterOn(list.GetChild(2));
		Assert.Equal(21, GameMain.player1Sausage);

		select.BtnStartClick();
		Assert.Equal("Battle", ActiveScene);
		select.BtnBackClick();
		Assert.Equal("Title", ActiveScene);
		// prevScene holds the scene the shop was entered from, here Title after the back button.
		select.GoBuyGold();
		Assert.Equal("BuyGold", ActiveScene);
		Assert.Equal("Title", GameMain.prevScene);
	}

	[Fact]
	public void TwoPlayersGetTwoListsAndEachCentringSetsItsOwnPlayer()
	{
		// Battle mode shows the second list; each list's centring writes only its own player's
		// choice.
		GameMain.playMode = PlayMode.BATTLE_MODE;
		Player.AddSausage(1);
		Player.AddSausage(11);
		PlayerSelectManager select = Open();

		Assert.True(select.player2SelectView.activeInHierarchy);
		Assert.Equal(3, select.player2SelectView.transform.childCount);
		select.player2SelectView.GetComponent<UICenterOnChild>().CenterOn(Entry(select.player2SelectView, "10"));
		select.player1SelectView.GetComponent<UICenterOnChild>().CenterOn(Entry(select.player1SelectView, "0"));
		Assert.Equal(10, GameMain.player2Sausage);
		Assert.Equal(0, GameMain.player1Sausage);
	}

	[Fact]
	public void NormalModeLeavesTheLevelOffTheName()
	{
		GameMain.gameMode = GameMode.NORMAL;
		Player.AddSausage(1);
		PlayerSelectManager select = Open();

		Assert.Equal("Frankfurt Sausage", Label(Entry(select.player1SelectView, "0"), "Status/NameLabel"));
	}

	[Fact]
	public void TheCollaboCharaLeadsOnceTheMissionIsFinishedAndTheCornDogHasItsSkewer()
	{
		GameMain.playMode = PlayMode.BATTLE_MODE;
		Player.AddSausage(37);
		Player.AddSausage(33);
		Player.AddSausage(1);
		Player.CollaboMissionClearCount = 5;
		PlayerSelectManager select = Open();

		Transform list = select.player1SelectView.transform;
		// With five collabo clears, No 37 (entry "36") heads the list on both sides; player 1's
		// copy is turned 180 degrees, player 2's is not, and it carries an extra attached model
		// deep in its rig.
		Assert.Equal("36", list.GetChild(1).name);
		Assert.Equal(new Vector3(0f, 180f, 0f), list.GetChild(1).FindChild("Sausage/PlayerSausage").localEulerAngles);
		Assert.NotNull(list.GetChild(1).FindChild("Sausage/PlayerSausage/party3(Clone)/brenda_frank/Frank_Brenda_Global_Pos/Frank_Ctrl_Main/Frank_Joint_05/Party1(Clone)"));
		Assert.Equal(Vector3.zero, Entry(select.player2SelectView, "36").FindChild("Sausage/PlayerSausage").localEulerAngles);
		// The corn dog, No 33, swaps the template's fork for the skewer.
		Transform cornDog = Entry(select.player1SelectView, "32").FindChild("Sausage/PlayerSausage/PlayerSausage");
		Assert.False(cornDog.FindChild("fork").gameObject.activeSelf);
		Assert.True(cornDog.FindChild("kushi").gameObject.activeSelf);

		// One clear short, No 37 is left out of the list even though it is owned.
		Player.CollaboMissionClearCount = 4;
		select = Open();
		Assert.Null(Entry(select.player1SelectView, "36"));
	}

	[Fact]
	public void ACentredEntryShowsItsStatusAndFillsTheGaugesThenHidesWhenMovedAway()
	{
		Player.AddSausage(11);
		Player.SetSausageLevel(11, 7);
		PlayerSelectManager select = Open();
		Transform entry = Entry(select.player1SelectView, "10");
		Transform status = entry.FindChild("Status");

		// After 30 frames the centred entry's status is shown for No 11 at stored level 7.
		Steps(30);
		Assert.True(status.gameObject.activeSelf);
		Assert.Equal("Mince Strike", Label(status, "SkillName"));
		Assert.Equal("When HP is below 30%: attack +15%", Label(status, "SkillLabel"));
		Assert.Equal("300", Label(status, "LifeValue"));
		Assert.Equal("81", Label(status, "SpeedValue"));
		Assert.Equal("60", Label(status, "PowerValue"));
		Assert.Equal(1f, status.FindChild("Bar").GetComponent<UISprite>().fillAmount);
		// A life of 300 fills half its gauge and a power of 60 a fifth, while the top bar is full.
		Assert.Equal(0.5f, status.FindChild("LifeGauge").GetComponent<UISprite>().fillAmount);
		Assert.Equal(0.2f, status.FindChild("PowerGauge").GetComponent<UISprite>().fillAmount, 4);
		Assert.Equal(Vector3.one, entry.FindChild("Sausage").localScale);
		Assert.False(entry.FindChild("Sausage/PlayerSausage/PlayerSausage").GetComponent<Animator>().GetBool("Stop"));

		// Moving the entry one unit off centre hides the status within a frame, halves the model's
		// scale and stops its animation.
		entry.localPosition = new Vector3(0f, 1f, 0f);
		Steps(1);
		Assert.False(status.gameObject.activeSelf);
		Assert.Equal(Vector3.one * 0.5f, entry.FindChild("Sausage").localScale);
		Assert.True(entry.FindChild("Sausage/PlayerSausage/PlayerSausage").GetComponent<Animator>().GetBool("Stop"));
	}
}
