/// <summary>
/// プレイモード
/// </summary>
public enum PlayMode
{
	SINGLE_MODE,
	BATTLE_MODE,
	ADVENTURE_MODE,
	COLLABO_MODE
}

/// <summary>
/// ゲームモード（UPDATE:進化あり、NORMAL:進化なし）
/// </summary>
public enum GameMode
{
	UPDATE,
	NORMAL
}

/// <summary>
/// ステータスの種類
/// </summary>
public enum StatusKind
{
	HP,
	ATTACK,
	CHARGE_SPEED,
	SKILL_VALUE
}

/// <summary>
/// ログインボーナスの種類（マスタの値の順）
/// </summary>
public enum LoginBonusType
{
	COIN,
	SAUSAGE,
	SAUSAGE_RARE_RANDOM_1,
	SAUSAGE_RARE_RANDOM_2
}

/// <summary>
/// ステージの時間帯
/// </summary>
public enum StageTime
{
	NORMAL,
	EVENING,
	NIGHT
}

/// <summary>
/// Unityのユーザーレイヤー番号
/// </summary>
public enum Layer
{
	Sausageselect = 8
}
