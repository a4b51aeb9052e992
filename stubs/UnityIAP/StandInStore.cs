// Stand-in for the platform store behind Unity IAP: it lists the products it is given and answers every purchase unpaid.
using System;
using System.Collections.Generic;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing
{
	/// <summary>
	/// The platform store. It knows the products the game asks for, priced as its catalogue says, and
	/// no purchase is ever paid here: each one fails, unless a test has called ApproveNextPurchase.
	/// </summary>
	public static class StandInStore
	{
		/// <summary>The store's catalogue: product id to price.</summary>
		public static readonly Dictionary<string, decimal> catalogue = new Dictionary<string, decimal>();

		private static readonly Dictionary<string, Product> products = new Dictionary<string, Product>();
		private static bool approveNext;

		/// <summary>Configures the module and fetches the products of the ids the store sells.</summary>
		public static void Initialize(AbstractPurchasingModule module, IEnumerable<string> ids)
		{
			module.Configure();
			products.Clear();
			foreach (string id in ids)
			{
				decimal price;
				if (catalogue.TryGetValue(id, out price))
					products[id] = new Product(id, new ProductMetadata(price.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " $", price));
				else
					Debug.LogWarning("STORE: unknown product " + id);
			}
		}

		public static Product GetProduct(string id)
		{
			Product product;
			return id != null && products.TryGetValue(id, out product) ? product : null;
		}

		/// <summary>Answers the purchase: the product when paid, else null with the reason logged.</summary>
		public static void Purchase(string id, Action<Product> done)
		{
			Product product = GetProduct(id);
			bool paid = approveNext && product != null;
			approveNext = false;
			if (!paid)
				Debug.Log("STORE: purchase of " + id + " failed: " + (product == null ? "unknown product" : "payment declined"));
			done(paid ? product : null);
		}

		/// <summary>For tests only: the next purchase of a known product is paid.</summary>
		public static void ApproveNextPurchase()
		{
			approveNext = true;
		}
	}
}
