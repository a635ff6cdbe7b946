/*
 * Drives the login bonus window and the debug panel, each built in a Title scene through Host,
 * checking the rewards they show, what a claim grants, which scene opens and what the save
 * records. Bonus turns seven kind/value pairs into the keyed rows that LoginBonusData reads.
 * getCount is the number of days already claimed, so today's reward is day getCount+1. The debug
 * tests press the panel's buttons in turn and read the save through Player.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LoginBonusTests : SceneTest
{
	/// <summary>
	/// kindsAndValues must hold 14 numbers, a kind then a value for days 1 to 7; keys and values
	/// grow in step as id, startDate, endDate, kind1, value1 … kind7, value7.
	/// </summary>
	static LoginBonusData Bonus(int id, string start, string end, params int[] kindsAndValues)
	{
		string[] keys = { "id", "startDate", "endDate" };
		string[] values = { id.ToString(), start, end };
		for (int day = 1; day <= 7; day++) {
			keys = keys.Concat(new[] { "kind" + day, "value" + day }).ToArray();
			values = values.Concat(new[] { kindsAndValues[(day - 1) * 2].ToString(), kindsAndValues[(day - 1) * 2 + 1].ToString() }).ToArray();
		}
		var data = new LoginBonusData();
		data.setData(keys, values);
		return data;
	}

	static LoginBonusWindow Open(LoginBonusData data, int getCount)
	{
		Transform root = Host.Scene("Title");
		var window = Host.Build<LoginBonusWindow>(root, "LoginBonus");
		// Seven day nodes, each with Label, RewardSprite, RewardText and inactive Get and NoGet,
		// are built before Wake and SetData.
		window.bonusObjTran = new Transform[7];
		for (int i = 0; i < 7; i++) {
			Transform day = window.bonusObjTran[i] = Host.Node(window.gridTran, "Day" + i).transform;
			Host.Add<UILabel>(day, "Label");
			Host.Add<UISprite>(day, "RewardSprite");
			Host.Add<UILabel>(day, "RewardText");
			Host.Node(day, "Get").SetActive(false);
			Host.Node(day, "NoGet").SetActive(false);
		}
		Host.Wake(root);
		window.SetData(data, "2026/12/13", getCount);
		return window;
	}

	// Coins, a sausage, a random Rare and a random unowned Legendary, then coins.
	static readonly int[] WEEK = { 0, 100, 1, 5, 2, 2, 3, 4, 0, 200, 0, 300, 0, 500 };

	[Fact]
	public void TheWeekShowsEachRewardAndTodaysCoinsAreGranted()
	{
		LoginBonusWindow window = Open(Bonus(3, "2026/12/01", "2026/12/31", WEEK), 0);
		Transform[] days = window.bonusObjTran;

		Assert.Equal("〜2026/12/31", window.endDayLabel.text);
		Assert.Equal("1 Day", Label(days[0], "Label"));
		Assert.Equal("100 Coin", Label(days[0], "RewardText"));
		Assert.Equal("coin", days[0].FindChild("RewardSprite").GetComponent<UISprite>().spriteName);
		// A fixed sausage shows "??", the random Rare shows the "rare" sprite, and the random
		// Legendary shows its rarity as text.
		Assert.Equal("??", Label(days[1], "RewardText"));
		Assert.Equal("rare", days[2].FindChild("RewardSprite").GetComponent<UISprite>().spriteName);
		Assert.Equal("Legendary", Label(days[3], "RewardText"));
		// NoGet marks the day to claim today, day 1 when getCount is 0.
		Assert.True(days[0].FindChild("NoGet").gameObject.activeSelf);
		Assert.False(days[1].FindChild("NoGet").gameObject.activeSelf);

		// Day 1's 100 coins go to Player and to GameMain.loginBonusTreasureCoin, CoinTreasure
		// opens, and the record becomes "1:2026/12/13".
		window.GetBtnClick();
		Assert.Equal(100, Player.Coin);
		Assert.Equal(100, GameMain.loginBonusTreasureCoin);
		Assert.Equal("CoinTreasure", ActiveScene);
		Assert.Equal("1:2026/12/13", Player.GetLoginBonus(3));
	}

	[Fact]
	public void ClaimedDaysShowGetAndASausageDayGrantsThatSausage()
	{
		// With getCount 1, day 1 shows Get and day 2 is today; claiming grants sausage 5 and opens
		// the gacha on index 4.
		LoginBonusWindow window = Open(Bonus(3, "2026/12/01", "2026/12/31", WEEK), 1);
		Assert.True(window.bonusObjTran[0].FindChild("Get").gameObject.activeSelf);
		Assert.True(window.bonusObjTran[1].FindChild("NoGet").gameObject.activeSelf);

		window.GetBtnClick();
		Assert.Equal(1, Player.GetSausageCount(5));
		Assert.Equal(4, GameMain.sausageGachaGetNo);
		Assert.True(GameMain.isLoginBonus);
		Assert.Equal("Gacha", ActiveScene);
		Assert.Equal("2:2026/12/13", Player.GetLoginBonus(3));
	}

	/// <summary>
	/// Claims again on the same window and turns the gacha index back into a sausage number, index
	/// + 1.
	/// </summary>
	static int Draw(LoginBonusWindow window)
	{
		window.GetBtnClick();
		return GameMain.sausageGachaGetNo + 1;
	}

	[Fact]
	public void ARandomRareComesFromTheShownSausagesOfThatRarity()
	{
		LoginBonusWindow window = Open(Bonus(3, "2026/12/01", "2026/12/31", WEEK), 2);
		for (int i = 0; i < 20; i++) Assert.Contains(Draw(window), new[] { 11, 12, 13, 14, 15, 27 });
		// Each of the 20 claims grants one copy, so the six rares hold 20 copies in all.
		Assert.Equal(20, new[] { 11, 12, 13, 14, 15, 27 }.Sum(Player.GetSausageCount));
	}

	[Fact]
	public void RandomLegendariesFromNo26OnComeOnlyOnceTheGameIsCleared()
	{
		// Day 4 is kind 2, value 4 (any Legendary) and day 5 is kind 3, value 4 (an unowned one);
		// getCount 3 and 4 pick them.
		int[] legendary = { 0, 0, 0, 0, 0, 0, 2, 4, 3, 4, 0, 0, 0, 0 };
		LoginBonusWindow window = Open(Bonus(3, "2026/12/01", "2026/12/31", legendary), 3);
		for (int i = 0; i < 20; i++) Assert.Contains(Draw(window), new[] { 22, 23, 24, 25 });

		window = Open(Bonus(3, "2026/12/01", "2026/12/31", legendary), 4);
		Assert.Contains(Draw(window), new[] { 22, 23, 24, 25 });

		// Owning sausage 26 adds 34, 35 and 36 to the pool.
		Player.AddSausage(26);
		window = Open(Bonus(3, "2026/12/01", "2026/12/31", legendary), 3);
		for (int i = 0; i < 20; i++) Assert.Contains(Draw(window), new[] { 22, 23, 24, 25, 34, 35, 36 });
	}

	[Fact]
	public void RandomTwoGivesAnUnownedOneWhileAnyIsLeftThenAnyOfTheRarity()
	{
		int[] rare = { 0, 0, 0, 0, 0, 0, 0, 0, 3, 2, 0, 0, 0, 0 };
		// Sausage 14 is the only Rare not owned, so the first draw is 14; that draw grants it, so
		// the second comes from all six.
		foreach (int no in new[] { 11, 12, 13, 15, 27 }) Player.AddSausage(no);
		LoginBonusWindow window = Open(Bonus(3, "2026/12/01", "2026/12/31", rare), 4);
		Assert.Equal(14, Draw(window));
		Assert.Contains(Draw(window), new[] { 11, 12, 13, 14, 15, 27 });
	}
}

public class DebugPanelTests : SceneTest
{
	static DebugManager Open()
	{
		Transform root = Host.Scene("Title");
		var debug = Host.Build<DebugManager>(root, "Debug");
		// debugObj is turned off before Wake, and in a debug build the panel turns it back on.
		debug.debugObj.SetActive(false);
		Host.Wake(root);
		return debug;
	}

	[Fact]
	public void TheButtonsEditTheSaveAndCycleTheSounds()
	{
		DebugManager debug = Open();
		Assert.True(debug.debugObj.activeSelf);

		debug.TestBgm();
		Assert.Equal("Generic - Armies and Kingdoms (adventure)", debug.bgmNameLabel.text);
		Assert.Equal(debug.bgmNameLabel.text, Sources[0].clip.name);
		// Eight presses in all bring back the first name, so the music list cycles through seven.
		for (int i = 0; i < 7; i++) debug.TestBgm();
		Assert.Equal("Generic - Armies and Kingdoms (adventure)", debug.bgmNameLabel.text);
		debug.TestSe();
		debug.TestSe();
		Assert.Equal("Fire Sound 3", debug.seNameLabel.text);

		debug.AddCoin();
		Assert.Equal(10000, Player.Coin);
		debug.ResetCoin();
		Assert.Equal(0, Player.Coin);
		debug.Tutorial();
		Assert.Equal(1, Player.IsTutorial);
		debug.GetAllSausage();
		Assert.All(CommonConst.SAUSAGE_DATA_LIST, s => Assert.Equal(1, Player.GetSausageCount(s.No)));
		debug.SausageAllLvMax();
		// LvMax sets every sausage's level to its UpdateCount.
		Assert.All(CommonConst.SAUSAGE_DATA_LIST, s => Assert.Equal(s.UpdateCount, Player.GetSausageLevel(s.No)));
		debug.SausageAllLvReset();
		Assert.Equal(0, Player.GetSausageLevel(1));
		debug.AddCollaboMissionClearCount();
		debug.AddCollaboMissionClearCount();
		Assert.Equal(2, Player.CollaboMissionClearCount);
		debug.ResetCollaboMissionCount();
		Assert.Equal(0, Player.CollaboMissionClearCount);
		Player.CollaboMissionStart();
		debug.ResetCollaboTime();
		Assert.True(Player.GetNextCollaboMissionTime() <= 0);
		PlayerPrefs.SetString("TreasureTime", "later");
		debug.ResetTreasureTime();
		Assert.False(PlayerPrefs.HasKey("TreasureTime"));

		debug.PrefsAllClear();
		Assert.Equal(0, Player.GetSausageCount(1));
		Assert.Equal(0, Player.IsTutorial);
	}

	[Fact]
	public void ARandomSausageComesFromTheAskedRarity()
	{
		DebugManager debug = Open();
		debug.AddCommonSausage();
		debug.AddRareSausage();
		debug.AddEpicSausage();
		Assert.Equal(1, Player.GetSausageKindCount(CommonConst.Rare.Common));
		Assert.Equal(1, Player.GetSausageKindCount(CommonConst.Rare.Rare));
		Assert.Equal(1, Player.GetSausageKindCount(CommonConst.Rare.Epic));
	}

	[Fact]
	public void TheGachaShortcutsOpenTheGachaOnTheirSausage()
	{
		DebugManager debug = Open();
		debug.GachaRare();
		// Indices 14, 20 and 25 are sausages 15, 21 and 26.
		Assert.Equal(14, GameMain.sausageGachaGetNo);
		debug.GachaEpic();
		Assert.Equal(20, GameMain.sausageGachaGetNo);
		debug.GachaLegendary();
		Assert.Equal(25, GameMain.sausageGachaGetNo);
		Assert.Equal("Gacha", ActiveScene);
	}

	[Fact]
	public void LoginBonusButtonsActOnTheBonusRunningNow()
	{
		string today = DateTime.Now.ToString("yyyy/MM/dd");
		// Bonus 1 ended in 2000 and bonus 2 runs until 2999, so only bonus 2 is running now; both
		// records start at 3 days claimed today.
		CommonConst.LOGIN_BONUS_LIST.Add(new LoginBonusData());
		CommonConst.LOGIN_BONUS_LIST[0].setData(new[] { "id", "startDate", "endDate" }, new[] { "1", "2000/01/01", "2000/01/31" });
		CommonConst.LOGIN_BONUS_LIST.Add(new LoginBonusData());
		CommonConst.LOGIN_BONUS_LIST[1].setData(new[] { "id", "startDate", "endDate" }, new[] { "2", "2000/01/01", "2999/01/01" });
		try {
			Player.SetLoginBonus(1, today, 3);
			Player.SetLoginBonus(2, today, 3);
			DebugManager debug = Open();

			// The reset keeps the running bonus's count but sets its date to 2000/01/01, the
			// delete empties it, and the ended bonus keeps its record through both.
			debug.ResetLoginBonus();
			Assert.Equal("3:2000/01/01", Player.GetLoginBonus(2));
			Assert.Equal("3:" + today, Player.GetLoginBonus(1));
			debug.DeleteLoginBonus();
			Assert.Equal("", Player.GetLoginBonus(2));
			Assert.Equal("3:" + today, Player.GetLoginBonus(1));
		} finally {
			// The list is static, so it is emptied even when an assert fails, keeping these
			// entries out of later tests.
			CommonConst.LOGIN_BONUS_LIST.Clear();
		}
	}

	[Fact]
	public void AReleaseBuildDestroysThePanel()
	{
		// With a release build the panel and its debugObj are both destroyed, so each compares
		// equal to null.
		Debug.isDebugBuild = false;
		DebugManager debug = Open();
		Assert.True(debug.debugObj == null);
		Assert.True(debug == null);
	}
}
