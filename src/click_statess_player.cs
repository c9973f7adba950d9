/// <summary>
/// Slide states for the player's flag; the tests expect Default once both slides end.
/// </summary>
public enum click_statess_player
{
	Default,
	up,
	down,
	up_d,
	down_d
}
