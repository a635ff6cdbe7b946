/*
 * Exercises the in-app purchase flow, with a store controller the tests can switch from declining
 * to paying, and the screenshot and share helpers. Open clears the static store controller first,
 * since it outlives each test, lays out two coin packs, one non-consumable and no subscriptions,
 * and steps a frame so initialization completes before any purchase.
 */
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class PurchaseTests : SceneTest
{
	static PurchaseManager Open()
	{
		PurchaseManager.m_StoreController = null;
		Transform root = Host.Scene("BuyGold");
		var shop = Host.Add<PurchaseManager>(root, "PurchaseManager");
		shop.gameObject.tag = "PurchaseManager";
		Serialize(shop, "kProductNameConsumable", new[] { "coin_s", "coin_l" });
		Serialize(shop, "kProductNameNonConsumable", new[] { "no_ads" });
		Serialize(shop, "kProductNameSubscription", new string[0]);
		// The coin amounts line up with the consumable IDs by index: coin_l, at index 1, is worth
		// 6000.
		Serialize(Host.Add<BuyGoldManager>(root, "BuyGold"), "coins", new[] { 1000, 6000 });
		Host.Wake(root);
		Steps(1);
		return shop;
	}

	[Fact]
	public void TheStoreAnswersUnpaidAndAPaidConsumableAddsItsPack()
	{
		PurchaseManager shop = Open();
		Assert.True(shop.GetInitFinished());
		Assert.NotNull(PurchaseManager.m_StoreController.products.WithID("no_ads"));

		// Until paying is switched on, a purchase fails and no coins arrive.
		Assert.Contains("OnPurchaseFailed", Logs(() => shop.BuyConsumable(1)));
		Assert.Equal(0, Player.Coin);

		((StandInStoreController)PurchaseManager.m_StoreController).paying = true;
		shop.BuyConsumable(1);
		Assert.Equal(6000, Player.Coin);
		// The non-consumable passes but adds no coins.
		Assert.Contains("ProcessPurchase: PASS", Logs(() => shop.BuyNonConsumable(0)));
		Assert.Equal(6000, Player.Coin);
	}

	[Fact]
	public void AnUnknownProductIsRefused()
	{
		PurchaseManager shop = Open();
		var unknown = new Product { definition = new ProductDefinition { id = "gems" } };

		Assert.Contains("ProcessPurchase: FAIL", Logs(() => shop.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = unknown })));
		Assert.Equal(0, Player.Coin);
	}

	[Fact]
	public void NothingIsBoughtOrRestoredBeforeTheStoreIsSetUp()
	{
		PurchaseManager shop = Open();
		// Dropping the controller after setup makes both buy and restore refuse.
		PurchaseManager.m_StoreController = null;

		Assert.Contains("Not initialized", Logs(() => shop.BuyConsumable(0)));
		Assert.Contains("RestorePurchases FAIL. Not initialized.", Logs(shop.RestorePurchases));
		Assert.Equal(0, Player.Coin);
	}

	[Fact]
	public void RestoringOffApplePlatformsIsNotSupported()
	{
		PurchaseManager shop = Open();

		// Off Apple platforms, restore only logs that it is unsupported.
		Assert.Contains("Not supported on this platform", Logs(shop.RestorePurchases));
	}
}

public class ShareTests : SceneTest
{
	static readonly string SHOT = Application.persistentDataPath + "/" + CommonConst.SCREEN_SHOT_FILENAME;

	[Fact]
	public void TheScreenshotIsWrittenAsAPngAtTheEndOfTheFrame()
	{
		File.Delete(SHOT);
		// Any running MonoBehaviour can host the coroutine; the flag is set at once, but the file
		// appears only after the frame ends.
		ManagerBase<SoundManager>.Instance.StartCoroutine(CommonFunc.TakeScreenshot());
		Assert.True(CommonFunc.isTakeScreenshot);
		Assert.False(File.Exists(SHOT));

		Steps(1);
		Assert.False(CommonFunc.isTakeScreenshot);
		byte[] png = File.ReadAllBytes(SHOT);
		Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png[0..4]);
	}

	[Fact]
	public void SharingSendsTheLocalizedTextTheStoreUrlAndTheScreenshot()
	{
		CommonFunc.ShareScore(12);
		// The text ends with a space after the tag, and the image is the screenshot file.
		Assert.Equal("I won 12 fights in a row! #sausagelegend ", SocialConnector.sharedText);
		Assert.Equal(CommonConst.ANDROID_STORE_URL, SocialConnector.sharedUrl);
		Assert.Equal(SHOT, SocialConnector.sharedImagePath);

		CommonFunc.ShareSausage(3);
		Assert.Equal("Spanish Chorizo #sausagelegend ", SocialConnector.sharedText);
	}

	[Fact]
	public void TheStoreAndTwitterLinksOpen()
	{
		CommonFunc.OpenAppStore();
		Assert.Equal(CommonConst.ANDROID_STORE_LINK, Application.openedURL);
		CommonFunc.OpenTwitter();
		Assert.Equal("https://example.com/twitter", Application.openedURL);
	}
}
