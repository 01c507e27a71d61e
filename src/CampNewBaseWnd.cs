/*
 * Shows the main player's camp page: name, level, honor, military rank, the camp's top-ranked
 * entries, its leader and officers, and its activities. OnOpen caches the main player info,
 * requests the leader and the ranking for the player's camp, then fills the player-based fields at
 * once. The rest waits on events bound in HandEvent. Leader and honor replies arrive through
 * Refresh, which caches the camp info in myInfo for later honor updates and for CheckLeader.
 * Ranking replies arrive through ShowGuild, and camp 3 and camp 2 select different objects and
 * ranking lists throughout.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 新军团T1
/// </summary>
public class CampNewBaseWnd : SubWnd
{

    public GameObject tripeObj;              //三联 
    public GameObject unionObj;              // 联盟
    public UILabel nameLab;                  //玩家名
    public UILabel levLab;                   // 玩家等级
    public UILabel honorLab;                 //荣誉值
    public UILabel honorExpLab;                // 荣誉经验值
    public UISlider honorSlider;               // 荣誉滚动条
    public UILabel militaryNameIcon;          // 军衔图标
    public UILabel militaryNameLab;            // 军衔
    public GameObject militaryObj;             // 军衔界面
    public CampGuildItem guildItem;            // 军团item
    public UIGrid guildItemFather;             // grid
    public GameObject noGuildObj;             // 没有军团时显示
    public GameObject helpObj;                 // 帮助界
    public GameObject noLeaderObj;             // 没有军团长时显示
    public UITimer lefTime;                     // 剩余时间
    public GameObject leaderObj;                // 有领导者时
    public UILabel levelLab;                   // 等级
    public UILabel LimitLvLab;                 // 限定等级
    public UILabel militaryLvLab;              // 军衔等级
    public UISprite leaderIcon;                // 领导者头像
    public UILabel leaderNameLab;              // 领导者姓名
    public GameObject noleaderLab;             // 无领导者时的lab
    public UILabel leaderMilitaryIcon;         // 领导者军衔
    /// <summary>
    /// Guild rows reused by display position 0 to 4; ShowGuild creates a row only the first time a
    /// position is needed and afterwards just rewrites its data.
    /// </summary>
    protected Dictionary<int, CampGuildItem> campGuildItems = new Dictionary<int, CampGuildItem>();                       //军团列表
    protected List<GuildData> campGuildList = new List<GuildData>();
    /// <summary>
    /// Fixed slots filled in order by FillOfficer; slots past the camp's officer count are given
    /// null and show their empty state.
    /// </summary>
    public CampOfficerItem[] officers = new CampOfficerItem[3];                       //官员列表
    /// <summary>
    /// FillActivity fills each slot from the camp's activity config list by the same index, so that
    /// list needs at least as many entries as this array.
    /// </summary>
    public CampActivityItem[] activities = new CampActivityItem[4];                        // 活动列表
    /// <summary>
    /// Stays null until the first Refresh, so code that reads it before a leader or honor event has
    /// arrived must check it, as RefreshHonor does.
    /// </summary>
    protected CampInfo myInfo;                      // 军团信息
    protected MainPlayerInfo playerInfo;
    /// <summary>
    /// Looked up again on every access from the player's camp and current military level, so it
    /// needs playerInfo, set in OnOpen, and always reflects the latest level.
    /// </summary>
    protected MilitaryLevelRef militaryLevelRef
    {
        get
        {
            return ConfigMng.Instance.GetMilitary(playerInfo.Camp, playerInfo.GetIDToResource(ActorBaseTag.MilitaryLv));
        }        // 军衔表
    }


    /// <summary>
    /// Only logs missing prefab references and does not stop the window, so a missing reference
    /// still fails later where it is used.
    /// </summary>
    private void Awake()
    {
        if (tripeObj == null)
        {
            Debug.Log("预制  tripeObj  为空");
        }
        if (unionObj == null)
        {
            Debug.Log("预制  unionObj  为空");
        }
        if (nameLab == null)
        {
            Debug.Log("预制  nameLab  为空");
        }
        if (levLab == null)
        {
            Debug.Log("预制  levLab  为空");
        }
        if (honorLab == null)
        {
            Debug.Log("预制  honorLab  为空");
        }
        if (honorExpLab == null)
        {
            Debug.Log("预制  honorExpLab  为空");
        }
        if (honorSlider == null)
        {
            Debug.Log("预制  honorSlider  为空");
        }
        if (militaryNameIcon == null)
        {
            Debug.Log("预制  militaryNameIcon  为空");
        }
        if (militaryNameLab == null)
        {
            Debug.Log("预制  militaryNameLab  为空");
        }
        if (militaryObj == null)
        {
            Debug.Log("预制  militaryObj  为空");
        }
        if (guildItem == null)
        {
            Debug.Log("预制  guildItem  为空");
        }
        if (guildItemFather == null)
        {
            Debug.Log("预制  guildItemFather  为空");
        }
        if (noGuildObj == null)
        {
            Debug.Log("预制  noGuildObj  为空");
        }
        if (helpObj == null)
        {
            Debug.Log("预制  helpObj  为空");
        }
        if (noLeaderObj == null)
        {
            Debug.Log("预制  noLeaderObj  为空");
        }
        if (lefTime == null)
        {
            Debug.Log("预制  lefTime  为空");
        }
        if (leaderObj == null)
        {
            Debug.Log("预制  leaderObj  为空");
        }
        if (levelLab == null)
        {
            Debug.Log("预制  levelLab  为空");
        }
        if (militaryLvLab == null)
        {
            Debug.Log("预制  militaryLvLab  为空");
        }
        if (leaderIcon == null)
        {
            Debug.Log("预制  leaderIcon  为空");
        }
        if (leaderNameLab == null)
        {
            Debug.Log("预制  leaderNameLab  为空");
        }
        if (noleaderLab == null)
        {
            Debug.Log("预制  noleaderLab  为空");
        }
        if (leaderMilitaryIcon == null)
        {
            Debug.Log("预制  leaderMilitaryIcon  为空");
        }
        for (int i = 0; i < officers.Length; i++)
        {
            if (officers[i] == null)
            {
                Debug.Log("预制 officers[" + i + "] 为空");
            }
        }
        for (int i = 0; i < activities.Length; i++)
        {
            if (activities[i] == null)
            {
                Debug.Log("预制 activities[" + i + "] 为空");
            }
        }

    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // The reply raises OnGetLeaderEvent, which runs Refresh and fills myInfo; this request and
        // the ranking request below complete asynchronously, after RefreshBase has run.
        GameCenter.campMng.C2S_GetLeader();
        playerInfo = GameCenter.mainPlayerMng.MainPlayerInfo;
        helpObj.SetActive(false);
        // Each camp has its own ranking type; a camp value other than 3 or 2 requests no ranking,
        // so the guild list is left as it was.
        if (playerInfo.Camp == 3)
        {
            GameCenter.rankingMng.C2S_RequestRankDate(RankingDataType.MilitaryHonorThree);                  // 刷新军团排行
        }
        if (playerInfo.Camp == 2)
        {
            GameCenter.rankingMng.C2S_RequestRankDate(RankingDataType.MilitaryHonorTwo);                  // 刷新军团排行
        }

        RefreshBase();
    }


    protected override void OnClose()
    {
        base.OnClose();
    }
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        // Both ranking events lead to ShowGuild, which picks the dictionary by camp itself; every
        // handler added here is removed again on unbind so a closed window gets no more updates.
        if (_bind)
        {
            GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate += RefreshHonor;
            GameCenter.campMng.OnCampHonorEvent += Refresh;
            GameCenter.rankingMng.OnMilitaryHonorUpdate += ShowGuild;
            GameCenter.rankingMng.OnMilitaryHonorThreeUpdate += ShowGuild;
            GameCenter.campMng.OnGetLeaderEvent += Refresh;
        }
        else
        {
            GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate -= RefreshHonor;
            GameCenter.campMng.OnCampHonorEvent -= Refresh;
            GameCenter.rankingMng.OnMilitaryHonorUpdate -= ShowGuild;
            GameCenter.rankingMng.OnMilitaryHonorThreeUpdate -= ShowGuild;
            GameCenter.campMng.OnGetLeaderEvent -= Refresh;
        }
    }

    /// <summary>
    /// Removing a handler that is not attached leaves a C# event unchanged, so running this after
    /// HandEvent has already unbound is harmless.
    /// </summary>
    void OnDisable()
    {
        GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate -= RefreshHonor;
        GameCenter.campMng.OnCampHonorEvent -= Refresh;
        GameCenter.guildMng.OnGetGuildListEvent -= ShowGuild;
        GameCenter.campMng.OnGetLeaderEvent -= Refresh;
    }
    void RefreshBase()
    {
        // Exactly one of the two camp objects is visible for camps 3 and 2, and any other camp
        // hides both.
        tripeObj.SetActive(playerInfo.Camp == 3);
        unionObj.SetActive(playerInfo.Camp == 2);
        nameLab.text = "[b]" + playerInfo.Name;
        levLab.text = "[b]LV." + playerInfo.Level;
        honorLab.text = "[b]" + playerInfo.GetIDToResource(ActorBaseTag.Hornor);
        militaryNameIcon.text = "[b]" + militaryLevelRef.pic;
        militaryNameLab.text = "[b]" + militaryLevelRef.rankname;
        FillActivity();
        FillOfficer();
    }
    /// <summary>
    /// Handler for both the honor and the leader events; it re-reads the camp info so later
    /// handlers and button clicks see the newest data.
    /// </summary>
    void Refresh()
    {
        myInfo = GameCenter.campMng.MyCampInfo;
        honorExpLab.text = "[b]" + myInfo.CurMilitaryExp + "/" + myInfo.NeedMilitaryExp;
        // The cast forces float division: 30 current of 120 needed gives 0.25, and a need of zero
        // gives infinity or NaN rather than an exception.
        honorSlider.value = myInfo.CurMilitaryExp / (float)myInfo.NeedMilitaryExp;
        RefreshLeader();
    }
    /// <summary>
    /// Fills up to five rows in the dictionary's enumeration order, reusing rows by position;
    /// noGuildObj is shown only when the chosen dictionary is empty.
    /// </summary>
    void ShowGuild()
    {
        int index = 0;
        FDictionary mDic = new FDictionary();
        if (playerInfo.Camp == 3)
        {
            mDic = GameCenter.rankingMng.MilitaryHonorThreeDic;
        }
        else
        {
            mDic = GameCenter.rankingMng.MilitaryHonorDic;
        }
        noGuildObj.SetActive(mDic.Count == 0);
        foreach (RankingInfo data in mDic.Values)
        {
            // The loop stops before index 5, so positions 0 to 4 are the only rows ever created.
            if (index > 4)
                break;
            if (!campGuildItems.ContainsKey(index)) {
                CampGuildItem item = CampGuildItem.CreateNew(guildItem, guildItemFather.transform);
                item.SetData(data);
                campGuildItems[index] = item;
            }             
            else
            {
                campGuildItems[index].SetData(data);
            }
            index++;
        }
        if (guildItemFather != null)
        {
            // Reposition lays out rows created in this pass inside the grid.
            guildItemFather.Reposition();
        }

    }
    /// <summary>
    /// An honor change updates the label from the event value and redraws the experience bar from
    /// the cached camp info. A level change rereads militaryLevelRef, which already sees the new
    /// level.
    /// </summary>
    void RefreshHonor(ActorBaseTag _tag, int _value, bool _state)
    {
        switch (_tag)
        {
            case ActorBaseTag.Hornor:
                {
                    honorLab.text = "[b]" + _value;
                    if (myInfo != null)
                    {
                        honorExpLab.text = "[b]" + myInfo.CurMilitaryExp + "/" + myInfo.NeedMilitaryExp;
                        honorSlider.value = myInfo.CurMilitaryExp / (float)myInfo.NeedMilitaryExp;
                    }
                }
                break;
            case ActorBaseTag.MilitaryLv:
                {
                    militaryNameIcon.text = "[b]" + militaryLevelRef.pic;
                    militaryNameLab.text = "[b]" + militaryLevelRef.rankname;
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// A nonzero remaining time hides the leader view and runs a countdown, after which the leader
    /// is requested again and the leader view is shown; zero shows the leader at once.
    /// </summary>
    void RefreshLeader()
    {
        if (myInfo.LeaderLeftTime != 0)
        {
            noLeaderObj.SetActive(true);
            noleaderLab.SetActive(true);
            leaderNameLab.gameObject.SetActive(false);
            leaderObj.SetActive(false);
            lefTime.timeShowMode = UITimer.TimeShowMode.Chinese;
            // The timer takes an end time on the realtimeSinceStartup clock: 120 seconds left at
            // 500 seconds since start gives 620.
            lefTime.StartTimer(myInfo.LeaderLeftTime + (int)Time.realtimeSinceStartup);
            // Assigning rather than adding replaces the handler from any earlier call, so repeated
            // refreshes leave a single timeout action.
            lefTime.onTimeOut = x => {
                GameCenter.campMng.C2S_GetLeader();
                // ShowLeaderInfo runs on the cached myInfo right away; the newly requested leader
                // data is shown when its event triggers Refresh.
                ShowLeaderInfo();
            };
        }
        else
        {
            ShowLeaderInfo();
        }
    }
    void ShowLeaderInfo()
    {
        noLeaderObj.SetActive(false);
        leaderObj.SetActive(true);
        noleaderLab.SetActive(false);
        leaderNameLab.gameObject.SetActive(true);
        // The shown level is the sum of the two values, so 80 and 20 show 100.
        levelLab.text = "[b]" + (myInfo.LeaderLv + myInfo.LeaderLimitLv);
        militaryLvLab.text = "[b]" + myInfo.LeaderMilitary;
        leaderIcon.spriteName = myInfo.LeaderIcon;
        leaderNameLab.text = "[b]" + myInfo.LeaderName;
        leaderMilitaryIcon.text = "[b]" + myInfo.LeaderMilitary;
        // Officers are refilled from the camp manager's current info each time the leader view is
        // shown.
        FillOfficer();
    }

    /// <summary>
    /// 填充活动
    /// </summary>
    void FillActivity()
    {
        List<CampActivityRef> refList = ConfigMng.Instance.GetCampActRefList(GameCenter.mainPlayerMng.MainPlayerInfo.Camp);
        for (int i = 0; i < activities.Length; i++)
        {
            activities[i].SetData(refList[i]);
        }
    }

    /// <summary>
    /// 填充官职
    /// </summary>
    void FillOfficer()
    {
        // Reads the camp manager's info directly rather than the cached myInfo, which may still be
        // null when RefreshBase calls this; with 2 officers and 3 slots, the third slot gets null
        // and shows its empty state.
        for (int i = 0; i < officers.Length; i++)
        {
            if (i < GameCenter.campMng.MyCampInfo.OfficerList.Count)
            {
                officers[i].SetData(GameCenter.campMng.MyCampInfo.OfficerList[i]);
            }
            else
            {
                officers[i].SetData(null);
            }
        }
    }
    /// <summary>
    /// 领取军衔奖励
    /// </summary>
    public void GetReward()
    {
        GameCenter.campMng.C2S_AskGetPrize(CampAction.GETPRIZE);
    }
    /// <summary>
    /// 检查军衔
    /// </summary>
    public void CheckMilitary() {
        militaryObj.SetActive(true);
        // The null check skips the call when nothing has subscribed, which would otherwise throw.
        if(GameCenter.campMng.OnShowMilitary != null)
        {
            GameCenter.campMng.OnShowMilitary();
        }      
    }

    public void OpenHelpDes()
    {
        helpObj.SetActive(true);
    }

    public void CloseHelpDes()
    {
        helpObj.SetActive(false);
    }
    /// <summary>
    /// 查看领导者信息
    /// </summary>
    public void CheckLeader() {
        GameCenter.uIMng.GenGUI(GUIType.PREVIEWOTHERS, true);
        // Needs myInfo from an earlier Refresh; the preview GUI is opened first and the request
        // for the leader's data follows.
        GameCenter.previewManager.C2S_AskOPCPreview(myInfo.LeaderID);
    }
}
