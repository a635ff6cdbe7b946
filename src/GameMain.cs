/*
 * Holds game-wide state in static fields and keeps one GameMain object alive across scene loads.
 * Only that object sets the frame rate, the time scale and the default play mode.
 */
using UnityEngine;

public class GameMain : MonoBehaviour
{
	public static int sausageGachaGetNo = -1;
	public static PlayMode playMode;
	public static GameMode gameMode = GameMode.UPDATE;
	public static int player1Sausage;
	public static int player2Sausage;
	public static int loginBonusTreasureCoin = -1;
	public static string prevScene;
	public static bool isLoginBonus = false;
	public static bool isClear = false;
	public static bool isCreditRoll = false;
	public static bool isMasterLoad = false;

	private void Awake()
	{
		// 二個以上はいけない
		if (GameObject.Find("GameMain") != this.gameObject)
		{
			// Returning here stops a duplicate from resetting playMode and the player sausage
			// numbers.
			Destroy(this.gameObject);
			return;
		}

		Application.targetFrameRate = 60;
		Time.timeScale = 1f;

		playMode = PlayMode.SINGLE_MODE;
		player1Sausage = 0;
		player2Sausage = 0;

		DontDestroyOnLoad(this.gameObject);

	}
}
