/*
 * Holds the local player's state, built from the server's user-info packet, and keeps it current
 * as the server pushes property changes. The constructor fills the default equipment per slot and
 * then hands the server data to ProcessServerData. ChangeValue writes each pushed value into the
 * property or base dictionary and then raises events carrying both the change and the new value. A
 * Level or PeakLv update totals the experience crossed during the level-up into Accumulationexp,
 * and the next Exp update adds the new experience to it to report the whole gain. Once
 * mainPlayerMng.HasApplySubData is set, star and equipment reads come from the inventory manager
 * instead of the server snapshot.
 */
using st.net.NetBase;
using System;
using System.Collections.Generic;
using UnityEngine;

public class MainPlayerInfo : PlayerBaseInfo
{
    /// <summary>
    /// Receives a property tag and its change against the stored value; the change is 0 the first
    /// time a tag arrives.
    /// </summary>
    public Action<ActorPropertyTag, int> OnPropertyDiffUpdate;
    /// <summary>
    /// Receives a base tag and its change; every call in this class passes false as the flag.
    /// </summary>
    public Action<ActorBaseTag, int, bool> OnBaseDiffUpdate;
    /// <summary>
    /// Pending experience total from a level-up, or -1 when none is pending; a Level or PeakLv
    /// update sets it and the next Exp update consumes it.
    /// </summary>
    private int Accumulationexp;

    protected bool isWaitingFLy;

    /// <summary>
    /// Last limit computed by MaxTirdValue, or -1 until that getter has found both configs.
    /// </summary>
    protected int maxTirdValue;

    public MainPlayerInfo(pt_usr_info_b102 _info)
        : base()
    {
        // -1 marks "no level-up experience pending" for the Exp branch of ChangeValue.
        Accumulationexp = -1;
        maxTirdValue = -1;
        serverData = new MainPlayerData(_info);
        List<int> defaultList = RefData.defaultEquipList;
        foreach (int equipId in defaultList)
        {
            EquipmentInfo info = new EquipmentInfo(equipId, EquipmentBelongTo.EQUIP);
            // A duplicate slot only logs an error; the assignment below still lets the later entry
            // replace the earlier one.
            if (defaultDictionary.ContainsKey(info.Slot))
            {
                Debug.LogError("默认装备有重复位置的配置！请检查!" );
            }
            defaultDictionary[info.Slot] = info;
        }
        // Runs after defaultDictionary is filled, so processing of the server data can already see
        // the default equipment.
        ProcessServerData(serverData);
    }

    /// <summary>
    /// 服务器数据
    /// </summary>
    protected new MainPlayerData serverData
    {
        set
        {
            base.serverData = value;
        }
        get
        {
            // The 'as' cast yields null if the base field holds anything that is not a
            // MainPlayerData.
            return base.serverData as MainPlayerData;
        }
    }

    public MainPlayerData GetServerData()
    {
        return serverData;
    }

