/*
 * One record type shared by several guild dungeon messages: open state and progress, trophy lists,
 * damage ranking rows and entry-permission rows. Each constructor fills only the fields its
 * message carries; name and spoilsList are set first, so fields a message lacks are empty rather
 * than null.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildDungeonData : ActorData
{
	public int dungeonId;
	public int openState;
	public int curPercent;
	public int challengeTimes;
	public int leftTime;
	public bool canEnter;
	public int guildProf;
	public int damageRank;
	public string name;
	public int damage;

	public List<st.net.NetBase.guild_trophy_list> spoilsList;

	public GuildDungeonData()
	{
		name = string.Empty;
		spoilsList = new List<st.net.NetBase.guild_trophy_list>();
	}

	public GuildDungeonData(st.net.NetBase.guild_copy_list _data)
	{
		name = string.Empty;
		spoilsList = new List<st.net.NetBase.guild_trophy_list>();

		dungeonId = (int)_data.scene_id;
		openState = (int)_data.copy_open_state;
		curPercent = (int)_data.progress;
		challengeTimes = (int)_data.challenge_time;
		leftTime = (int)_data.remaining_time;
	}

	public GuildDungeonData(st.net.NetBase.guild_copy_trophy_list _data)
	{
		name = string.Empty;
		spoilsList = new List<st.net.NetBase.guild_trophy_list>();

		dungeonId = (int)_data.scene_id;

		// Copies the entries into the fresh list, so later changes to the message's own list do
		// not alter spoilsList; GuildInfo.GetGuildSpoils searches it by item_id.
		for (int i = 0; i < _data.guild_trophy_list.Count; i++)
		{
			spoilsList.Add(_data.guild_trophy_list[i]);
		}
	}

	public GuildDungeonData(st.net.NetBase.guild_copy_damage_ranking _data)
	{
		name = string.Empty;
		spoilsList = new List<st.net.NetBase.guild_trophy_list>();

		damageRank = (int)_data.ranking;
		name = _data.usr_name;
		damage = (int)_data.damage_num;
	}

	public GuildDungeonData(st.net.NetBase.guild_copy_enter_list _data)
	{
		name = string.Empty;
		spoilsList = new List<st.net.NetBase.guild_trophy_list>();

		dungeonId = (int)_data.scene_id;
		// An enter_state of 1 means enterable; any other value gives false.
		canEnter = _data.enter_state == 1 ? true : false;
		name = _data.usr_name;
		guildProf = (int)_data.prof;
	}
}
