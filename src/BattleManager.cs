using UnityEngine;

/// <summary>
/// バトルの管理（ソーセージ側から参照する分）
/// </summary>
public class BattleManager : ManagerBase<BattleManager>
{
	/// <summary>
	/// 攻撃の種類（攻撃１、攻撃２）
	/// </summary>
	public enum AttackType
	{
		ATTACK1,
		ATTACK2
	}

	/// <summary>
	/// アドベンチャーの相手のレベル（バトルでセットする）
	/// </summary>
	public int NpcLv { get; set; }

	public override void Init()
	{

	}

	public override void InitFinished()
	{

	}

	/// <summary>
	/// デバッグビルドの時だけログを出す
	/// </summary>
	public void ShowDebugLog(string text)
	{
		if (Debug.isDebugBuild)
		{
			Debug.Log(text);
		}
	}
}