    /// <summary>
    /// 进入场景
    /// </summary>
    /// <param name="_info">Info.</param>
    public void EnterScene(pt_req_load_scene_b104 _info)
    {
        // Stores the target scene id and start coordinates; the scene value is cast to int.
        serverData.sceneID = (int)_info.scene;
        serverData.startPosX = _info.x;
        serverData.startPosY = _info.y;
        serverData.startPosZ = _info.z;
    }
    /// <summary>
    /// 属性改变时，刷新数据，触发事件更新
    /// </summary>
    /// <param name="_value">Value.</param>
    public override void ChangeValue(st.net.NetBase.property _value)
    {
        // Stays 0 for a property tag seen for the first time; base tags instead report their whole
        // value as the change.
        int diffValue = 0;
        // Values of sort TYPE_PROP go to propertyValueDic and values of TYPE_BASE go to
        // baseValueDic; any other sort is ignored.
        if (_value.sort == (uint)PROPERTY_SORT.TYPE_PROP)
        {
            if (serverData.propertyValueDic.ContainsKey((ActorPropertyTag)_value.type))
            {
                // The change is new minus stored, e.g. stored 100 and new 130 give 30.
                diffValue = (int)(_value.data - serverData.propertyValueDic[(ActorPropertyTag)_value.type]);
            }
            // The new value is stored before the events fire, so handlers that read the dictionary
            // see it.
            serverData.propertyValueDic[(ActorPropertyTag)_value.type] = (int)_value.data;
            if (OnPropertyDiffUpdate != null)
            {
                OnPropertyDiffUpdate((ActorPropertyTag)_value.type, diffValue);
            }
            if (OnPropertyUpdate != null)
            {
                OnPropertyUpdate((ActorPropertyTag)_value.type, (int)_value.data, false);
            }
        }
        else if (_value.sort == (uint)PROPERTY_SORT.TYPE_BASE)
        {
            if (serverData.baseValueDic.ContainsKey((ActorBaseTag)_value.type))
            {
                diffValue = (int)(_value.data - serverData.baseValueDic[(ActorBaseTag)_value.type]);
            }
            else
            {
                diffValue = (int)_value.data;
            }
            // The accumulated experience must be computed before the new level is stored, because
            // AddAccumulationExp starts from Level (still the old level) and CurExp.
            if (_value.type == (uint)ActorBaseTag.Level)
            {
                //减去经验不完整的差值
                Accumulationexp = AddAccumulationExp(Level, (int)_value.data, CurExp);
                serverData.baseValueDic[(ActorBaseTag)_value.type] = (int)_value.data;
                if (OnBaseDiffUpdate != null)
				{
                    OnBaseDiffUpdate((ActorBaseTag)_value.type, diffValue, false);
				}
                if (OnBaseUpdate != null)
                {
                    OnBaseUpdate((ActorBaseTag)_value.type, (int)_value.data, false);
                }
                // The platform SDK is told about the level-up only on platform builds, using the
                // level just stored.
                if (GameCenter.instance.isPlatform && serverData.baseValueDic.ContainsKey(ActorBaseTag.Level))
                {
                    LynSdkManager.Instance.UsrLevelUp(serverData.baseValueDic[ActorBaseTag.Level]);
                }
            }
            else if (_value.type == (uint)ActorBaseTag.PeakLv)
            {
                // As with Level, the total is taken before PeakLv changes; no diff event fires
                // here, so the gain is reported with the following Exp update.
                Accumulationexp = AddAccumulationExpPeakLeavel(PeakLv, (int)_value.data, CurExp);
                serverData.baseValueDic[(ActorBaseTag)_value.type] = (int)_value.data;
                if (OnBaseUpdate != null)
                {
                    OnBaseUpdate((ActorBaseTag)_value.type, (int)_value.data, false);
                }
            }
            else if (_value.type == (uint)ActorBaseTag.Exp)
            {
                serverData.baseValueDic[(ActorBaseTag)_value.type] = (int)_value.data;
                // After a level-up the reported gain is the crossed experience plus the new exp.
                // For example, if level 5 needs 1000 and 800 was held when level 6 arrives,
                // Accumulationexp is 200, and a following Exp of 50 reports 250.
                if (Accumulationexp >= 0)
                {
                    diffValue = Accumulationexp + (int)_value.data;
                    // Reset so that later Exp updates report the plain difference.
                    Accumulationexp = -1;
                }
                if (OnBaseDiffUpdate != null)
                {
                    OnBaseDiffUpdate((ActorBaseTag)_value.type, diffValue, false);
                }
                if (OnBaseUpdate != null)
                {
                    OnBaseUpdate((ActorBaseTag)_value.type, (int)_value.data, false);
                }
            }
            else if (_value.type == (uint)ActorBaseTag.CurHP)
            {
                serverData.baseValueDic[(ActorBaseTag)_value.type] = (int)_value.data;
                if (OnBaseDiffUpdate != null)
                {
                    OnBaseDiffUpdate((ActorBaseTag)_value.type, diffValue, false);
                }
                if (OnBaseUpdate != null)
                {
                    OnBaseUpdate((ActorBaseTag)_value.type, (int)_value.data, false);
                }
            }
            else
            {
                serverData.baseValueDic[(ActorBaseTag)_value.type] = (int)_value.data;
                if (OnBaseDiffUpdate != null)
                {
                    OnBaseDiffUpdate((ActorBaseTag)_value.type, diffValue, false);
                }
                if (OnBaseUpdate != null)
                {
                    OnBaseUpdate((ActorBaseTag)_value.type, (int)_value.data, false);
                }
            }
        }
    }

