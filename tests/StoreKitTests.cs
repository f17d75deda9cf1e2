/*
 * Checks how the StoreKit manager turns store answers into its purchase and restore events, using
 * recorders subscribed in the constructor.
 */
using UnityEngine;
using Xunit;
using static GameScene;

public class StoreKitTests : GameTest
{
	string purchased, restored;

	public StoreKitTests()
	{
		BuildStoreKit();
		IOS_StoreKitManagerScript.itemPurchaseCompleteEvent += key => purchased = key;
		IOS_StoreKitManagerScript.itemRestoreSuccessfullEvent += key => restored = key;
	}

	[Fact]
	public void PurchaseIsAnsweredUnpaidByTheStore()
	{
		IOS_StoreKitManagerScript.PurchaseItem(GameConstants.INAPPKEY_COINS_100);
		// A failed purchase still raises the purchase event, with an empty key, and logs the key
		// with InAppFailed.
		Assert.Equal(string.Empty, purchased);
		Assert.Contains(GameConstants.INAPPKEY_COINS_100 + " InAppFailed", Printed);
	}

	[Fact]
	public void FailedRestoreIsOnlyLogged()
	{
		IOS_StoreKitManagerScript.RestoreProducts();
		Assert.Contains("RestoreFailed", Printed);
		// A failed restore raises nothing, so the recorder stays null.
		Assert.Null(restored);
	}

	[Fact]
	public void PaidAnswersRaiseTheirEventsWithTheKey()
	{
		GameObject storeKit = GameObject.Find("IOS_StoreKitManager");
		// Paid answers arrive as messages sent by name to the manager's object.
		storeKit.SendMessage("InAppSuccessfull", GameConstants.INAPPKEY_REMOVE_ADS);
		storeKit.SendMessage("RestoreSuccessfull", GameConstants.INAPPKEY_OLDHAM_STADIUM);
		Assert.Equal(GameConstants.INAPPKEY_REMOVE_ADS, purchased);
		Assert.Equal(GameConstants.INAPPKEY_OLDHAM_STADIUM, restored);
	}
}
