// Plain stand-in for Unity's in-app purchasing service (UnityEngine.Purchasing), written for this
// project from what CompleteProject/Purchaser.cs calls; not the vendor's code. Billing is not
// rebuilt: the store initialises at once with the products added, and every purchase is declined
// (OnPurchaseFailed, PaymentDeclined) unless a test has set UnityPurchasing.testPays, which pays it.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing {

	/// <summary>
	/// Only Consumable exists here, while Unity's ProductType also has NonConsumable and
	/// Subscription.
	/// </summary>
	public enum ProductType { Consumable }
	public enum PurchaseProcessingResult { Complete, Pending }
	public enum PurchaseFailureReason { PaymentDeclined }
	public enum InitializationFailureReason { PurchasingUnavailable }

	public interface IStoreListener {
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
	}

	public interface IStoreController {
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
	}

	public interface IExtensionProvider {
		T GetExtension<T>();
	}

	public interface IAppleExtensions {
		void RestoreTransactions(Action<bool> callback);
	}

	public class ProductDefinition {
		public string id;
		public string storeSpecificId;
	}

	public class Product {
		public ProductDefinition definition;
		public bool availableToPurchase = true;
	}

	public class ProductCollection {
		public List<Product> all = new List<Product>();

		public Product WithID(string id){
			return all.Find(p => p.definition.id == id);
		}
	}

	public class PurchaseEventArgs {
		public Product purchasedProduct;

		public PurchaseEventArgs(Product product){
			purchasedProduct = product;
		}
	}

	public class StandardPurchasingModule {
		public static StandardPurchasingModule Instance(){
			return new StandardPurchasingModule();
		}
	}

	public class ConfigurationBuilder {
		public ProductCollection products = new ProductCollection();

		public static ConfigurationBuilder Instance(StandardPurchasingModule module){
			return new ConfigurationBuilder();
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type){
			if(products.WithID(id) == null){
				products.all.Add(new Product { definition = new ProductDefinition { id = id, storeSpecificId = id } });
			}
			return this;
		}
	}

	public class UnityPurchasing : IStoreController, IExtensionProvider, IAppleExtensions {
		public static bool testPays;

		IStoreListener listener;
		ProductCollection list;

		public ProductCollection products { get { return list; } }

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder){
			var store = new UnityPurchasing { listener = listener, list = builder.products };
			Console.WriteLine("Purchasing: store initialised with " + store.list.all.Count + " product(s)");
			listener.OnInitialized(store, store);
		}

		public void InitiatePurchase(Product product){
			if(testPays){
				Console.WriteLine("Purchasing: " + product.definition.id + " paid");
				// The Complete or Pending result is ignored here, while in Unity Pending leaves
				// the purchase unconfirmed until ConfirmPendingPurchase.
				listener.ProcessPurchase(new PurchaseEventArgs(product));
			}
			else{
				Console.WriteLine("Purchasing: " + product.definition.id + " declined (no billing here)");
				listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
			}
		}

		public T GetExtension<T>(){
			// The store serves as its own Apple extension, so RestoreTransactions below answers
			// true at once without contacting any store.
			return this is T ext ? ext : default(T);
		}

		public void RestoreTransactions(Action<bool> callback){
			Console.WriteLine("Purchasing: nothing to restore");
			callback(true);
		}
	}
}
