/*
 * Keeps the client-side state of the player's treasure hunt and relays it between the network and
 * the UI. CreateNew either builds a new instance or, when GameCenter already holds one,
 * unregisters and reinitialises that same instance so its handlers are not registered twice. Init
 * records the player's profession, registers two server-message handlers and, if no hunt is known,
 * sends the opening request. The info handler then replaces curAdventureInfo and refreshTimes and
 * raises the update events. The reward handler turns the drawn items into preview EquipmentInfo
 * objects for GetChestEvent, and each C2S method sends one action packet whose answer returns
 * through those handlers.
 */
using System.Collections.Generic;
using st.net.NetBase;
using System;
using XLua;

public class SearchTreasureMng
{
    #region 网络事件协议中的信息
    /// <summary>
    /// Null whenever the server reports no active hunt; GoToPoint and the function-progress value
    /// both depend on that.
    /// </summary>
    public SearchTreasureInfo curAdventureInfo;

    /// <summary>
    /// Copied from the main player in Init and passed into every SearchTreasureInfo built from
    /// server data.
    /// </summary>
    protected int playerProf;

    #endregion
    #region UI交互事件
    public Action UpdataSearchTreasureInfoEvent;
    public Action<SearchTreasureInfo> UpdataMultipleEvent;
    public Action<List<EquipmentInfo>> GetChestEvent;       //每天探宝交出奖励事件
    #endregion

    public static SearchTreasureMng CreateNew(MainPlayerMng _mng)
    {
        if (GameCenter.searchTreasureMng == null)
        {
            SearchTreasureMng ret = new SearchTreasureMng();
            ret.Init(_mng);
            return ret;
        }
        else
        {
            // UnRegist clears curAdventureInfo before Init runs, so a reused instance also sends
            // the opening request again.
            GameCenter.searchTreasureMng.UnRegist();
            GameCenter.searchTreasureMng.Init(_mng);
            return GameCenter.searchTreasureMng;
        }
    }
    protected void Init(MainPlayerMng _mng)
    {
        playerProf = _mng.MainPlayerInfo.Prof;

        MsgHander.Regist(53552, S2C_GetSearchTreasureInfo);
        MsgHander.Regist(53553, S2C_GetSearchTreasureReward);
        // On a fresh or reused instance curAdventureInfo is null here, so the request is sent and
        // its reply arrives through S2C_GetSearchTreasureInfo.
        if (curAdventureInfo == null)
            C2S_AskSearchTreasureFirst();
    }

    /// <summary>
    /// 反注册
    /// </summary>
    protected void UnRegist()
    {
        MsgHander.UnRegist(53552, S2C_GetSearchTreasureInfo);
        MsgHander.UnRegist(53553, S2C_GetSearchTreasureReward);
        curAdventureInfo = null;
    }

    /// <summary>
    /// 协议中的信息
    /// </summary>
    /// <param name="_pt"></param>
    #region 收到的
    protected void S2C_GetSearchTreasureInfo(Pt _pt)
    {
        pt_archaeology_d130 _info = _pt as pt_archaeology_d130;
        // An id of zero or below means there is no active hunt. In that case the previous
        // curAdventureInfo is cleared, and refreshTimes is still updated.
        if ((int)_info.archaeology_id > 0)
            curAdventureInfo = new SearchTreasureInfo((int)_info.archaeology_id, (int)_info.archaeology_time, playerProf, (int)_info.add_rewards_time, (int)_info.add_rewards_succeed);
        else
            curAdventureInfo = null;
        refreshTimes = (int)_info.refresh_time;
        // Progress is curNum + 1 out of 10 for an active hunt and 0 when there is none; for
        // example, curNum 3 reports 4 of 10.
        GameCenter.mainPlayerMng.UpdateFunProcess(FunctionTipTag.SearchTreasure, curAdventureInfo == null ? 0 : curAdventureInfo.curNum + 1, 10);

        //日常活动内出现小红点
        if (UpdataSearchTreasureInfoEvent != null)
            UpdataSearchTreasureInfoEvent();
        // Listeners receive curAdventureInfo as is, so they get null when no hunt is active.
        if (UpdataMultipleEvent != null)
            UpdataMultipleEvent(curAdventureInfo);
    }
    protected void S2C_GetSearchTreasureReward(Pt _pt)
    {
        pt_archaeology_reward_d131 _info = _pt as pt_archaeology_reward_d131;

        List<EquipmentInfo> equips = new List<EquipmentInfo>();
        // Each drawn entry becomes a preview EquipmentInfo from its type, id and count, kept in
        // the server's order.
        for (int i = 0; i < _info.draw_item_list.Count; i++)
        {
            int countType = (int)_info.draw_item_list[i].draw_item_type;
            int count = (int)_info.draw_item_list[i].draw_item_num;
            int itemID = (int)_info.draw_item_list[i].draw_item_id;
            EquipmentInfo _equip = new EquipmentInfo(countType, itemID, count, EquipmentBelongTo.PREVIEW);//职业装备
            if (_equip != null)
                equips.Add(_equip);
        }
        // The inventory gift type is set before GetChestEvent is raised, so it already holds the
        // new value when listeners run.
        GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;
        if (GetChestEvent != null)
            GetChestEvent(equips);
    }
    #endregion