    /// <summary>
    /// 计算升级过程中的总共经验
    /// </summary>
    /// <param name="oldLev">Old lev.</param>
    /// <param name="lev">Lev.</param>
    /// <param name="oldexp">Oldexp.</param>
    private int AddAccumulationExp(int oldlev, int lev, int oldexp)
    {
        // Sums the experience from oldlev up to lev minus 1, counting only the remainder of the
        // first level. For example, oldlev 3, lev 5, oldexp 40 and table rows 3→100 and 4→150 give
        // (100−40)+150=210. It returns 0 when lev is not above oldlev.
        int AccumalationExp = 0;

        for (int i = oldlev; i < lev; i++)
        {
            if (i == oldlev)
            {
                AccumalationExp += (ConfigMng.Instance.GetPlayerExpRef(i).exp - oldexp);
            }
            else
            {
                AccumalationExp += ConfigMng.Instance.GetPlayerExpRef(i).exp;
            }
        }
        return AccumalationExp;
    }
    /// <summary>
    /// 计算升级过程中的总共经验
    /// </summary>
    /// <param name="oldLev">Old lev.</param>
    /// <param name="lev">Lev.</param>
    /// <param name="oldexp">Oldexp.</param>
    private int AddAccumulationExpPeakLeavel(int oldlev, int lev, int oldexp)
    {
        // Peak levels of 0 or less are the step from the normal levels into peak levels; the exp
        // for that step comes from the normal player table through Level and PlayMaxLevel, not
        // from the parameters.
        int AccumalationExp = 0;

        for (int i = oldlev; i < lev; i++)
        {
            if (i <= 0)
            {
                // At the normal level cap, only what remains of the cap level's row counts; below
                // the cap, the rest of the normal levels plus the full cap row count.
                if (Level == PlayMaxLevel)
                {
                    AccumalationExp = ConfigMng.Instance.GetPlayerExpRef(PlayMaxLevel).exp - oldexp;
                }
                else if (Level < PlayMaxLevel)
                {
                    AccumalationExp += AddAccumulationExp(Level, PlayMaxLevel, oldexp) + ConfigMng.Instance.GetPlayerExpRef(PlayMaxLevel).exp;
                }
                // The held experience is used up in that step, so later peak levels add their full
                // rows.
                oldexp = 0;
            }
            else if (i == oldlev)
            {
                // For example, oldlev 0, lev 2 at the normal cap, a cap row of 500, oldexp 300 and
                // a peak row 1 of 400 give 200+400=600.
                AccumalationExp += (ConfigMng.Instance.GetPeakLvRef(i).exp - oldexp);
            }
            else
            {
                AccumalationExp += ConfigMng.Instance.GetPeakLvRef(i).exp;
            }
        }
        return AccumalationExp;
    }

    /// <summary>
    /// 设置阵营
    /// </summary>
    /// <param name="_newCamp">New camp.</param>
    public void SetCamp(int _newCamp)
    {
        // The camp is stored first; OnBaseUpdate then re-sends MilitaryLv, which indexes the
        // dictionary directly and throws if that tag was never received.
        serverData.camp = _newCamp;
        if (OnBaseUpdate != null)
        {
            OnBaseUpdate(ActorBaseTag.MilitaryLv, serverData.baseValueDic[ActorBaseTag.MilitaryLv], false);
        }
        if (OnCampUpdate != null)
        {
            OnCampUpdate(_newCamp);
        }
    }

    public override void CleanBuff()
    {
        base.CleanBuff();

        if (GameCenter.abilityMng != null)
        {
        }
    }


    #region 获取属性
    /// <summary>
    /// 设置引导ID，移动时触发
    /// </summary>
    /// <value>The guide step.</value>
    public int GuideStep
    {
        // Writes the guide id straight into the server data without raising any event.
        set
        {
            serverData.guideID = value;
        }
        get
        {
            return serverData.guideID;
        }
    }

