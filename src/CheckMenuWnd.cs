/*
 * Shows a pop-up action menu for another player clicked in the ranking, guild or chat lists. Each
 * static opener generates the menu window, looks up its instance, sets the local player's camp
 * (the guild opener also copies the local guild info) and calls the matching Ref method. That
 * method hides every action button, moves the window to the click position and stores the target's
 * id and name. It then shows only the buttons that fit the source and relations and re-lays the
 * grid. Each button callback acts on the stored otherPlayerID or otherName through a game manager
 * and usually releases the menu. Every button reference is null-checked before use, so a layout
 * lacking some buttons still works.
 */
using UnityEngine;
using System;

/// <summary>
/// 查看菜单界面
/// </summary>
public class CheckMenuWnd : GUIBase
{
    #region 参数
    /// <summary>
    /// 关闭按钮
    /// </summary>
    public GameObject closeBtn;
    /// <summary>
    /// 列表
    /// </summary>
    public UIGrid grid;
    /// <summary>
    /// 查看个人资料按钮
    /// </summary>
    public GameObject checkData;
    /// <summary>
    /// 加为好友按钮
    /// </summary>
    public GameObject addFriend;
    /// <summary>
    /// 私聊按钮
    /// </summary>
    public GameObject chat;
    /// <summary>
    /// 邀请组队按钮
    /// </summary>
    public GameObject team;
    /// <summary>
    /// 邀请加帮按钮
    /// </summary>
    public GameObject guildInv;
    /// <summary>
    /// 请离帮派按钮
    /// </summary>
    public GameObject kickGuild;
    /// <summary>
    /// 转让帮主按钮
    /// </summary>
    public GameObject turnGuildLeader;
    /// <summary>
    /// 升为副帮主按钮
    /// </summary>
    public GameObject viceGuildLeader;
    /// <summary>
    /// 升为长老按钮
    /// </summary>
    public GameObject elder;
    /// <summary>
    /// 升为帮众按钮
    /// </summary>
    public GameObject dropMember;
    /// <summary>
    /// 加入黑名单按钮
    /// </summary>
    public GameObject addBlackList;
    /// <summary>
    /// 阵营
    /// </summary>
    protected int myCampId = 0;

    /// <summary>
    /// 其他玩家id
    /// </summary>
    protected ulong otherPlayerID = 0;
    /// <summary>
    /// 其他玩家名字
    /// </summary>
    protected string otherName = "";
    /// <summary>
    /// 其他玩家阵营id
    /// </summary>
    protected int otherCampID = 0;
    /// <summary>
    /// 帮派自己的数据
    /// </summary>
    private GuildInfo myInfo = new GuildInfo();
    #endregion

    #region 方法
    /// <summary>
    /// Registers click handlers once per instance. Assigning onClick with = replaces any handler
    /// already on that listener instead of adding to it.
    /// </summary>
    void Awake()
    {
        mutualExclusion = false;
        layer = GUIZLayer.NORMALWINDOW;

        //关闭按钮
        if (closeBtn != null)
        {
            UIEventListener.Get(closeBtn.gameObject).onClick = OnClickClose;
        }
        //查看个人资料按钮
        if (checkData != null)
        {
            UIEventListener.Get(checkData.gameObject).onClick = ClickCheckData;
        }
        //加为好友按钮
        if (addFriend != null)
        {
            UIEventListener.Get(addFriend.gameObject).onClick = ClickAddFriend;
        }
        //私聊按钮
        if (chat != null)
        {
            UIEventListener.Get(chat.gameObject).onClick = ClickChat;
        }
        //邀请组队按钮
        if (team != null)
        {
            UIEventListener.Get(team.gameObject).onClick = ClickTeam;
        }
        //邀请加帮按钮
        if (guildInv != null)
        {
            UIEventListener.Get(guildInv.gameObject).onClick = ClickGuildInv;
        }
        //请离帮派按钮
        if (kickGuild != null)
        {
            UIEventListener.Get(kickGuild.gameObject).onClick = ClickKickGuild;
        }
        //转让帮主按钮
        if (turnGuildLeader != null)
        {
            UIEventListener.Get(turnGuildLeader.gameObject).onClick = ClickTurnGuildLeader;
        }
        //升为副帮主按钮
        if (viceGuildLeader != null)
        {
            UIEventListener.Get(viceGuildLeader.gameObject).onClick = ClickViceGuildLeader;
        }
        //升为长老按钮
        if (elder != null)
        {
            UIEventListener.Get(elder.gameObject).onClick = ClickElder;
        }
        //升为帮众按钮
        if (dropMember != null)
        {
            UIEventListener.Get(dropMember.gameObject).onClick = ClickDropMember;
        }
        //加入黑名单按钮
        if (addBlackList != null)
        {
            UIEventListener.Get(addBlackList.gameObject).onClick = ClickAddBlackList;
        }
        // This is only an initial value; each static opener assigns myCampId again just before
        // refreshing, so camp comparisons use the camp current when the menu opens.
        myCampId = GameCenter.mainPlayerMng.MainPlayerInfo.Camp;
    }

