/*
 * Protocol class derived from Pt that gathers the player's identity, combat stats, currencies and
 * progression values in one flat record, plus two nested lists for equipment IDs and resource type
 * and value pairs; almost every numeric field is unsigned.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_usr_info_b102 : Pt
	{
		public uint agi;
		public uint atk;
		public uint belle_approve;
		public uint binding_coin;
		public uint blockDownRate;
		public uint blockRate;
		public uint camp;
		/// <summary>
		/// camp_leader is a signed int, unlike the surrounding uint fields, so it can hold negative
		/// values.
		/// </summary>
		public int camp_leader;
		public uint cd;
		public uint create_time;
		public uint cri;
		public uint criDmg;
		public uint cur_hp;
		public uint cur_mp;
		public uint def;
		public uint defIgnore;
		public uint dmgDownRate;
		public uint dmgRate;
		public uint dod;
		/// <summary>
		/// Initialized to an empty list, so a newly built instance never has it null; each element
		/// wraps one equip_id.
		/// </summary>
		public List<pt_usr_info_b102__equip_id_list> equip_id_list = new List<pt_usr_info_b102__equip_id_list>();
		public uint exp;
		public uint fatigue;
		public uint fighting;
		public uint gold;
		public uint guide_code;
		/// <summary>
		/// String fields default to string.Empty, so reading guild_name or name never yields null
		/// on a new instance.
		/// </summary>
		public string guild_name = string.Empty;
		public uint hit;
		public uint honor;
		public uint id;
		public uint justice;
		public uint level;
		public uint limit_hp;
		public uint limit_mp;
		public uint longSuffering;
		public uint military_lev;
		public uint model_clothes;
		public uint money;
		public uint moveSpd;
		public string name = string.Empty;
		public uint paragon_level;
		public uint prof;
		public uint realDmg;
		/// <summary>
		/// Starts empty like equip_id_list; each element pairs a resource_type with its
		/// resource_val.
		/// </summary>
		public List<pt_usr_info_b102__resource_list> resource_list = new List<pt_usr_info_b102__resource_list>();
		public uint spi;
		public uint sta;
		public uint stifle;
		public uint str;
		public uint sum_star;
		public uint tough;
		public uint vip_exp;
		public uint vip_lev;
		public uint wis;
	}
}