    /// <summary>
    /// Returns the stored base value for the tag or 0 when it is absent; MasteryInfo uses it to
    /// count resources that the server keeps as base values.
    /// </summary>
    public int GetIDToResource(ActorBaseTag tag)
    {
        if (serverData.baseValueDic.ContainsKey(tag))
        {
            return serverData.baseValueDic[tag];
        }
        return 0;
    }

    public bool IsWaitingFly
    {
        get { return isWaitingFLy; }
        set { isWaitingFLy = value; }
    }

    public int SceneID { get { return serverData.sceneID; } }
    /// <summary>
    /// 当前蓝量
    /// </summary>
    /// <value>The current mp.</value>
    public int CurMP { get { return serverData.baseValueDic[ActorBaseTag.CurMP]; } }
    /// <summary>
    /// 金币数量
    /// </summary>
    /// <value>The gold count.</value>
    public int GoldCount
    {
        get
        {
            // A missing key reads as 0 here, while getters such as CurHP, CurMP and CurExp index
            // the dictionary directly and throw when the key is missing.
            if (serverData.baseValueDic.ContainsKey(ActorBaseTag.Coin))
            {
                return serverData.baseValueDic[ActorBaseTag.Coin];
            }
            return 0;
        }
    }
    /// <summary>
    /// 钻石数量
    /// </summary>
    /// <value>The diamond count.</value>
    public int DiamondCount
    {
        get
        {
            if (serverData.baseValueDic.ContainsKey(ActorBaseTag.Diamond))
            {
                return serverData.baseValueDic[ActorBaseTag.Diamond];
            }
            return 0;
        }
    }
    /// <summary>
    /// 绑钻数量
    /// </summary>
    /// <value>The bind diamond count.</value>
    public int BindDiamondCount
    {
        get
        {
            if (serverData.baseValueDic.ContainsKey(ActorBaseTag.BindDiamond))
            {
                return serverData.baseValueDic[ActorBaseTag.BindDiamond];
            }
            return 0;
        }
    }
    /// <summary>
    /// 体力值
    /// </summary>
    /// <value>The physical count.</value>
    public int PhysicalCount
    {
        get
        {
            if (serverData.baseValueDic.ContainsKey(ActorBaseTag.Physical))
            {
                return serverData.baseValueDic[ActorBaseTag.Physical];
            }
            return 0;
        }
    }

    /// <summary>
    /// 攻击距离
    /// </summary>
    /// <value>The attack distance.</value>
    public float AttackDistance
    {
        get
        {
            // Half a unit is taken off the configured distance, e.g. 3.0 gives 2.5; with no
            // RefData the range is unlimited.
            return RefData != null ? RefData.atk_dis - 0.5f : float.MaxValue;
        }
    }

    /// <summary>
    /// 当前血量
    /// </summary>
    /// <value>The current HP.</value>
    public int CurHP
    {
        get { return serverData.baseValueDic[ActorBaseTag.CurHP]; }
    }
    /// <summary>
    /// 当前经验
    /// </summary>
    /// <value>The current exp.</value>
    public int CurExp { get { return serverData.baseValueDic[ActorBaseTag.Exp]; } }

    public int CosmeticID { get { return serverData.cosmeticID; } }
    public int CreateTime { get { return serverData.createTime; } }

