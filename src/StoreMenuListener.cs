/*
 * Runs the store screen: coin-pack, remove-ads and unlimited-energy buttons start purchases
 * through the billing manager, and a restore button asks it to refresh store data. Results come
 * back through static events that this listener subscribes to just before each request and
 * unsubscribes from when a purchase completes or the screen is destroyed. Purchased coins are
 * added to the saved total and the counter label is refreshed with a bounce. The back button
 * rebuilds whichever menu is recorded as the previous menu state and removes the store.
 */
using UnityEngine;

public class StoreMenuListener : MonoBehaviour {

    /// <summary>
    /// Label showing the saved coin total; when it is left unassigned the refresh is skipped.
    /// </summary>
    public UILabel coinsCounter;
    private int coinsToPurcahse;
    public GameObject menuItemsWidget;
    
    void Awake()
    {
        // Reveals the item widget through the menu manager's animated display as soon as the store
        // is created.
        MenuManager.setVisibleAnimated(menuItemsWidget);
    }
	
	public void BackButtonClicked()
	{
		// The branch is chosen by the state recorded before the store opened; if it matches none
		// of these, the button does nothing and the store stays open.
		if (MenuManager.previousState == MenuManager.MenuState.SELECTION_MENU) {
			Instantiate (Resources.Load ("Menus/SelectionMenu"));
			// Each branch copies the current state into previousState before overwriting state, so
			// the store's own state becomes the new previous one.
			MenuManager.previousState = MenuManager.state;
			MenuManager.state = MenuManager.MenuState.SELECTION_MENU;
			Destroy (this.transform.root.gameObject);
		} else if (MenuManager.previousState == MenuManager.MenuState.HUD_MENU) {
			// Returning to the HUD loads no menu; only the store is removed.
			MenuManager.previousState = MenuManager.state;
			MenuManager.state = MenuManager.MenuState.HUD_MENU;
			Destroy (this.transform.root.gameObject);
			
		} else if (MenuManager.previousState == MenuManager.MenuState.MAIN_MENU) {
			// Ads are told about the main-menu state only when a UI-tagged object exists, since
			// the AdManager is read from it.
			GameObject uiObj = GameObject.FindGameObjectWithTag (Tags.UI);
			if (uiObj != null) {
				AdConstants.currentState = AdConstants.States.OnMainMenu;
				GameObject.FindGameObjectWithTag (Tags.UI).GetComponent<AdManager> ().ChangeState ();
			}
			Instantiate (Resources.Load ("Menus/MainMenu"));
			MenuManager.previousState = MenuManager.state;
            MenuManager.state = MenuManager.MenuState.MAIN_MENU;
			Destroy (this.transform.root.gameObject);
		} else if (MenuManager.previousState == MenuManager.MenuState.KNOCKOUT_MENU) {
			Instantiate (Resources.Load ("Menus/KnockoutLevelsMenu"));
			MenuManager.previousState = MenuManager.state;
			MenuManager.state = MenuManager.MenuState.KNOCKOUT_MENU;
			Destroy (this.transform.root.gameObject);
		} else if (MenuManager.previousState == MenuManager.MenuState.TEAM_SELECTION_MENU) {
			Instantiate (Resources.Load ("Menus/TeamSelectMenu"));
			MenuManager.previousState = MenuManager.state;
			MenuManager.state = MenuManager.MenuState.TEAM_SELECTION_MENU;
			Destroy (this.transform.root.gameObject);
		} else if (MenuManager.previousState == MenuManager.MenuState.TOURNAMENT_MENU) {
			Instantiate (Resources.Load ("Menus/TournamentLevelsMenu"));
            MenuManager.previousState = MenuManager.state;
            MenuManager.state = MenuManager.MenuState.TOURNAMENT_MENU;
			Destroy (this.transform.root.gameObject);
		} else if (MenuManager.previousState == MenuManager.MenuState.VERSUS_MENU) {
			Instantiate (Resources.Load ("Menus/VersusMenu"));
			MenuManager.previousState = MenuManager.state;
			MenuManager.state = MenuManager.MenuState.VERSUS_MENU;
			Destroy (this.transform.root.gameObject);
		}else if (MenuManager.previousState == MenuManager.MenuState.STADIUM_SELECTION_MENU) {
			Instantiate (Resources.Load ("Menus/StadiumSelectMenu"));
			MenuManager.previousState = MenuManager.state;
			MenuManager.state = MenuManager.MenuState.STADIUM_SELECTION_MENU;
			Destroy (this.transform.root.gameObject);
		}


	}
	
	public void Coins100ButtonClicked()
	{
		initiateInappPurcahse(GameConstants.INAPPKEY_COINS_100);
	}
	
	public void Coins300ButtonClicked()
	{
		initiateInappPurcahse(GameConstants.INAPPKEY_COINS_300);
	}
	
	public void Coins500ButtonClicked()
	{
		initiateInappPurcahse(GameConstants.INAPPKEY_COINS_500);
	}
	
	public void RemoveAdsButtonClicked()
	{ 
		initiateInappPurcahse(GameConstants.INAPPKEY_REMOVE_ADS);
	}
	
