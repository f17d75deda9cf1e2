using UnityEngine;


public class ScoreHUD : MonoBehaviour
{
	
	private InGameState_Script inGame ;
	// Use this for initialization
	private void Start ()
	{
		inGame = FindObjectOfType(typeof(InGameState_Script)) as InGameState_Script ;
	}
	
	// Update is called once per frame
	private void LateUpdate ()
	{
			// LateUpdate reads scores after this frame's Updates and shows them as, for example,
			// "2 - 1".
			gameObject.GetComponent<UILabel>().text = inGame.score_local + " - " + inGame.score_visiting ;
	}
}
