/*
 * Fills a team-name label once at start, choosing the text by the object's name; objects with any
 * other name are left as they are.
 */
using UnityEngine;

public class HudScript : MonoBehaviour 
{
	// Use this for initialization
	private void Start () 
	{
		if (gameObject.name == "Team1Name") 
		{
			gameObject.GetComponent<UILabel>().text = GameConstants.mySelectedTeam;
		}
		else if (gameObject.name == "Team2Name")
		{
			gameObject.GetComponent<UILabel>().text = ControllerScript.team2;
		}
	}

	private void OnClick () 
	{
	}
}
