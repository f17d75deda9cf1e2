/*
 * Drives a purchase dialog that scales in, freezes game time and switches the ad manager to the
 * levels-menu state. Its confirm button picks the in-app item from the parent object's name,
 * starts the purchase, and applies the item when the billing event reports success; destroying the
 * dialog restores time.
 */
using UnityEngine;

public class RemoveBreakTimeVideoDialogListener : MonoBehaviour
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
		// Time stops 0.6 seconds after opening, the same length as the scale-in, which ignores
		// time scale and so is unaffected.
		Invoke ("pauseGame", 0.6f);
		GameObject uiObj = GameObject.FindGameObjectWithTag (Tags.UI);
		if (uiObj != null) {
			AdConstants.currentState = AdConstants.States.OnLevelsMenu;
			GameObject.FindGameObjectWithTag (Tags.UI).GetComponent<AdManager> ().ChangeState ();
		}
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
		Destroy (gameObject.transform.parent.gameObject);
	}

	public void confirmPurchaseButtonClicked ()
	{
		// The parent's clone name decides which item is bought; any other name does nothing.
		if (gameObject.transform.parent.gameObject.name == "UnlimitedEnergyDialog(Clone)") {
			GameBillingManager.itemPurchaseSuccessfullEvent += new GameBillingManager.SuccessfullPurchaseEvent(InappPurchaseSuccessfull);
			GameBillingManager.purchase (GameConstants.INAPPKEY_UNLIMITED_ENERGY);
		} else if (gameObject.transform.parent.gameObject.name == "RemoveAdsDialog(Clone)") {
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
		if (itemKey.Equals (GameConstants.INAPPKEY_REMOVE_ADS)) {
			StoreItemsManagerScript.turnOffAds ();
		}
		// A successful purchase destroys the whole root, while the close button removes only the
		// parent.
		Destroy (gameObject.transform.root.gameObject);
	}

	void OnDestroy ()
	{
		Time.timeScale = 1.0f;    // RESUME THE GAME
	}
}
