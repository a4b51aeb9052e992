using UnityEngine;

/// <summary>The store's windows: the diamond packs, and the question before an item is bought.</summary>
public partial class Inventory
{
	public GameObject moreDiamondsWindow;
	public UIConfirm verifyPurchase;

	public void ShowMoreDiamond()
	{
		ShowWindow(moreDiamondsWindow);
	}

	/// <summary>Asks whether to trade ask for offer; yes sends CheckPurchase to the store item.</summary>
	public void ShowVerifyPurchase(GameObject store, InvGameItem offer, InvGameItem ask, string description)
	{
		verifyPurchase.label.text = string.Format("Buy {0} {1} for {2} {3}?", offer.stackCount, offer.name, ask.stackCount, ask.name)
			+ (string.IsNullOrEmpty(description) ? "" : "\n" + description);
		verifyPurchase.OnYes = () => {
			verifyPurchase.gameObject.SetActive(false);
			store.SendMessage("CheckPurchase");
		};
		verifyPurchase.OnNo = () => verifyPurchase.gameObject.SetActive(false);
		ShowWindow(verifyPurchase.gameObject);
	}
}
