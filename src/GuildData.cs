/*
 * Client-side snapshot of one guild, filled from one of two server message types that carry
 * different field sets; GuildInfo reads it through its properties.
 */
using UnityEngine;

public class GuildData : ActorData
{
	public int guildId;
	public string guildName = string.Empty;
	public int guildCamp;
	public string presidentName = string.Empty;
	public int guildLevel;
	public int memberAmount;
	public int state;
	public int guildExp;
	public int totalRes;
	public int guildRank;
	public int donateTime;
	public int totalHornor;
	public bool guildState;

	public GuildData()
	{

	}

	/// <summary>
	/// Fills the list-view fields; guildExp, totalRes and donateTime are not in this message and
	/// stay 0.
	/// </summary>
	public GuildData(st.net.NetBase.guild_info_list info)
	{
		guildId = (int)info.guild_id;
		guildName = info.guild_name;
		guildCamp = (int)info.guild_camp;
		guildLevel = (int)info.guild_level;
		presidentName = info.president_name;
		memberAmount = (int)info.member_amount;
		state = (int)info.req_state;
		guildRank = (int)info.guild_ranking;
		totalHornor = (int)info.total_honor;
		guildState = info.guild_state == 1 ? true : false;
	}

	/// <summary>
	/// Fills the detail fields; guildCamp, state and totalHornor stay 0. A guild_state of 1 maps to
	/// true, any other value to false.
	/// </summary>
	public GuildData(pt_guild_commonality_d114 info)
	{
		guildId = info.guild_id;
		guildName = info.guild_name;
		presidentName = info.president_name;
		guildLevel = info.lev;
		memberAmount = info.member_amount;
		guildExp = info.guild_exp;
		totalRes = info.guild_resource;
		guildRank = info.guild_ranking;
		donateTime = info.donation_times;
		guildState = info.guild_state == 1 ? true : false;
	}
}
