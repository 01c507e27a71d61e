/*
 * Holds either a guild building's level and experience or one donation record, depending on which
 * server message type builds it; fields a message does not carry keep their defaults, with both
 * strings empty rather than null.
 */
using UnityEngine;

public class GuildBuildingData : ActorData
{
	public int buildingID;
	public int buildingLv;
	public int exp;
	public string memberName;
	public string recordTime;
	public int num;

	public GuildBuildingData()
	{
		memberName = string.Empty;
		recordTime = string.Empty;
	}

	public GuildBuildingData(st.net.NetBase.guild_building_list info)
	{
		memberName = string.Empty;
		recordTime = string.Empty;

		buildingID = (int)info.building_id;
		buildingLv = (int)info.building_lev;
		exp = (int)info.building_exp;
	}

	public GuildBuildingData(st.net.NetBase.donation_record_list info)
	{
		memberName = string.Empty;
		recordTime = string.Empty;

		memberName = info.donation_subscriber;
		recordTime = TimeStamp.TimeToChineseString((int)info.donation_time);
		num = (int)info.building_num;
	}
}
