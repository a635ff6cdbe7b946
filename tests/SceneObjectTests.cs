/*
 * Checks when sausage models switch to their max-level look depending on scene, mode and level,
 * plus two timed visual helpers and the gacha animation states. The Model helper starts every max
 * part hidden, so any max part shown afterwards was switched on once the model was activated.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class EvolutionLookTests : SceneTest
{
	// A model at the top level for No 1, with its normal and max parts, woken under parent.
	static SausageSetting Model(Transform parent, int sausageNo = 1)
	{
		GameObject model = Host.BlankModel(sausageNo, "Sausage");
		SausageSetting setting = model.GetComponent<SausageSetting>();
		setting.particle = new[] { Host.Node(model.transform, "Particle") };
		setting.maxUpdateParticle = new[] { Host.Node(model.transform, "MaxParticle") };
		setting.maxUpdateMesh = new[] { Host.Node(model.transform, "MaxMesh") };
		setting.maxUpdateParticle[0].SetActive(false);
		setting.maxUpdateMesh[0].SetActive(false);
		setting.maxUpdateMaterial = new Material();
		setting.maxUpdateScale = 1.5f;
		model.transform.parent = parent;
		model.SetActive(true);
		return setting;
	}

	/// <summary>
	/// True only when the whole max look is in place: max particle and mesh shown, normal particle
	/// hidden, the first mesh's renderer on the max material and the first child scaled to 1.5.
	/// </summary>
	static bool LooksMax(SausageSetting s)
	{
		return s.maxUpdateParticle[0].activeSelf && s.maxUpdateMesh[0].activeSelf && !s.particle[0].activeSelf
			&& s.mesh[0].GetComponent<SkinnedMeshRenderer>().material == s.maxUpdateMaterial && s.transform.GetChild(0).localScale == Vector3.one * 1.5f;
	}

	[Fact]
	public void AtTheTopLevelTheMaxLookReplacesTheNormalOne()
	{
		SceneManager.LoadScene("Collection");
		Player.SetSausageLevel(1, 9);
		Assert.True(LooksMax(Model(null)));
		Player.SetSausageLevel(1, 8);
		Assert.False(Model(null).maxUpdateParticle[0].activeSelf);
	}

	[Fact]
	public void TheLookIsLeftAloneForNo0InGachaAndOutsideCollectionInNormalMode()
	{
		Player.SetSausageLevel(1, 9);
		SceneManager.LoadScene("Gacha");
		// Level 9 alone is not enough: in Gacha, and in Select under normal mode, the model keeps
		// its normal look.
		Assert.False(Model(null).maxUpdateParticle[0].activeSelf);
		SceneManager.LoadScene("Select");
		GameMain.gameMode = GameMode.NORMAL;
		Assert.False(Model(null).maxUpdateParticle[0].activeSelf);
		SceneManager.LoadScene("Collection");
		// The mode is still normal here, yet Collection shows the max look; a model for No 0 stays
		// normal.
		Assert.True(LooksMax(Model(null)));
		Assert.False(Model(null, 0).maxUpdateParticle[0].activeSelf);
	}

	[Fact]
	public void TheAdventureOpponentUsesTheNpcLevel()
	{
		Transform root = Host.Scene("Battle");
		// The opponent's level comes from the BattleManager's NpcLv, not from the player's stored
		// levels.
		Host.Add<BattleManager>(root, "BattleManager").NpcLv = 9;
		Host.Wake(root);
		GameMain.playMode = PlayMode.ADVENTURE_MODE;

		string log = Logs(() => Assert.True(LooksMax(Model(Host.Node(root, "player2/Position").transform))));
		Assert.Contains("NpcのレベルMax", log);
		// Player 1's side reads the stored level, which is unset after the PlayerPrefs wipe, so
		// its model stays normal.
		Assert.False(Model(Host.Node(root, "player1/Position").transform).maxUpdateParticle[0].activeSelf);
	}
}

public class EffectTests : SceneTest
{
	[Fact]
	public void AnEffectTurnsItselfOffAfterItsTimeOnEachEnable()
	{
		var effect = new GameObject("Effect");
		effect.SetActive(false);
		effect.AddComponent<EffectController>().endTime = 0.5f;

		// Running twice shows that the countdown restarts on each enable; 29 steps fall short of
		// the 0.5 s end time and two more pass it.
		for (int i = 0; i < 2; i++) {
			effect.SetActive(true);
			Steps(29);
			Assert.True(effect.activeSelf);
			Steps(2);
			Assert.False(effect.activeSelf);
		}
	}

	[Fact]
	public void TheCameraShakesWhileShakeLastsThenGoesBack()
	{
		var camera = new GameObject("Camera");
		camera.transform.localPosition = new Vector3(0f, 1f, -10f);
		CameraShake shake = camera.AddComponent<CameraShake>();
		shake.shake = 0.1f;

		Steps(1);
		Assert.NotEqual(new Vector3(0f, 1f, -10f), camera.transform.localPosition);
		Assert.True(shake.shake < 0.1f);
		// Within ten more steps the shake has decayed to exactly zero and the camera is back at
		// its starting position, not left at an offset.
		Steps(10);
		Assert.Equal(0f, shake.shake);
		Assert.Equal(new Vector3(0f, 1f, -10f), camera.transform.localPosition);
	}
}

public class GachaFallTests : SceneTest
{
	[Fact]
	public void EnteringTheFallStateDropsTheSausageAndZoomsTheCameraIn()
	{
		Transform root = Host.Scene("Gacha");
		var gacha = Host.Add<GachaManager>(root, "GachaManager");
		gacha.fallingSausage = Host.Add<Animator>(root, "FallingSausage");
		gacha.SausageGachaCamera = Host.Node(root, "SausageGachaCamera");
		Host.Wake(root);

		new FallingSausage().OnStateEnter(gacha.fallingSausage, new AnimatorStateInfo(), 0);
		Assert.True(gacha.fallingSausage.GetBool("Fall"));
		// The camera z is sampled after 15 steps and must lie between 0.5 and 2.5; after 45 steps
		// in all it has settled at exactly 3.
		Steps(15);
		float halfway = gacha.SausageGachaCamera.transform.localPosition.z;
		Steps(30);
		Assert.InRange(halfway, 0.5f, 2.5f);
		Assert.Equal(3f, gacha.SausageGachaCamera.transform.localPosition.z);
	}

	[Fact]
	public void TheEndStateLogsAnimEnd()
	{
		// The end state needs no animator: passing null still logs.
		Assert.Contains("animEnd", Logs(() => new GachaAnimEnd().OnStateEnter(null, new AnimatorStateInfo(), 0)));
	}
}
