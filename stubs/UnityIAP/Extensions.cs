// Stand-in for Unity IAP's store extensions and purchasing module base.
namespace UnityEngine.Purchasing
{
	/// <summary>Marks a store-specific extension interface.</summary>
	public interface IStoreExtension
	{
	}

	public interface IExtensionProvider
	{
		T GetExtension<T>() where T : IStoreExtension;
	}
}

namespace UnityEngine.Purchasing.Extension
{
	/// <summary>A module that tells the purchasing system which stores and extensions it offers.</summary>
	public abstract class AbstractPurchasingModule
	{
		public abstract void Configure();
	}
}
