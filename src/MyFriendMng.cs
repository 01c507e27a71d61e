/*
 * Keeps a client-side copy of the player's friend, recommendation, enemy, praise-history and
 * blacklist rosters, each held as an FDictionary for lookup plus a List of the same MyFriendsInfo
 * objects in arrival order. CreateNew either builds a new manager or resets the one already in
 * GameCenter.myFriendMng; Init clears every roster, registers three server message handlers and at
 * once asks the server for the friend and blacklist data. The S2C_ handlers rebuild or patch the
 * collections from incoming packets and then raise the matching On...Update action so listeners
 * can refresh. The C2S_ methods only send action packets; local state changes only when a later
 * server packet arrives. Three comparers sort rosters in descending order by state then level, or
 * by history time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using st.net.NetBase;
using st.net;
using XLua;

/// <summary>
/// Each dictionary and its list must change together: list entries are the very objects stored in
/// the dictionary, and removals fetch the object from the dictionary to remove it from the list, so
/// dropping the key first would leave a stale list entry.
/// </summary>
public class MyFriendMng
{

    public MyFriendMng()
    {
    }

    /// <summary>
    /// Keyed by the recommended player's uid cast to int; the whole roster is replaced by every
    /// recommendation packet.
    /// </summary>
    public FDictionary recommendFriendsDic = new FDictionary();//推荐名单字典
    public List<MyFriendsInfo> recommendFriendsList = new List<MyFriendsInfo>();//推荐名单列表
    public Action OnRecommendFriendsUpdate;

    protected FDictionary myFriendsDictionary = new FDictionary();//好友名单字典
    /// <summary>
    /// Receives the freshly built MyFriendsInfo for a uid during an update-mode packet; the same
    /// object is then stored in myFriendsDictionary.
    /// </summary>
    protected FDictionary myFriendsUpdata = new FDictionary();//更新好友列表
    public List<MyFriendsInfo> myFriendsList = new List<MyFriendsInfo>();//好友名单列表
    public Action OnMyFriendsInfoUpdate;
    /// <summary>
    /// Read-only from C#; the getter is hidden from Lua.
    /// </summary>
    public FDictionary MyFriendsDictionary
    {
        [NoToLua]
        get
        {
            return myFriendsDictionary;
        }
    }
    protected FDictionary enemyDictionary = new FDictionary();//仇人名单字典
    protected FDictionary myEnemyUpdata = new FDictionary();//刷新仇人列表
    public List<MyFriendsInfo> myEnemyList = new List<MyFriendsInfo>();//仇人名单列表
    public Action OnMyEnemyInfoUpdate;
    /// <summary>
    /// Keyed by the history entry's time cast to int rather than by a player id.
    /// </summary>
    protected FDictionary historyDictionary = new FDictionary();//世界名人榜历史记录字典
    public List<MyFriendsInfo> historyList = new List<MyFriendsInfo>();//世界标杆人物名单列表
    public Action OnHistoryInfoUpdate;

    protected int myselfPraise = 0;//自己的赞数
    protected int myPraiseNum = 0;//本周剩余点赞次数
    /// <summary>
    /// 1为获取列表，2为删除，3为更新
    /// </summary>
    [System.NonSerialized]
    protected int friendOperationState = 0;
    /// <summary>
    /// Uses the same 1/2/3 codes as friendOperationState and is set from the same packet field.
    /// </summary>
    [System.NonSerialized]
    protected int enemyOperationState = 0;
    [System.NonSerialized]
    protected int historyOperationState = 0;

    public int MyselfPraise
    {
        [NoToLua]
        get
        {
            return myselfPraise;
        }
        set
        {
            myselfPraise = value;
        }
    }

    public int MyPraiseNum
    {
        [NoToLua]
        get
        {
            return myPraiseNum;
        }
        set
        {
            myPraiseNum = value;
        }
    }

    /// <summary>
    /// Set by every friend packet from its add_or_remove value; S2C_GotMyFriendList reads it to
    /// decide whether the listed entries are added, removed or replaced.
    /// </summary>
    public int FriendOperationState
    {
        get
        {
            return friendOperationState;
        }
        set
        {
            friendOperationState = value;
        }
    }

    public int EnemyOperationState
    {
        get
        {
            return enemyOperationState;
        }
        set
        {
            enemyOperationState = value;
        }
    }

    public int HistoryOperationState
    {
        get
        {
            return historyOperationState;
        }
        set
        {
            historyOperationState = value;
        }
    }


    /// <summary>
    /// Keyed by blacklist_uid cast to int; rebuilt in full by each blacklist packet.
    /// </summary>
    protected FDictionary blackListDic = new FDictionary();//黑名单
    public List<MyFriendsInfo> blackList = new List<MyFriendsInfo>();//黑名单列表
    public Action OnBlackListInfoUpdate;

    //======================================================= lua添加 ===============================================
    [NoToLua]
    public static MyFriendMng CreateNew(MainPlayerMng _mng)
    {
        // A null player manager logs an error and yields null, so callers must handle a null
        // result.
        if (_mng == null)
        {
            UnityEngine.Debug.LogError("主角管理类为空，构造MyFriendMng失败，程序：李华");
            return null;
        }
        // An existing manager is reused: UnRegist drops its handlers and data before Init
        // registers them again, so each handler stays registered once and no old roster survives.
        if (GameCenter.myFriendMng == null)
        {
            MyFriendMng sysItemMng = new MyFriendMng();
            sysItemMng.Init(_mng);
            return sysItemMng;
        }
        else
        {
            GameCenter.myFriendMng.UnRegist(_mng);
            GameCenter.myFriendMng.Init(_mng);
            return GameCenter.myFriendMng;
        }

    }
    /// <summary>
    /// Returns null when the id is not a current friend; the stored object is cast back to
    /// MyFriendsInfo.
    /// </summary>
    [NoToLua]
    public MyFriendsInfo GetMyFriendsById(int _id)
    {
        if (myFriendsDictionary.ContainsKey(_id))
            return myFriendsDictionary[_id] as MyFriendsInfo;
        return null;
    }
    //======================================================= lua添加 ===============================================

    /// <summary>
    /// 初始化
    /// </summary>
    [NoToLua]
    private void Init(MainPlayerMng _mng)
    {
        // State is cleared before handlers are registered and requests sent, so replies to the
        // requests below fill empty collections.
        recommendFriendsDic.Clear();
        recommendFriendsList.Clear();

        myFriendsDictionary.Clear();
        myFriendsUpdata.Clear();
        myFriendsList.Clear();

        enemyDictionary.Clear();
        myEnemyUpdata.Clear();
        myEnemyList.Clear();

        historyDictionary.Clear();
        historyList.Clear();
        MyselfPraise = 0;
        MyPraiseNum = 0;

        blackListDic.Clear();
        blackList.Clear();

        // Handlers are registered before the requests go out so the server's replies find a
        // listener.
        MsgHander.Regist(0xd107, S2C_GotMyFriendList);
        MsgHander.Regist(0xd109, S2C_GotRecommendFriends);
        MsgHander.Regist(0xd181, S2C_GotBlackList);
        C2S_RequestFriends(MyFriendActionType.AskForFriends);
        C2S_AskForBalckListData();
    }
    /// <summary>
    /// 清理
    /// </summary>
    [NoToLua]
    private void UnRegist(MainPlayerMng _mng)
    {
        // Unregisters the same three handlers Init registers, then clears the same collections and
        // praise counters Init resets.
        MsgHander.UnRegist(0xd107, S2C_GotMyFriendList);
        MsgHander.UnRegist(0xd109, S2C_GotRecommendFriends);
        MsgHander.UnRegist(0xd181, S2C_GotBlackList);
        recommendFriendsDic.Clear();
        recommendFriendsList.Clear();

        myFriendsDictionary.Clear();
        myFriendsUpdata.Clear();
        myFriendsList.Clear();

        enemyDictionary.Clear();
        myEnemyUpdata.Clear();
        myEnemyList.Clear();

        historyDictionary.Clear();
        historyList.Clear();
        MyselfPraise = 0;
        MyPraiseNum = 0;

        blackListDic.Clear();
        blackList.Clear();
    }

    /// <summary>
    /// 服务器下发推荐名单列表
    /// </summary>
    [NoToLua]
    protected void S2C_GotRecommendFriends(Pt _info)
    {
        // The roster is cleared before the packet is cast, so a packet of another type leaves it
        // empty and raises no update.
        recommendFriendsDic.Clear();
        recommendFriendsList.Clear();

        pt_recommend_friends_list_d109 info = _info as pt_recommend_friends_list_d109;
        int listCount;
        if (info != null)
        {
            listCount = info.relation_info.Count;
            if (listCount > 0)
            {
                for (int i = 0; i < listCount; i++)
                {
                    relation_info recommendFriend = info.relation_info[i];
                    // A uid repeated within one packet keeps its first entry; later duplicates are
                    // skipped.
                    if (!recommendFriendsDic.ContainsKey((int)recommendFriend.uid))
                    {
                        recommendFriendsDic[(int)recommendFriend.uid] = new MyFriendsInfo(recommendFriend);
                        recommendFriendsList.Add(recommendFriendsDic[(int)recommendFriend.uid] as MyFriendsInfo);
                    }
                }
            }

            // Raised for any valid packet, including one with an empty list, so listeners also see
            // the roster being emptied.
            if (OnRecommendFriendsUpdate != null)
            {
                OnRecommendFriendsUpdate();
            }
        }
    }
    /// <summary>
    /// 服务器下发好友名单列表
    /// </summary>
    [NoToLua]
    protected void S2C_GotMyFriendList(Pt _info)
    {
        pt_friends_info_d107 info = _info as pt_friends_info_d107;

        // One add_or_remove value sets the mode for friends, enemies and history alike; for
        // example a value of 2 makes this packet a removal for both friends and enemies.
        MyselfPraise = (int)info.by_thumb_up_num;//自己的人气
        MyPraiseNum = (int)info.thumb_up_num;//剩余点赞次数
        FriendOperationState = (int)info.add_or_remove;//自己的实时状态
        EnemyOperationState = (int)info.add_or_remove;
        HistoryOperationState = (int)info.add_or_remove;

        //好友排行榜刷新
        if (info != null)
        {
            int listCount = info.friends_info.Count;
            if (listCount > 0)
            {
                for (int i = 0; i < listCount; i++)
                {
                    friends_info temp = info.friends_info[i];
                    if (!myFriendsDictionary.ContainsKey((int)temp.uid))
                    {

                        // A new uid enters the dictionary and the list only in mode 1. In modes 2
                        // and 3 it is ignored.
                        if (FriendOperationState == 1)
                        {
                            myFriendsDictionary[(int)temp.uid] = new MyFriendsInfo(temp);
                            myFriendsList.Add(myFriendsDictionary[(int)temp.uid] as MyFriendsInfo);//名单列表刷新
                            // A player who becomes a friend is taken out of the recommendation
                            // roster too, list entry first and key second.
                            if (recommendFriendsDic.Count != 0 && recommendFriendsDic.ContainsKey((int)temp.uid))//添加好友之后需要从推荐名单里面移除
                            {
                                recommendFriendsList.Remove(recommendFriendsDic[(int)temp.uid] as MyFriendsInfo);
                                recommendFriendsDic.Remove((int)temp.uid);
                            }
                        }

                    }
                    else
                    {
                        // Mode 2 removes each listed uid that is already a friend; uids not yet
                        // known were skipped above.
                        if (FriendOperationState == 2)//删除好友
                        {
                            myFriendsList.Remove(myFriendsDictionary[(int)temp.uid] as MyFriendsInfo);
                            myFriendsDictionary.Remove((int)temp.uid);
                        }
                        if (FriendOperationState == 3)//更新好友信息
                        {
                            // The old object leaves the list and the new one is appended, so an
                            // updated friend moves to the end: with list [A, B, C], an update for
                            // A gives [B, C, A'].
                            myFriendsList.Remove(myFriendsDictionary[(int)temp.uid] as MyFriendsInfo);
                            myFriendsUpdata[(int)temp.uid] = new MyFriendsInfo(temp);
                            myFriendsDictionary[(int)temp.uid] = myFriendsUpdata[(int)temp.uid];
                            myFriendsList.Add(myFriendsDictionary[(int)temp.uid] as MyFriendsInfo);
                        }
                    }
                }
                //去除自己
                if (myFriendsDictionary.ContainsKey(GameCenter.mainPlayerMng.MainPlayerInfo.Name))
                {
                    // Drops the entry whose key is the main player's name, list entry first, then
                    // the key.
                    myFriendsList.Remove(myFriendsDictionary[GameCenter.mainPlayerMng.MainPlayerInfo.Name] as MyFriendsInfo);
                    myFriendsDictionary.Remove(GameCenter.mainPlayerMng.MainPlayerInfo.Name);
                }

                // Raised only when the packet lists at least one friend, so a packet with no
                // friend entries leaves listeners unnotified.
                if (OnMyFriendsInfoUpdate != null)
                {
                    OnMyFriendsInfoUpdate();
                }

            }

            //仇人排行榜刷新
            int enemyListCount = info.enemy_info.Count;
            // In mode 1 the enemy roster is replaced wholesale: it is emptied here and refilled
            // from the packet. Mode 2 removes the listed enemies, and any other mode leaves the
            // roster unchanged.
            if (EnemyOperationState == 1)
            {
                enemyDictionary.Clear();
                myEnemyList.Clear();
            }
            if (enemyListCount > 0)
            {
                for (int i = 0; i < enemyListCount; i++)
                {
                    enemy_info temp = info.enemy_info[i];
                    if (EnemyOperationState == 1)
                    {
                        // A uid repeated within one mode-1 packet keeps its first entry.
                        if (!enemyDictionary.ContainsKey((int)temp.uid))
                        {
                            enemyDictionary[(int)temp.uid] = new MyFriendsInfo(temp);
                            myEnemyList.Add(enemyDictionary[(int)temp.uid] as MyFriendsInfo);//仇人列表刷新
                        }

                    }
                    else
                    {
                        if (EnemyOperationState == 2)//删除仇人
                        {
                            if (enemyDictionary.ContainsKey((int)temp.uid))
                            {
                                myEnemyList.Remove(enemyDictionary[(int)temp.uid] as MyFriendsInfo);
                                enemyDictionary.Remove((int)temp.uid);
                            }
                        }
                    }
                }

                //去除自己
                if (enemyDictionary.ContainsKey(GameCenter.mainPlayerMng.MainPlayerInfo.Name))
                {
                    myEnemyList.Remove(enemyDictionary[GameCenter.mainPlayerMng.MainPlayerInfo.Name] as MyFriendsInfo);
                    enemyDictionary.Remove(GameCenter.mainPlayerMng.MainPlayerInfo.Name);
                }

                // Raised only when the packet lists at least one enemy, so a mode-1 packet with no
                // enemies empties the roster without notifying listeners.
                if (OnMyEnemyInfoUpdate != null)
                {
                    OnMyEnemyInfoUpdate();
                }

            }


            //点赞历史记录刷新
            int historyListCount = info.history_info_list.Count;

            if (historyListCount > 0)
            {
                for (int i = 0; i < historyListCount; i++)
                {
                    history_info_list temp = info.history_info_list[i];
                    // The dictionary records a new time in every mode, but only mode 1 adds it to
                    // historyList; because the key then exists, a later mode-1 packet carrying the
                    // same time does not add it to the list.
                    if (!historyDictionary.ContainsKey((int)temp.time))
                    {
                        historyDictionary[(int)temp.time] = new MyFriendsInfo(temp);
                        if (historyOperationState == 1)
                        {
                            historyList.Add(historyDictionary[(int)temp.time] as MyFriendsInfo);//名单列表刷新
                        }
                    }
                }

                //去除自己
                if (historyDictionary.ContainsKey(GameCenter.mainPlayerMng.MainPlayerInfo.Name))
                {
                    historyList.Remove(historyDictionary[GameCenter.mainPlayerMng.MainPlayerInfo.Name] as MyFriendsInfo);
                    historyDictionary.Remove(GameCenter.mainPlayerMng.MainPlayerInfo.Name);
                }

                // Raised only when the packet carries at least one history entry.
                if (OnHistoryInfoUpdate != null)
                {
                    OnHistoryInfoUpdate();
                }
            }
        }
    }

    /// <summary>
    /// 收到服务器发来的黑名单列表
    /// </summary>
    protected void S2C_GotBlackList(Pt _info)
    {
        // Each blacklist packet is a full replacement; the roster is cleared before the cast, as
        // in the recommendation handler.
        blackListDic.Clear();
        blackList.Clear();

        pt_blacklist_info_d181 info = _info as pt_blacklist_info_d181;
        int listCount;
        if (info != null)
        {
            listCount = info.blacklist_list.Count;
            if (listCount > 0)
            {
                for (int i = 0; i < listCount; i++)
                {
                    blacklist_list blackTemp = info.blacklist_list[i];
                    // A uid repeated within one packet keeps its first entry.
                    if (!blackListDic.ContainsKey((int)blackTemp.blacklist_uid))
                    {
                        blackListDic[(int)blackTemp.blacklist_uid] = new MyFriendsInfo(blackTemp);
                        blackList.Add(blackListDic[(int)blackTemp.blacklist_uid] as MyFriendsInfo);
                    }
                }
            }

            // Raised for any valid packet, including an empty one.
            if (OnBlackListInfoUpdate != null)
            {
                OnBlackListInfoUpdate();
            }
        }
    }

    /// <summary>
    /// 向服务器请求好友名单
    /// </summary>
    public void C2S_RequestFriends(MyFriendActionType _type)
    {
        //请求好友名单
        NetMsgMng.SendMsg(new pt_action_d002 { action = (int)_type });
    }

    /// <summary>
    /// 向服务器请求添加好友
    /// </summary>
    /// <param name="_name">好友名字</param>
    public void C2S_RequestAddSearch(string _name)
    {
        // Sends the name with the AskForAddFriend action; the resulting roster change arrives
        // later through the registered handlers.
        NetMsgMng.SendMsg(new pt_action_string_d004 { action = (int)MyFriendActionType.AskForAddFriend, data = _name });
    }

    /// <summary>
    /// 向服务器请求添加好友
    /// </summary>
    /// <param name="_id">好友ID</param>
    public void C2S_RequestAddFriend(ulong _id)
    {
        // Adding by id sends the PlayerIsMyFriends action code with the id as data.
        NetMsgMng.SendMsg(new pt_action_int_d003 { action = (int)MyFriendActionType.PlayerIsMyFriends, data = _id });
    }

    /// <summary>
    /// 向服务器请求移除好友
    /// </summary>
    public void C2S_RequestDelFriend(ulong _id, MyFriendActionType _type)
    {
        //请求移除好友
        NetMsgMng.SendMsg(new pt_action_int_d003 { action = (int)_type, data = _id });
    }
    /// <summary>
    /// 向服务器请求仇人名单
    /// </summary>
    public void C2S_AskEnemyDate()
    {
        //请求仇人名单
        NetMsgMng.SendMsg(new pt_action_d002 { action = (int)MyFriendActionType.AskForEnemy });
    }
    /// <summary>
    /// 向服务器请求按ID拉黑玩家
    /// </summary>
    /// <param name="_id"></param>
    public void C2S_AddBlackListForId(ulong _id)
    {
        // Blocking by id and by name use separate action codes and packet types: an integer packet
        // here, a string packet below.
        NetMsgMng.SendMsg(new pt_action_int_d003 { action = (int)MyFriendActionType.AddBlackList, data = _id });
    }
    /// <summary>
    /// 向服务器请求按名字拉黑玩家
    /// </summary>
    /// <param name="_name"></param>
    public void C2S_AddBlackListForName(string _name)
    {
        NetMsgMng.SendMsg(new pt_action_string_d004 { action = (int)MyFriendActionType.AddBlackListForName, data = _name });
    }
    /// <summary>
    /// 向服务器请求黑名单数据
    /// </summary>
    public void C2S_AskForBalckListData()
    {
        // The reply is handled by S2C_GotBlackList, which rebuilds the blacklist from scratch.
        NetMsgMng.SendMsg(new pt_action_d002 { action = (int)MyFriendActionType.AskForBlackList });
    }
    /// <summary>
    /// 向服务器请求移除黑名单列表中的玩家
    /// </summary>
    public void C2S_DelBlackListForId(ulong _id)
    {
        // The blacklist changes locally only once the server sends a new blacklist packet.
        NetMsgMng.SendMsg(new pt_action_int_d003 { action = (int)MyFriendActionType.DelBlackList, data = _id });
    }
    /// <summary>
    /// 向服务器请求点赞
    /// </summary>
    public void C2S_AskNamePraise(string _name)
    {
        // Logs the name before sending the ThumbUP action with it.
        UnityEngine.Debug.Log("历史记录名字点赞     " + _name);
        NetMsgMng.SendMsg(new pt_action_string_d004 { data = _name, action = (int)MyFriendActionType.ThumbUP });
    }

    //检查玩家是否已经是你的好友
    [NoToLua]
    public bool CheckPlayerIsMyFriends(string _playerName)
    {
        // Linear scan of myFriendsList using exact, case-sensitive string equality; returns on the
        // first match and false for an empty list.
        bool isMyFriends = false;
        for (int i = 0; i < myFriendsList.Count; i++)
        {
            if (_playerName == myFriendsList[i].FriendsName)
            {
                return true;
            }
        }
        return isMyFriends;
    }
    [NoToLua]
    public bool CheckPlayerIsMyFriendsByID(ulong _playerId)
    {
        // Same scan as the name check but compares FriendsID with the given id.
        bool isMyFriends = false;
        for (int i = 0; i < myFriendsList.Count; i++)
        {
            if (_playerId == myFriendsList[i].FriendsID)
            {
                return true;
            }
        }
        return isMyFriends;
    }
    //检查玩家是否已经被拉黑
    [NoToLua]
    public bool CheckPlayerIsBalckListByID(ulong _playerId)
    {
        // Scans blackList by BlackListID; returns false when the blacklist is empty.
        bool isMyBlackFriends = false;
        for (int i = 0; i < blackList.Count; i++)
        {
            if (_playerId == blackList[i].BlackListID)
            {
                return true;
            }
        }
        return isMyBlackFriends;
    }
    //检查玩家是否已经被点赞
    [NoToLua]
    public bool CheckPlayerIsPraiseByName(string _playerName)
    {
        // Returns the FriendsPraise flag of the first friend with this name; a name not among
        // friends gives false, the same as a friend not yet praised.
        bool isMyFriends = false;
        for (int i = 0; i < myFriendsList.Count; i++)
        {
            if (_playerName == myFriendsList[i].FriendsName)
            {
                return myFriendsList[i].FriendsPraise;
            }
        }
        return isMyFriends;
    }
}
/// <summary>
/// 我的好友排序器
/// </summary>
public class MyFriendsComparer : IComparer<MyFriendsInfo>
{
    /// <summary>
    /// Shared instance is created on the first call to Instance; the public constructor still
    /// allows separate instances.
    /// </summary>
    static MyFriendsComparer instance;
    public MyFriendsComparer() { }
    public static MyFriendsComparer Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new MyFriendsComparer();
            }
            return instance;
        }
    }
    /// <summary>
    /// A null argument logs an error and compares as equal instead of throwing.
    /// </summary>
    public int Compare(MyFriendsInfo _x, MyFriendsInfo _y)
    {
        if (_x == null || _y == null)
        {
            UnityEngine.Debug.LogError("好友排序列表中存在空数据,比较失败!");
            return 0;
        }
        if (_y == null || _x == null)
        {
            return 0;
        }
        // Arguments are reversed to sort in descending order: an entry with FriendsState 1 sorts
        // before one with 0.
        int temp = _y.FriendsState.CompareTo(_x.FriendsState);
        if (temp != 0)
        {
            return temp;
        }
        else
        {
            // Entries with equal state and level compare as 0, so their relative order depends on
            // the sort method used.
            temp = _y.FriendsLev.CompareTo(_x.FriendsLev);//好友状态是一样的，再按等级排序，降序排序
            if (temp != 0)
            {
                return temp;
            }
            else
            {
                return temp;
            }
        }


    }
}
/// <summary>
/// 我的仇人排序器
/// </summary>
public class MyEnemyComparer : IComparer<MyFriendsInfo>
{
    /// <summary>
    /// Shared instance is created on the first call to Instance, as in MyFriendsComparer.
    /// </summary>
    static MyEnemyComparer instance;
    public MyEnemyComparer() { }
    public static MyEnemyComparer Instance
    {
        get
        {
            if (instance == null) instance = new MyEnemyComparer();
            return instance;
        }
    }
    public int Compare(MyFriendsInfo _x, MyFriendsInfo _y)
    {
        // A null argument logs an error and compares as equal.
        if (_x == null || _y == null)
        {
            UnityEngine.Debug.LogError("仇人排序列表中存在空数据,比较失败!");
            return 0;
        }
        if (_y == null || _x == null)
        {
            return 0;
        }

        // Descending by EnemyState, then by EnemyLev: for equal states, level 50 sorts before
        // level 30.
        int temp = _y.EnemyState.CompareTo(_x.EnemyState);
        if (temp != 0)
        {
            return temp;
        }
        else
        {
            temp = _y.EnemyLev.CompareTo(_x.EnemyLev);//仇人状态是一样的，再按等级排序，降序排序
            if (temp != 0)
            {
                return temp;
            }
            else
            {
                return temp;
            }
        }

    }
}
/// <summary>
/// 世界名人榜历史记录排序器
/// </summary>
public class HistoryComparer : IComparer<MyFriendsInfo>
{
    /// <summary>
    /// Shared instance is created on the first call to Instance.
    /// </summary>
    static HistoryComparer instance;
    public HistoryComparer() { }
    public static HistoryComparer Instance
    {
        get
        {
            if (instance == null) instance = new HistoryComparer();
            return instance;
        }
    }
    public int Compare(MyFriendsInfo _x, MyFriendsInfo _y)
    {
        if (_x == null || _y == null)
        {
            UnityEngine.Debug.LogError("历史信息排序列表中存在空数据,比较失败!");
            return 0;
        }
        if (_y == null || _x == null)
        {
            return 0;
        }
        // Descending by HistoryTime, so the newest entry comes first; equal times compare as 0.
        int temp = _y.HistoryTime.CompareTo(_x.HistoryTime);
        if (temp != 0)
        {
            return temp;
        }
        else
        {
            return temp;
        }

    }
}
