/*
 * Checks the title screen's language and credit windows and the collabo screen. Each test builds
 * its scene by hand, wakes it, then drives the manager's public button methods and reads back the
 * player data, labels, sprites, active scene and sound sources.
 */
using I2.Loc;
using UnityEngine;
using Xunit;

/// <summary>Stands for the title screen's component that redraws its buttons in the new language.</summary>
public class UpdateBtnReceiver : MonoBehaviour
{
	public int updates;

	/// <summary>
	/// Private, so it is reachable only through name-based messaging such as SendMessage; one
	/// language pick must raise the count to exactly one.
	/// </summary>
	void UpdateBtn() { updates++; }
}

public class LanguageWindowTests : SceneTest
{
	[Fact]
	public void TheWindowListsTheLanguagesAndSelectingOneSwitchesTheGame()
	{
		Transform root = Host.Scene("Title");
		UpdateBtnReceiver receiver = root.gameObject.AddComponent<UpdateBtnReceiver>();
		var window = Host.Build<LanguageSelectManager>(root, "LanguageWindow");
		window.scrollTran.gameObject.AddComponent<UIScrollView>();
		Host.Add<UILabel>(window.template.transform, "Label");
		Host.Wake(root);

		// One entry per language, named by index and labelled from DISPLAY_LANGUAGE_LIST.
		Assert.Equal(10, window.scrollTran.childCount);
		for (int i = 0; i < 10; i++) {
			Assert.Equal(i.ToString(), window.scrollTran.GetChild(i).name);
			Assert.Equal(CommonConst.DISPLAY_LANGUAGE_LIST[i], Label(window.scrollTran.GetChild(i), "Label"));
		}

		// Picking entry 5 stores index 5 as the player's language and switches localization to
		// German.
		string log = Logs(() => window.SelectLanguage(window.scrollTran.GetChild(5).gameObject));
		Assert.Equal(5, Player.Language);
		Assert.Equal("German", LocalizationManager.CurrentLanguage);
		Assert.Equal(1, receiver.updates);
		// The banner is hidden before it is shown again, and it ends up shown.
		Assert.True(log.IndexOf("HideBanner") < log.IndexOf("ShowBanner"));
		Assert.True(ManagerBase<AdManager>.Instance.isBannerShown);

		window.CloseWindow();
		Assert.False(window.gameObject.activeSelf);
		// Index 0 is the BGM source, so the cancel clip plays on the second SE source here; the
		// credit window below finds it on the first.
		Assert.Equal("Fire Sound 3", Sources[2].clip.name);
	}
}

public class CreditWindowTests : SceneTest
{
	[Fact]
	public void CloseWindowHidesItWithTheCancelSound()
	{
		Transform root = Host.Scene("Title");
		var credit = Host.Build<CreditManager>(root, "Credit");
		Host.Wake(root);

		credit.CloseWindow();
		Assert.False(credit.gameObject.activeSelf);
		Assert.Equal("Fire Sound 3", Sources[1].clip.name);
	}
}

public class CollaboTests : SceneTest
{
	static CollaboManager Open()
	{
		Transform root = Host.Scene("Collabo");
		var collabo = Host.Build<CollaboManager>(root, "Collabo");
		// The collider is added so the finished-mission test can see it disabled.
		collabo.missionBtn.gameObject.AddComponent<BoxCollider>();
		Host.Wake(root);
		return collabo;
	}

	[Fact]
	public void ADueMissionStartsTheBattleAndTheNextVisitWaits()
	{
		CollaboManager collabo = Open();
		// With the default language, the art uses the _en sprites; language 1 drops the suffix.
		Assert.Equal("site_en", collabo.siteSprite.spriteName);
		Assert.Equal("dvd_en", collabo.textSprite.spriteName);
		Assert.Equal("Defeat Douche 5 times", collabo.missionTitleLabel.text);
		Assert.Equal("Win [FF0000]5 times[-] more with Frank", collabo.missionDetailLabel.text);
		Assert.Equal("Fight Douche", collabo.missionBtnLabel.text);

		collabo.MissionBtnClick();
		Assert.Equal(PlayMode.COLLABO_MODE, GameMain.playMode);
		Assert.Equal(GameMode.UPDATE, GameMain.gameMode);
		Assert.Equal(36, GameMain.player1Sausage);
		Assert.Equal(37, GameMain.player2Sausage);
		Assert.Equal("Battle", ActiveScene);

		collabo = Open();
		Assert.False(collabo.missionBtn.gameObject.activeSelf);
		// Once a mission has started, the button hides and the detail counts down from just under
		// a day.
		Assert.StartsWith("Next fight in [FF0000]23:59:", collabo.missionDetailLabel.text);
	}

	[Fact]
	public void AFinishedMissionShowsTheClearTextOnADeadButtonInJapaneseArt()
	{
		// Five clears plus a started mission give the finished state: empty detail, blank sprite
		// and dead collider, but the button stays visible.
		Player.Language = 1;
		Player.CollaboMissionClearCount = 5;
		Player.CollaboMissionStart();
		CollaboManager collabo = Open();

		Assert.Equal("site", collabo.siteSprite.spriteName);
		Assert.Equal("dvd", collabo.textSprite.spriteName);
		Assert.Equal("", collabo.missionDetailLabel.text);
		Assert.Equal("Mission cleared!", collabo.missionBtnLabel.text);
		Assert.Equal("Button_blank_b", collabo.missionBtn.spriteName);
		Assert.False(collabo.missionBtn.GetComponent<BoxCollider>().enabled);
		Assert.True(collabo.missionBtn.gameObject.activeSelf);
	}

	[Fact]
	public void TheLinksOpenTheirLocalizedUrlsAndBackGoesToTitle()
	{
		CollaboManager collabo = Open();
		collabo.OfficialSiteBtnClick();
		Assert.Equal("https://example.com/collabo", Application.openedURL);
		collabo.TrailerBtnClick();
		Assert.Equal("https://example.com/collabo/trailer", Application.openedURL);
		collabo.BackBtnClick();
		Assert.Equal("Title", ActiveScene);
	}
}
