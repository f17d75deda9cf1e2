/*
 * Drives the in-game HUD through its button handlers and checks the resulting static game flags,
 * slider values, labels and opened dialogs. Each test builds the HUD with StartedHud, sets statics
 * or PlayerPrefs before that when the HUD must read them while starting, then advances time with
 * Frames or Engine.RunFrame and asserts. The later tests check smaller scene components (shield
 * sprite, tackle animation, tournament manager) on the same empty scene. GameTest puts back any
 * statics these tests set.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static GameScene;

public class HudTests : GameTest
{
	/// <summary>
	/// Runs one 0.1 s frame after building, so every test sees the HUD after its first update
	/// rather than straight from BuildHud.
	/// </summary>
	HudButtonListener StartedHud()
	{
		HudButtonListener hud = BuildHud();
		Engine.RunFrame(0.1f);
		return hud;
	}

	[Fact]
	public void SprintFillsTheMeterWhileHeldEndsAtItsDurationAndRestartsOnlyOnceDrained()
	{
		HudButtonListener hud = StartedHud();
		hud.sprintButtonPressed();
		Frames(1f);
		Assert.True(ControllerScript.sprintEnabled);
		// Holding sprint through Frames(1f) leaves the slider at 0.7. The next checks show it
		// refilling by 0.1 per Frames(0.5f): 0.7 to 0.8 while released, then 0.8 to 0.9.
		Assert.Equal(0.7f, hud.sprintSlider.value, 3);

		hud.sprintButtonReleased();
		Frames(0.5f);
		Assert.False(ControllerScript.sprintEnabled);
		Assert.Equal(0.8f, hud.sprintSlider.value, 3);

		// Pressing again while the slider is at 0.8 does not turn sprint back on, yet the meter
		// keeps refilling.
		hud.sprintButtonPressed();
		Frames(0.5f);
		Assert.False(ControllerScript.sprintEnabled);
		Assert.Equal(0.9f, hud.sprintSlider.value, 3);

		Frames(1f);
		// After another Frames(1f) the press succeeds. Even with sprintDuration at 30, sprint is
		// expected to be off 1.3 s after this press.
		hud.sprintDuration = 30f;
		hud.sprintButtonPressed();
		Frames(0.5f);
		Assert.True(ControllerScript.sprintEnabled);
		Frames(0.8f);
		Assert.False(ControllerScript.sprintEnabled);
	}

	[Fact]
	public void GoldenShoeTogglesOnlyWhenOwnedAndLetsSprintBypassTheMeter()
	{
		HudButtonListener hud = StartedHud();
		hud.sprintButtonPressed();
		Frames(1f);
		hud.sprintButtonReleased();
		hud.goldenShoeButtonPressed();
		// Without the unlimited-energy product, the golden shoe only opens the purchase dialog and
		// keeps its normal sprite.
		Assert.True(IsOpen("UnlimitedEnergyDialog(Clone)"));
		Assert.False(ControllerScript.playerGoldenShoeEnabled);
		Assert.Equal("goldenShoeNormal", hud.goldenShoeButton.spriteName);

		StoreItemsManagerScript.unlockUnlimitedEnergy();
		hud.goldenShoeButtonPressed();
		Assert.True(ControllerScript.playerGoldenShoeEnabled);
		Assert.Equal("goldenShoePressed", hud.goldenShoeButton.GetComponent<UIButton>().pressedSprite);
		Assert.Equal("goldenButton", hud.sprintButton.GetComponent<UIButton>().normalSprite);

		hud.sprintButtonPressed();
		Frames(1f);
		Assert.True(ControllerScript.sprintEnabled);
		// With the shoe on, sprint starts although the meter was left at 0.7, and the slider keeps
		// climbing to 0.9 instead of dropping. Releasing ends sprint at once, with no frame run.
		Assert.Equal(0.9f, hud.sprintSlider.value, 3);
		hud.sprintButtonReleased();
		Assert.False(ControllerScript.sprintEnabled);

		// A second press turns the shoe off and restores the normal sprint sprite.
		hud.goldenShoeButtonPressed();
		Assert.False(ControllerScript.playerGoldenShoeEnabled);
		Assert.Equal("normalButton", hud.sprintButton.spriteName);
	}

	[Fact]
	public void SnatchSpendsChargesUntilThePurchasePromptAndIsIgnoredWhileOurTeamHasTheBall()
	{
		HudButtonListener hud = StartedHud();
		Assert.Equal("3", hud.perfectSnatchCounterLabel.text);
		GameObject ourPlayer = new GameObject("Player");
		ourPlayer.tag = "PlayerTeam1";
		// The tag PlayerTeam1 marks the owner as our team, so this click must leave the snatch
		// flag off and the counter at 3.
		hud.sphere.owner = ourPlayer;
		hud.snatchButtonClicked();
		Assert.False(ControllerScript.playerForceSnatchEnabled);

		hud.sphere.owner = null;
		// Three clicks spend the charges from 3 to 0. Only the fourth click, with none left, opens
		// the purchase prompt.
		for (int i = 0; i < 3; i++)
			hud.snatchButtonClicked();
		Assert.True(ControllerScript.playerForceSnatchEnabled);
		Assert.Equal("0", hud.perfectSnatchCounterLabel.text);
		Assert.False(IsOpen("PerfectSnatchDialog(Clone)"));
		hud.snatchButtonClicked();
		Assert.True(IsOpen("PerfectSnatchDialog(Clone)"));
	}

	[Fact]
	public void UnlockedSnatchRemovesTheChargeLabelAndSpendsNothing()
	{
		// Set before StartedHud because the HUD reads the unlock while starting. The counter
		// object is then absent and the available count stays 3.
		PlayerPrefs.SetInt("perfectSnatchUnlocked", 1);
		HudButtonListener hud = StartedHud();
		Assert.False(IsOpen("PerfectSnatchCounter"));
		hud.snatchButtonClicked();
		Assert.True(ControllerScript.playerForceSnatchEnabled);
		Assert.Equal(3, StoreItemsManagerScript.perfectSnatchAvailableCount);
	}

	[Fact]
	public void KickByButtonOrKeyAndPass()
	{
		HudButtonListener hud = StartedHud();
		hud.kickButtonPressed();
		Assert.True(hud.sphere.pressiPhoneShootButton);
		// Released while nobody owns the ball, the kick flag stays off.
		hud.kickButtonReleased();
		Assert.False(hud.sphere.pressiPhoneShootButton);
		Assert.False(ControllerScript.playerKickEnabled);

		GameObject ourPlayer = new GameObject("Player");
		ourPlayer.tag = "PlayerTeam1";
		hud.sphere.owner = ourPlayer;
		// Holding the key "a" for one frame, with our player on the ball, sets the shoot flag just
		// as the button does. The release that follows then enables the kick.
		Input.keysHeld.Add("a");
		Engine.RunFrame(0.1f);
		Assert.True(hud.sphere.pressiPhoneShootButton);
		hud.kickButtonReleased();
		Assert.True(ControllerScript.playerKickEnabled);

		hud.passButtonPressed();
		Assert.True(ControllerScript.playerPassEnabled);
	}

	[Fact]
	public void PauseOpensThePauseMenuWithPauseAdsUnlessAlreadyPaused()
	{
		BuildUi();
		HudButtonListener hud = StartedHud();
		hud.pauseButtonClicked();
		Assert.True(IsOpen("PauseMenu(Clone)"));
		Assert.Equal(AdConstants.States.OnPause, AdConstants.currentState);
		Assert.Contains("Chartboost interstitial shown", Printed);

		Object.Destroy(GameObject.Find("PauseMenu(Clone)"));
		// With timeScale already 0 the game counts as paused, so the click opens no second menu.
		Time.timeScale = 0f;
		hud.pauseButtonClicked();
		Assert.False(IsOpen("PauseMenu(Clone)"));
	}

	[Fact]
	public void NotificationShowsItsTextThenShrinksAfterItsDelayEvenWhilePaused()
	{
		HudButtonListener hud = StartedHud();
		// The time scale stays 0 throughout. The label is still full size after Frames(1.5f) and
		// has shrunk to 0 after 0.3 s more, so the shrink does not wait on scaled time.
		Time.timeScale = 0f;
		hud.showNotificationLabelForText("Goal!", 0.5f);
		Assert.Equal("Goal!", hud.notificationLabel.text);
		Frames(1.5f);
		Assert.Equal(1f, hud.notificationLabel.transform.localScale.x, 2);
		Frames(0.3f);
		Assert.Equal(0f, hud.notificationLabel.transform.localScale.x);
	}

	[Fact]
	public void StartHidesTheReplayButtonAndTrainingHidesTheScores()
	{
		// Training mode is set before start, since the HUD settles at start whether the Score
		// label exists.
		GameModeManager.mode = GameModeManager.GameMode.TRAINING;
		HudButtonListener hud = StartedHud();
		Assert.False(hud.kamcordReplayButton.gameObject.activeSelf);
		Assert.False(IsOpen("Score"));
		hud.showReplayButton();
		Assert.True(hud.kamcordReplayButton.gameObject.activeSelf);
		hud.hideReplayButton();
		Assert.False(hud.kamcordReplayButton.gameObject.activeSelf);
		hud.joystickDummyButtonClicked();
		Assert.False(hud.joystickDummyButton.activeSelf);
	}

	[Fact]
	public void TeamNamesAndScoreShowOnTheHud()
	{
		GameConstants.mySelectedTeam = "Oldham";
		ControllerScript.team2 = "Liverpool";
		StartedHud();
		InGameState_Script game = GameObject.Find("GameState").GetComponent<InGameState_Script>();
		// Scores are written straight into the game state's fields, and the label shows "2 - 1"
		// only after the next frame.
		game.score_local = 2;
		game.score_visiting = 1;
		Engine.RunFrame(0.1f);
		Assert.Equal("Oldham", GameObject.Find("Team1Name").GetComponent<UILabel>().text);
		Assert.Equal("Liverpool", GameObject.Find("Team2Name").GetComponent<UILabel>().text);
		Assert.Equal("2 - 1", GameObject.Find("Score").GetComponent<UILabel>().text);
	}

	[Fact]
	public void ShieldShowsTheStoredTeamsSprite()
	{
		// SetShield reads the PlayerPrefs key named by localOrVisiting. The test expects a sprite
		// named "Shield_" plus the stored team.
		PlayerPrefs.SetString("visitingTeam", "Manchester");
		GameObject shield = new GameObject("Shield");
		SpriteRenderer sprite = shield.AddComponent<SpriteRenderer>();
		shield.AddComponent<SetShield>().localOrVisiting = "visitingTeam";
		Engine.RunFrame(0.1f);
		Assert.Equal("Shield_Manchester", sprite.sprite.name);
	}

	[Fact]
	public void TackleAnimationFollowsRunning()
	{
		GameObject player = new GameObject("Player");
		Animation animation = player.AddComponent<Animation>();
		// The Test component starts "running" on the first frame. Once the animation is stopped,
		// it plays "tackle" on the next frame.
		player.AddComponent<Test>();
		Engine.RunFrame(0.1f);
		Assert.True(animation.IsPlaying("running"));
		animation.Stop();
		Engine.RunFrame(0.1f);
		Assert.True(animation.IsPlaying("tackle"));
	}

	[Fact]
	public void TournamentDrawsDistinctOpponentsOtherThanOursAndKeepsOneManager()
	{
		// While isTorunament is still false, a new manager removes its own object.
		new GameObject("Tournament").AddComponent<TorunametManagerScript>();
		Assert.False(IsOpen("Tournament"));

		ControllerScript.isTorunament = true;
		GameConstants.mySelectedTeam = "Oldham";
		TorunametManagerScript tournament = new GameObject("Tournament").AddComponent<TorunametManagerScript>();
		// A second manager created while one exists removes its own object and leaves instance
		// pointing at the first.
		new GameObject("Second").AddComponent<TorunametManagerScript>();
		Assert.False(IsOpen("Second"));
		Assert.Same(tournament, TorunametManagerScript.instance);

		string[] opponents = new string[3];
		// The first opponent is the one drawn when the manager was created. Two more draws must
		// give three different teams, none of them our own.
		for (int i = 0; i < 3; i++) {
			if (i > 0)
				tournament.selectRandomTeamsForTournament();
			opponents[i] = ControllerScript.team2;
		}
		Assert.Equal(3, opponents.Distinct().Count());
		Assert.All(opponents, team => Assert.Contains(team, ControllerScript.getArrayOfTeams().Where(t => t != "Oldham")));
	}
}
