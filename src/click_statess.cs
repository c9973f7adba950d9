/// <summary>
/// The four arrow buttons: player up, player down, opponent up, opponent down.
/// </summary>
public enum click_statess
{
	p_up,
	p_down,
	op_up,
	op_down
}
