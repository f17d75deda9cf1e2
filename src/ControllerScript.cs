using UnityEngine;

/// <summary>
/// The match's controller: the HUD's requests as static flags that the match reads, the opponent
/// and the game's teams.
/// </summary>
public class ControllerScript : MonoBehaviour
{
	public static bool sprintEnabled;
	public static bool playerPassEnabled;
	public static bool playerKickEnabled;
	public static bool playerGoldenShoeEnabled;
	public static bool playerForceSnatchEnabled;

	public static string team2 = "";
	public static bool isTorunament;

	public static string[] getArrayOfTeams()
	{
		return new string[] { "Birmingham", "Oldham", "Manchester", "Liverpool" };
	}

	public static void userHasRatedApp()
	{
		PlayerPrefs.SetInt("userHasRatedApp", 1);
	}

	public static void unlockStadium(string stadium)
	{
		PlayerPrefs.SetInt(stadium, 1);
	}
}
