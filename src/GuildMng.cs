/*
 * Keeps the main player's client-side guild state and talks to the server about it. Init registers
 * one handler per guild server packet. Each handler casts the packet, fills a cache, passes it on
 * to MyGuildInfo when that object exists, and then raises a parameterless Action so windows can
 * re-read the properties. CreateNew either builds the instance or resets the existing one:
 * UnRegist runs first, then Init, so handlers and caches start over. The C2S methods send small
 * action packets carrying a GuildAction code plus nothing, one number, two numbers or a string.
 * Leaving a guild goes through SetGuildInfo, which drops the cached guild data and closes the
 * guild windows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using st.net.NetBase;
using Debug = UnityEngine.Debug;

public class GuildMng
{
    #region property

    /// <summary>
    /// Guilds keyed by guildId, filled by S2C_GetGuildList. Only UnRegist clears it; Init leaves it
    /// untouched.
    /// </summary>
    private FDictionary guildDic;
    /// <summary>
    /// Members keyed by memberID. The member packet merges into it; single entries are removed only
    /// by MemberUpdate, and the whole dictionary is cleared by Init and SetGuildInfo.
    /// </summary>
    private FDictionary guildMemberDic;
    /// <summary>
    /// Applicant list, rebuilt from scratch on every application packet.
    /// </summary>
    protected List<GuildMemberData> newMemberList;
    protected FDictionary buildingDic;
    /// <summary>
    /// Donation records, replaced wholesale by each donation packet rather than merged.
    /// </summary>
    protected List<GuildBuildingData> donateList;
    protected FDictionary guildDungeonDic;
    protected FDictionary guildSpoilsDic;
    /// <summary>
    /// Damage ranking entries in packet order, replaced on each packet.
    /// </summary>
    protected List<GuildDungeonData> damageList;
    /// <summary>
    /// Dungeon entry states, replaced on each packet, unlike the dictionaries above which merge.
    /// </summary>
    protected List<GuildDungeonData> dungeonStateList;
    /// <summary>
    /// Pending invitations. S2C_GetInvitedData keeps at most one entry per UserName.
    /// </summary>
    public List<GuildeInvitedData> guildeInvitedDataList;
    protected string notice;
    /// <summary>
    /// Null until a public-info packet with a nonzero guild_id arrives, and null again after Init
    /// or SetGuildInfo. Every handler checks it before forwarding data.
    /// </summary>
    protected GuildInfo myGuildInfo;
    /// <summary>
    /// Set by Init and nulled by UnRegist. S2C_GuildName writes through it.
    /// </summary>
    protected MainPlayerInfo mainPlayerInfo;
    protected bool newMemberTip;
    /// <summary>
    /// Starts at 10000, and Init/UnRegist reset it to 10000. S2C_GetDelateInfo opens the
    /// impeachment window for any other value.
    /// </summary>
    protected int delateVotes;

    public FDictionary GuildDic
    {
        get { return guildDic; }
    }

    public FDictionary GuildMemberDic
    {
        get { return guildMemberDic; }
    }

    public string Notice
    {
        get { return notice; }
    }

    public GuildInfo MyGuildInfo
    {
        get { return myGuildInfo; }
    }

    public bool NewMemberTip
    {
        get { return newMemberTip; }
        // The setter refreshes the red point through GuildTip and then raises OnTipChangeEvent.
        // Writing the field directly, as Init does, skips both steps.
        set
        {
            newMemberTip = value;
            GuildTip();
            if (OnTipChangeEvent != null)
            {
                OnTipChangeEvent();
            }
        }
    }

    public int DelateVotes
    {
        get { return delateVotes; }
    }

    #endregion

    /// <summary>
    /// Each of these Actions is invoked after its cache has been updated. Listeners get no
    /// arguments and read the public properties.
    /// </summary>
    public Action OnGetGuildListEvent;
    public Action OnUpdateMemberEvent;
    public Action OnUpdateNoticeEvent;
    public Action OnGetNewMemberEvent;
    public Action OnGetBuildingEvent;
    public Action OnGetDonateRecordEvent;
    public Action OnGetSpoilsEvent;
    public Action OnGetDungeonEvent;
    public Action OnGetDamageEvent;
    public Action OnGetStateEvent;
    public Action OnGetPublicEvent;
    public Action OnTipChangeEvent;
    public Action GuildeOperatorEvent;

    public GuildMng()
    {
        // The constructor only allocates and seeds fields. Handler registration and the
        // per-session resets happen in Init, which CreateNew calls right after.
        guildDic = new FDictionary();
        guildMemberDic = new FDictionary();
        newMemberList = new List<GuildMemberData>();
        buildingDic = new FDictionary();
        donateList = new List<GuildBuildingData>();
        guildDungeonDic = new FDictionary();
        guildSpoilsDic = new FDictionary();
        damageList = new List<GuildDungeonData>();
        dungeonStateList = new List<GuildDungeonData>();
        guildeInvitedDataList = new List<GuildeInvitedData>();
        notice = string.Empty;
        // Same starting value that Init and UnRegist restore, so a fresh instance never opens the
        // impeachment window on its own.
        delateVotes = 10000;
        hasRedBox = true;
        name = string.Empty;
        guildNewDungeonDic = new FDictionary();
        firstRequestTeamInfo = true;
        firstOpenWnd = true;
        guildNewDungeonPlayerDic = new FDictionary();
        // Matches the field initializer. C2S_RequestGuildDungeonCall sends this value when no
        // window has changed it.
        selectDungeonIndexID = 1;
    }

    /// <summary>
    /// On the first call this builds and initialises a new manager. On later calls it calls
    /// UnRegist and then Init on the one already held by _main, so the same handlers are not added
    /// a second time. The guild list, invitations and red-packet flags are reset as well.
    /// </summary>
    public static GuildMng CreateNew(MainPlayerMng _main)
    {
        if (_main.guildMng == null)
        {
            GuildMng _t = new GuildMng();
            _t.Init(_main);
            return _t;
        }
        else
        {
            _main.guildMng.UnRegist();
            _main.guildMng.Init(_main);
            return _main.guildMng;
        }
    }

    /// <summary>
    /// Registers every guild packet handler, then clears the caches tied to the player's own guild.
    /// guildDic and the invitation list are not cleared here; UnRegist does that.
    /// </summary>
    protected void Init(MainPlayerMng _main)
    {
        mainPlayerInfo = _main.MainPlayerInfo;
        //获取公会信息
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMDD_UNION_LIST_BASE_INFO, S2C_GetGuildList);
        //获取公会成员信息
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMDD_UNION_MEMBER_LIST, S2C_GetGuildMember);
        //获取公会公共信息
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMDD_UNION_PUBLIC_INFO, S2C_GuildPublicInfo);
        //获取申请列表
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMDD_UNION_APPLICATION_LIST, S2C_GetNewMemberList);
        //请求成功
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMDD_UNION_REQUEST_SUCCESS, S2C_Succeed);
        //获取公会公告
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMSG_UNION_NOTICE, S2C_GuildNotice);
        //获取捐赠记录
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMGG_UNION_DONATIONS_RECORD_PLIST, S2C_DonateRecord);
        //获取建筑信息
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMSG_UNION_BUILDING_PLIST, S2C_GetBuildingList);
        //获取副本列表
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMGG_UNION_DUNGEONS_PLIST, S2C_GetGuildDungeonList);
        //获取奖励列表
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMGG_UNION_DUNGEONS_REWARD_PLIST, S2C_GetSpoilsList);
        //获取伤害排行榜
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMGG_UNION_DUNGEONS_HARM_PLIST, S2C_Damage);
        //获取副本状态
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMD_DUNGEONS_STATE_PLIST, S2C_DungeonState);
        //公会名
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMGG_UNION_NAME, S2C_GuildName);
        //新成员提示
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMGG_UNION_USER_TIP, S2C_NewMemberTip);
        //获取职位
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMGG_OCCUPATION_ID, S2C_GetPosition);
        //邀请信息
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMGG_INVITE_JOIN_UNION, S2C_GetInvitedData);
        //弹劾会长票数统计   
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMDD_UNION_IMPEACH_PRESIDENT, S2C_GetDelateInfo);
        //公会红包次数数据更新
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMDD_RED_PACKET_SURPLUS_TIME, S2C_GotRedBoxTimes);
        //跳转红包界面数据更新
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMDD_SEND_RED_PACKET_INFO, S2C_GotRedBoxInfo);
        //红包领取成功
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMDD_SEND_RED_PACKET, S2C_GotRedBoxResult);
        //获取组队副本列表
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMDD_UNION_TEAM_INFO, S2C_GetGuildNewDungeonList);
        //获取报名信息
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMDD_UNION_ENCRYPT_LIST, S2C_DungeonPlayerInfo);
        //被召唤入队提示
        MsgHander.Regist((int)e_ServerToClient_ProtocolDefine.SMDD_SEND_CALL_UPON_BROADCAST, S2C_GuildPlayerGotTips); 

        // Dropping myGuildInfo makes later handlers skip forwarding until a new public-info packet
        // rebuilds it.
        myGuildInfo = null;
        guildMemberDic.Clear();
        guildSpoilsDic.Clear();
        guildDungeonDic.Clear();
        buildingDic.Clear();
        // Assigns the field rather than the property, so neither GuildTip nor OnTipChangeEvent
        // runs.
        newMemberTip = false;
        Test();

        // The red-packet and team-dungeon flags get the same reset values as in UnRegist. Keep
        // both lists in step when adding a flag.
        HasSendWages = false;
        GuildRanking = 0;
        HasGuildRankReward = false;
        RedBoxTimes = 0;
        HasRedBox = true;
        FirstRequestTeamInfo = true;
        HasDisplayGuildBtn = false;
        FirstOpenWnd = true;
        guildNewDungeonDic.Clear();
        guildNewDungeonPlayerDic.Clear();
    }

    /// <summary>
    /// Removes exactly the handlers Init registers, in the same order. Any handler added to Init
    /// needs a matching line here.
    /// </summary>
    protected void UnRegist()
    {
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMDD_UNION_LIST_BASE_INFO, S2C_GetGuildList);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMDD_UNION_MEMBER_LIST, S2C_GetGuildMember);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMDD_UNION_PUBLIC_INFO, S2C_GuildPublicInfo);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMDD_UNION_APPLICATION_LIST, S2C_GetNewMemberList);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMDD_UNION_REQUEST_SUCCESS, S2C_Succeed);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMSG_UNION_NOTICE, S2C_GuildNotice);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMGG_UNION_DONATIONS_RECORD_PLIST, S2C_DonateRecord);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMSG_UNION_BUILDING_PLIST, S2C_GetBuildingList);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMGG_UNION_DUNGEONS_PLIST, S2C_GetGuildDungeonList);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMGG_UNION_DUNGEONS_REWARD_PLIST, S2C_GetSpoilsList);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMGG_UNION_DUNGEONS_HARM_PLIST, S2C_Damage);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMD_DUNGEONS_STATE_PLIST, S2C_DungeonState);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMGG_UNION_NAME, S2C_GuildName);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMGG_UNION_USER_TIP, S2C_NewMemberTip);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMGG_OCCUPATION_ID, S2C_GetPosition);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMGG_INVITE_JOIN_UNION, S2C_GetInvitedData);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMDD_UNION_IMPEACH_PRESIDENT, S2C_GetDelateInfo);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMDD_RED_PACKET_SURPLUS_TIME, S2C_GotRedBoxTimes);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMDD_SEND_RED_PACKET_INFO, S2C_GotRedBoxInfo);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMDD_SEND_RED_PACKET, S2C_GotRedBoxResult);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMDD_UNION_TEAM_INFO, S2C_GetGuildNewDungeonList);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMDD_UNION_ENCRYPT_LIST, S2C_DungeonPlayerInfo);
        MsgHander.UnRegist((int)e_ServerToClient_ProtocolDefine.SMDD_SEND_CALL_UPON_BROADCAST, S2C_GuildPlayerGotTips);
        // Unlike Init, this also empties the guild list and invitations and detaches the player
        // info.
        guildDic.Clear();
        guildeInvitedDataList.Clear();
        delateVotes = 10000;
        mainPlayerInfo = null;
        HasSendWages = false;
        GuildRanking = 0;
        HasGuildRankReward = false;
        RedBoxTimes = 0;
        HasRedBox = true;
        FirstRequestTeamInfo = true;
        HasDisplayGuildBtn = false;
        FirstOpenWnd = true;
        guildNewDungeonDic.Clear();
        guildNewDungeonPlayerDic.Clear();
    }

    #region 收包

    /// <summary>
    /// guild_state 0 clears the list first, so the packet replaces it; any other value merges into
    /// what is already there. Example: with guilds {1,2} cached, a packet holding {2,3} gives {2,3}
    /// when guild_state is 0. With any other value it gives {1,2,3}, with guild 2 replaced by the
    /// newer data.
    /// </summary>
    protected void S2C_GetGuildList(Pt pt)
    {
        pt_all_guild_list_info_d111 _info = pt as pt_all_guild_list_info_d111;
        if (_info != null)
        {
            if (_info.guild_state == 0)
            {
                guildDic.Clear();
            }

            // Upsert: new ids are added, and known ids are overwritten. If one packet holds the
            // same id twice, the later entry wins.
            foreach (guild_info_list info in _info.guild_info_list)
            {
                GuildData guildData = new GuildData(info);
                if (!guildDic.ContainsKey(guildData.guildId))
                {
                    guildDic.Add(guildData.guildId, guildData);
                }
                else
                {
                    guildDic[guildData.guildId] = guildData;
                }
            }
            if (OnGetGuildListEvent != null)
            {
                OnGetGuildListEvent();
            }
        }
    }

    /// <summary>
    /// Members are merged by id; this handler never removes anyone. The whole dictionary, not just
    /// the changed entries, is handed to myGuildInfo.
    /// </summary>
    protected void S2C_GetGuildMember(Pt pt)
    {
        pt_guild_member_info_d112 _info = pt as pt_guild_member_info_d112;
        if (_info != null)
        {
            foreach (guild_member_list info in _info.guild_member_list)
            {
                GuildMemberData memberData = new GuildMemberData(info);
                if (!guildMemberDic.ContainsKey(memberData.memberID))
                {
                    guildMemberDic.Add(memberData.memberID, memberData);
                }
                else
                {
                    guildMemberDic[memberData.memberID] = memberData;
                }
            }
            if (myGuildInfo != null)
            {
                myGuildInfo.UpdateGuildMember(guildMemberDic);
            }
            if (OnUpdateMemberEvent != null)
            {
                OnUpdateMemberEvent();
            }

        }
    }

    /// <summary>
    /// A guild_id of 0 returns before anything changes, so myGuildInfo stays as it was. The first
    /// valid packet creates the GuildInfo, and later packets update that same object in place.
    /// </summary>
    protected void S2C_GuildPublicInfo(Pt pt)
    {
        pt_guild_commonality_d114 _info = pt as pt_guild_commonality_d114;
        if (_info.guild_id == 0)
        {
            return;
        }

        if (_info != null)
        {
            GuildData guildPublicInfo = new GuildData(_info);
            if (myGuildInfo == null)
            {
                GuildInfo newMyGuild = new GuildInfo(guildPublicInfo);
                myGuildInfo = newMyGuild;
            }
            else
            {
                myGuildInfo.UpdateServerData(guildPublicInfo);
            }
            if (OnGetPublicEvent != null)
            {
                OnGetPublicEvent();
            }
        }
    }

    /// <summary>
    /// The list is emptied before the cast, so each packet replaces every applicant rather than
    /// adding to them.
    /// </summary>
    protected void S2C_GetNewMemberList(Pt pt)
    {
        newMemberList.Clear();
        pt_members_entry_d113 _info = pt as pt_members_entry_d113;
        if (_info != null)
        {
            for (int i = 0; i < _info.guild_members_entry_list.Count; i++)
            {
                GuildMemberData memebrData = new GuildMemberData(_info.guild_members_entry_list[i]);
                newMemberList.Add(memebrData);
            }
            if (myGuildInfo != null)
            {
                myGuildInfo.UpdateNewMember(newMemberList);
            }
            if (OnGetNewMemberEvent != null)
            {
                OnGetNewMemberEvent();
            }
        }
    }

    /// <summary>
    /// The notice is kept locally as well, so the Notice property has a value even before
    /// myGuildInfo exists.
    /// </summary>
    protected void S2C_GuildNotice(Pt pt)
    {
        pt_guild_notice_d138 _info = pt as pt_guild_notice_d138;
        if (_info != null)
        {
            notice = _info.data;
            if (myGuildInfo != null)
            {
                myGuildInfo.UpdateNotice(_info.data);
            }
            if (OnUpdateNoticeEvent != null)
            {
                OnUpdateNoticeEvent();
            }
        }
    }

    /// <summary>
    /// Buildings are upserted by buildingID, the same way as the guild and member dictionaries.
    /// </summary>
    protected void S2C_GetBuildingList(Pt _pt)
    {
        pt_guild_building_list_d11a _info = _pt as pt_guild_building_list_d11a;
        if (_info != null)
        {
            for (int i = 0; i < _info.guild_building_list.Count; i++)
            {
                GuildBuildingData newInfo = new GuildBuildingData(_info.guild_building_list[i]);
                if (!buildingDic.ContainsKey(newInfo.buildingID))
                {
                    buildingDic.Add(newInfo.buildingID, newInfo);
                }
                else
                {
                    buildingDic[newInfo.buildingID] = newInfo;
                }
            }
            if (myGuildInfo != null)
            {
                myGuildInfo.UpdataBuilding(buildingDic);
            }
            if (OnGetBuildingEvent != null)
            {
                OnGetBuildingEvent();
            }
        }
    }

    /// <summary>
    /// Donation records are built as GuildBuildingData objects from donation_record_list and
    /// replace the previous records.
    /// </summary>
    protected void S2C_DonateRecord(Pt _pt)
    {
        donateList.Clear();
        pt_donation_record_list_d11b _info = _pt as pt_donation_record_list_d11b;
        if (_info != null)
        {
            for (int i = 0; i < _info.donation_record_list.Count; i++)
            {
                GuildBuildingData data = new GuildBuildingData(_info.donation_record_list[i]);
                donateList.Add(data);
            }
            if (myGuildInfo != null)
            {
                myGuildInfo.UpdataDonateRecord(donateList);
            }
            if (OnGetDonateRecordEvent != null)
            {
                OnGetDonateRecordEvent();
            }
        }
    }

    /// <summary>
    /// Guild dungeons are upserted by dungeonId. Entries absent from a packet stay in the
    /// dictionary until Init or SetGuildInfo clears it.
    /// </summary>
    public void S2C_GetGuildDungeonList(Pt _pt)
    {
        pt_guild_copy_list_d11c _info = _pt as pt_guild_copy_list_d11c;
        if (_info != null)
        {
            for (int i = 0; i < _info.guild_copy_list.Count; i++)
            {
                GuildDungeonData data = new GuildDungeonData(_info.guild_copy_list[i]);
                if (!guildDungeonDic.ContainsKey(data.dungeonId))
                {
                    guildDungeonDic.Add(data.dungeonId, data);
                }
                else
                {
                    guildDungeonDic[data.dungeonId] = data;
                }
            }
            if (myGuildInfo != null)
            {
                myGuildInfo.UpdataDungeonList(guildDungeonDic);
            }
            if (OnGetDungeonEvent != null)
            {
                OnGetDungeonEvent();
            }
        }
    }

    /// <summary>
    /// Spoils use the same dungeonId upsert, but in a separate dictionary, so dungeon and spoil
    /// data with equal ids do not overwrite each other.
    /// </summary>
    public void S2C_GetSpoilsList(Pt _pt)
    {
        pt_guild_copy_trophy_d11d _info = _pt as pt_guild_copy_trophy_d11d;
        if (_info != null)
        {
            for (int i = 0; i < _info.guild_copy_trophy_list.Count; i++)
            {
                GuildDungeonData data = new GuildDungeonData(_info.guild_copy_trophy_list[i]);
                if (!guildSpoilsDic.ContainsKey(data.dungeonId))
                {
                    guildSpoilsDic.Add(data.dungeonId, data);
                }
                else
                {
                    guildSpoilsDic[data.dungeonId] = data;
                }
            }
            if (myGuildInfo != null)
            {
                myGuildInfo.UpdataSpoils(guildSpoilsDic);
            }
            if (OnGetSpoilsEvent != null)
            {
                OnGetSpoilsEvent();
            }
        }
    }

    /// <summary>
    /// The ranking is cleared and rebuilt in the order the server sent it. No sorting happens here.
    /// </summary>
    protected void S2C_Damage(Pt _pt)
    {
        damageList.Clear();
        pt_guild_copy_damage_ranking_d11f _info = _pt as pt_guild_copy_damage_ranking_d11f;
        if (_info != null)
        {
            for (int i = 0; i < _info.guild_copy_damage_ranking.Count; i++)
            {
                GuildDungeonData data = new GuildDungeonData(_info.guild_copy_damage_ranking[i]);
                damageList.Add(data);
            }
            if (myGuildInfo != null)
            {
                myGuildInfo.UpdataDamage(damageList);
            }
            if (OnGetDamageEvent != null)
            {
                OnGetDamageEvent();
            }
        }
    }

    /// <summary>
    /// Entry states are cleared and rebuilt from guild_copy_enter_list on every packet.
    /// </summary>
    protected void S2C_DungeonState(Pt _pt)
    {
        dungeonStateList.Clear();
        pt_guild_copy_enter_d11e _info = _pt as pt_guild_copy_enter_d11e;
        if (_info != null)
        {
            for (int i = 0; i < _info.guild_copy_enter_list.Count; i++)
            {
                GuildDungeonData data = new GuildDungeonData(_info.guild_copy_enter_list[i]);
                dungeonStateList.Add(data);
            }
            if (myGuildInfo != null)
            {
                myGuildInfo.UpdataState(dungeonStateList);
            }
            if (OnGetStateEvent != null)
            {
                OnGetStateEvent();
            }
        }
    }

    /// <summary>
    /// The name goes to the main player's info, not to myGuildInfo. mainPlayerInfo is set by the
    /// same Init that registers this handler.
    /// </summary>
    protected void S2C_GuildName(Pt _pt)
    {
        pt_guild_name_d137 _info = _pt as pt_guild_name_d137;
        if (_info != null)
        {
            mainPlayerInfo.UpdateGuildName(_info.guild_name);
        }
    }

    /// <summary>
    /// Each entry is checked against every action with separate ifs. JoinUs and KickOut both pass
    /// success_data to MemberUpdate as a player id. Dissolve switches to the main guild window.
    /// Quit resets all guild state. ChairmanDelate closes the main window if it is open and
    /// switches to it again. GuildeOperatorEvent fires once, after the whole list has been handled.
    /// </summary>
    protected void S2C_Succeed(Pt _pt)
    {
        pt_guild_succeed_d115 _info = _pt as pt_guild_succeed_d115;
        if (_info != null)
        {
            for (int i = 0; i < _info.get_success_list.Count; i++)
            {
                if (_info.get_success_list[i].success_action == (uint)GuildAction.JoinUs)
                {
                    MemberUpdate(_info.get_success_list[i].success_data);
                }
                if (_info.get_success_list[i].success_action == (uint)GuildAction.KickOut)
                {
                    MemberUpdate(_info.get_success_list[i].success_data);
                }
                if (_info.get_success_list[i].success_action == (uint)GuildAction.Dissolve)
                {
                    // Closes the create window before switching, so the main guild window is not
                    // shown on top of it.
                    GameCenter.uIMng.ReleaseGUI(GUIType.GUILDCREATE);
                    GameCenter.uIMng.SwitchToUI(GUIType.GUILDMAIN);
                }
                if (_info.get_success_list[i].success_action == (uint)GuildAction.Quit)
                {
                    SetGuildInfo();
                }
                if (_info.get_success_list[i].success_action == (uint)GuildAction.ChairmanDelate)
                {
                    GameCenter.uIMng.ReleaseGUI(GUIType.GUILDCREATE);
                    // Releasing an open main window before switching forces the switch to show it
                    // again rather than keep the existing one.
                    if (GameCenter.uIMng.GetGui<GuildMainWnd>() != null)
                    {
                        GameCenter.uIMng.ReleaseGUI(GUIType.GUILDMAIN);
                    }
                    GameCenter.uIMng.SwitchToUI(GUIType.GUILDMAIN);
                }
            }
            if (GuildeOperatorEvent != null)
            {
                GuildeOperatorEvent();
            }
        }
    }

    /// <summary>
    /// Any packet of this type sets the tip. Going through the property also refreshes the red
    /// point and raises OnTipChangeEvent.
    /// </summary>
    protected void S2C_NewMemberTip(Pt _pt)
    {
        pt_guild_member_verify_d141 _info = _pt as pt_guild_member_verify_d141;
        if (_info != null)
        {
            NewMemberTip = true;
            GuildTip();
        }
    }

    /// <summary>
    /// A position that arrives before myGuildInfo exists is dropped, not stored for later.
    /// </summary>
    protected void S2C_GetPosition(Pt _pt)
    {
        pt_guild_post_d171 _info = _pt as pt_guild_post_d171;
        if (_info != null && myGuildInfo != null)
        {
            myGuildInfo.UpdatePosition((int)_info.post_id);
        }
    }

    protected void Test()
    {
    }

    /// <summary>
    /// Invitations are matched by UserName with string.Equals. A repeat invite from a name already
    /// in the list is ignored, and the listener is notified either way.
    /// </summary>
    protected void S2C_GetInvitedData(Pt _pt)
    {
        pt_invite_join_guild_d119 _info = _pt as pt_invite_join_guild_d119;
        GuildeInvitedData info = new GuildeInvitedData(_info);
        if (info != null)
        {
            GuildeInvitedData _data = guildeInvitedDataList.Find(temp => string.Equals(info.UserName, temp.UserName));
            if (_data == null)
            {
                guildeInvitedDataList.Add(info);
            }
        }
        if (UpdateInvitedDataEvent != null)
        {
            UpdateInvitedDataEvent();
        }
    }

    /// <summary>
    /// The packet's vote count replaces delateVotes. Any value other than 10000 generates the
    /// impeachment window with the true flag.
    /// </summary>
    protected void S2C_GetDelateInfo(Pt _pt)
    {
        pt_guild_impeach_president_d180 _info = _pt as pt_guild_impeach_president_d180;
        if (_info != null)
        {
            delateVotes = (int)_info.guild_impeach_president_poll;
            if (delateVotes != 10000)
            {
                GameCenter.uIMng.GenGUI(GUIType.CHAIRMANDELATEWND, true);
            }
        }
    }

    #endregion

    #region 发包

    /// <summary>
    /// The send helpers differ only in packet type: d002 carries the action alone, d003 adds one
    /// UInt64, d012 adds two, and d004 adds a string.
    /// </summary>
    public void C2S_NoDataAsk(GuildAction _action)
    {
        NetMsgMng.SendMsg(new pt_action_d002() { action = (int)_action });
    }

    public void C2S_OneDataAsk(GuildAction _action, UInt64 _dataOne)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003() { action = (int)_action, data = _dataOne });
    }

    public void C2S_TwoDataAsk(GuildAction _action, UInt64 _dataOne, UInt64 _dataTwo)
    {
        NetMsgMng.SendMsg(new pt_action_two_int_d012() { action = (int)_action, data_One = _dataOne, data_Two = _dataTwo });
    }

    public void C2S_StringAsk(GuildAction _action, string _str)
    {
        NetMsgMng.SendMsg(new pt_action_string_d004() { action = (int)_action, data = _str });
    }

    /// <summary>
    /// Sends the same d003 shape as C2S_OneDataAsk, with the invited user id as the data.
    /// </summary>
    public void C2S_JoinUs(GuildAction _action, UInt64 _invitedUserID)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003() { action = (int)_action, data = _invitedUserID });
    }

    /// <summary>
    /// Sends the same d004 shape as C2S_StringAsk, with the guild name as the data.
    /// </summary>
    public void C2S_RequireJoinUs(GuildAction _action, string _guildeName)
    {
        NetMsgMng.SendMsg(new pt_action_string_d004() { action = (int)_action, data = _guildeName });
    }

    /// <summary>
    /// Asks for the impeachment tally. The reply arrives in S2C_GetDelateInfo.
    /// </summary>
    public void C2S_AskDelateInfo()
    {
        NetMsgMng.SendMsg(new pt_action_d002() { action = (int)GuildAction.ImpeachStatistics });
    }

    /// <summary>
    /// Sends the ImpeachPresident action with the caller's value as its single data field.
    /// </summary>
    public void C2S_DelateChairman(UInt64 _data)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003() { action = (int)GuildAction.ImpeachPresident, data = _data });
    }
    
    #endregion

    #region 公会红包

    /// <summary>
    /// These red-packet properties are plain pass-throughs. S2C_GotRedBoxTimes and
    /// S2C_GotRedBoxInfo fill them; Init and UnRegist reset some of them.
    /// </summary>
    public bool HasSendWages
    {
        get { return hasSendWages; }
        set { hasSendWages = value; }
    }
    public int RedBoxTimes
    {
        get { return redBoxTimes; }
        set { redBoxTimes = value; }
    }
    public bool HasRedBox
    {
        get { return hasRedBox; }
        set { hasRedBox = value; }
    }
    public int RedBoxResult
    {
        get { return redBoxResult; }
        set { redBoxResult = value; }
    }
    public UInt64 HasUID
    {
        get { return hasUID; }
        set { hasUID = value; }
    }
    public string Name
    {
        get { return name; }
        set { name = value; }
    }
    public int Prof
    {
        get { return prof; }
        set { prof = value; }
    }
    public int HasRestRedCount
    {
        get { return hasRestRedCount; }
        set { hasRestRedCount = value; }
    }
    public int SendDiamond
    {
        get { return sendDiamond; }
        set { sendDiamond = value; }
    }


    public Action OnGuildRedBoxTimerUpdate;
    public Action OnGuildRedBoxInfoUpdate;
    public Action OnGuildRedBoxResultUpdate;
    //公会红包
    protected bool hasSendWages;
    protected int redBoxTimes;
    protected bool hasRedBox;
    protected int redBoxResult;

    protected UInt64 hasUID;
    protected string name;
    protected int prof;
    protected int hasRestRedCount;
    protected int sendDiamond;
    /// <summary>
    /// Only an exact 1 turns each state flag on; 0 or any other value gives false. The packet also
    /// carries the guild's ranking and rank-reward state, which are stored alongside.
    /// </summary>
    protected void S2C_GotRedBoxTimes(Pt _info)
    {
        pt_red_packet_surplus_time_d189 _t = _info as pt_red_packet_surplus_time_d189;
        if (_t != null)
        {
            RedBoxTimes = (int)_t.surplus_time;
            HasRedBox = _t.red_packet_state == 1 ? true : false;
            HasSendWages = _t.guild_payoff_state == 1 ? true : false;
            GuildRanking = (int)_t.guild_rank;
            HasGuildRankReward = _t.guild_ranklist_state == 1 ? true : false;
            if (OnGuildRedBoxTimerUpdate != null)
            {
                OnGuildRedBoxTimerUpdate();
            }
        }
    }

    /// <summary>
    /// Stores who sent the packet and the amounts, narrowing each unsigned packet field with an int
    /// cast, then notifies the info listener.
    /// </summary>
    protected void S2C_GotRedBoxInfo(Pt _info)
    {
        pt_send_red_packet_info_d196 _t = _info as pt_send_red_packet_info_d196;
        if (_t != null)
        {
            HasUID = _t.uid;
            Name = _t.name;
            Prof = (int)_t.prof;
            HasRestRedCount = (int)_t.balance;
            SendDiamond = (int)_t.sendnumber;

            if (OnGuildRedBoxInfoUpdate != null)
            {
                OnGuildRedBoxInfoUpdate();
            }
        }
    }


    /// <summary>
    /// The result window is switched to first, then RedBoxResult is set, then the event is raised.
    /// Listeners on OnGuildRedBoxResultUpdate therefore see the new amount.
    /// </summary>
    protected void S2C_GotRedBoxResult(Pt _info)
    {
        pt_red_packet_rewards_d190 _t = _info as pt_red_packet_rewards_d190;
        if (_t != null)
        {
            GameCenter.uIMng.SwitchToUI(GUIType.GUILDREDBOXRESULT);
            RedBoxResult = (int)_t.packet_rewards_num;

            if (OnGuildRedBoxResultUpdate != null)
            {
                OnGuildRedBoxResultUpdate();
            }
        }
    }

    public int GuildRanking
    {
        get { return guildRanking; }
        set { guildRanking = value; }
    }

    public bool HasGuildRankReward
    {
        get { return hasGuildRankReward; }
        set { hasGuildRankReward = value; }
    }

    /// <summary>
    /// Rank fields are filled only from the red-packet times packet and reset by Init and UnRegist.
    /// </summary>
    protected int guildRanking;
    protected bool hasGuildRankReward;
    #endregion

    public int SelectIndexID
    {
        get { return selectIndexID; }
        set { selectIndexID = value; }
    }

    public bool HasDungeonScene
    {
        get { return hasDungeonScene; }
        set { hasDungeonScene = value; }
    }

    public UInt64 CallPlayerID
    {
        get { return callPlayerID; }
        set { callPlayerID = value; }
    }

    /// <summary>
    /// selectIndexID, hasDungeonScene and callPlayerID are overwritten together by each
    /// team-dungeon list packet.
    /// </summary>
    protected int selectIndexID;
    protected bool hasDungeonScene;
    protected UInt64 callPlayerID;
    protected FDictionary guildNewDungeonDic;
    public Action OnGetNewDungeonEvent;

    /// <summary>
    /// Stores the active call id and caller, and sets HasDungeonScene for any nonzero
    /// join_scene_id. Team dungeons are then upserted by indexId before myGuildInfo and listeners
    /// are updated.
    /// </summary>
    public void S2C_GetGuildNewDungeonList(Pt _pt)
    {
        pt_guild_team_copy_info_d191 _info = _pt as pt_guild_team_copy_info_d191;
        if (_info != null)
        {
            SelectIndexID = (int)_info.call_upon_id;
            HasDungeonScene = _info.join_scene_id == 0 ? false : true;
            CallPlayerID = _info.call_upon_uid;

            for (int i = 0; i < _info.guild_team_copy_list.Count; i++)
            {
                GuildNewDungeonData data = new GuildNewDungeonData(_info.guild_team_copy_list[i]);
                if (!guildNewDungeonDic.ContainsKey(data.indexId))
                {
                    guildNewDungeonDic.Add(data.indexId, data);
                }
                else
                {
                    guildNewDungeonDic[data.indexId] = data;
                }
            }
            if (myGuildInfo != null)
            {
                myGuildInfo.UpdataNewDungeonList(guildNewDungeonDic);
            }
            if (OnGetNewDungeonEvent != null)
            {
                OnGetNewDungeonEvent();
            }
        }
    }

    //打开副本第一次请求
    public bool FirstRequestTeamInfo
    {
        // Init and UnRegist set this flag back to true.
        get { return firstRequestTeamInfo; }
        set { firstRequestTeamInfo = value; }
    }
    //显示入口
    public bool HasDisplayGuildBtn
    {
        // Set true by S2C_DungeonPlayerInfo when sign-up entries are added, updated or removed.
        // Cleared when the main player's own entry is removed, on leaving the guild, and by Init
        // and UnRegist.
        get { return hasDisplayGuildBtn; }
        set { hasDisplayGuildBtn = value; }
    }
    //第一次收到入口信息
    public bool FirstOpenWnd
    {
        // True until the main player's own entry first arrives with crudState 1. That arrival
        // opens the sign-up window once and sets this flag to false. The player's own removal sets
        // it back to true.
        get { return firstOpenWnd; }
        set { firstOpenWnd = value; }
    }

    protected bool firstRequestTeamInfo;
    protected bool hasDisplayGuildBtn;
    protected bool firstOpenWnd;
    protected FDictionary guildNewDungeonPlayerDic;
    public Action OnGetDungeonPlayerEvent;

    /// <summary>
    /// Entries are applied in packet order by crudState. State 1 adds a player only if absent, so
    /// an existing entry is kept. State 2 removes a player. State 3 adds or overwrites. Example:
    /// with FirstOpenWnd true, the main player's own state-1 entry opens a window and sets
    /// FirstOpenWnd false, so a later own state-1 entry adds nothing and opens nothing.
    /// </summary>
    protected void S2C_DungeonPlayerInfo(Pt _pt)
    {
        pt_guild_team_info_d192 _info = _pt as pt_guild_team_info_d192;
        if (_info != null)
        {

            for (int i = 0; i < _info.guild_team_list.Count; i++)
            {
                GuildNewDungeonData data = new GuildNewDungeonData(_info.guild_team_list[i]);
                if (data.crudState == 1)
                {
                    //第一次收到新增信息时
                    if (FirstOpenWnd
                        && data.uid == GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID)
                    {
                        // Chairman and vice-chairman get the apply window; everyone else gets the
                        // player window. The position is read through GameCenter.guildMng, not
                        // through this instance's field.
                        if (GameCenter.guildMng.MyGuildInfo.MyPosition == GuildMemPosition.CHAIRMAN || GameCenter.guildMng.MyGuildInfo.MyPosition == GuildMemPosition.VICECHAIRMAN)
                        {
                            GameCenter.uIMng.SwitchToUI(GUIType.GUILDDUNGEONAPPLY);
                        }
                        else
                        {
                            GameCenter.uIMng.SwitchToUI(GUIType.GUILDDUNGEONPLAYER);
                        }
                        HasDisplayGuildBtn = true;
                        FirstOpenWnd = false;
                    }

                    if (!guildNewDungeonPlayerDic.ContainsKey(data.uid))
                    {
                        guildNewDungeonPlayerDic.Add(data.uid, data);
                    }
                }

                if (data.crudState == 2)
                {
                    if (guildNewDungeonPlayerDic.ContainsKey(data.uid))
                    {
                        guildNewDungeonPlayerDic.Remove(data.uid);
                        HasDisplayGuildBtn = true;
                    }

                    // The player's own removal closes whichever sign-up window is open and empties
                    // the whole dictionary. Entries after it in the same packet are still applied
                    // to the emptied dictionary.
                    if (data.uid == GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID)
                    {
                        if (GameCenter.uIMng.GetGui<GuildDungeonPlayerWnd>() != null)
                        {
                            GameCenter.uIMng.ReleaseGUI(GUIType.GUILDDUNGEONPLAYER);
                        }
                        if (GameCenter.uIMng.GetGui<GuildDungeonApplyWnd>() != null)
                        {
                            GameCenter.uIMng.ReleaseGUI(GUIType.GUILDDUNGEONAPPLY);
                        }
                        guildNewDungeonPlayerDic.Clear();
                        HasDisplayGuildBtn = false;
                        FirstOpenWnd = true;
                    }
                }

                if (data.crudState == 3)
                {
                    if (!guildNewDungeonPlayerDic.ContainsKey(data.uid))
                    {
                        guildNewDungeonPlayerDic.Add(data.uid, data);
                    }
                    else
                    {
                        guildNewDungeonPlayerDic[data.uid] = data;
                    }
                    HasDisplayGuildBtn = true;
                }
            }
            if (myGuildInfo != null)
            {
                myGuildInfo.UpdataDungeonPlayer(guildNewDungeonPlayerDic);
            }
            if (OnGetDungeonPlayerEvent != null)
            {
                OnGetDungeonPlayerEvent();
            }
        }
    }

    /// <summary>
    /// Looks up the team-dungeon config for call_upon_id and, if it exists, queues client message
    /// 413 with the dungeon's name. Confirming sends C2S_RequestGuildCall and, in a dungeon, arena,
    /// battlefield or country-war scene, also asks to quit that scene. Declining does nothing.
    /// </summary>
    protected void S2C_GuildPlayerGotTips(Pt _pt)
    {
        pt_guild_call_upon_broadcast_d194 _info = _pt as pt_guild_call_upon_broadcast_d194;
        if (_info != null)
        {
            GuildDungeonRef _ref = ConfigMng.Instance.GetGuildDungeonTeamRef((int)_info.call_upon_id);
            if (_ref != null)
            {
                GameCenter.messageMng.AddClientMsg(413, new string[] { _ref.teamCopyName },
                    _t =>
                    {
                        C2S_RequestGuildCall();
                        if (GameCenter.curGameStage.SceneType == SceneType.DUNGEONS
                            || GameCenter.curGameStage.SceneType == SceneType.ARENA
                            || GameCenter.curGameStage.SceneType == SceneType.BATTLEFIELD
                            || GameCenter.curGameStage.SceneType == SceneType.COUNTRYWARFIELD)
                        {
                            GameCenter.dungeonMng.C2S_RequestQuitDG();
                        }
                    },
                    _f =>
                    {
                        return;
                    }
                );
            }
        }
    }

    /// <summary>
    /// Sends the ReqBonusList action with _id widened to UInt64.
    /// </summary>
    public void C2S_RequestSendHowmuchWages(int _id)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003() { action = (int)GuildAction.ReqBonusList, data = (UInt64)_id });
    }

    public void C2S_RequestRedBoxTimes()
    {
        NetMsgMng.SendMsg(new pt_action_d002() { action = (int)GuildAction.ReqPacketNum });
    }

    public void C2S_RequestRedBoxInfo()
    {
        NetMsgMng.SendMsg(new pt_action_d002() { action = (int)GuildAction.ReqPacketState });
    }

    public void C2S_RequestSendRedBox(int _id)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003() { action = (int)GuildAction.ReqSendPacket, data = (UInt64)_id });
    }

    public void C2S_RequestGotRedBox()
    {
        NetMsgMng.SendMsg(new pt_action_d002() { action = (int)GuildAction.ReqReceivePacket });
    }

    public void C2S_RequestGotRankReward()
    {
        NetMsgMng.SendMsg(new pt_action_d002() { action = (int)GuildAction.ReqRankReward });
    }

    public void C2S_RequestGuildDungeonInfo()
    {
        // Asks for the team-dungeon list. The reply is handled by S2C_GetGuildNewDungeonList.
        NetMsgMng.SendMsg(new pt_action_d002() { action = (int)GuildAction.ReqTeamCopyList });
    }

    public int SelectDungeonIndexID
    {
        get { return selectDungeonIndexID; }
        set { selectDungeonIndexID = value; }
    }


    /// <summary>
    /// The initializer and the constructor both give 1.
    /// </summary>
    protected int selectDungeonIndexID = 1;

    /// <summary>
    /// The dungeon id comes from SelectDungeonIndexID, not from an argument, so callers set that
    /// property first. Each int is cast to uint, so a negative argument wraps to a large value.
    /// </summary>
    public void C2S_RequestGuildDungeonCall(int lev, int _gs, int _playerGuildLev)
    {
        NetMsgMng.SendMsg(new pt_req_guild_call_upon_d193() { call_upon_id = (uint)SelectDungeonIndexID, min_lev = (uint)lev, min_gs = (uint)_gs, min_post = (uint)_playerGuildLev });
    }

    public void C2S_RequestGuildTeamInfo()
    {
        // Asks for the sign-up list. Replies go to S2C_DungeonPlayerInfo.
        NetMsgMng.SendMsg(new pt_action_d002() { action = (int)GuildAction.ReqCopyTeamList });
    }

    public void C2S_RequestGuildIntoDungeon()
    {
        NetMsgMng.SendMsg(new pt_action_d002() { action = (int)GuildAction.ReqJoinScene });
    }

    public void C2S_RequestDisbandGuildCall()
    {
        NetMsgMng.SendMsg(new pt_action_d002() { action = (int)GuildAction.DismissCallUpon });
    }

    /// <summary>
    /// The first data field is the caller's UInt64 id and the second is the index, widened to
    /// UInt64.
    /// </summary>
    public void C2S_RequestAgreeGuildCall(UInt64 _id, int index)
    {
        NetMsgMng.SendMsg(new pt_action_two_int_d012() { action = (int)GuildAction.JoinExistsCallUpon, data_One = _id, data_Two = (UInt64)index });
    }

    public void C2S_RequestRefuseGuildCall(UInt64 _id)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003() { action = (int)GuildAction.RefuseCallUpon, data = _id });
    }

    /// <summary>
    /// Sends GuildAction.CancelCallUpon. This is the request the broadcast prompt sends when
    /// confirmed.
    /// </summary>
    public void C2S_RequestGuildCall()
    {
        NetMsgMng.SendMsg(new pt_action_d002() { action = (int)GuildAction.CancelCallUpon });
    }

    public void C2S_RequestQuitGuildCall()
    {
        NetMsgMng.SendMsg(new pt_action_d002() { action = (int)GuildAction.ReqLeaveCallUpon });
    }

    #region 公会提示

    /// <summary>
    /// Reads the NewMemberTip property and adds or removes the Union red point to match it.
    /// </summary>
    public void GuildTip()
    {
        if (NewMemberTip)
        {
            GameCenter.mainPlayerMng.AddRedPoint(FunctionTipTag.Union);
        }
        else
        {
            GameCenter.mainPlayerMng.DeleteRedPoint(FunctionTipTag.Union);
        }
    }

    #endregion

    #region 滞后信息

    /// <summary>
    /// If the id is the main player's own, all guild state is reset. Otherwise that one member is
    /// dropped from the cache, and myGuildInfo and listeners get the updated dictionary.
    /// </summary>
    private void MemberUpdate(UInt64 _id)
    {
        if (_id == GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID)
        {
            SetGuildInfo();
        }
        else
        {
            if (guildMemberDic.ContainsKey(_id))
            {
                guildMemberDic.Remove(_id);
            }
            if (myGuildInfo != null)
            {
                myGuildInfo.UpdateGuildMember(guildMemberDic);
            }
            if (OnUpdateMemberEvent != null)
            {
                OnUpdateMemberEvent();
            }
        }
    }

    /// <summary>
    /// Resets only state tied to the player's own guild. The guild list, invitations and red-packet
    /// fields are kept. Going through the NewMemberTip property clears the red point and raises
    /// OnTipChangeEvent.
    /// </summary>
    private void SetGuildInfo()
    {
        myGuildInfo = null;
        guildMemberDic.Clear();
        guildSpoilsDic.Clear();
        guildDungeonDic.Clear();
        buildingDic.Clear();
        NewMemberTip = false;
        GuildTip();
        // Both guild windows are released, so nothing keeps showing data from the guild that was
        // left.
        GameCenter.uIMng.ReleaseGUI(GUIType.GUILDMAIN);
        GameCenter.uIMng.ReleaseGUI(GUIType.GUILDCREATE);
        HasDisplayGuildBtn = false;
        guildNewDungeonDic.Clear();
        guildNewDungeonPlayerDic.Clear();
    }

    #endregion

    public Action UpdateInvitedDataEvent;

    /// <summary>
    /// Removes the first invitation whose UserName matches _data. Since inserts keep one per name,
    /// that is the only match. Listeners are notified even when nothing was removed.
    /// </summary>
    public void UpdateInvitedData(GuildeInvitedData _data)
    {
        GuildeInvitedData _removedata = guildeInvitedDataList.Find(temp => string.Equals(_data.UserName, temp.UserName));
        if (_removedata != null)
        {
            guildeInvitedDataList.Remove(_removedata);
        }
        if (UpdateInvitedDataEvent != null)
        {
            UpdateInvitedDataEvent();
        }
    }

    /// <summary>
    /// Drops every pending invitation and notifies listeners once.
    /// </summary>
    public void RemoveAllInvitedData()
    {
        guildeInvitedDataList.Clear();
        if (UpdateInvitedDataEvent != null)
        {
            UpdateInvitedDataEvent();
        }
    }

    /// <summary>
    /// True only when the main player's own id is in the team sign-up dictionary. An empty
    /// dictionary gives false.
    /// </summary>
    public bool IsGuildDungeonTeam()
    {
        bool b = false;
        if (guildNewDungeonPlayerDic.Count > 0
            && guildNewDungeonPlayerDic.ContainsKey(GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID))
        {
            b = true;
        }

        return b;
    }
}
