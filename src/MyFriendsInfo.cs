/*
 * Wraps the server's relationship messages for recommended players, friends, enemies, history
 * entries and the blacklist. A MyFriendsInfo wraps one such message and exposes its fields through
 * read-only properties. The ActorData subclasses instead copy a message's fields once, at
 * construction. Both turn the numeric state and thumb_up flags into bools by comparing with 1, and
 * cast the other numeric fields to int or to the HistoryState enum. History timestamps are turned
 * into text by TimeStamp.TimeToString.
 */
using UnityEngine;
using st.net.NetBase;
using st.net;


/// <summary>
/// Each instance holds exactly one category, chosen by the constructor overload used; the other
/// four server fields stay null.
/// </summary>
public class MyFriendsInfo
{
    //服务器发过来的数据
    protected relation_info serverRecommendFriends;     //推荐好友数据
    protected friends_info serverFriendsData;           //好友数据
    protected enemy_info serverEnemyData;               //仇人数据
    protected history_info_list serverHistoryData;      //历史信息数据
    protected blacklist_list serverBlackList;           //黑名单数据

    public MyFriendsInfo(relation_info _serverData)
    {
        // On null input the error is only logged and the field stays null, so every getter of that
        // category will throw a NullReferenceException when read.
        if (_serverData == null)
        {
            Debug.LogError("服务端推荐的好友数据为空");
            return;
        }
        serverRecommendFriends = _serverData;
    }
    public MyFriendsInfo(friends_info _serverData)
    {
        if (_serverData == null)
        {
            Debug.LogError("服务端好友数据为空");
            return;
        }
        serverFriendsData = _serverData;
    }

    public MyFriendsInfo(enemy_info _serverData)
    {
        if (_serverData == null)
        {
            Debug.LogError("服务端仇人数据为空");
            return;
        }
        serverEnemyData = _serverData;
    }

    public MyFriendsInfo(history_info_list _serverData)
    {
        if (_serverData == null)
        {
            Debug.LogError("服务端历史信息数据为空");
            return;
        }
        serverHistoryData = _serverData;
    }
    public MyFriendsInfo(blacklist_list _serverData)
    {
        if (_serverData == null)
        {
            Debug.LogError("服务端黑名单数据为空");
            return;
        }
        serverBlackList = _serverData;
    }

    //推荐好友ID
    public ulong RecommendFriendsID
    {
        // Each getter group reads only its own field, so reading for example FriendsName on an
        // instance built from enemy_info dereferences null.
        get { return serverRecommendFriends.uid; }
    }
    //推荐好友名称
    public string RecommendFriendsName
    {
        get { return serverRecommendFriends.name; }
    }
    //推荐好友等级
    public int RecommendFriendsLev
    {
        // In the default unchecked context a level above 2147483647 would wrap to a negative int
        // here; the ActorData classes keep the level as uint.
        get { return (int)serverRecommendFriends.lev; }
    }
    //推荐好友阵营
    public int RecommendFriendsCamp
    {
        get { return (int)serverRecommendFriends.camp; }
    }
    //推荐好友职业
    public int RecommendFriendsProp
    {
        get { return (int)serverRecommendFriends.prof; }
    }

    public ulong FriendsID
    {
        get { return serverFriendsData.uid; }
    }
    //好友名称
    public string FriendsName
    {
        get { return serverFriendsData.name; }
    }
    //好友等级
    public int FriendsLev
    {
        get { return (int)serverFriendsData.lev; }
    }
    //好友阵营
    public int FriendsCamp
    {
        get { return (int)serverFriendsData.camp; }
    }
    //好友职业
    public int FriendsProp
    {
        get { return (int)serverFriendsData.prof; }
    }
    //好友是否在线
    public bool FriendsState
    {
        get
        {
            // Only exactly 1 means online; 0, 2 or any other value reads as false.
            return serverFriendsData.state == 1;
        }
    }
    //好友是否允许赞
    public bool FriendsPraise
    {
        get
        {
            // Same rule as the online flag: only 1 means praise is allowed.
            return serverFriendsData.thumb_up == 1;
        }
    }
    //好友当前的赞次数
    public int FriendsPraiseNum
    {
        get { return (int)serverFriendsData.by_thumb_up; }
    }
    //好友当前所在地图ID
    public int FriendsSceneID
    {
        get { return (int)serverFriendsData.scene_id; }
    }
    public ulong EnemyID
    {
        get { return serverEnemyData.uid; }
    }
    //仇恨好友名称
    public string EnemyName
    {
        get { return serverEnemyData.name; }
    }
    //仇恨好友等级
    public int EnemyLev
    {
        get { return (int)serverEnemyData.lev; }
    }
    //仇恨好友阵营
    public int EnemyCamp
    {
        get { return (int)serverEnemyData.camp; }
    }
    //仇恨好友职业
    public int EnemyProp
    {
        get { return (int)serverEnemyData.prof; }
    }
    //仇恨好友地图ID
    public int EnemySceneID
    {
        get { return (int)serverEnemyData.scene_id; }
    }
    //仇恨好友状态
    public bool EnemyState
    {
        get
        {
            return serverEnemyData.state == 1;
        }
    }
    //历史信息时间戳
    public string HistoryTime
    {
        get
        {
            // The raw time is narrowed to int and formatted again on every read; HistoryData
            // formats it once in its constructor.
            return TimeStamp.TimeToString((int)serverHistoryData.time);
        }
    }
    //历史信息状态
    public HistoryState HistoryState
    {
        // The enum cast does not validate, so an unknown history_sort yields a HistoryState value
        // with no named member.
        get { return (HistoryState)serverHistoryData.history_sort; }
    }
    //历史信息名称
    public string HistoryName
    {
        get { return serverHistoryData.object_name; }
    }

