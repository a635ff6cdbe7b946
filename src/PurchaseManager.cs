/*
 * Sets up Unity IAP for the product IDs listed in three inspector arrays, starts purchases by
 * array index, restores Apple purchases and receives the store's callbacks. Start calls Init,
 * which registers every ID and calls UnityPurchasing.Initialize. The store later calls
 * OnInitialized, which fills the two static fields that GetInitFinished checks, so buying and
 * restoring only go ahead after that callback. A purchase started by BuyProductID finishes
 * asynchronously in ProcessPurchase or OnPurchaseFailed, and ProcessPurchase passes consumable
 * purchases on to BuyGoldManager.
 */
using UnityEngine;
using System;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;

public class PurchaseManager : ManagerBase<PurchaseManager>, IStoreListener
{
    private bool isInitFinished = false;
    /// <summary>
    /// Static, so the controller set by OnInitialized is shared by every instance and kept across
    /// scene loads; it is null until initialization succeeds.
    /// </summary>
    public static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

    // Unity IAPで登録した商品ID
    [SerializeField] private string[] kProductNameConsumable;       // 消費型
    /// <summary>
    /// An ID's position in this array and the two beside it is the productID the Buy methods take;
    /// for consumables the position also sets the amount passed to AddCoin in ProcessPurchase.
    /// </summary>
    [SerializeField] private string[] kProductNameNonConsumable;    // 非消費型
    [SerializeField] private string[] kProductNameSubscription;     // 定期購読型

    //------------------------------------------------------
    // 初期化
    //------------------------------------------------------
    private void Awake()
    {
        // The count includes this object when it carries the tag, so a second copy arriving with a
        // newly loaded scene destroys itself while the first one persists across loads.
        GameObject[] ary = GameObject.FindGameObjectsWithTag("PurchaseManager");
        if (ary.Length > 1)
        {
            //同じ名前のものあったら消す
            Destroy(this.gameObject);
        }
        else
        {
            //消さない
            DontDestroyOnLoad(this.gameObject);
        }
    }

    private void Start()
    {
        Init();
    }

    public override void Init()
    {
        // Returns at once when an earlier OnInitialized already set both store objects, so
        // Initialize is not called a second time.
        if (GetInitFinished()) return;

        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        // 消費型　消費して、またユーザーが購入可能なもの。ゲーム内通貨など
        foreach (var n in kProductNameConsumable)
        {
            // Each ID is registered under the same string for both the Apple App Store and Google
            // Play, so the store-side IDs must equal the array entries.
            builder.AddProduct(n, ProductType.Consumable, new IDs
            {
                {n, AppleAppStore.Name},
                {n, GooglePlay.Name},
            });
        }

        //非消費型    消費されず、また、ユーザーが複数回購入できないもの。アイテムなど
        foreach (var n in kProductNameNonConsumable)
        {
            builder.AddProduct(n, ProductType.NonConsumable, new IDs
            {
                {n, AppleAppStore.Name},
                {n, GooglePlay.Name},
            });
        }

        //定期購読型    ゲーム内で広告を非表示にするチケットとか
        foreach (var n in kProductNameSubscription)
        {
            builder.AddProduct(n, ProductType.NonConsumable, new IDs
            {
                {n, AppleAppStore.Name},
                {n, GooglePlay.Name},
            });
        }

        // This returns at once; the result arrives later through OnInitialized or
        // OnInitializeFailed on this object.
        UnityPurchasing.Initialize(this, builder);
    }


    public override void InitFinished()
    {
        isInitFinished = true;
    }

    public bool GetInitFinished()
    {
        // Readiness is judged only by the two static fields filled in OnInitialized, not by
        // isInitFinished.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }


    //------------------------------------------------------
    // 購入処理
    //------------------------------------------------------
    public void BuyConsumable(int productID)
    {
        // 消費型は消費して、再度、ユーザーが購入出来る状態に戻るもの。ゲーム内通過など。
        BuyProductID(kProductNameConsumable[productID]);
    }
    /// <summary>
    /// productID is an index into the matching array, not a store ID; an index out of range throws
    /// in the Buy method itself, outside the try block in BuyProductID.
    /// </summary>
    public void BuyNonConsumable(int productID)
    {
        // 非消費型は、消費されず、ユーザーはこれを通常は一度しか購入できないもの。アイテムなど
        BuyProductID(kProductNameNonConsumable[productID]);
    }
    public void BuySubscription(int productID)
    {
        // 定期購読型　ゲーム内で広告を非表示にするチケットとか
        BuyProductID(kProductNameSubscription[productID]);
    }

    private void BuyProductID(string productId)
    {
        try
        {
            if (GetInitFinished())
            {
                var product = m_StoreController.products.WithID(productId);
                if (product != null && product.availableToPurchase)
                {
                    Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                    // ... the purchase will complete asynchronously.
                    m_StoreController.InitiatePurchase(product);
                }
                else
                {
                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            else
            {
                Debug.Log("BuyProductID FAIL. Not initialized.");
            }
        }
        catch (Exception e)
        {
            // Failures are only logged and the caller gets no result; a purchase that did start
            // reports back through ProcessPurchase or OnPurchaseFailed.
            Debug.Log("BuyProductID: FAIL. Exception during purchase. " + e);
        }
    }

    //------------------------------------------------------
    // 購入状態の復元
    //------------------------------------------------------
    public void RestorePurchases()
    {
        // Needs the extension provider from OnInitialized, so a call before initialization only
        // logs.
        if (!GetInitFinished())
        {
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // iOS and OS X の課金の復元だけ
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer)
        {
            Debug.Log("RestorePurchases started ...");

            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // The callback only reports whether the restore request finished; restored purchases
            // are delivered through ProcessPurchase like new ones.
            apple.RestoreTransactions(result => {
                //これが返ってきたら復元作業はおしまい
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        else
        {
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }

    //  
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // The static fields stay null after a failure, so later buy or restore calls only log "Not
        // initialized".
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // The arrays are checked in the order consumable, non-consumable, subscription, so an ID
        // listed in more than one is handled by the first match; only the consumable branch grants
        // anything.
        if (System.Array.IndexOf(kProductNameConsumable, args.purchasedProduct.definition.id) >= 0)
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            int index = System.Array.IndexOf(kProductNameConsumable, args.purchasedProduct.definition.id);
            // The coin amount is the array index plus one: the first consumable ID gives
            // AddCoin(1) and the third gives AddCoin(3).
            ManagerBase<BuyGoldManager>.Instance.AddCoin(index + 1);
        }
        else if (System.Array.IndexOf(kProductNameNonConsumable, args.purchasedProduct.definition.id) >= 0)
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
        }
        else if (System.Array.IndexOf(kProductNameSubscription, args.purchasedProduct.definition.id) >= 0)
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
        }
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Complete is returned for every product, recognized or not, which tells the store the
        // transaction is finished so it is not delivered again.
        return PurchaseProcessingResult.Complete;
    }


    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // Logs the store-specific ID rather than the definition ID used by the other log lines.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }

}
