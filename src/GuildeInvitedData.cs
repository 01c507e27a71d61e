/*
 * Holds the inviter name and guild name from a guild invitation; a null message yields empty
 * strings and logs an error instead of throwing.
 */
using UnityEngine;

public class GuildeInvitedData
{
	protected string userName;
	protected string guildeName;

	public GuildeInvitedData(pt_invite_join_guild_d119 _data)
	{
		if (_data != null)
		{
			userName = _data.usr_name;
			guildeName = _data.guild_name;
		}
		else
		{
			userName = string.Empty;
			guildeName = string.Empty;

			Debug.LogError("pt_invite_join_guild_d119拆箱失败");
		}
	}

	public string UserName
	{
		get
		{
			return userName;
		}
	}

	public string GuildeName
	{
		get
		{
			return guildeName;
		}
	}
}
