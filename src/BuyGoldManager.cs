/*
 * Credits PlayerData with the coins set in the serialized array for a bought product.
 */
using UnityEngine;

/// <summary>
/// コイン購入の管理
/// </summary>
public class BuyGoldManager : ManagerBase<BuyGoldManager>
{
	// 消費型の商品ごとのコイン数（PurchaseManagerの商品IDと同じ順）
	[SerializeField] private int[] coins;

	public override void Init()
	{

	}

	public override void InitFinished()
	{

	}

	/// <summary>
	/// 買った商品のコインを足す（noは商品の番号+1）
	/// </summary>
	public void AddCoin(int no)
	{
		// No 1 reads coins[0]; 0 or a number past the end throws.
		ManagerBase<PlayerData>.Instance.AddCoin(coins[no - 1]);
	}
}
