using UnityEngine;

/// <summary>
/// What the player owns from the store, kept in PlayerPrefs, and the free snatch charges.
/// </summary>
public class StoreItemsManagerScript : MonoBehaviour
{
	public static int perfectSnatchAvailableCount = 3;

	public static bool isPerfectSnatchUnlocked()
	{
		return PlayerPrefs.GetInt("perfectSnatchUnlocked") == 1;
	}

	public static bool isUnlimitedEnergyUnlocked()
	{
		return PlayerPrefs.GetInt("unlimitedEnergyUnlocked") == 1;
	}

	public static void unlockUnlimitedEnergy()
	{
		PlayerPrefs.SetInt("unlimitedEnergyUnlocked", 1);
	}

	// AdConstants.shoudDisplayAds reads this.
	public static void turnOffAds()
	{
		PlayerPrefs.SetInt("adsTurnedOff", 1);
	}
}
