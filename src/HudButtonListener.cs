/*
 * Receives the HUD button callbacks of a match and turns them into static flags on
 * ControllerScript and into the ball's shoot flag. Update runs a sprint energy meter:
 * sprintCounter climbs while sprinting, cuts the sprint off at sprintDuration, drains back
 * afterwards, and sprintSlider shows what is left. The golden shoe toggle bypasses that meter. The
 * snatch button spends StoreItemsManagerScript's snatch count unless the item is unlocked.
 * Purchase dialogs and the pause menu are created from Resources prefabs when needed.
 */
using UnityEngine;

public class HudButtonListener : MonoBehaviour
{
	public Sphere sphere;
	/// <summary>
	/// Energy used so far; a new sprint may start only once this has drained to 0 or below.
	/// </summary>
	private float sprintCounter ;
	private bool isSprintButtonPressed ;
	/// <summary>
	/// With the rates in Update, 100 gives about 3.3 s of sprint (100/30) and 5 s to recharge fully
	/// (100/20).
	/// </summary>
	public float sprintDuration = 100f ;
	public UILabel perfectSnatchCounterLabel ;
	public UISlider sprintSlider ;
	public UISprite sprintButton ;
	public UISprite goldenShoeButton ;
	public UISprite kamcordReplayButton ;
	public UILabel notificationLabel ;

	public GameObject joystickDummyButton;

	void Start ()
	{
		if (GameModeManager.mode == GameModeManager.GameMode.TRAINING) {
			HideHudScoresInTrainingMode ();
		}
	
		if ( perfectSnatchCounterLabel ) {
			perfectSnatchCounterLabel.text = "" + StoreItemsManagerScript.perfectSnatchAvailableCount;
		}
	// With the snatch unlocked the count is never spent, so the label is removed right after being
	// filled.
	if(StoreItemsManagerScript.isPerfectSnatchUnlocked() && perfectSnatchCounterLabel !=null)
	{
		Destroy(perfectSnatchCounterLabel.gameObject);
	}

	kamcordReplayButton.gameObject.SetActive (false) ;

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Rises by 30 per second while held; at 60 fps one frame adds 0.5.
		if (sprintCounter <= sprintDuration && isSprintButtonPressed ) {
				
			sprintCounter += 30.0f * Time.deltaTime ;
			ControllerScript.sprintEnabled = true ;
	
		}

		// Reaching the limit ends the sprint even if the button is still held, and
		// sprintButtonPressed won't restart it until the counter is back to 0.
		if ( sprintCounter >= sprintDuration ) {
			isSprintButtonPressed = false ;
		}
			
		if (sprintCounter > 0 && isSprintButtonPressed == false) {
				sprintCounter -= 20.0f * Time.deltaTime ;
			// While the golden shoe is active sprint stays on, so draining the counter does not
			// switch it off.
			if (!ControllerScript.playerGoldenShoeEnabled)
				ControllerScript.sprintEnabled = false ;
			}
		

		// The slider shows remaining energy: a counter of 0 gives 1, and half of sprintDuration gives 0.5.
		sprintSlider.value = 1 - sprintCounter/sprintDuration ;

		// Holding the A key raises the shoot flag every frame, like the on-screen kick button.
		if (Input.GetKey ("a")) {
			kickButtonPressed() ;
		}

	}
	
	public void replaySkipButtonClicked()
	{
		Debug.Log ("Jordan Pike") ;
	}
	
	public void pauseButtonClicked ()
	{
		// The menu opens only while game time is running.
		if (Time.timeScale > 0)
		{
			Instantiate (Resources.Load ("SubMenus/PauseMenu"));
		
			var uiBG = GameObject.FindGameObjectWithTag("UI"); 
			if(uiBG!=null)
			{
				AdConstants.currentState = AdConstants.States.OnPause;
				GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			}
		}

	}
	
	public void passButtonPressed ()
	{
		
		ControllerScript.playerPassEnabled = true ;
				
		
	}
	public void passButtonReleased ()
	{
	}
	
	public void kickButtonPressed ()
	{
		sphere.GetComponent<Sphere> ().pressiPhoneShootButton = true;
		Debug.Log ("----->>>   kickButtonPressed");


	}
	
	public void kickButtonReleased ()
	{

		sphere.GetComponent<Sphere> ().pressiPhoneShootButton = false;
		Debug.Log ("----->>>   kickButtonReleased");

		// A kick is requested only when a PlayerTeam1 player holds the ball; otherwise only the
		// shoot flag is cleared.
		if (sphere.owner != null && sphere.owner.tag == "PlayerTeam1")
		{
			ControllerScript.playerKickEnabled = true;
		}
		
			
		
	}

