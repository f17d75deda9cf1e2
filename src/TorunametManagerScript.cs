/*
 * Keeps one tournament manager alive across scene loads, only in tournament mode, and on creation
 * picks a random opponent other than the player's team.
 */
using UnityEngine;
using System.Collections;

public class TorunametManagerScript : MonoBehaviour
{
	public static int depthOfTournament = 3;
	private static TorunametManagerScript mInstance;
	private ArrayList arrayOfTeams;
	public int tournamentProgressStatus = 1;

	/// <summary>
	/// Returns null, with a log message, until an Awake has stored the first instance.
	/// </summary>
	public static TorunametManagerScript instance {
		get {
			if (mInstance == null) {
				Debug.Log ("Instance is null");
			}
			return mInstance;
		}
	}

	public void Awake ()
	{

		// Outside tournament mode the object removes itself before touching the singleton.
		if (!ControllerScript.isTorunament) {
			Destroy (gameObject);
			return;
		}

		if (mInstance == null) {
			mInstance = this;
			arrayOfTeams = new ArrayList ();
			Debug.Log ("DontDestroyOnLoad");
			DontDestroyOnLoad (gameObject); // DONT DESTROY ON LOAD 

			selectRandomTeamsForTournament ();
		} else {
			Debug.Log ("DESTROY");
			Destroy (gameObject);
		}
	}

	void Start ()
	{
	
	}

	void Update ()
	{
	
	}

	public void selectRandomTeamsForTournament ()
	{
		string[] teams = ControllerScript.getArrayOfTeams ();
		// The integer form of Random.Range excludes its upper bound, so only indices 0 to 3 can be
		// drawn; a team already picked or equal to the player's triggers another draw.
		int index = UnityEngine.Random.Range (0, 4);
		string team = teams [index];
		if (!arrayOfTeams.Contains (team) && !team.Equals(GameConstants.mySelectedTeam)) {
			arrayOfTeams.Add (team);
			ControllerScript.team2 = team;
			Debug.Log (GameConstants.mySelectedTeam + " VS "+ControllerScript.team2);
		} else {
			selectRandomTeamsForTournament ();
		}
	}
}
