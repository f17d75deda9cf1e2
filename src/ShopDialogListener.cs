/*
 * Runs the same pause-on-open purchase dialog for the unlimited-energy, remove-ads and
 * break-time-video dialogs, told apart by the parent object's name. The break-time dialog also
 * sells ad removal and, whether closed or bought, opens the summary menu in its place. Destroying
 * the dialog resumes time and drops its billing handler.
 */
using UnityEngine;

public class ShopDialogListener : MonoBehaviour
{

	public GameObject alertBoxBody;

	void Awake ()
	{

		iTween.ScaleFrom (alertBoxBody, iTween.Hash (
												"x", 0,
												"y", 0,
												"z", 0,
												"Time", 0.6f,
												"ignoretimescale", true));
		Invoke ("pauseGame", 0.6f);

	}

	void Start ()
	{
	}

	void pauseGame ()
	{
		Time.timeScale = 0.0f;    // PAUSE THE GAME

	}

	public void closeDialogButtonClicked ()
	{
		// Closing the break-time dialog still moves on to the summary menu, so the flow continues
		// without a purchase.
		if (gameObject.transform.parent.gameObject.name == "RemoveBreakTimeVideoDialog(Clone)") {
			Instantiate (Resources.Load ("Menus/SummaryMenu"));
		}
		Destroy (gameObject.transform.parent.gameObject);
	}

	public void confirmPurchaseButtonClicked ()
	{
		if (gameObject.transform.parent.gameObject.name == "UnlimitedEnergyDialog(Clone)") {
			GameBillingManager.itemPurchaseSuccessfullEvent += new GameBillingManager.SuccessfullPurchaseEvent(InappPurchaseSuccessfull);
			GameBillingManager.purchase (GameConstants.INAPPKEY_UNLIMITED_ENERGY);
		} else if (gameObject.transform.parent.gameObject.name == "RemoveAdsDialog(Clone)") {
			GameBillingManager.itemPurchaseSuccessfullEvent += new GameBillingManager.SuccessfullPurchaseEvent(InappPurchaseSuccessfull);
			GameBillingManager.purchase (GameConstants.INAPPKEY_REMOVE_ADS);
		} else if (gameObject.transform.parent.gameObject.name == "RemoveBreakTimeVideoDialog(Clone)") {
			GameBillingManager.itemPurchaseSuccessfullEvent += new GameBillingManager.SuccessfullPurchaseEvent(InappPurchaseSuccessfull);
			GameBillingManager.purchase (GameConstants.INAPPKEY_REMOVE_ADS);
		}

	}

	public void InappPurchaseSuccessfull (string itemKey)
	{
		Debug.Log ("InAppSuccessfull KEY " + itemKey);
		if (itemKey.Equals (GameConstants.INAPPKEY_UNLIMITED_ENERGY)) {
			StoreItemsManagerScript.unlockUnlimitedEnergy ();
		}
		// Ad removal is applied only for the two dialogs that sell it; for example, a remove-ads
		// key reaching the unlimited-energy dialog changes nothing but still closes it.
		if (itemKey.Equals (GameConstants.INAPPKEY_REMOVE_ADS) && gameObject.transform.parent.gameObject.name == "RemoveBreakTimeVideoDialog(Clone)") {
			StoreItemsManagerScript.turnOffAds ();
			Instantiate (Resources.Load ("Menus/SummaryMenu"));
		} 
		if (itemKey.Equals (GameConstants.INAPPKEY_REMOVE_ADS) && gameObject.transform.parent.gameObject.name == "RemoveAdsDialog(Clone)") {
			StoreItemsManagerScript.turnOffAds ();
		} 

		Destroy (gameObject.transform.root.gameObject);
	}

	void OnDestroy ()
	{
		Time.timeScale = 1.0f;    // RESUME THE GAME
		// Removing a fresh delegate works because delegates match by target and method, so this
		// handler stops receiving events once the dialog is gone.
		GameBillingManager.itemPurchaseSuccessfullEvent -= new GameBillingManager.SuccessfullPurchaseEvent (InappPurchaseSuccessfull);
	}
}
