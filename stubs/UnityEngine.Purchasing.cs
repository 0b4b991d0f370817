// Stand-in for the app store's purchasing API (namespace UnityEngine.Purchasing). Nothing is ever
// paid: the store initializes with the builder's products, and every purchase is answered with
// OnPurchaseFailed (payment declined). Only a test's own call may set approveForTests, which makes a
// purchase complete through ProcessPurchase instead; nothing in the program sets it. The stand-in
// plays the Google Play store. Restoring finds nothing, as nothing was ever paid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, NonConsumable, Subscription }

	public enum PurchaseProcessingResult { Complete }

	public enum PurchaseFailureReason { PaymentDeclined }

	public enum InitializationFailureReason { }

	public static class AppleAppStore
	{
		public const string Name = "AppleAppStore";
	}

	public static class GooglePlay
	{
		public const string Name = "GooglePlay";
	}

	// Store-specific ids: (id, store name) pairs.
	public class IDs : IEnumerable
	{
		internal Dictionary<string, string> byStore = new Dictionary<string, string> ();

		public void Add (string id, string store) => byStore[store] = id;

		public IEnumerator GetEnumerator () => byStore.GetEnumerator ();
	}

	public class ProductDefinition
	{
		public string id, storeSpecificId;
	}

	public class Product
	{
		public ProductDefinition definition;
		public bool availableToPurchase;
	}

	public class ProductCollection
	{
		internal List<Product> all = new List<Product> ();

		public Product WithID (string id) => all.FirstOrDefault (p => p.definition.id == id);
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct;
	}

	public interface IStoreListener
	{
		void OnInitialized (IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed (InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs e);
		void OnPurchaseFailed (Product i, PurchaseFailureReason p);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase (Product product);
	}

	public interface IStoreExtension { }

	public interface IAppleExtensions : IStoreExtension
	{
		void RestoreTransactions (Action<bool> callback);
	}

	public interface IExtensionProvider
	{
		T GetExtension<T> () where T : IStoreExtension;
	}

	public class StandardPurchasingModule
	{
		public static StandardPurchasingModule Instance () => new StandardPurchasingModule ();
	}

	public class ConfigurationBuilder
	{
		internal ProductCollection products = new ProductCollection ();

		public static ConfigurationBuilder Instance (StandardPurchasingModule module) => new ConfigurationBuilder ();

		public ConfigurationBuilder AddProduct (string id, ProductType type) => AddProduct (id, type, new IDs ());

		public ConfigurationBuilder AddProduct (string id, ProductType type, IDs storeIDs)
		{
			string storeSpecificId = storeIDs.byStore.TryGetValue (GooglePlay.Name, out string specific) ? specific : id;
			products.all.Add (new Product { definition = new ProductDefinition { id = id, storeSpecificId = storeSpecificId }, availableToPurchase = true });
			return this;
		}
	}

	public static class UnityPurchasing
	{
		// Set only by a test's own call.
		public static bool approveForTests;

		public static void Initialize (IStoreListener listener, ConfigurationBuilder builder)
		{
			Store store = new Store { listener = listener, products = builder.products };
			listener.OnInitialized (store, store);
		}

		class Store : IStoreController, IExtensionProvider, IAppleExtensions
		{
			internal IStoreListener listener;
			public ProductCollection products { get; internal set; }

			public void InitiatePurchase (Product product)
			{
				if (approveForTests)
					listener.ProcessPurchase (new PurchaseEventArgs { purchasedProduct = product });
				else
					listener.OnPurchaseFailed (product, PurchaseFailureReason.PaymentDeclined);
			}

			public T GetExtension<T> () where T : IStoreExtension => (T)(IStoreExtension)this;

			public void RestoreTransactions (Action<bool> callback) => callback (true);
		}
	}
}
