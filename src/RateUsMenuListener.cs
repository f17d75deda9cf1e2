/*
 * Handles the rate prompt: rating opens the store link and records that the user rated, and both
 * buttons remove the prompt.
 */
using UnityEngine;
using UnityEngine.UI;

public class RateUsMenuListener : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	public void RateNowButtonClicked()
	{
		Application.OpenURL (GameConstants.ratepopubUrl);
		ControllerScript.userHasRatedApp();
		Destroy (transform.root.gameObject);
	}

	public void LaterButtonClicked()
	{
		Destroy (transform.root.gameObject);
	}
}
