/*
 * Boots GameMain, plays music and effects through SoundManager, and round-trips saved player data,
 * driving the game through the SceneTest helpers (Host, Sources, Steps) and asserting what is left
 * behind. The boot test resets statics on the first boot and expects a second boot to leave them
 * alone. The sound tests use Sources[0] as the music source and the others for effects. The save
 * tests write through Player, boot a new scene and read the values back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEditor;
using Xunit;

public class BootTests : SceneTest
{
	[Fact]
	public void TheFirstGameMainIsKeptAndASecondIsDestroyed()
	{
		EditorApplication.NewScene();
		// These non-default values show the first boot's reset: 60 fps, time scale 1, single mode
		// and no sausages.
		GameMain.playMode = PlayMode.BATTLE_MODE;
		GameMain.player1Sausage = 3;
		Time.timeScale = 0f;
		GameObject first = Host.BootGameMain();

		Assert.Equal(60, Application.targetFrameRate);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(PlayMode.SINGLE_MODE, GameMain.playMode);
		Assert.Equal(0, GameMain.player1Sausage);
		Assert.Equal(0, GameMain.player2Sausage);

		// The second boot gives null and the found GameMain is still the first; player1Sausage
		// stays 3, so only the first boot resets the statics.
		GameMain.player1Sausage = 3;
		GameObject second = Host.BootGameMain();
		Assert.True(second == null);
		Assert.True(GameObject.Find("GameMain") == first);
		Assert.Equal(3, GameMain.player1Sausage);
	}
}

public class SoundTests : SceneTest
{
	[Fact]
	public void PlayBgmLoopsTheClipAndDoesNotRestartItWhilePlaying()
	{
		SoundManager sound = ManagerBase<SoundManager>.Instance;
		sound.PlayBgm("Rise");
		AudioSource bgm = Sources[0];
		Assert.Same(Resources.Load("Sounds/Bgm/Rise"), bgm.clip);
		Assert.True(bgm.loop && bgm.isPlaying);

		// A new clip put under the same path shows whether PlayBgm reloads: while "Rise" plays it
		// keeps the old clip, and after StopBgm it loads the new one.
		Resources.Add("Sounds/Bgm/Rise", new AudioClip { name = "Rise" });
		sound.PlayBgm("Rise");
		Assert.NotSame(Resources.Load("Sounds/Bgm/Rise"), bgm.clip);

		sound.StopBgm();
		Assert.False(bgm.isPlaying);
		sound.PlayBgm("Rise");
		Assert.Same(Resources.Load("Sounds/Bgm/Rise"), bgm.clip);
	}

	[Fact]
	public void PlaySeTakesTheNextFreeSourceWithItsPitchAndVolumeOnceItsClipHasEnded()
	{
		// Nine sources: index 0 carries the music, so the first effect lands on Sources[1].
		Assert.Equal(9, Sources.Length);
		ManagerBase<SoundManager>.Instance.PlaySe("Axe 1", 1.5f, 0.5f);
		ManagerBase<SoundManager>.Instance.PlaySe("Coin 01");

		Assert.Equal("Axe 1", Sources[1].clip.name);
		Assert.Equal(1.5f, Sources[1].pitch);
		Assert.Equal(0.5f, Sources[1].volume);
		Assert.Equal("Coin 01", Sources[2].clip.name);
		Assert.False(Sources[3].isPlaying);

		// Of seven more calls, six fill sources 3 to 8 and the seventh finds none free; Sources[1]
		// keeps its 1.5 pitch, so a playing source is not taken over.
		for (int i = 0; i < 7; i++) ManagerBase<SoundManager>.Instance.PlaySe("Coin 01");
		Assert.Equal(1.5f, Sources[1].pitch);
		// After one step Sources[1]'s clip has ended, and the next effect takes it again.
		Steps(1);
		ManagerBase<SoundManager>.Instance.PlaySe("Coin 01");
		Assert.Equal("Coin 01", Sources[1].clip.name);
		Assert.True(Sources[1].isPlaying);
	}

	[Fact]
	public void NothingPlaysWithTheSoundOff()
	{
		// Sound 0 means off, so neither call may start a source.
		Player.Sound = 0;
		ManagerBase<SoundManager>.Instance.PlayBgm("Rise");
		ManagerBase<SoundManager>.Instance.PlaySe("Axe 1");

		Assert.DoesNotContain(Sources, s => s.isPlaying);
	}
}

public class SaveTests : SceneTest
{
	static void Reboot()
	{
		EditorApplication.NewScene();
		Host.BootGameMain();
	}

	[Fact]
	public void ANewPlayerDataReadsBackWhatWasWrittenAndDefaultsAfterDeleteAll()
	{
		// 500 − 120 leaves 380 coins, and two AddSausage(3) calls give a count of 2.
		Player.AddCoin(500);
		Player.UseCoin(120);
		Player.Sound = 0;
		Player.Language = 1;
		Player.IsTutorial = 1;
		Player.AddSausage(3);
		Player.AddSausage(3);
		// Level 4, then UpdateSausageLevel raises it by one to 5.
		Player.SetSausageLevel(3, 4);
		Player.UpdateSausageLevel(3);
		// The record reads back as count:date, "2:2026/12/13".
		Player.SetLoginBonus(7, "2026/12/13", 2);
		Player.CollaboMissionClearCount = 5;
		Player.CollaboMissionStart();

		// Reboot builds a new scene and boots again, so every value below comes from the save.
		Reboot();
		Assert.Equal(380, Player.Coin);
		Assert.Equal(0, Player.Sound);
		Assert.Equal(1, Player.Language);
		Assert.Equal(1, Player.IsTutorial);
		Assert.Equal(2, Player.GetSausageCount(3));
		Assert.Equal(5, Player.GetSausageLevel(3));
		Assert.Equal("2:2026/12/13", Player.GetLoginBonus(7));
		Assert.Equal(5, Player.CollaboMissionClearCount);
		Assert.True(Player.GetNextCollaboMissionTime() > 0);

		// After DeleteAll and Init every value is at its default: Sound 1, the rest 0, and the
		// login bonus an empty string.
		PlayerPrefs.DeleteAll();
		Player.Init();
		Assert.Equal(0, Player.Coin);
		Assert.Equal(1, Player.Sound);
		Assert.Equal(0, Player.Language);
		Assert.Equal(0, Player.IsTutorial);
		Assert.Equal(0, Player.GetSausageCount(3));
		Assert.Equal(0, Player.GetSausageLevel(3));
		Assert.Equal("", Player.GetLoginBonus(7));
		Assert.Equal(0, Player.CollaboMissionClearCount);
		Assert.True(Player.GetNextCollaboMissionTime() <= 0);
	}

	[Fact]
	public void KindCountCountsEveryCopyOwnedOfTheRarity()
	{
		// Two copies of 1 and one of 2 give Common 3, so copies are counted, not kinds; sausage 11
		// is Rare.
		Player.AddSausage(1);
		Player.AddSausage(1);
		Player.AddSausage(2);
		Player.AddSausage(11);

		Assert.Equal(3, Player.GetSausageKindCount(CommonConst.Rare.Common));
		Assert.Equal(1, Player.GetSausageKindCount(CommonConst.Rare.Rare));
		Assert.Equal(0, Player.GetSausageKindCount(CommonConst.Rare.Epic));
	}

	[Fact]
	public void LoginBonusAndTreasureTimeAreClearedByTheirResets()
	{
		Player.SetLoginBonus(1, "2026/12/13", 3);
		Player.DeleteLoginBonus(1);
		// The key is written directly, and the reset must remove it, not just empty it.
		PlayerPrefs.SetString("TreasureTime", "later");
		Player.ResetTreasureTime();

		Assert.Equal("", Player.GetLoginBonus(1));
		Assert.False(PlayerPrefs.HasKey("TreasureTime"));
	}

	[Fact]
	public void TheCollaboMissionWaitsOneIntervalAfterItsStartAndTheCharaComesAtFiveClears()
	{
		Assert.True(Player.GetNextCollaboMissionTime() <= 0);
		Player.CollaboMissionStart();
		int wait = Player.GetNextCollaboMissionTime();
		// The range allows up to 5 seconds between the start and the read.
		Assert.InRange(wait, PlayerData.COLLABO_MISSION_WAIT_SEC - 5, PlayerData.COLLABO_MISSION_WAIT_SEC);
		Player.ResetCollaboMissionTime();
		Assert.True(Player.GetNextCollaboMissionTime() <= 0);

		// The chara turns on at exactly 5 clears: 4 gives false.
		Player.CollaboMissionClearCount = 4;
		Assert.False(Player.useCollaboChara());
		Player.CollaboMissionClearCount = 5;
		Assert.True(Player.useCollaboChara());
	}
}
