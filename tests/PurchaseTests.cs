/*
 * Checks the store menu, the shop dialogs and the rate dialog: what opens and closes, how time
 * scale and ads react, and that products unlock only when a paid answer arrives. The buy buttons
 * reach a store that never answers paid. Paid results therefore come from PaidPurchase or
 * AnswerPaid, which invoke the billing manager's static event field directly. Dialogs open through
 * OpenDialog, with a callback that wires the listener's body object.
 */
using UnityEngine;
using Xunit;
using static GameScene;

public class PurchaseTests : GameTest
{
	/// <summary>
	/// The body starts inactive and becomes the store's menu widget, so the test can see the store
	/// activate it when shown. The coins label lives on the same body.
	/// </summary>
	static StoreMenuListener OpenStore()
	{
		return OpenDialog<StoreMenuListener>("StoreMenu(Clone)", (store, body) => {
			body.SetActive(false);
			store.menuItemsWidget = body;
			store.coinsCounter = body.AddComponent<UILabel>();
		});
	}

	static ShopDialogListener OpenShop(string dialog)
	{
		return OpenDialog<ShopDialogListener>(dialog, (shop, body) => shop.alertBoxBody = body);
	}

	/// <summary>
	/// Subscribes first, because raising the event before that would reach no handler from this
	/// test.
	/// </summary>
	static void PaidPurchase(GameBillingManager.SuccessfullPurchaseEvent handler, string key)
	{
		GameBillingManager.itemPurchaseSuccessfullEvent += handler;
		AnswerPaid("itemPurchaseSuccessfullEvent", key);
	}

	[Fact]
	public void StoreShowsItsMenuAndSellsOnlyWhatIsPaidFor()
	{
		StoreMenuListener store = OpenStore();
		Assert.True(store.menuItemsWidget.activeSelf);
		Assert.Equal(0f, store.menuItemsWidget.transform.localScale.x);
		Frames(0.6f);
		Assert.Equal(1f, store.menuItemsWidget.transform.localScale.x);

		store.Coins100ButtonClicked();
		store.Coins300ButtonClicked();
		store.Coins500ButtonClicked();
		store.RemoveAdsButtonClicked();
		store.UnlimitedEnergyButtonClicked();
		Assert.Equal(0, GameConstants.getCoins());
		Assert.True(AdConstants.shoudDisplayAds());
		Assert.False(StoreItemsManagerScript.isUnlimitedEnergyUnlocked());

		PaidPurchase(store.inappPurcahseComplete, GameConstants.INAPPKEY_COINS_100);
		PaidPurchase(store.inappPurcahseComplete, GameConstants.INAPPKEY_COINS_300);
		PaidPurchase(store.inappPurcahseComplete, GameConstants.INAPPKEY_COINS_500);
		// 900 is 100 + 300 + 500, so each paid answer credits its key once, even though the
		// handler is added again before each answer.
		Assert.Equal(900, GameConstants.getCoins());
		Assert.Equal("900", store.coinsCounter.text);
		PaidPurchase(store.inappPurcahseComplete, GameConstants.INAPPKEY_REMOVE_ADS);
		Assert.False(AdConstants.shoudDisplayAds());
		PaidPurchase(store.inappPurcahseComplete, GameConstants.INAPPKEY_UNLIMITED_ENERGY);
		Assert.True(StoreItemsManagerScript.isUnlimitedEnergyUnlocked());
	}

	[Fact]
	public void RestoreUnlocksEachProductInTheList()
	{
		StoreMenuListener store = OpenStore();
		store.restorePurchasesButtonClicked();
		Assert.False(StoreItemsManagerScript.isUnlimitedEnergyUnlocked());

		// The restore answer carries several keys joined by commas, and each one unlocks its own
		// product.
		AnswerPaid("itemRestoreSuccessfullEvent", string.Join(",", GameConstants.INAPPKEY_UNLIMITED_ENERGY, GameConstants.INAPPKEY_REMOVE_ADS,
			GameConstants.INAPPKEY_BIRMINGHAM_STADIUM, GameConstants.INAPPKEY_OLDHAM_STADIUM));
		Assert.True(StoreItemsManagerScript.isUnlimitedEnergyUnlocked());
		Assert.False(AdConstants.shoudDisplayAds());
		// The two stadium keys show up as the PlayerPrefs flags stadium2 and stadium3.
		Assert.Equal(1, PlayerPrefs.GetInt("stadium2"));
		Assert.Equal(1, PlayerPrefs.GetInt("stadium3"));
	}

	[Theory]
	[InlineData(MenuManager.MenuState.SELECTION_MENU, "SelectionMenu")]
	[InlineData(MenuManager.MenuState.HUD_MENU, null)]
	[InlineData(MenuManager.MenuState.MAIN_MENU, "MainMenu")]
	[InlineData(MenuManager.MenuState.KNOCKOUT_MENU, "KnockoutLevelsMenu")]
	[InlineData(MenuManager.MenuState.TEAM_SELECTION_MENU, "TeamSelectMenu")]
	[InlineData(MenuManager.MenuState.TOURNAMENT_MENU, "TournamentLevelsMenu")]
	[InlineData(MenuManager.MenuState.VERSUS_MENU, "VersusMenu")]
	[InlineData(MenuManager.MenuState.STADIUM_SELECTION_MENU, "StadiumSelectMenu")]
	public void BackReturnsToThePreviousMenu(MenuManager.MenuState previous, string menu)
	{
		BuildUi();
		// Back swaps the two states: previous becomes current, and TEAM_SELECTION_MENU becomes
		// previous.
		MenuManager.state = MenuManager.MenuState.TEAM_SELECTION_MENU;
		MenuManager.previousState = previous;
		OpenStore().BackButtonClicked();
		Assert.False(IsOpen("StoreMenu(Clone)"));
		Assert.Equal(previous, MenuManager.state);
		Assert.Equal(MenuManager.MenuState.TEAM_SELECTION_MENU, MenuManager.previousState);
		// HUD_MENU has no menu to reopen, so nothing is checked for it.
		if (menu != null)
			Assert.True(IsOpen(menu + "(Clone)"));
		// Only a return to the main menu shows an interstitial.
		Assert.Equal(previous == MenuManager.MenuState.MAIN_MENU, Printed.Contains("Chartboost interstitial shown"));
	}

