/// <summary>
/// Reward claim states, including advance-reward variants and an already-claimed state.
/// </summary>
public enum RewardState
{
	CanGet,
	CanGetAdvanceReward,
	CannotGet,
	CannotGetAdvanceReward,
	IsGoted,
}
