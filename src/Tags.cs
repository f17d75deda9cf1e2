/// <summary>
/// Holds the tag string that marks the object carrying the ad managers.
/// </summary>
public class Tags
{
	public const string UI = "UI";
}
