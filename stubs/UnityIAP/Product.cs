// Stand-in for Unity IAP's Product and ProductMetadata: a store's item with its price as the store gives it.
namespace UnityEngine.Purchasing
{
	public class ProductMetadata
	{
		public readonly string localizedPriceString;
		public readonly decimal localizedPrice;

		public ProductMetadata(string priceString, decimal price)
		{
			localizedPriceString = priceString;
			localizedPrice = price;
		}
	}

	public class Product
	{
		public readonly string id;
		public readonly ProductMetadata metadata;

		public Product(string id, ProductMetadata metadata)
		{
			this.id = id;
			this.metadata = metadata;
		}
	}
}
