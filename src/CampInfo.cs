/*
 * Holds one camp's state on the client by wrapping a CampData packet object in the inherited data
 * field and exposing its values through read-only properties. Each update method copies a chosen
 * group of fields from a server packet into that object, or replaces the national-war lists and
 * numbers kept in this class, so each group of properties shows the latest packet of its kind.
 * Static values such as icons, description and buff are looked up in ConfigMng by the camp id on
 * every read. The national-war properties read a CountryFightData set by UpdateCountryBase and
 * give 0 until one is set.
 */
using System.Collections.Generic;
using st.net.NetBase;

/// <summary>
/// 阵营数据
/// </summary>
public class CampInfo : ActorInfo
{

    /// <summary>
    /// 服务器返回的阵营数据
    /// </summary>
    protected CampData serverData { get { return data as CampData; } set { data = value; } }
    /// <summary>
    /// 阵营静态数据
    /// </summary>
    protected CampRef refData;

    /// <summary>
    /// Null until UpdateCountryBase is called. The national-war properties below fall back to 0
    /// while it is null.
    /// </summary>
    protected CountryFightData countryFightRefData;

    /// <summary>
    /// Stores the packet itself in the inherited data field, so later update calls write into this
    /// same object rather than a copy.
    /// </summary>
    public CampInfo(CampData _data)
    {
        serverData = _data;
    }


    /// <summary>
    /// Takes only the vote flag and the vote rank list from the new packet, and every other field
    /// keeps its earlier value. The list is assigned by reference, so this object and the packet
    /// share the same list object.
    /// </summary>
    public void UpdateCampInfo(CampData _data)
    {
        serverData.canVote = _data.canVote;
        serverData.rankList = _data.rankList;
    }

    /// <summary>
    /// Copies the activity fields (prize flag, military exp, both percentages, end time, winner,
    /// skill and today's honor). The leader and vote fields are left untouched.
    /// </summary>
    public void UpdateActivity(CampData _data)
    {
        serverData.canGetPrize = _data.canGetPrize;
        serverData.curExp = _data.curExp;
        serverData.needExp = _data.needExp;
        serverData.curTripePercent = _data.curTripePercent;
        serverData.curUnionPercent = _data.curUnionPercent;
        serverData.endTime = _data.endTime;
        serverData.winCamp = _data.winCamp;
        serverData.skillID = _data.skillID;
        serverData.maxHonorToday = _data.maxHonorToday;
        serverData.curHonorToday = _data.curHonorToday;
    }

    /// <summary>
    /// Maps the leader packet's field names onto the leader fields of the stored CampData. Its
    /// deputys list becomes the list that OfficerList returns.
    /// </summary>
    public void UpdateLeader(pt_camp_leader_info_d235 _data)
    {
        serverData.leaderID = _data.uid;
        serverData.leaderLimitLv = _data.limit_lev;
        serverData.leaderLv = _data.lev;
        serverData.leaderMilitaryLv = _data.military_lev;
        serverData.leaderProf = _data.prof;
        serverData.leaderTime = _data.time;
        serverData.leaderName = _data.name;
        serverData.officerList = _data.deputys;
    }

    public void UpdateCanGetPrize(bool _state)
    {
        serverData.canGetPrize = _state;
    }

    /// <summary>
    /// Keeps the given object by reference. Passing null makes every national-war property report 0
    /// again.
    /// </summary>
    public void UpdateCountryBase(CountryFightData _info)
    {
        countryFightRefData = _info;
    }

    /// <summary>
    /// This update and the two scroll and boss updates below replace the whole list with the
    /// packet's list; they do not merge entries.
    /// </summary>
    public void UpdateCountryRecord(pt_national_war_record_d238 _data)
    {
        recordList = _data.war_records;
    }

    public void UpdateCountryEnList(pt_national_war_scrolls_d23a _data)
    {
        entourageList = _data.present_scrolls;
    }

    /// <summary>
    /// Splits four buffs between the two sides: def_buff_num goes to the union side and the
    /// remainder to the tripe side. For example, def_buff_num 1 gives unionBuffNum 1 and
    /// tripeBuffNum 3.
    /// </summary>
    public void UpdateCountryTop(pt_national_war_show_info_d23d _data)
    {
        unionBuffNum = _data.def_buff_num;
        tripeBuffNum = 4 - _data.def_buff_num;
        curHpPercent = _data.hp_rate;
        curLeftTime = _data.time;
    }

    public void UpdateBossInfo(pt_national_war_tips_d23e _data)
    {
        bossList = _data.bosslist;
    }

    #region 阵营属性