    /// <summary>
    /// OnOpen, OnClose and HandEvent add nothing beyond the GUIBase behaviour.
    /// </summary>
    protected override void OnOpen()
    {
        base.OnOpen();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
    }
#region 外部接口
    #region 排位赛点击玩家调用接口
    /// <summary>
    /// 排位赛点击玩家调用接口
    /// </summary>
    /// <param name="_info"></param>
    public static void OpenMenuByRankingWnd(RankingInfo _info, Vector3 _position)
    {
        // The window is generated first and then looked up. If the lookup yields null, nothing is
        // refreshed and the previous target data stays as it was.
        GameCenter.uIMng.GenGUI(GUIType.CHECKMENU, true, SubGUIType.NONE, GUIType.NONE,null);
        CheckMenuWnd _checkMenuWnd = GameCenter.uIMng.GetGui< CheckMenuWnd>("");

        if (_checkMenuWnd != null)
        {
            // Must be set before RefRanking, which compares it with the target's camp to decide
            // which buttons appear.
            _checkMenuWnd.myCampId = GameCenter.mainPlayerMng.MainPlayerInfo.Camp;
            _checkMenuWnd.RefRanking(_info, _position);
        }
    }
    #endregion 排位赛点击玩家调用接口
	
    #region 帮派点击玩家调用接口
    /// <summary>
    /// 帮派点击玩家调用接口
    /// </summary>
    /// <param name="_data"></param>
    public static void OpenMenuByGuildWnd(GuildMemberData _data, Vector3 _position)
    {
        GameCenter.uIMng.GenGUI(GUIType.CHECKMENU, true, SubGUIType.NONE, GUIType.NONE, null);
        CheckMenuWnd _checkMenuWnd = GameCenter.uIMng.GetGui<CheckMenuWnd>("");

        if (_checkMenuWnd != null)
        {
            _checkMenuWnd.myCampId = GameCenter.mainPlayerMng.MainPlayerInfo.Camp;
            // Without this copy, myInfo stays the default GuildInfo built at field initialisation,
            // and RefGuild would test MyPosition on that object instead of the local player's real
            // guild data.
            _checkMenuWnd.myInfo = GameCenter.guildMng.MyGuildInfo;
            _checkMenuWnd.RefGuild(_data, _position);
        }
    }
    #endregion 帮派点击玩家调用接口
	
