/*
 * Carries either a per-scene wave count or one team member row, depending on the constructing
 * message; unset fields keep defaults, and name may stay null.
 */
using UnityEngine;

public class GuildNewDungeonData : ActorData
{
	public int indexId;
	public int killNum;
	public ulong uid;
	public int playerProf;
	public string name;
	public int gs;
	public int lev;
	public bool state;
	public int post;
	public int crudState;

	public GuildNewDungeonData()
	{

	}

	public GuildNewDungeonData(st.net.NetBase.guild_team_copy_list _data)
	{
		indexId = (int)_data.scene_id;
		killNum = (int)_data.wave_number;
	}

	public GuildNewDungeonData(st.net.NetBase.guild_team_list _data)
	{
		uid = _data.uid;
		playerProf = (int)_data.prof;
		name = _data.name;
		gs = (int)_data.gs;
		lev = (int)_data.lev;
		// A state of 1 maps to true, other values to false.
		state = _data.state == 1 ? true : false;
		post = (int)_data.post;
		crudState = (int)_data.crud_state;
	}
}