	[Fact]
	public void ShopDialogPopsInPausesAndResumesWhenClosed()
	{
		ShopDialogListener shop = OpenShop("RemoveBreakTimeVideoDialog(Clone)");
		Assert.Equal(0f, shop.alertBoxBody.transform.localScale.x);
		Frames(0.7f);
		Assert.Equal(1f, shop.alertBoxBody.transform.localScale.x);
		// The game stays paused while the dialog is open. Closing it resumes play and, for this
		// dialog, opens the summary menu.
		Assert.Equal(0f, Time.timeScale);

		shop.closeDialogButtonClicked();
		Assert.False(IsOpen("RemoveBreakTimeVideoDialog(Clone)"));
		Assert.True(IsOpen("SummaryMenu(Clone)"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Theory]
	[InlineData("UnlimitedEnergyDialog(Clone)")]
	[InlineData("RemoveAdsDialog(Clone)")]
	[InlineData("RemoveBreakTimeVideoDialog(Clone)")]
	public void UnpaidShopDialogClosesWithNothingBought(string dialog)
	{
		// Confirming sends an unpaid request, so the dialog just closes, with no summary menu and
		// nothing unlocked.
		OpenShop(dialog).confirmPurchaseButtonClicked();
		Assert.False(IsOpen(dialog));
		Assert.False(IsOpen("SummaryMenu(Clone)"));
		Assert.True(AdConstants.shoudDisplayAds());
		Assert.False(StoreItemsManagerScript.isUnlimitedEnergyUnlocked());
	}

	[Theory]
	[InlineData("UnlimitedEnergyDialog(Clone)", GameConstants.INAPPKEY_UNLIMITED_ENERGY, true, false)]
	[InlineData("RemoveAdsDialog(Clone)", GameConstants.INAPPKEY_REMOVE_ADS, false, false)]
	[InlineData("RemoveBreakTimeVideoDialog(Clone)", GameConstants.INAPPKEY_REMOVE_ADS, false, true)]
	public void PaidShopDialogUnlocksItsProductAndCloses(string dialog, string key, bool energy, bool summary)
	{
		ShopDialogListener shop = OpenShop(dialog);
		PaidPurchase(shop.InappPurchaseSuccessfull, key);
		Assert.Equal(energy, StoreItemsManagerScript.isUnlimitedEnergyUnlocked());
		// energy also serves as the expected ads flag. The energy key unlocks energy and leaves
		// ads on, while the remove-ads key turns ads off and unlocks no energy.
		Assert.Equal(energy, AdConstants.shoudDisplayAds());
		Assert.Equal(summary, IsOpen("SummaryMenu(Clone)"));
		Assert.False(IsOpen(dialog));
		// No handler is left on the purchase event once the dialog has closed.
		Assert.Null(BillingHandlers("itemPurchaseSuccessfullEvent"));
	}

	[Fact]
	public void BreakTimeDialogAsksForLevelMenuAdsAndSellsAsItsDialog()
	{
		BuildUi();
		// The break-time listener is mounted on the unlimited-energy dialog object. Opening it
		// moves ads to the levels-menu state and shows an interstitial.
		RemoveBreakTimeVideoDialogListener dialog = OpenDialog<RemoveBreakTimeVideoDialogListener>("UnlimitedEnergyDialog(Clone)", (listener, body) => listener.alertBoxBody = body);
		Assert.Equal(AdConstants.States.OnLevelsMenu, AdConstants.currentState);
		Assert.Contains("Chartboost interstitial shown", Printed);
		Frames(0.7f);
		Assert.Equal(0f, Time.timeScale);

		dialog.confirmPurchaseButtonClicked();
		Assert.False(IsOpen("UnlimitedEnergyDialog(Clone)"));
		Assert.False(StoreItemsManagerScript.isUnlimitedEnergyUnlocked());
		Assert.Equal(1f, Time.timeScale);

		// The same listener, placed on the remove-ads dialog, takes a paid remove-ads answer and
		// closes.
		dialog = OpenDialog<RemoveBreakTimeVideoDialogListener>("RemoveAdsDialog(Clone)", (listener, body) => listener.alertBoxBody = body);
		PaidPurchase(dialog.InappPurchaseSuccessfull, GameConstants.INAPPKEY_REMOVE_ADS);
		Assert.False(AdConstants.shoudDisplayAds());
		Assert.False(IsOpen("RemoveAdsDialog(Clone)"));
	}

	[Fact]
	public void RateNowOpensTheStorePageAndRemembersTheRating()
	{
		// "Later" closes the dialog without opening any page.
		OpenDialog<RateUsMenuListener>("RateUsMenu(Clone)", (listener, body) => { }).LaterButtonClicked();
		Assert.False(IsOpen("RateUsMenu(Clone)"));
		Assert.DoesNotContain("OpenURL", Printed);

		OpenDialog<RateUsMenuListener>("RateUsMenu(Clone)", (listener, body) => { }).RateNowButtonClicked();
		Assert.Contains("OpenURL " + GameConstants.ratepopubUrl, Printed);
		Assert.Equal(1, PlayerPrefs.GetInt("userHasRatedApp"));
		Assert.False(IsOpen("RateUsMenu(Clone)"));
	}
}