	public void UnlimitedEnergyButtonClicked()
	{
        initiateInappPurcahse(GameConstants.INAPPKEY_UNLIMITED_ENERGY);
	}

    public void restorePurchasesButtonClicked()
    { 
        // Subscribing first means the restore result reaches restoreSuccessfull.
        GameBillingManager.itemRestoreSuccessfullEvent += new GameBillingManager.SuccessfullRestoreEvent(restoreSuccessfull);
        GameBillingManager.UpdateStoreData ();
    }
	
	private void initiateInappPurcahse(string inAppKey) {
		Debug.Log ("inapp   2 ");
        // The handler is attached before the purchase call so a completion raised by it reaches
        // inappPurcahseComplete; each call adds one more subscription.
        GameBillingManager.itemPurchaseSuccessfullEvent += new GameBillingManager.SuccessfullPurchaseEvent(inappPurcahseComplete);
		GameBillingManager.purchase (inAppKey);
	}
    
    private void updateCoins()
    {
        if (coinsCounter != null)
        {
            // UPDATE THE USER COINS
            coinsCounter.text = GameConstants.getCoins().ToString();
            // The label starts at twice its size and bounces back to normal over one second.
            iTween.ScaleFrom(coinsCounter.gameObject, iTween.Hash(
                                            "x", 2,
                                            "y", 2,
                                            "z", 2,
                                            "Time", 1,
                                            "EaseType", "easeOutBounce"));
        }
    }

	public void inappPurcahseComplete(string inappKey) {
        Debug.Log ("insapp 3 "+inappKey);
		// An empty key grants nothing but still falls through to the unsubscribes below.
		if (inappKey != string.Empty) {
			Debug.Log ("insapp 8 " + inappKey);
			if (inappKey.Equals (GameConstants.INAPPKEY_COINS_100)) {
				Debug.Log ("insapp 9 " + inappKey);
				// For example, a stored total of 250 becomes 350 after the 100-coin pack, and the
				// label then shows 350.
				GameConstants.updateCoins (GameConstants.getCoins () + 100);
				updateCoins ();
			}
			if (inappKey.Equals (GameConstants.INAPPKEY_COINS_300)) {
				GameConstants.updateCoins (GameConstants.getCoins () + 300);
				updateCoins ();
			}
			if (inappKey.Equals (GameConstants.INAPPKEY_COINS_500)) {
				GameConstants.updateCoins (GameConstants.getCoins () + 500);
				updateCoins ();
			}
			if (inappKey.Equals (GameConstants.INAPPKEY_REMOVE_ADS)) {
				StoreItemsManagerScript.turnOffAds ();
			}
			if (inappKey.Equals (GameConstants.INAPPKEY_UNLIMITED_ENERGY)) {
				StoreItemsManagerScript.unlockUnlimitedEnergy ();
			}
		}

        // One subscription is removed per completion, from both the iOS store kit and billing
        // events.
        IOS_StoreKitManagerScript.itemPurchaseCompleteEvent -= new IOS_StoreKitManagerScript.PurchaseCompleteEvent(inappPurcahseComplete);
		GameBillingManager.itemPurchaseSuccessfullEvent -= new GameBillingManager.SuccessfullPurchaseEvent (inappPurcahseComplete);
	}
    
    private void restoreSuccessfull(string itemsID)
    { 
        Debug.Log("restoreSuccessfull -> "+itemsID);
        // Contains is a substring test, so one string listing several restored IDs can unlock
        // several items in a single call.
        if(itemsID.Contains(GameConstants.INAPPKEY_UNLIMITED_ENERGY)) {
            StoreItemsManagerScript.unlockUnlimitedEnergy();
        }
        if(itemsID.Contains(GameConstants.INAPPKEY_REMOVE_ADS)) {
            StoreItemsManagerScript.turnOffAds();
        }
        if (itemsID.Contains(GameConstants.INAPPKEY_BIRMINGHAM_STADIUM))
        {
            // The two stadium keys map to the fixed names stadium2 and stadium3.
            ControllerScript.unlockStadium("stadium2");
        }
        if (itemsID.Contains(GameConstants.INAPPKEY_OLDHAM_STADIUM))
        {
            ControllerScript.unlockStadium("stadium3");
        }

    }

    private void OnDestroy()
    { 
        // All four handlers are removed so the static events no longer call into this destroyed
        // screen.
        IOS_StoreKitManagerScript.itemRestoreSuccessfullEvent -= new IOS_StoreKitManagerScript.SuccessfullRestoreEvent(restoreSuccessfull);
        IOS_StoreKitManagerScript.itemPurchaseCompleteEvent -= new IOS_StoreKitManagerScript.PurchaseCompleteEvent(inappPurcahseComplete);
		GameBillingManager.itemPurchaseSuccessfullEvent -= new GameBillingManager.SuccessfullPurchaseEvent (inappPurcahseComplete);
		GameBillingManager.itemRestoreSuccessfullEvent -= new GameBillingManager.SuccessfullRestoreEvent (restoreSuccessfull);
    }

}
