using UnityEngine;
using UnityEngine.UI;

public class ShieldMenu : MonoBehaviour {
		
	/// <summary>
	/// Public, so each object gets its team name in the Inspector.
	/// </summary>
	public string nameTeam;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
}
