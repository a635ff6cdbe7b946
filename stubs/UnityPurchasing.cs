// Stand-in for Unity IAP (UnityEngine.Purchasing), the in-app store. A billing service is not
// rebuilt: the store holds the products it was set up with and answers every purchase unpaid,
// unless a test's own call has set its controller to pay.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing.Extension
{
	public interface IPurchasingModule { }

	public interface IStoreExtension { }
}

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, NonConsumable, Subscription }

	public enum PurchaseProcessingResult { Complete, Pending }

	public enum PurchaseFailureReason { PurchasingUnavailable, PaymentDeclined, UserCancelled, Unknown }

	public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

	public static class AppleAppStore { public const string Name = "AppleAppStore"; }

	public static class GooglePlay { public const string Name = "GooglePlay"; }

	public class StandardPurchasingModule : IPurchasingModule
	{
		public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
	}

	/// <summary>A product's id in each store.</summary>
	public class IDs : IEnumerable
	{
		readonly Dictionary<string, string> storeIds = new Dictionary<string, string>();

		public void Add(string id, string store) { storeIds[store] = id; }

		public IEnumerator GetEnumerator() { return storeIds.GetEnumerator(); }
	}

	public class ProductDefinition
	{
		public string id;
		public string storeSpecificId;
	}

	public class Product
	{
		public ProductDefinition definition;
		public bool availableToPurchase = true;
	}

	public class ProductCollection
	{
		internal List<Product> all = new List<Product>();

		public Product WithID(string id) { return all.FirstOrDefault(p => p.definition.id == id); }
	}

	public class ConfigurationBuilder
	{
		internal ProductCollection products = new ProductCollection();

		public static ConfigurationBuilder Instance(IPurchasingModule module) { return new ConfigurationBuilder(); }

		public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
		{
			// The product type and the store IDs are ignored and storeSpecificId is just the id;
			// Unity IAP takes the store-specific id for the current store from the IDs given.
			products.all.Add(new Product { definition = new ProductDefinition { id = id, storeSpecificId = id } });
			return this;
		}
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct;
	}

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product i, PurchaseFailureReason p);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
	}

	public interface IExtensionProvider
	{
		T GetExtension<T>() where T : IStoreExtension;
	}

	public interface IAppleExtensions : IStoreExtension
	{
		void RestoreTransactions(Action<bool> callback);
	}

	public class StandInStoreController : IStoreController, IExtensionProvider, IAppleExtensions
	{
		readonly IStoreListener listener;

		// Only a test's own call sets this: the store then pays for what is bought.
		public bool paying;

		internal StandInStoreController(IStoreListener listener, ProductCollection products)
		{
			this.listener = listener;
			this.products = products;
		}

		public ProductCollection products { get; }

		public void InitiatePurchase(Product product)
		{
			// The result of ProcessPurchase is dropped, so Pending acts like Complete; Unity IAP
			// keeps a pending purchase open until it is confirmed.
			if (paying) listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
			else listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
		}

		public T GetExtension<T>() where T : IStoreExtension { return (T)(object)this; }

		// Nothing was bought before, so there is nothing to restore.
		public void RestoreTransactions(Action<bool> callback) { callback(true); }
	}

	public static class UnityPurchasing
	{
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			var controller = new StandInStoreController(listener, builder.products);
			// OnInitialized is called at once, inside Initialize, and OnInitializeFailed never is;
			// Unity IAP finishes initialization asynchronously.
			listener.OnInitialized(controller, controller);
		}
	}
}
