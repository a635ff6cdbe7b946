/*
 * Pins down the game's derived numbers and its master-data row parsing against fixed inputs. Each
 * test relies on the base constructor wiping PlayerPrefs and setting update mode, so owned
 * sausages and levels start empty and a test adds only what it checks.
 */
using System;
using System.Linq;
using UnityEngine.SceneManagement;
using Xunit;

public class RuleTests : SceneTest
{
	[Fact]
	public void UpdateValuesGrowLinearlyInWholeSteps()
	{
		// For sausage No 1 at level 3, HP is 133 against the base 100 seen in normal mode below;
		// attack 40 at level 9 and charge speed 64 at level 3 are the other fixed points.
		Assert.Equal(133, CommonFunc.CalcUpdateValue(1, 3, StatusKind.HP));
		Assert.Equal(40, CommonFunc.CalcUpdateValue(1, 9, StatusKind.ATTACK));
		Assert.Equal(64, CommonFunc.CalcUpdateValue(1, 3, StatusKind.CHARGE_SPEED));
	}

	[Fact]
	public void TheSkillTextJoinsTheConditionAndTheSkillOrIsEmpty()
	{
		Assert.Equal("When HP is below 30%: attack +15%", CommonFunc.GetSkillText(CommonConst.SAUSAGE_DATA_LIST[10], 3));
		Assert.Equal("On every hit: heal 2 HP", CommonFunc.GetSkillText(CommonConst.SAUSAGE_DATA_LIST[12]));
		Assert.Equal("", CommonFunc.GetSkillText(CommonConst.SAUSAGE_DATA_LIST[0]));
	}

	[Fact]
	public void TimeStringsAreHoursMinutesAndSeconds()
	{
		// 3725 seconds is one hour (3600), two minutes (120) and five seconds, each padded to two
		// digits.
		Assert.Equal("01:02:05", CommonFunc.GetTimeString(3725));
	}

	[Fact]
	public void RareListsKeepTableOrderAndClearingNeedsNo26()
	{
		// Only No 11 to 15 and 27 are rare, in table order; a fresh player owns nothing, so the
		// game is not cleared until No 26 is added.
		Assert.Equal(new[] { 11, 12, 13, 14, 15, 27 }, CommonFunc.GetRareSausageList(CommonConst.Rare.Rare).Select(s => s.No));
		Assert.False(CommonFunc.IsGameClear());
		Player.AddSausage(26);
		Assert.True(CommonFunc.IsGameClear());
	}

	[Fact]
	public void StatsUseTheLevelOnlyInSelectOrBattleInUpdateMode()
	{
		SausageData frankfurt = CommonConst.SAUSAGE_DATA_LIST[0];
		Player.SetSausageLevel(1, 3);
		SceneManager.LoadScene("Select");
		Assert.Equal(133f, frankfurt.CalcMaxHp);
		Assert.Equal(26f, frankfurt.CalcAttack);
		Assert.Equal(64f, frankfurt.CalcPowerChargeSpeed);

		GameMain.gameMode = GameMode.NORMAL;
		Assert.Equal(100f, frankfurt.CalcMaxHp);
		GameMain.gameMode = GameMode.UPDATE;
		SceneManager.LoadScene("Collection");
		// Collection ignores the stored level even in update mode, so HP and attack fall back to
		// 100 and 20; the NPC call takes its level as an argument, and level 6 gives 166.
		Assert.Equal(100f, frankfurt.CalcMaxHp);
		Assert.Equal(20f, frankfurt.CalcAttack);
		Assert.Equal(166f, frankfurt.CalcNpcMaxHp(6));
	}
}

public class MasterRowTests : SceneTest
{
	[Fact]
	public void ALoginBonusRowReadsItsColumns()
	{
		var data = new LoginBonusData();
		data.setData(new[] { "id", "startDate", "endDate", "kind1", "value1", "kind2", "value2", "kind3", "value3", "kind4", "value4", "kind5", "value5", "kind6", "value6", "kind7", "value7" },
			new[] { "4", "2026/12/01", "2026/12/31 23:59:59", "0", "100", "1", "5", "2", "2", "3", "4", "0", "200", "0", "300", "0", "500" });

		Assert.Equal(4, data.Id);
		Assert.Equal(new DateTime(2026, 12, 1), data.StartDate);
		Assert.Equal(new DateTime(2026, 12, 31, 23, 59, 59), data.EndDate);
		// The fourth kind column holds 3, read as SAUSAGE_RARE_RANDOM_2; values are kept in column
		// order value1 to value7.
		Assert.Equal(LoginBonusType.SAUSAGE_RARE_RANDOM_2, data.Kind[3]);
		Assert.Equal(new[] { 100, 5, 2, 4, 200, 300, 500 }, data.Value);
	}

	[Fact]
	public void ABadDateLogsAnErrorAndFallsBackToNow()
	{
		var data = new LoginBonusData();
		data.setData(new[] { "startDate", "endDate" }, new[] { "someday", "2026/13/45" });
		DateTime start = DateTime.MinValue;

		Assert.Contains("日付設定ミスsomeday", Logs(() => start = data.StartDate));
		// The row has only the two date columns; an unparsable date logs the fixed error prefix
		// followed by the raw text and yields the current time.
		Assert.InRange(DateTime.Now - start, TimeSpan.Zero, TimeSpan.FromMinutes(1));
		Assert.Contains("日付設定ミス2026/13/45", Logs(() => start = data.EndDate));
	}

	[Fact]
	public void ANewsRowReadsItsColumns()
	{
		var news = new NewsData();
		news.setData(new[] { "id", "day", "title", "message" }, new[] { "9", "2026/12/13", "Update", "New sausages" });

		Assert.Equal(9, news.Id);
		Assert.Equal("2026/12/13", news.Day);
		Assert.Equal("Update", news.Title);
		Assert.Equal("New sausages", news.Message);
	}

}