    /// <summary>
    /// 当前额外经验
    /// </summary>
    /// <value>The current extra exp.</value>
    public int CurExtraExp
    {
        get
        {
            if (serverData.baseValueDic.ContainsKey(ActorBaseTag.ExtraExp))
            {
                return serverData.baseValueDic[ActorBaseTag.ExtraExp];
            }
            return 0;
        }
    }
    /// <summary>
    /// 等级
    /// </summary>
    /// <value>The level.</value>
    public int Level
    {
        get
        {
            // Returns -1, not 0, when no level has been received.
            return serverData.baseValueDic.ContainsKey(ActorBaseTag.Level) ? serverData.baseValueDic[ActorBaseTag.Level] : -1;
        }
    }
    public int TirdValue
    {
        get
        {
            return serverData.baseValueDic.ContainsKey(ActorBaseTag.Tird) ? serverData.baseValueDic[ActorBaseTag.Tird] : -1;
        }
    }
    public int MaxTirdValue
    {
        get
        {
            // The limit is the GoldRushLimit parameter plus the VIP row's exSpLimit, e.g.
            // 100+20=120. If either config is missing, the last computed value is kept, which is
            // -1 if none has been computed.
            if (ConfigMng.Instance.GetVipRef(CurVipLevel) != null)
            {
                int a = ConfigMng.Instance.GetVipRef(CurVipLevel).exSpLimit;
                ParaConfigRef m = ConfigMng.Instance.GetParaRef(ParaTypeCode.GoldRushLimit);
                if (m != null)
                {
                    maxTirdValue = (int)m.val + a;
                }
            }
            return maxTirdValue;
        }
    }
    /// <summary>
    /// 当前战力
    /// </summary>
    /// <value>The current fight value.</value>
    public int CurFightVal
    {
        get
        {
            if (serverData.baseValueDic.ContainsKey(ActorBaseTag.FightValue))
            {
                return serverData.baseValueDic[ActorBaseTag.FightValue];
            }
            return 0;
        }
    }
    /// <summary>
    /// 当前等级升级最大经验
    /// </summary>
    /// <value>The max exp.</value>
    public int MaxExp
    {
        get
        {
            // The normal row for the current level is used unless IsMaxLevel, in which case the
            // peak row for PeakLv is used.
            int normalexp = ConfigMng.Instance.GetPlayerExpRef(serverData.baseValueDic[ActorBaseTag.Level]).exp;
            int peakexp = PeakLv > 0 ? ConfigMng.Instance.GetPeakLvRef(PeakLv).exp : normalexp;
            return IsMaxLevel ? peakexp : normalexp;
        }
    }
    /// <summary>
    /// 等级上限
    /// </summary>
    /// <value>The play max level.</value>
    public int PlayMaxLevel
    {
        get
        {
            // The number of rows in the player experience table is taken as the normal level cap.
            return ConfigMng.Instance.GetPlayerExpRefTableCount();
        }
    }
    /// <summary>
    /// 是否已到达最大等级
    /// </summary>
    /// <value><c>true</c> if this instance is max level; otherwise, <c>false</c>.</value>
    public bool IsMaxLevel
    {
        get
        {
            int cur_Level = PlayMaxLevel;
            // Both conditions are needed: a player at the cap with PeakLv 0 is not counted as max
            // level, so MaxExp still uses the normal row.
            return serverData.baseValueDic[ActorBaseTag.Level] >= cur_Level && PeakLv > 0;
        }
    }
    /// <summary>
    /// 当前荣誉
    /// </summary>
    /// <value>The current honor.</value>
    public int CurHonor
    {
        get
        {
            return serverData.baseValueDic[ActorBaseTag.Hornor];
        }
    }
    /// <summary>
    /// 当前Vip等级
    /// </summary>
    /// <value>The Viplevel.</value>
    public int CurVipLevel
    {
        get
        {
            return serverData.baseValueDic[ActorBaseTag.VipLevel];
        }
    }
    /// <summary>
    /// 当前Vip经验
    /// </summary>
    /// <value>The Vip_Exp.</value>
    public int CurVipExp
    {
        get
        {
            return serverData.baseValueDic[ActorBaseTag.VipExp];
        }
    }
    /// <summary>
    /// 获得当前的星级效果，如果没有则为空
    /// </summary>
    /// <value>The current star effect.</value>
    public override string CurStarEffect
    {
        get
        {
            StarPropertyRef starData = null;
            int lastStarCount = 0;
            // Before the sub data is applied, the star count comes from the server snapshot, and
            // after that from the inventory manager; a star level of 0 or less yields an empty
            // string.
            if (GameCenter.mainPlayerMng.HasApplySubData)
            {
                lastStarCount = GameCenter.inventoryMng.Star;
            }
            else
            {
                lastStarCount = serverData.starCount;
            }
            int lv = ConfigMng.Instance.GetCurStarNumLv(lastStarCount);
            if (lv > 0)
            {
                starData = ConfigMng.Instance.GetStarPropertyRef(lv);
            }
            return starData == null ? string.Empty : starData.effect;
        }
    }
    /// <summary>
    /// 穿着的装备与星级总数：与星级效果一样，进场景后以背包（穿脱装备、星级回包）为准
    /// </summary>
    public override Dictionary<EquipSlot, EquipmentInfo> EquipmentDictionary
    {
        // This uses the same switch as CurStarEffect, so equipping and unequipping after entering
        // the scene is reflected through the inventory.
        get { return GameCenter.mainPlayerMng.HasApplySubData ? GameCenter.inventoryMng.EquipDictionary : base.EquipmentDictionary; }
    }
    public override int StarNum
    {
        get { return GameCenter.mainPlayerMng.HasApplySubData ? GameCenter.inventoryMng.Star : base.StarNum; }
    }
    /// <summary>
    ///  智力（用于计算魔剑士冰霜效果武圣 buff触发）
    /// </summary>
    /// <value>The power wis.</value>
    public int PowerWis
    {
        get { return serverData.propertyValueDic[ActorPropertyTag.INT]; }
    }

