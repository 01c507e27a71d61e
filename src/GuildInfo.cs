/*
 * Keeps the local player's view of their guild: a GuildData snapshot plus member, building,
 * donation, dungeon, spoils, ranking and team tables. Callers push fresh server results through
 * the Update/Updata methods, which replace the held reference wholesale rather than merging, and
 * UI code reads through the properties and Get lookups. The player's position, set from the member
 * table or directly, selects the authority record fetched from ConfigMng. Most scalar properties
 * read through serverData, so they reflect a change only after UpdateServerData receives the new
 * GuildData.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildInfo : ActorInfo
{
	protected AuthorityRef authorityRefData;

	protected string notice;
	protected GuildMemPosition myPosition;
	protected List<GuildMemberData> newMemberList;
	//公会帮会数据
	protected FDictionary guildMemberDic;
	protected FDictionary guildBuildingDic;
	protected List<GuildBuildingData> donateRecordList;
	protected FDictionary guildDungeonDic;
	protected FDictionary guildSpoilsDic;
	protected List<GuildDungeonData> damageList;
	protected List<GuildDungeonData> stateList;
	protected FDictionary guildNewDungeonDic;
	//公会副本数据 
	protected FDictionary dungeonPlayerDic;
	/// <summary>
	/// Starts with an empty GuildData, so the scalar properties return defaults before the first
	/// server update.
	/// </summary>
	public GuildInfo() : this(new GuildData()) { }

	/// <summary>
	/// Every table starts empty rather than null, so lookups and list reads work before any update
	/// arrives.
	/// </summary>
	public GuildInfo(GuildData _data)
    {
        notice = string.Empty;
        myPosition = GuildMemPosition.MEMBER;
        newMemberList = new List<GuildMemberData>();
        guildMemberDic = new FDictionary();
        guildBuildingDic = new FDictionary();
        donateRecordList = new List<GuildBuildingData>();
        guildDungeonDic = new FDictionary();
        guildSpoilsDic = new FDictionary();
        damageList = new List<GuildDungeonData>();
        stateList = new List<GuildDungeonData>();
        guildNewDungeonDic = new FDictionary();
        dungeonPlayerDic = new FDictionary();
        serverData = _data;
	}
	/// <summary>
	/// Wraps the inherited serverData_ field; the as-cast gives null if that field holds something
	/// other than a GuildData.
	/// </summary>
	protected GuildData serverData
	{
		get
		{
			return serverData_ as GuildData;
		}
		set
		{
			serverData_ = value;
		}
	}
	//=============数据操作接口=================
    public void UpdateServerData(GuildData _data)
	{
		serverData = _data;
	}

	/// <summary>
	/// Also derives myPosition: the table must contain an entry keyed by the main player's
	/// ServerInstanceID holding a GuildMemberData, since its memberPosition is read directly.
	/// </summary>
	public void UpdateGuildMember(FDictionary data)
	{
		guildMemberDic = data;

		GuildMemberData gmd = guildMemberDic[GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID] as GuildMemberData;
		myPosition = gmd.memberPosition;
	}

	/// <summary>
	/// Stores the caller's list itself, not a copy, so later edits by the caller show through
	/// NewMemberList; the other Update methods below keep references the same way.
	/// </summary>
	public void UpdateNewMember(List<GuildMemberData> data)
	{
		newMemberList = data;
	}

	public void UpdataBuilding(FDictionary data)
	{
		guildBuildingDic = data;
	}

	public void UpdataDonateRecord(List<GuildBuildingData> data)
	{
		donateRecordList = data;
	}

	public void UpdataDungeonList(FDictionary data)
	{
		guildDungeonDic = data;
	}

	public void UpdataSpoils(FDictionary data)
	{
		guildSpoilsDic = data;
	}

	public void UpdataDamage(List<GuildDungeonData> data)
	{
		damageList = data;
	}

	public void UpdataState(List<GuildDungeonData> data)
	{
		stateList = data;
	}

	/// <summary>
	/// Sets the position from a raw server number, replacing the one derived in UpdateGuildMember;
	/// later authority reads follow it.
	/// </summary>
	public void UpdatePosition(int _pos)
	{
		myPosition = (GuildMemPosition)_pos;
	}

	public void UpdateNotice(string _notice)
	{
		notice = _notice;
	}

	public void UpdataNewDungeonList(FDictionary data)
	{
		guildNewDungeonDic = data;
	}

	public void UpdataDungeonPlayer(FDictionary data)
	{
		dungeonPlayerDic = data;
	}
	//=============数据操作接口=================

	public AuthorityRef AuthorityRefData
	{
		// Looked up fresh on each read from the current position, so it tracks changes made by
		// UpdatePosition and UpdateGuildMember.
		get
		{
			return ConfigMng.Instance.GetAuthority((int)MyPosition);
		}
	}

    //=============属性接口======================
    public int GuildId
    {
        get
        {
            return serverData.guildId;
        }
    }
    public string GuildName
    {
        get
        {
            return serverData.guildName;
        }
    }
    public string ChairmanName
    {
        get
        {
            return serverData.presidentName;
        }
    }
    public int GuildRes
    {
        get
        {
            return serverData.totalRes;
        }
    }
    public int GuildExp
    {
        get
        {
            return serverData.guildExp;
        }
    }
    public int MemberNum
    {
        get
        {
            return serverData.memberAmount;
        }
    }
    public int GuildLv
    {
        get
        {
            return serverData.guildLevel;
        }
    }
    public int GuildRank
    {
        get
        {
            return serverData.guildRank;
        }
    }
    public bool GuildState
    {
        get
        {
            return serverData.guildState;
        }
    }
    public string Notice
    {
        get
        {
            return notice;
        }
    }
    public int DonateTime
    {
        get
        {
            return serverData.donateTime;
        }
    }
    public GuildMemPosition MyPosition
    {
        get
        {
            return myPosition;
        }
    }
    //新人
    public List<GuildMemberData> NewMemberList
    {
        get
        {
            return newMemberList;
        }
    }
    //成员
    public FDictionary GuildMemberDic
    {
        get
        {
            return guildMemberDic;
        }
    }
    //建筑
    public GuildBuildingData GetGuildBuildingDic(int _id)
    {
        if (guildBuildingDic.ContainsKey(_id))
            return guildBuildingDic[_id] as GuildBuildingData;
        else
            return null;
    }
    //建筑捐献记录
    public List<GuildBuildingData> DonateRecordList
    {
        get
        {
            return donateRecordList;
        }
    }
    //副本 
    public GuildDungeonData GetGuildDungeonDic(int _id)
    {
        if (guildDungeonDic.ContainsKey(_id))
            return guildDungeonDic[_id] as GuildDungeonData;
        else
            return null;
    }
    //副本战利品
    public st.net.NetBase.guild_trophy_list GetGuildSpoils(int _sceneID, int _itemID)
    {
        if (guildSpoilsDic.ContainsKey(_sceneID))
        {
            GuildDungeonData data = guildSpoilsDic[_sceneID] as GuildDungeonData;

            for (int i = 0; i < data.spoilsList.Count; i++)
            {
                if (data.spoilsList[i].item_id == _itemID)
                    return data.spoilsList[i];
            }
        }
        return null;
    }
    //排名
    public List<GuildDungeonData> DamageList
    {
        get
        {
            return damageList;
        }
    }
    //状态
    public List<GuildDungeonData> StateList
    {
        get
        {
            return stateList;
        }
    }

    //公会权限
    public AuthorityRef Authority
    {
        // Same lookup as AuthorityRefData, reading the field directly.
        get { return ConfigMng.Instance.GetAuthority((int)myPosition); }
    }

    //皓月，战气 
    public GuildNewDungeonData GetGuildNewDungeonDic(int _indexID)
    {
        if (guildNewDungeonDic.ContainsKey(_indexID))
            return guildNewDungeonDic[_indexID] as GuildNewDungeonData;
        else
            return null;
    }

    //皓月，战气 
    public FDictionary DungeonPlayerDic
    {
        get
        {
            return dungeonPlayerDic;
        }
    }
    //=============属性接口======================
}
