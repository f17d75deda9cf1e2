/// <summary>
/// Holds the current game mode as one static value, starting at VERSUS.
/// </summary>
public class GameModeManager
{
	public enum GameMode { VERSUS, KNOCKOUT, TOURNAMENT, TRAINING }

	public static GameMode mode = GameMode.VERSUS;
}
