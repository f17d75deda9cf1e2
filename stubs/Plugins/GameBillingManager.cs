// Stand-in for the store's billing service. It takes no money, so it answers unpaid: a purchase
// answers at once with an empty key, and a restore with an empty list, nothing being owned.
using UnityEngine;

public class GameBillingManager
{
	public delegate void SuccessfullPurchaseEvent (string itemKey);
	public static event SuccessfullPurchaseEvent itemPurchaseSuccessfullEvent;

	public delegate void SuccessfullRestoreEvent (string itemsID);
	public static event SuccessfullRestoreEvent itemRestoreSuccessfullEvent;

	public static void purchase (string key)
	{
		Debug.Log ("Billing: " + key + " not paid");
		if (itemPurchaseSuccessfullEvent != null)
			itemPurchaseSuccessfullEvent (string.Empty);
	}

	public static void UpdateStoreData ()
	{
		Debug.Log ("Billing: nothing to restore");
		if (itemRestoreSuccessfullEvent != null)
			itemRestoreSuccessfullEvent (string.Empty);
	}
}