    public ulong BlackListID
    {
        get { return serverBlackList.blacklist_uid; }
    }

    //黑名单名称
    public string BlackListName
    {
        get { return serverBlackList.blacklist_name; }
    }
    //黑名单等级
    public int BlackListLev
    {
        get { return (int)serverBlackList.blacklist_lev; }
    }
    //黑名单职业
    public int BlackListProp
    {
        get { return (int)serverBlackList.blacklist_prof; }
    }
}

/// <summary>
/// Snapshot of a friends_info taken at construction; unlike MyFriendsInfo there is no null check,
/// so a null argument throws immediately.
/// </summary>
public class FriendsData:ActorData
{
    // 好友ID
    public ulong friendsID;
    //好友名称
    public string friendsName;
    //好友等级
    public uint friendsLev;
    //好友阵营
    public int friendsCamp;
    //好友职业
    public int friendsProp;
    //好友是否在线
    public bool friendsState;
    //好友是否允许赞
    public bool friendsPraise;
    //好友当前的赞次数
    public uint friendsPraiseNum;
    //好友当前所在地图ID
    public int friendsSceneID;

    public FriendsData(friends_info _info)
    {
        friendsID = _info.uid;
        friendsName = _info.name;
        // Level stays uint here, while MyFriendsInfo exposes it as int.
        friendsLev = _info.lev;
        friendsCamp = (int)_info.camp;
        friendsProp = (int)_info.prof;
        // Same conversion as MyFriendsInfo: only the value 1 becomes true, for both the online
        // flag and the praise flag.
        friendsState = _info.state == 1;
        friendsPraise = _info.thumb_up == 1;
        friendsPraiseNum = _info.by_thumb_up;
        friendsSceneID = (int)_info.scene_id;
    }
}

public class EnemyData : ActorData
{
    //仇恨好友ID
    public ulong enemyID;
    //仇恨好友名称
    public string enemyName;
    //仇恨好友等级
    public uint enemyLev;
    //仇恨好友阵营
    public int enemyCamp;
    //仇恨好友职业
    public int enemyProp;
    //仇恨好友状态
    public bool enemyState;
    //仇恨好友地图ID
    public int enemySceneID;

    /// <summary>
    /// Same copying pattern as FriendsData, but without the praise fields; only state == 1 counts
    /// as online.
    /// </summary>
    public EnemyData(enemy_info _info)
    {
        enemyID = _info.uid;
        enemyName = _info.name;
        enemyLev = _info.lev;
        enemyCamp = (int)_info.camp;
        enemyProp = (int)_info.prof;
        enemyState = _info.state == 1;
        enemySceneID = (int)_info.scene_id;
    }
}

public class BlacklistData : ActorData
{
    //黑名单ID
    public ulong blackListID;
    //黑名单名称
    public string blackListName;
    //黑名单等级
    public uint blackListLev;
    //黑名单职业
    public int blackListProp;

    /// <summary>
    /// Blacklist entries carry no camp or online state, only ID, name, level and profession.
    /// </summary>
    public BlacklistData(blacklist_list _info)
    {
        blackListID = _info.blacklist_uid;
        blackListName = _info.blacklist_name;
        blackListLev = _info.blacklist_lev;
        blackListProp = (int)_info.blacklist_prof;
    }
}

public class HistoryData : ActorData
{
    //历史信息时间戳
    public string historyTime;
    //历史信息名称
    public string historyName;
    //历史信息状态
    public HistoryState historyState;

    public HistoryData(history_info_list _info)
    {
        // Formatted once at construction, so historyTime is a fixed string even if the source
        // message changes later.
        historyTime = TimeStamp.TimeToString((int)_info.time);
        historyName = _info.object_name;
        // The enum cast does not validate: an undefined history_sort is stored as an unnamed
        // HistoryState value.
        historyState = (HistoryState)_info.history_sort;
    }
}

public class RecommendData : ActorData
{
    // 好友ID
    public ulong recommendFriendsID;
    //好友名称
    public string recommendFriendsName;
    //好友等级
    public uint recommendFriendsLev;
    //好友阵营
    public int recommendFriendsCamp;
    //好友职业
    public int recommendFriendsProp;

    /// <summary>
    /// Copies the same identity fields as FriendsData, without the status, praise or scene fields.
    /// </summary>
    public RecommendData(relation_info _info)
    {
        recommendFriendsID = _info.uid;
        recommendFriendsName = _info.name;
        recommendFriendsLev = _info.lev;
        recommendFriendsCamp = (int)_info.camp;
        recommendFriendsProp = (int)_info.prof;
    }
}

public class NpcData : ActorData
{
    /// <summary>
    /// Adds no fields of its own; any state comes from ActorData.
    /// </summary>
    public NpcData()
    { }
}