    /// <summary>
    /// The result is not cached: each read, and so each icon, description and buff property below,
    /// does a fresh ConfigMng lookup by campId. When the lookup finds no entry, those properties
    /// return an empty string or 0.
    /// </summary>
    public CampRef RefData
    {
        get
        {
            return ConfigMng.Instance.GetCampRef(serverData.campId);
        }
    }
    /// <summary>
    /// 阵营图标
    /// </summary>
    public string CampIcon
    {
        get { return RefData == null ? string.Empty : RefData.campBigIcon; }
    }
    /// <summary>
    /// 阵营图标(小图标)
    /// </summary>
    public string SmallIcon
    {
        get { return RefData == null ? string.Empty : RefData.campSmallIcon; }
    }
    /// <summary>
    /// 阵营描述
    /// </summary>
    public string CampDes
    {
        get { return RefData == null ? string.Empty : RefData.campDes; }
    }
    /// <summary>
    /// 阵营BUFF
    /// </summary>
    public int CampBuffId
    {
        get { return RefData == null ? 0 : RefData.campBuffId; }
    }
    /// <summary>
    /// 阵营是否可以领取奖励
    /// </summary>
    public bool CanGetPrize
    {
        get { return serverData.canGetPrize; }
    }

    /// <summary>
    /// 军勋
    /// </summary>
    public int CurMilitaryExp
    {
        get { return serverData.curExp; }
    }
    public int NeedMilitaryExp
    {
        get { return serverData.needExp; }
    }
    public float CurTripePercent
    {
        // Divides the raw server value by 250, so 125 reads as 0.5 and 250 reads as 1.
        // CurUnionPercent below uses the same scaling.
        get { return serverData.curTripePercent / 250f; }
    }
    public float CurUnionPercent
    {
        get { return serverData.curUnionPercent / 250f; }
    }
    public string NextRankPic
    {
        get
        {
            // Looks up the level one above the main player's current military level, in the main
            // player's camp rather than this camp's campId. When no such level entry exists, an
            // empty string is returned.
            MilitaryLevelRef _ref = ConfigMng.Instance.GetMilitary(GameCenter.mainPlayerMng.MainPlayerInfo.Camp, GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource(ActorBaseTag.MilitaryLv) + 1);
            return _ref == null ? string.Empty : _ref.pic;
        }
    }

    /// <summary>
    /// 活动结束时间
    /// </summary>
    public int EndTime
    {
        // Adds the seconds since startup to the remaining time the server sent, giving an end
        // point on the same clock as Time.time; it is only valid if compared against Time.time.
        // No time left gives 0.
        get { return serverData.endTime == 0 ? 0 : serverData.endTime + (int)UnityEngine.Time.time; }
    }
    /// <summary>
    /// 胜利方
    /// </summary>
    public int VictoryParty
    {
        get { return serverData.winCamp; }
    }
    /// <summary>
    /// 获取的阵营宴会的技能ID.
    /// </summary>
    public int SkillID
    {
        get { return serverData.skillID; }
    }
    /// <summary>
    /// 今日最大荣誉
    /// </summary>
    public int MaxHonorToday
    {
        get { return serverData.maxHonorToday; }
    }
    /// <summary>
    /// 当前获取的荣誉
    /// </summary>
    public int CurHonorToday
    {
        get { return serverData.curHonorToday; }
    }