    #region 聊天点击玩家调用接口
    /// <summary>
    /// 聊天点击玩家调用接口
    /// </summary>
    /// <param name="_playerID"></param>
    public static void OpenMenuByChatWnd(ulong _playerID, string _name, int _camp, Vector3 _position)
    {
        // Chat has no info object, so id, name and camp arrive as separate arguments and are
        // passed straight to RefChat.
        GameCenter.uIMng.GenGUI(GUIType.CHECKMENU, true, SubGUIType.NONE, GUIType.NONE, null);
        CheckMenuWnd _checkMenuWnd = GameCenter.uIMng.GetGui<CheckMenuWnd>("");
        if (_checkMenuWnd != null)
        {
            _checkMenuWnd.myCampId = GameCenter.mainPlayerMng.MainPlayerInfo.Camp;
            _checkMenuWnd.RefChat(_playerID, _name, _camp, _position);
        }
    }
    #endregion 聊天点击玩家调用接口
#endregion 外部接口
#region 按钮回调
    #region 关闭按钮
    /// <summary>
    /// 关闭按钮
    /// </summary>
    /// <param name="_obj"></param>
    private void OnClickClose(GameObject _obj)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.CHECKMENU);
    }
    #endregion

    #region 查看个人资料按钮
    /// <summary>
    /// 查看个人资料按钮
    /// </summary>
    /// <param name="_obj"></param>
    private void ClickCheckData(GameObject _obj)
    {
        // The preview window is generated before the preview request for otherPlayerID is sent;
        // the menu is then released.
        GameCenter.uIMng.GenGUI(GUIType.PREVIEWOTHERS, true, SubGUIType.NONE, GUIType.NONE, null);
        GameCenter.previewManager.C2S_AskOPCPreview(otherPlayerID);
        GameCenter.uIMng.ReleaseGUI(GUIType.CHECKMENU);
    }
    #endregion

    #region 加为好友按钮
    /// <summary>
    /// 加为好友按钮
    /// </summary>
    /// <param name="_obj"></param>
    private void ClickAddFriend(GameObject _obj)
    {
        // The friend cap is checked on newMyFriendMng's list: with 49 friends the request can go
        // out, with 50 message 80 is shown instead. If the target is already a friend, nothing is
        // sent and no message appears. The menu is released in every case.
        if (GameCenter.newMyFriendMng.myFriendsList.Count < 50)
        {
            if(!GameCenter.newMyFriendMng.CheckPlayerIsMyFriendsByID(otherPlayerID))
                GameCenter.myFriendMng.C2S_RequestAddFriend(otherPlayerID);
        }
        else
        {
            GameCenter.messageMng.AddClientMsg(80);             //好友数量已最大，不能添加好友
        }
        GameCenter.uIMng.ReleaseGUI(GUIType.CHECKMENU);
    }
    #endregion

    #region 私聊按钮
    /// <summary>
    /// 私聊按钮
    /// </summary>
    /// <param name="_obj"></param>
    private void ClickChat(GameObject _obj)
    {
        // Releases the menu and the ranking, guild and chat windows. It then opens private chat
        // addressed by otherName, not by id, so this action depends on a name having been stored.
        GameCenter.uIMng.ReleaseGUI(GUIType.CHECKMENU);
        GameCenter.uIMng.ReleaseGUI(GUIType.RANKING);
        GameCenter.uIMng.ReleaseGUI(GUIType.GUILDMAIN);
        GameCenter.uIMng.ReleaseGUI(GUIType.CHAT);
        GameCenter.chatMng.SelectChatTypeByAnotherFun(ChatInfo.Type.Private, otherName);
    }
    #endregion

    #region 邀请组队按钮
    /// <summary>
    /// 邀请组队按钮
    /// </summary>
    /// <param name="_obj"></param>
    private void ClickTeam(GameObject _obj)
    {
        GameCenter.teamMng.C2S_TeamInvite(otherPlayerID);
        GameCenter.uIMng.ReleaseGUI(GUIType.CHECKMENU);
    }
    #endregion

    #region 邀请加帮按钮
    /// <summary>
    /// 邀请加帮按钮
    /// </summary>
    /// <param name="_obj"></param>
    private void ClickGuildInv(GameObject _obj)
    {
        // With invitation authority 0 the method shows message 69 and returns early, so the menu
        // stays open. Any other value sends the join invitation and closes the menu.
        if (GameCenter.guildMng.MyGuildInfo.Authority.invitation == 0)
        {
            GameCenter.messageMng.AddClientMsg(69);             //您无此权限
            return;
        }
        else
        {
            GameCenter.guildMng.C2S_JoinUs(GuildAction.JoinUs, otherPlayerID);
        }
        GameCenter.uIMng.ReleaseGUI(GUIType.CHECKMENU);
    }
    #endregion

    #region 请离帮派按钮
    /// <summary>
    /// 请离帮派按钮
    /// </summary>
    /// <param name="_obj"></param>
    private void ClickKickGuild(GameObject _obj)
    {
        // No rank check happens here; which players can be kicked is decided only by which buttons
        // RefGuild made visible.
        GameCenter.guildMng.C2S_OneDataAsk(GuildAction.OUTGUILD, otherPlayerID);
        GameCenter.uIMng.ReleaseGUI(GUIType.CHECKMENU);
    }
    #endregion

    #region 转让帮主按钮
    /// <summary>
    /// 转让帮主按钮
    /// </summary>
    /// <param name="_obj"></param>
    private void ClickTurnGuildLeader(GameObject _obj)
    {
        // Leadership transfer is sent only while DungeonPlayerDic is empty. With one or more
        // entries, message 425 is shown and the menu stays open so the player can retry later.
        if (GameCenter.guildMng.MyGuildInfo.DungeonPlayerDic.Count == 0)
        {
            GameCenter.guildMng.C2S_TwoDataAsk(GuildAction.POSITIONCHANGE, otherPlayerID, (ulong)GuildMemPosition.CHAIRMAN);
            GameCenter.uIMng.ReleaseGUI(GUIType.CHECKMENU);
        }
        else
        {
            GameCenter.messageMng.AddClientMsg(425);            //帮派副本中不能转让帮主
        }
    }
    #endregion

    #region 升为副帮主按钮
    /// <summary>
    /// 升为副帮主按钮
    /// </summary>
    /// <param name="_obj"></param>
    private void ClickViceGuildLeader(GameObject _obj)
    {
        // The new position travels as the second data value of the request, cast to ulong; the
        // elder and member buttons below send the same action with a different position.
        GameCenter.guildMng.C2S_TwoDataAsk(GuildAction.POSITIONCHANGE, otherPlayerID, (ulong)GuildMemPosition.VICECHAIRMAN);
        GameCenter.uIMng.ReleaseGUI(GUIType.CHECKMENU);
    }
    #endregion

    #region 升为长老按钮
    /// <summary>
    /// 升为长老按钮
    /// </summary>
    /// <param name="_obj"></param>
    private void ClickElder(GameObject _obj)
    {
        
        GameCenter.guildMng.C2S_TwoDataAsk(GuildAction.POSITIONCHANGE, otherPlayerID, (ulong)GuildMemPosition.ELDER);
        GameCenter.uIMng.ReleaseGUI(GUIType.CHECKMENU);
    }
    #endregion

    #region 升为帮众按钮
    /// <summary>
    /// 升为帮众按钮
    /// </summary>
    /// <param name="_obj"></param>
    private void ClickDropMember(GameObject _obj)
    {
        
        GameCenter.guildMng.C2S_TwoDataAsk(GuildAction.POSITIONCHANGE, otherPlayerID, (ulong)GuildMemPosition.MEMBER);
        GameCenter.uIMng.ReleaseGUI(GUIType.CHECKMENU);
    }
    #endregion

    #region 加入黑名单按钮
    /// <summary>
    /// 加入黑名单按钮
    /// </summary>
    /// <param name="_obj"></param>
    private void ClickAddBlackList(GameObject _obj)
    {
        // An already blacklisted target gets no second request; the menu closes either way.
        if (!GameCenter.newMyFriendMng.CheckPlayerIsBalckListByID(otherPlayerID))
            GameCenter.myFriendMng.C2S_AddBlackListForId(otherPlayerID);
        GameCenter.uIMng.ReleaseGUI(GUIType.CHECKMENU);
    }
    #endregion
