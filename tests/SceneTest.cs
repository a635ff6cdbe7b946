using System;
using System.IO;
using System.Reflection;
using I2.Loc;
using UnityEditor;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The game keeps static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene and empty PlayerPrefs, with GameMain booted.</summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		EditorApplication.NewScene();
		PlayerPrefs.DeleteAll();
		Debug.isDebugBuild = true;
		LocalizationManager.CurrentLanguage = "English";
		GameMain.gameMode = GameMode.UPDATE;
		GameMain.sausageGachaGetNo = -1;
		GameMain.isLoginBonus = false;
		GameMain.prevScene = null;
		Host.StoreBlankSounds();
		Host.StoreBlankPrefabs();
		Host.BootGameMain();
	}

	protected static PlayerData Player { get { return ManagerBase<PlayerData>.Instance; } }

	protected static string ActiveScene { get { return SceneManager.GetActiveScene().name; } }

	protected static void Steps(int frames)
	{
		for (int i = 0; i < frames; i++) EditorApplication.Step();
	}

	/// <summary>What the action logged.</summary>
	protected static string Logs(Action action)
	{
		TextWriter console = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		try {
			action();
		} finally {
			Console.SetOut(console);
		}
		return log.ToString();
	}

	/// <summary>GameMain's sound sources: the BGM one, then the eight SE ones.</summary>
	protected static AudioSource[] Sources { get { return GameObject.Find("GameMain").GetComponentsInChildren<AudioSource>(); } }

	/// <summary>Sets a private [SerializeField] field, as the scene does.</summary>
	protected static void Serialize(object component, string field, object value)
	{
		component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
	}

	protected static string Label(Transform parent, string path)
	{
		return parent.FindChild(path).GetComponent<UILabel>().text;
	}
}
