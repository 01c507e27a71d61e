/// <summary>
/// 公会相关的服务器消息号，值为对应回包类名的十六进制后缀
/// </summary>
public enum e_ServerToClient_ProtocolDefine
{
	/// <summary>
	/// Each value equals the hex suffix of the packet class named beside it, e.g.
	/// pt_guild_name_d137 is 0xd137, so a new entry's value can be read off its class name.
	/// </summary>
	SMDD_UNION_LIST_BASE_INFO = 0xd111,         //pt_all_guild_list_info_d111
	SMDD_UNION_MEMBER_LIST = 0xd112,            //pt_guild_member_info_d112
	SMDD_UNION_APPLICATION_LIST = 0xd113,       //pt_members_entry_d113
	SMDD_UNION_PUBLIC_INFO = 0xd114,            //pt_guild_commonality_d114
	SMDD_UNION_REQUEST_SUCCESS = 0xd115,        //pt_guild_succeed_d115
	/// <summary>
	/// Prefixes such as SMDD, SMGG, SMSG and SMD are mixed across members; the numeric value, not
	/// the prefix, ties an entry to its packet.
	/// </summary>
	SMGG_INVITE_JOIN_UNION = 0xd119,            //pt_invite_join_guild_d119
	SMSG_UNION_BUILDING_PLIST = 0xd11a,         //pt_guild_building_list_d11a
	SMGG_UNION_DONATIONS_RECORD_PLIST = 0xd11b, //pt_donation_record_list_d11b
	SMGG_UNION_DUNGEONS_PLIST = 0xd11c,         //pt_guild_copy_list_d11c
	SMGG_UNION_DUNGEONS_REWARD_PLIST = 0xd11d,  //pt_guild_copy_trophy_d11d
	SMD_DUNGEONS_STATE_PLIST = 0xd11e,          //pt_guild_copy_enter_d11e
	SMGG_UNION_DUNGEONS_HARM_PLIST = 0xd11f,    //pt_guild_copy_damage_ranking_d11f
	/// <summary>
	/// Values jump from 0xd11f to 0xd137, and no member uses the numbers between.
	/// </summary>
	SMGG_UNION_NAME = 0xd137,                   //pt_guild_name_d137
	SMSG_UNION_NOTICE = 0xd138,                 //pt_guild_notice_d138
	SMGG_UNION_USER_TIP = 0xd141,               //pt_guild_member_verify_d141
	SMGG_OCCUPATION_ID = 0xd171,                //pt_guild_post_d171
	SMDD_UNION_IMPEACH_PRESIDENT = 0xd180,      //pt_guild_impeach_president_d180
	SMDD_RED_PACKET_SURPLUS_TIME = 0xd189,      //pt_red_packet_surplus_time_d189
	/// <summary>
	/// 0xd190 follows 0xd189 in the list but is seven greater, since the suffixes are hex, not
	/// decimal.
	/// </summary>
	SMDD_SEND_RED_PACKET = 0xd190,              //pt_red_packet_rewards_d190
	SMDD_UNION_TEAM_INFO = 0xd191,              //pt_guild_team_copy_info_d191
	SMDD_UNION_ENCRYPT_LIST = 0xd192,           //pt_guild_team_info_d192
	SMDD_SEND_CALL_UPON_BROADCAST = 0xd194,     //pt_guild_call_upon_broadcast_d194
	SMDD_SEND_RED_PACKET_INFO = 0xd196,         //pt_send_red_packet_info_d196
}