#endregion 按钮回调

#region 刷新
    #region 刷新菜单
    /// <summary>
    /// 刷新菜单
    /// </summary>
    public void RefRanking(RankingInfo _info, Vector3 _position)
    {
        // Hiding first clears buttons left visible by an earlier refresh of this same instance,
        // since this method only ever switches buttons on.
        HideBtn();         //按钮全隐藏
        // The position is applied as localPosition, so callers must pass coordinates in the menu's
        // parent space.
        this.gameObject.transform.localPosition = _position;       //位置
        // With null info every button stays hidden and the grid is not re-laid. The stored id,
        // name and camp also keep their values from the previous refresh.
        if (_info != null)
        {
            otherPlayerID = _info.RankID;
            otherName = _info.RankName;
            otherCampID = _info.RankCamp;
            // Friend, team and guild-invite buttons need matching camps. View-profile and chat do
            // not. For example, with myCampId 1 and RankCamp 2, only view-profile and chat are
            // shown.
            if (myCampId == otherCampID)
            {
                if (addFriend != null)      //加为好友按钮
                {
                    addFriend.SetActive(true);
                }

                if (team != null)           //邀请组队按钮
                {
                    team.SetActive(true);
                }

                if (guildInv != null)       //帮派邀请按钮
                {
                    bool _isCanJoinGuild = false;

                    // The guild-invite button follows the local player's JoinOurGuilde flag and is
                    // hidden when it is false.
                    _isCanJoinGuild = GameCenter.mainPlayerMng.MainPlayerInfo.JoinOurGuilde;

                    guildInv.SetActive(_isCanJoinGuild);
                }
            }

            if (checkData != null)      //查看资料按钮
            {
                checkData.SetActive(true);
            }

            if (chat != null)           //私聊按钮
            {
                chat.SetActive(true);
            }
            
            if(grid!=null)              //自动排列列表
            {
                grid.Reposition();
            }
        }
    }
    #endregion 刷新菜单

    #region 刷新菜单
    /// <summary>
    /// 刷新菜单
    /// </summary>
    public void RefGuild(GuildMemberData _data, Vector3 _position)
    {
        HideBtn();         //按钮全隐藏
        this.gameObject.transform.localPosition = _position;       //位置
        // otherCampID is not updated on this path and keeps its earlier value; no guild callback
        // reads it.
        otherPlayerID = _data.memberID;
        otherName = _data.memberName;
        //是否帮主
        if (myInfo.MyPosition == GuildMemPosition.CHAIRMAN)
        {
            if (kickGuild != null)          //请离帮派按钮
            {
                kickGuild.SetActive(true);
            }

            if (turnGuildLeader != null)    //转让帮主按钮
            {
                turnGuildLeader.SetActive(true);
            }

            if (viceGuildLeader != null)    //升为副帮主按钮
            {
                viceGuildLeader.SetActive(true);
            }

            if (elder != null)              //升为长老按钮
            {
                elder.SetActive(true);
            }

            if (dropMember != null)         //升为帮众按钮
            {
                dropMember.SetActive(true);
            }

            if (_data.memberPosition == GuildMemPosition.VICECHAIRMAN)           
            {
                if (viceGuildLeader != null)        
                {
                    viceGuildLeader.SetActive(false);
                }
            }

            if (_data.memberPosition == GuildMemPosition.ELDER)
            {

                if (elder != null)
                {
                    elder.SetActive(false);
                }
            }

            if (_data.memberPosition == GuildMemPosition.MEMBER)
            {
                if (dropMember != null)
                {
                    dropMember.SetActive(false);
                }
            }
        }

        //是否副帮主
        if (myInfo.MyPosition == GuildMemPosition.VICECHAIRMAN)
        {
            if (kickGuild != null)          //请离帮派按钮
            {
                kickGuild.SetActive(true);
            }

            if (elder != null)              //升为长老按钮
            {
                elder.SetActive(true);
            }

            if (dropMember != null)         //升为帮众按钮
            {
                dropMember.SetActive(true);
            }

            if (_data.memberPosition == GuildMemPosition.CHAIRMAN)
            {

                if (kickGuild != null)
                {
                    kickGuild.SetActive(false);
                }

                if (elder != null)
                {
                    elder.SetActive(false);
                }

                if (dropMember != null)
                {
                    dropMember.SetActive(false);
                }
            }

            if (_data.memberPosition == GuildMemPosition.VICECHAIRMAN)
            {
                if (kickGuild != null)
                {
                    kickGuild.SetActive(false);
                }

                if (elder != null)
                {
                    elder.SetActive(false);
                }

                if (dropMember != null)
                {
                    dropMember.SetActive(false);
                }
            }

            if (_data.memberPosition == GuildMemPosition.ELDER)
            {
                if (elder != null)
                {
                    elder.SetActive(false);
                }
            }

            if (_data.memberPosition == GuildMemPosition.MEMBER)
            {
                if (dropMember != null)
                {
                    dropMember.SetActive(false);
                }
            }
        }

        // These four buttons are shown for any guild member regardless of camp or rank. The guild
        // path never shows guild-invite or blacklist, and players of other ranks get only these
        // four.
        if (checkData != null)      //查看资料按钮
        {
            checkData.SetActive(true);
        }

        if (addFriend != null)      //加为好友按钮
        {
            addFriend.SetActive(true);
        }

        if (chat != null)           //私聊按钮
        {
            chat.SetActive(true);
        }
        
        if(team!=null)              //邀请组队按钮
        {
            team.SetActive(true);
        }
        
        if(grid!=null)
        {
            grid.Reposition();      //自动排列列表
        }
    }
    #endregion 刷新菜单

    #region 刷新菜单
    /// <summary>
    /// 刷新菜单
    /// </summary>
    public void RefChat(ulong _playerID,string _name,int _camp,Vector3 _position)
    {
        HideBtn();         //按钮全隐藏
        this.gameObject.transform.localPosition = _position;       //位置
        otherPlayerID = _playerID;
        otherName = _name;
        otherCampID = _camp;
        // Same camp rule as RefRanking: a different camp leaves only view-profile, chat and
        // blacklist visible.
        if (myCampId == otherCampID)
        {
            if (addFriend != null)      //加为好友按钮
            {
                addFriend.SetActive(true);
            }

            if (team != null)           //邀请组队按钮
            {
                team.SetActive(true);
            }

            if (guildInv != null)       //帮派邀请按钮
            {
                bool _isCanJoinGuild = false;

                _isCanJoinGuild = GameCenter.mainPlayerMng.MainPlayerInfo.JoinOurGuilde;

                guildInv.SetActive(_isCanJoinGuild);
            }
        }

        if (checkData != null)      //查看资料按钮
        {
            checkData.SetActive(true);
        }

        if (chat != null)           //私聊按钮
        {
            chat.SetActive(true);
        }

        // Blacklist is offered only from the chat path and regardless of camp.
        if (addBlackList != null)     //加入黑名单
        {
            addBlackList.SetActive(true);
        }

        // Reposition runs after all visibility changes so hidden buttons leave no gaps in the
        // grid.
        if (grid != null)              //自动排列列表
        {
            grid.Reposition();
        }
    }
    #endregion 刷新菜单

    #region 按钮全隐藏
    /// <summary>
    /// 按钮全隐藏
    /// </summary>
    private void HideBtn()
    {
        // Turns off all eleven action buttons; closeBtn is left alone. It does not re-lay the
        // grid, so each caller repositions after switching its own buttons back on.
        if (checkData != null)      //查看资料按钮
        {
            checkData.SetActive(false);
        }

        if (addFriend != null)      //加为好友按钮
        {
            addFriend.SetActive(false);
        }

        if (chat != null)           //私聊按钮
        {
            chat.SetActive(false);
        }

        if (team != null)           //邀请组队按钮
        {
            team.SetActive(false);
        }

        if (guildInv != null)       //帮派邀请按钮
        {
            guildInv.SetActive(false);
        }

        if (kickGuild != null)          //请离帮派按钮
        {
            kickGuild.SetActive(false);
        }

        if (turnGuildLeader != null)    //转让帮主按钮
        {
            turnGuildLeader.SetActive(false);
        }

        if (viceGuildLeader != null)    //升为副帮主按钮
        {
            viceGuildLeader.SetActive(false);
        }

        if (elder != null)              //升为长老按钮
        {
            // elder is already a GameObject, so elder.gameObject refers to the same object and
            // this matches the other SetActive calls.
            elder.gameObject.SetActive(false);
        }

        if (dropMember != null)         //升为帮众按钮
        {
            dropMember.SetActive(false);
        }

        if (addBlackList != null)         //加入黑名单
        {
            addBlackList.SetActive(false);
        }
    }
    #endregion 按钮全隐藏
#endregion 刷新
    #endregion
}
