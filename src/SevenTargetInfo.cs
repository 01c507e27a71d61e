/*
 * Wraps one of two server record types. Each constructor sets only its own backing field, so only
 * the properties over that field give meaningful results.
 */
using st.net;

public class SevenTargetInfo
{
	protected NetBase.seven_day_target_rewards_list serverData;

	protected NetBase.seven_day_target_info_list everyData;

	public int SevenID
	{
		get
		{
			return (int)this.serverData.rewards_id;
		}
	}

	public int TargetNum
	{
		get
		{
			return (int)this.serverData.rewards_num;
		}
	}

	public bool HasReceive
	{
		get
		{
			// Only state 1 counts as received.
			return this.serverData.rewards_state == 1u;
		}
	}

	public int EveryTargetID
	{
		get
		{
			return (int)this.everyData.target_id;
		}
	}

	public int EveryTargetNum
	{
		get
		{
			return (int)this.everyData.target_num;
		}
	}

	public bool EveryTargetState
	{
		get
		{
			return this.everyData.target_state == 1u;
		}
	}

	public SevenTargetInfo(NetBase.seven_day_target_rewards_list _serverData)
	{
		this.serverData = _serverData;
	}

	public SevenTargetInfo(NetBase.seven_day_target_info_list _serverData)
	{
		this.everyData = _serverData;
	}
}
