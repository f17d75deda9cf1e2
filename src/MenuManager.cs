using UnityEngine;

/// <summary>
/// Which menu is open and which was open before it.
/// </summary>
public class MenuManager
{
	public enum MenuState { MAIN_MENU, SELECTION_MENU, HUD_MENU, KNOCKOUT_MENU, TEAM_SELECTION_MENU, TOURNAMENT_MENU, VERSUS_MENU, STADIUM_SELECTION_MENU }

	public static MenuState state = MenuState.MAIN_MENU;
	public static MenuState previousState = MenuState.MAIN_MENU;

	// Shows the widget and pops it in, as the dialogs do.
	public static void setVisibleAnimated(GameObject widget)
	{
		widget.SetActive(true);
		iTween.ScaleFrom(widget, iTween.Hash("x", 0, "y", 0, "z", 0, "Time", 0.6f, "ignoretimescale", true));
	}
}