	public void sprintButtonPressed()
	{
		// With the golden shoe active, sprint is switched on directly and the energy counter is
		// left untouched.
		if(ControllerScript.playerGoldenShoeEnabled)
		{
			ControllerScript.sprintEnabled = true ;
		}

		else if(sprintCounter <= 0)
	{
		isSprintButtonPressed = true ;

	}
	}
	
	public void sprintButtonReleased()
	{

		if(ControllerScript.playerGoldenShoeEnabled)
		{
			ControllerScript.sprintEnabled = false ;
		}else
		{

		isSprintButtonPressed = false ;

		}

	}


	public void goldenShoeButtonPressed()
	{
		// The sprite name doubles as the toggle state: goldenShoeNormal means off, so a press
		// turns it on, and any other name turns it off.
		if (goldenShoeButton.spriteName == "goldenShoeNormal") 
		{
			// Without the unlock the toggle stays off and the purchase dialog opens instead.
			if (StoreItemsManagerScript.isUnlimitedEnergyUnlocked())
			{
				goldenShoeButton.spriteName = "goldenShoePressed";
				goldenShoeButton.GetComponent<UIButton>().normalSprite = "goldenShoePressed";
				goldenShoeButton.GetComponent<UIButton>().pressedSprite = "goldenShoePressed";
				
				sprintButton.spriteName = "goldenButton";
				sprintButton.GetComponent<UIButton>().normalSprite= "goldenButton";
				sprintButton.GetComponent<UIButton>().pressedSprite="goldenButton";
				
				ControllerScript.playerGoldenShoeEnabled = true;
			}
			else
			{
				Instantiate (Resources.Load ("SubMenus/UnlimitedEnergyDialog"));
			}
			
		}
		else {  
			goldenShoeButton.spriteName = "goldenShoeNormal";
			goldenShoeButton.GetComponent<UIButton>().normalSprite = "goldenShoeNormal";
			goldenShoeButton.GetComponent<UIButton>().pressedSprite = "goldenShoeNormal";

			sprintButton.spriteName = "normalButton";
			sprintButton.GetComponent<UIButton>().normalSprite = "normalButton";
			sprintButton.GetComponent<UIButton>().pressedSprite = "normalButton";
					
			ControllerScript.playerGoldenShoeEnabled = false;
				
		}
	}


	public void snatchButtonClicked()
	{
		// Snatching is refused while a PlayerTeam1 player owns the ball.
		if (sphere.owner && sphere.owner.gameObject.tag == "PlayerTeam1") 
		{
			return;
		}


		// Unlocked snatches are free; otherwise one is spent, e.g. 3 becomes 2 and the label shows
		// 2; at 0 the purchase dialog opens and no snatch is set.
		if( StoreItemsManagerScript.isPerfectSnatchUnlocked() )
		{
			ControllerScript.playerForceSnatchEnabled = true;
		}else if( StoreItemsManagerScript.perfectSnatchAvailableCount > 0  )
		{
			StoreItemsManagerScript.perfectSnatchAvailableCount--;

			if ( perfectSnatchCounterLabel ) 
			{
				perfectSnatchCounterLabel.text = "" + StoreItemsManagerScript.perfectSnatchAvailableCount;
			}

			ControllerScript.playerForceSnatchEnabled = true;


		}else{
			Instantiate (Resources.Load ("SubMenus/PerfectSnatchDialog"));
		}
		Debug.Log ("Enable Snatch");
			
	}

	void HideHudScoresInTrainingMode()
	{
		GameObject hudScores = GameObject.FindGameObjectWithTag ("HudScores");
		
		if (hudScores != null) 
		{
			hudScores.SetActive(false);
		}
	}


	public void showKamcordReplay ()
	{
	}


	public void showReplayButton() 
	{
		kamcordReplayButton.gameObject.SetActive (true) ;
	}
	public void hideReplayButton() 
	{
		kamcordReplayButton.gameObject.SetActive (false) ;
	}



	public void showNotificationLabelForText( string text , float animationDuration )
	{
		notificationLabel.text = text ;

		// Scales the label to full size over animationDuration, ignoring Time.timeScale so it also
		// runs while paused, then calls hideNotificationLabel on this object.
		iTween.ScaleTo( notificationLabel.gameObject , iTween.Hash("x", 1 , "y", 1 , "z", 1 , "Time" , animationDuration , "oncomplete" , "hideNotificationLabel" , "oncompletetarget" , gameObject ,"ignoretimescale" , true ));
	}


	public void hideNotificationLabel()
	{

		// Waits one second, then shrinks the label to zero over 0.2 s.
		iTween.ScaleTo( notificationLabel.gameObject , iTween.Hash("x", 0 , "y", 0 , "z", 0 , "Time" , 0.2f,"ignoretimescale" , true ,"delay", 1f));

	}

	public void joystickDummyButtonClicked()
	{
		joystickDummyButton.SetActive (false);
	}

	
}
