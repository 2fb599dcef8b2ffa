// Stand-in for Unity IAP and its app store: a product is paid only when a test's own call adds it to paid.
namespace UnityEngine.Purchasing {
	public class ProductDefinition { public string id, storeSpecificId; }

	public class ProductMetadata { public string localizedTitle, localizedDescription; }

	public class Product {
		public ProductDefinition definition;
		public ProductMetadata metadata;
	}

	public enum PurchaseFailureReason { PaymentDeclined }

	public interface IExtensionProvider { T GetExtension<T> (); }

	public interface IAppleExtensions { void RestoreTransactions (Action<bool> callback); }

	public class CodelessIAPStoreListener : IExtensionProvider, IAppleExtensions {
		public static CodelessIAPStoreListener Instance = new CodelessIAPStoreListener ();
		public HashSet<string> paid = new HashSet<string> ();
		public Action<Product> onPurchaseComplete;
		public Action<Product, PurchaseFailureReason> onPurchaseFailed;

		public IExtensionProvider ExtensionProvider { get { return this; } }

		public T GetExtension<T> () { return (T)(object)this; }

		public void InitiatePurchase (string id) {
			var product = new Product {
				definition = new ProductDefinition { id = id, storeSpecificId = id },
				metadata = new ProductMetadata { localizedTitle = id }
			};
			// Settles at once, completing only ids in paid and declining all others; Unity IAP
			// instead asks the app store and answers later.
			if (paid.Contains (id)) onPurchaseComplete (product);
			else onPurchaseFailed (product, PurchaseFailureReason.PaymentDeclined);
		}

		public void RestoreTransactions (Action<bool> callback) {
			foreach (string id in paid) InitiatePurchase (id);
			callback (true);
		}
	}
}