    /// <summary>
    /// 军机大臣名字
    /// </summary>
    public string LeaderName
    {
        get { return serverData.leaderName; }
    }
    /// <summary>
    /// 军机大臣ID
    /// </summary>
    public ulong LeaderID
    {
        get { return serverData.leaderID; }
    }
    /// <summary>
    /// 军机大臣等级
    /// </summary>
    public int LeaderLv
    {
        get { return serverData.leaderLv; }
    }
    /// <summary>
    /// 军机大臣的宫级(0正常 大于0则是处于降职状态)
    /// </summary>
    public int LeaderLimitLv
    {
        get { return serverData.leaderLimitLv; }
    }
    /// <summary>
    /// 军机大臣剩余时间(小于等于0则表示要改选举了,服务器会返回)
    /// </summary>
    public int LeaderLeftTime
    {
        get { return serverData.leaderTime; }
    }
    /// <summary>
    /// 军机大臣的ICON
    /// </summary>
    public string LeaderIcon
    {
        get
        {
            // The leader's profession selects the player config whose head icon is returned.
            PlayerConfig config = ConfigMng.Instance.GetPlayerConfig(serverData.leaderProf);
            if (config != null)
            {
                return config.res_head_Icon;
            }
            return string.Empty;
        }
    }
    /// <summary>
    /// 军机大臣的军勋
    /// </summary>
    public string LeaderMilitary
    {
        get
        {
            // Unlike NextRankPic, this uses this camp's campId together with the leader's own
            // military level.
            MilitaryLevelRef militaryRef = ConfigMng.Instance.GetMilitary(serverData.campId, serverData.leaderMilitaryLv);
            if (militaryRef != null)
            {
                return militaryRef.pic;
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// 当前自身是否可以投票
    /// </summary>
    public bool CanVote
    {
        get { return serverData.canVote; }
    }
    /// <summary>
    /// 获取阵营军机大臣投票列表
    /// </summary>
    /// <returns></returns>
    public List<camp_vote_list> RankList
    {
        get { return serverData.rankList; }
    }

    /// <summary>
    /// 获取副职列表
    /// </summary>
    public List<deputy_list> OfficerList
    {
        get { return serverData.officerList; }
    }


    protected CountryFightData CountryFightRefData
    {
        get
        {
            return countryFightRefData;
        }
    }
    /// <summary>
    /// 国战当前阶段的状态 0--报名，1--缓冲，2，3--攻防，4--结束
    /// eWarState
    /// </summary>
    public int FightState
    {
        // Each national-war property reads the stored CountryFightData and gives 0 while none is
        // set. A 0 here therefore looks the same as a real state or value of 0.
        get { return CountryFightRefData == null ? 0 : CountryFightRefData.stat; }
    }
    /// <summary>
    /// 国战当前阶段剩余时间
    /// </summary>
    public int NextStateLeftime
    {
        get { return CountryFightRefData == null ? 0 : CountryFightRefData.leftTime; }
    }
    /// <summary>
    /// 国战三家据点
    /// </summary>
    public int TripeHonor
    {
        get { return CountryFightRefData == null ? 0 : CountryFightRefData.tripeHonor; }
    }
    /// <summary>
    /// 俄拉克据点
    /// </summary>
    public int UnionHonor
    {
        get { return CountryFightRefData == null ? 0 : CountryFightRefData.unionHonor; }
    }
    /// <summary>
    /// 当前王城防守方
    /// </summary>
    public int DefCamp
    {
        get { return CountryFightRefData == null ? 0 : CountryFightRefData.defCamp; }
    }
    /// <summary>
    /// 当前王城胜利方
    /// </summary>
    public int FightWinCamp
    {
        get { return CountryFightRefData == null ? 0 : CountryFightRefData.winCamp; }
    }
    /// <summary>
    /// 王城0据点当前BossHp
    /// </summary>
    public int CurBossHp
    {
        get { return CountryFightRefData == null ? 0 : CountryFightRefData.currHp; }
    }
    /// <summary>
    /// 王城0据点Boss最大Hp
    /// </summary>
    public int MaxBossHp
    {
        get { return CountryFightRefData == null ? 0 : CountryFightRefData.maxHp; }
    }

    /// <summary>
    /// Only UpdateCountryTop sets this field, tripeBuffNum, curHpPercent and curLeftTime, so all
    /// four stay 0 until that packet arrives.
    /// </summary>
    protected int unionBuffNum;

    public int UnionBuffNum
    {
        get
        {
            return unionBuffNum;
        }
    }

    protected int tripeBuffNum;

    public int TripeBuffNum
    {
        get
        {
            return tripeBuffNum;
        }
    }

    protected int curHpPercent;

    public int CurHpPercent
    {
        get
        {
            return curHpPercent;
        }
    }

    protected int curLeftTime;

    public int CurLeftTime
    {
        get
        {
            return curLeftTime;
        }
    }

    /// <summary>
    /// Starts as an empty list so readers get a list before any record packet arrives.
    /// UpdateCountryRecord then swaps in the packet's list.
    /// </summary>
    protected List<national_war_record> recordList = new List<national_war_record>();

    public List<national_war_record> RecordList
    {
        get
        {
            return recordList;
        }
    }

    /// <summary>
    /// Empty until UpdateCountryEnList swaps in the packet's scroll list.
    /// </summary>
    protected List<present_entourage_scrolls> entourageList = new List<present_entourage_scrolls>();

    public List<present_entourage_scrolls> EntourageList
    {
        get
        {
            return entourageList;
        }
    }

    /// <summary>
    /// Empty until UpdateBossInfo swaps in the packet's boss list.
    /// </summary>
    protected List<boss_info> bossList = new List<boss_info>();

    public List<boss_info> BossList
    {
        get
        {
            return bossList;
        }
    }
    #endregion
}
