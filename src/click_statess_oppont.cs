/// <summary>
/// Slide states for the opponent's flag, the counterpart of click_statess_player.
/// </summary>
public enum click_statess_oppont
{
	Default,
	up,
	down,
	up_d,
	down_d
}