    /// <summary>
    /// 获取对自己职业有用的物品列表
    /// </summary>
    /// <returns>The reward list along prof.</returns>
    /// <param name="_drapID">Drap I.</param>
    public List<EquipmentInfo> GetRewardListAlongProf(int _drapID)
    {
        int prof = Prof;
        List<DropContentRef> dropItemLists = ConfigMng.Instance.GetDropItemListByDropId(_drapID);
        List<DropContentRef> resultList = null;
        List<EquipmentInfo> list = new List<EquipmentInfo>();
        if (dropItemLists != null)
        {
            // An entry is kept when the first profession in its list is the player's profession or
            // 0; only that first element is checked.
            resultList = dropItemLists.FindAll(temp => temp.profNeededList[0] == prof || temp.profNeededList[0] == 0);
        }
        if (resultList != null)
        {
            for (int i = 0; i < resultList.Count; i++)
            {
                int equipId = resultList[i].rewardItemId;
                int count = resultList[i].rewardNum;
                // Each kept drop becomes a PREVIEW item with its reward count; an unknown drop id
                // gives an empty list.
                list.Add(new EquipmentInfo(equipId, count, EquipmentBelongTo.PREVIEW));
            }
        }
        return list;
    }

    /// <summary>
    /// 是否加入家族
    /// </summary>
    /// <value><c>true</c> if this instance is joined guild; otherwise, <c>false</c>.</value>
    public bool IsJoinedGuild
    {
        get
        {
            return GameCenter.guildMng.MyGuildInfo != null;
        }
    }
    /// <summary>
    /// 是否是军团长
    /// </summary>
    /// <value><c>true</c> if this instance is guild owner; otherwise, <c>false</c>.</value>
    public bool JoinOurGuilde
    {
        get
        {
            // This is true only when the player is in a guild whose info carries an Authority with
            // approval equal to 1.
            if (IsJoinedGuild && GameCenter.guildMng.MyGuildInfo.Authority != null)
            {
                return GameCenter.guildMng.MyGuildInfo.Authority.approval == 1;
            }
            return false;
        }
    }
    /// <summary>
    /// 是否加入军团
    /// </summary>
    /// <value><c>true</c> if this instance is joined camp; otherwise, <c>false</c>.</value>
    public bool IsJoinedCamp
    {
        get
        {
            return GameCenter.campMng.MyCampInfo != null;
        }
    }
    /// <summary>
    /// 玩家阵营
    /// </summary>
    /// <value>The player camp.</value>
    public CampType PlayerCamp
    {
        get
        {
            return (CampType)serverData.camp;
        }
    }
    /// <summary>
    /// 玩家成就等级
    /// </summary>
    /// <value>The player achieve level.</value>
    public int PlayerAchieveLv
    {
        get
        {
            return GameCenter.achievementMng.CurAchieveTotalInfo.CurAchieveLevel;
        }
    }
    /// <summary>
    /// 玩家成就勋章
    /// </summary>
    /// <value>The player achieve badge.</value>
    public int CurEmblem
    {
        get
        {
            return serverData.baseValueDic[ActorBaseTag.Emblem];
        }
    }
    #endregion
}
