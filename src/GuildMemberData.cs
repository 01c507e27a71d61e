/*
 * Describes a guild member or a join applicant, built from one of two server message types.
 */
using UnityEngine;

public class GuildMemberData : ActorData
{
	public ulong memberID;
	public int memberLv;
	public string memberName = string.Empty;
	public GuildMemPosition memberPosition = GuildMemPosition.MEMBER;
	public int donate;
	public int recentTime;
	public bool isFriend;
	public bool isOnline;
	public int newMemberProf;

	public GuildMemberData()
	{

	}

	public GuildMemberData(st.net.NetBase.guild_member_list info)
	{
		memberID = info.member_id;
		memberLv = (int)info.memberlevel;
		memberName = info.member_name;
		memberPosition = (GuildMemPosition)info.member_post;
		donate = (int)info.contribution;
		recentTime = (int)info.recentOnlineTime;
		// A state value of 1 means true; anything else gives false.
		isFriend = info.friends_state == 1 ? true : false;
		isOnline = info.online_state == 1 ? true : false;
	}

	/// <summary>
	/// Only id, level, name and prof are set; memberPosition keeps its MEMBER default and the flags
	/// stay false.
	/// </summary>
	public GuildMemberData(st.net.NetBase.guild_members_entry_list info)
	{
		memberID = info.uid;
		memberLv = (int)info.lev;
		memberName = info.name;
		newMemberProf = (int)info.prof;
	}
}
