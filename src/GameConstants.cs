using UnityEngine;

/// <summary>
/// The player's team, the store's product ids and the coin balance.
/// </summary>
public class GameConstants
{
	public static string mySelectedTeam = "";

	// The store page where the player rates the game.
	public static string ratepopubUrl = "https://store.example.com/rate";

	// No id contains another: restore matches them with Contains.
	public const string INAPPKEY_COINS_100 = "coins_100";
	public const string INAPPKEY_COINS_300 = "coins_300";
	public const string INAPPKEY_COINS_500 = "coins_500";
	public const string INAPPKEY_REMOVE_ADS = "remove_ads";
	public const string INAPPKEY_UNLIMITED_ENERGY = "unlimited_energy";
	public const string INAPPKEY_BIRMINGHAM_STADIUM = "birmingham_stadium";
	public const string INAPPKEY_OLDHAM_STADIUM = "oldham_stadium";

	public static int getCoins()
	{
		return PlayerPrefs.GetInt("coins");
	}

	public static void updateCoins(int coins)
	{
		PlayerPrefs.SetInt("coins", coins);
	}
}
