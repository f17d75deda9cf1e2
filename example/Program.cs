/*
 * Builds, in code, the objects that the game's scripts look up, then runs a short session in Main
 * and prints what each step leaves behind. Main sets both teams, builds the ad object, the store
 * kit object and the HUD, and sets a score. It then runs frames around the sprint, snatch, pause
 * and purchase calls. The builders rely on the engine waking a component as soon as it is added to
 * an active object. So the order of tags, components and field assignments decides what each
 * component can see when it wakes. OpenDialog instead holds its listener inactive until the caller
 * has filled its fields.
 */
using System;
using UnityEngine;

/// <summary>
/// What the game's scenes and prefabs hold, built in code as the engine would load them.
/// </summary>
public static class GameScene
{
	// The object tagged "UI": the ad manager and the six ad networks' managers.
	public static AdManager BuildUi()
	{
		GameObject ui = new GameObject("UI");
		// The tag is set before any component is added because AddComponent wakes each one at
		// once. An Awake that searches for the UI tag therefore already finds this object.
		ui.tag = Tags.UI;
		ui.AddComponent<ChartbhoostUIManager>();
		ui.AddComponent<AdmobUIManager>();
		ui.AddComponent<UnityAdUIManager>();
		ui.AddComponent<AdColonyUIManager>();
		ui.AddComponent<PlayHavenUIManger>();
		ui.AddComponent<VungleUIManager>();
		// AdManager is added last, so the six network managers are already on the object when it
		// wakes.
		return ui.AddComponent<AdManager>();
	}

	public static IOS_StoreKitManagerScript BuildStoreKit()
	{
		return new GameObject("IOS_StoreKitManager").AddComponent<IOS_StoreKitManagerScript>();
	}

	// The match HUD: its buttons and widgets, the ball, the team names and the score.
	public static HudButtonListener BuildHud()
	{
		// Main later reaches this object through GameObject.Find("GameState"), so the name has to
		// match.
		new GameObject("GameState").AddComponent<InGameState_Script>();
		GameObject hud = new GameObject("HUD");
		// The listener wakes here, before the fields below are set; they are filled in before its
		// Start, which runs on the first frame.
		HudButtonListener listener = hud.AddComponent<HudButtonListener>();
		listener.sphere = new GameObject("Ball").AddComponent<Sphere>();
		listener.perfectSnatchCounterLabel = Child<UILabel>(hud, "PerfectSnatchCounter");
		listener.sprintSlider = Child<UISlider>(hud, "SprintSlider");
		listener.sprintButton = Button(hud, "SprintButton", "normalButton");
		listener.goldenShoeButton = Button(hud, "GoldenShoeButton", "goldenShoeNormal");
		listener.kamcordReplayButton = Child<UISprite>(hud, "ReplayButton");
		listener.notificationLabel = Child<UILabel>(hud, "NotificationLabel");
		listener.joystickDummyButton = Child<UISprite>(hud, "JoystickDummyButton").gameObject;
		GameObject scores = Child<ScoreHUD>(hud, "Score").gameObject;
		scores.tag = "HudScores";
		scores.AddComponent<UILabel>();
		// Main reads the label text through Find by these exact names ("Team1Name", "Score",
		// "Team2Name").
		Child<HudScript>(scores, "Team1Name").gameObject.AddComponent<UILabel>();
		Child<HudScript>(scores, "Team2Name").gameObject.AddComponent<UILabel>();
		return listener;
	}

	static UISprite Button(GameObject parent, string name, string sprite)
	{
		UISprite button = Child<UISprite>(parent, name);
		button.spriteName = sprite;
		button.gameObject.AddComponent<UIButton>();
		return button;
	}

	public static T Child<T>(GameObject parent, string name) where T : Component, new()
	{
		GameObject child = new GameObject(name);
		// The parent is set before the component is added, so the child's activity follows the
		// parent's: under an inactive parent, the component's Awake waits until the parent
		// activates.
		child.transform.parent = parent.transform;
		return child.AddComponent<T>();
	}

