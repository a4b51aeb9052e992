using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// The platform store's front for the game: asks the store for the products it sells and buys them.
/// A purchase answers its callback with the product when it is paid, or with null when it failed.
/// </summary>
public class IAPManager : MonoBehaviour
{
	public static IAPManager instance;

	/// <summary>The product ids the game sells (diamond packs and services).</summary>
	public List<string> skus = new List<string>();

	void Awake()
	{
		instance = this;
		StandInStore.Initialize(UniversalPurchasingModule.Instance(), skus);
	}

	public Product GetProduct(string sku)
	{
		return StandInStore.GetProduct(sku);
	}

	public void Purchase(string sku, Action<Product> done)
	{
		Debug.Log("IAP: purchasing " + sku);
		StandInStore.Purchase(sku, done);
	}
}