    #region 发送的
    /// <summary>
    /// Every request is the same pt_action_d002 packet differing only in its action code; results
    /// come back through the registered handlers, not a return value.
    /// </summary>
    public void C2S_AskSearchTreasureFirst()
    {
        pt_action_d002 _info = new pt_action_d002();
        _info.action = (int)PlayerActions.WildeTreature;
        NetMsgMng.SendMsg(_info);
    }
    public void C2S_HireSearchTreasureTeam()
    {
        pt_action_d002 _info = new pt_action_d002();
        _info.action = (int)PlayerActions.TreatureTeam;
        NetMsgMng.SendMsg(_info);
    }
    public void C2S_ReloadSearchTreasure()
    {
        pt_action_d002 _info = new pt_action_d002();
        _info.action = (int)PlayerActions.TreatureReload;
        NetMsgMng.SendMsg(_info);
    }
    public void C2S_RefreshSearchTreasure()
    {
        pt_action_d002 _info = new pt_action_d002();
        _info.action = (int)PlayerActions.RefreshTreasure;
        NetMsgMng.SendMsg(_info);
    }
    public void C2S_AskSearchTreasureReward()
    {
        pt_action_d002 _info = new pt_action_d002();
        _info.action = (int)PlayerActions.TreatureReward;
        NetMsgMng.SendMsg(_info);
    }
    public void C2S_AskRewardMultiple()
    {
        pt_action_d002 _info = new pt_action_d002();
        _info.action = (int)PlayerActions.AdventureMultiple;
        NetMsgMng.SendMsg(_info);
    }
    #endregion

    /// <summary>
    /// 前往地图上寻宝的地方
    /// </summary>
    public void GoToPoint()
    {
        // Without a hunt there is no target scene or point, so nothing happens.
        if (curAdventureInfo == null)
            return;
        GameCenter.curMainPlayer.TraceToArchaeologyPos(curAdventureInfo.SceneID, curAdventureInfo.MapPoint, ActionTypeAfterReach.WildeTreature);
        GameCenter.uIMng.SwitchToUI(GUIType.MAINFIGHT, GUIType.NONE);
        GameCenter.uIMng.SwitchToUI(GUIType.SKILLRELEASE, GUIType.NONE);
    }

    /// <summary>
    /// Written only by S2C_GetSearchTreasureInfo from the server's refresh count.
    /// </summary>
    protected int refreshTimes;

    /// <summary>
    /// Formats refreshTimes over the limit read from the VIP table for the current VIP level on
    /// each call; 2 at a level allowing 5 gives "2/5".
    /// </summary>
    public string RefreshTimes
    {
        get
        {
            int _curvip = GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel;
            int maxRefreshTimes = ConfigMng.Instance.GetVipRef(_curvip).exArchTimes;
            return refreshTimes + "/" + maxRefreshTimes;
        }
    }

    public bool CanRefreshTimeIsEnough
    {
        get
        {
            int _curvip = GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel;
            int maxRefreshTimes = ConfigMng.Instance.GetVipRef(_curvip).exArchTimes;
            // True only while refreshTimes is strictly below the current VIP limit, so 5 of 5
            // gives false.
            return maxRefreshTimes> refreshTimes;
        }
    }
}