	// Frames of a tenth of a second.
	public static void Frames(float seconds)
	{
		// The 0.001 margin absorbs float drift: ten additions of 0.1 can land just below 1, which
		// without the margin would run an eleventh frame. Frames(2f) runs 20 frames, and
		// Frames(0f) runs none.
		for (float t = 0f; t < seconds - 0.001f; t += 0.1f)
			Engine.RunFrame(0.1f);
	}

	// A menu or dialog prefab: its root, a body, and the listener beside it, which wakes once
	// its fields are filled in, as the prefab's would.
	public static T OpenDialog<T>(string rootName, Action<T, GameObject> fill) where T : MonoBehaviour, new()
	{
		GameObject root = new GameObject(rootName);
		GameObject body = new GameObject("Body");
		body.transform.parent = root.transform;
		GameObject holder = new GameObject("Listener");
		// The holder starts inactive, so AddComponent does not wake the listener until fill has
		// set its fields.
		holder.SetActive(false);
		holder.transform.parent = root.transform;
		T listener = holder.AddComponent<T>();
		fill(listener, body);
		// Activating the holder now wakes the listener, with the body already attached to the root
		// beside it.
		holder.SetActive(true);
		return listener;
	}
}

public static class Program
{
	public static void Main()
	{
		// Both teams are set before the HUD is built and the first frame runs.
		GameConstants.mySelectedTeam = "Birmingham";
		ControllerScript.team2 = "Oldham";
		GameScene.BuildUi();
		GameScene.BuildStoreKit();
		HudButtonListener hud = GameScene.BuildHud();
		// The score is set before the first frame.
		GameObject.Find("GameState").GetComponent<InGameState_Script>().score_local = 2;
		// This first frame runs Start and then Update on every awoken behaviour.
		Engine.RunFrame(0.1f);
		Console.WriteLine("HUD: " + GameObject.Find("Team1Name").GetComponent<UILabel>().text + " " + GameObject.Find("Score").GetComponent<UILabel>().text + " " + GameObject.Find("Team2Name").GetComponent<UILabel>().text);

		hud.sprintButtonPressed();
		GameScene.Frames(2f);
		Console.WriteLine("Sprinting for 2 s: sprint " + ControllerScript.sprintEnabled + ", meter " + hud.sprintSlider.value);
		hud.sprintButtonReleased();
		GameScene.Frames(1f);
		Console.WriteLine("Released for 1 s: sprint " + ControllerScript.sprintEnabled + ", meter " + hud.sprintSlider.value);

		hud.snatchButtonClicked();
		Console.WriteLine("Snatch: " + ControllerScript.playerForceSnatchEnabled + ", charges left " + hud.perfectSnatchCounterLabel.text);

		Console.WriteLine("Pause:");
		hud.pauseButtonClicked();
		// "PauseMenu(Clone)" is the name that Instantiate gives a copy of a prefab named
		// "PauseMenu".
		Console.WriteLine("Pause menu open: " + (GameObject.Find("PauseMenu(Clone)") != null));

		Console.WriteLine("Store: buying 100 coins");
		StoreMenuListener store = GameScene.OpenDialog<StoreMenuListener>("StoreMenu(Clone)", (listener, body) => {
			listener.menuItemsWidget = body;
			listener.coinsCounter = body.AddComponent<UILabel>();
		});
		store.Coins100ButtonClicked();
		Console.WriteLine("Coins: " + GameConstants.getCoins());

		Console.WriteLine("StoreKit: buying Remove Ads");
		// The handler is attached before the purchase in case the answer arrives during the call.
		IOS_StoreKitManagerScript.itemPurchaseCompleteEvent += key => Console.WriteLine("StoreKit answered with key '" + key + "'");
		IOS_StoreKitManagerScript.PurchaseItem(GameConstants.INAPPKEY_REMOVE_ADS);
	}
}
