/*
 * Holds camp state received from the server, with one constructor per message: congress vote data,
 * camp activity data, and leader info. Each constructor fills only its own group of fields and
 * leaves the rest at their defaults, so an instance built from one message carries only that
 * message's data. The parameterless and camp-id constructors set nothing beyond the id.
 */
using System.Collections.Generic;
using st.net.NetBase;

public class CampData : ActorData
{
    public int campId;                            //阵营id 
    public int campMemNum;                        //阵营人数
    public int curTripePercent;                   //当前部落进度
    public int curUnionPercent;                   //当前联盟进度
    public int endTime;                           //阵营战结束倒计时
    public int curExp;                            //当前经验进度
    /// <summary>
    /// Target value paired with curExp for the experience progress.
    /// </summary>
    public int needExp;
    public int winCamp = 0;                    //获胜阵营
    public bool canGetPrize;                       //可以领取奖励日
    public bool canVote;                          //可以投票
    public int skillID = 0;                      //技能ID
    public int maxHonorToday = 0;              //每日最大荣誉
    public int curHonorToday = 0;              //每日已获荣誉

    public int leaderTime;                        //领袖的时间
    public ulong leaderID;                        //领袖的id
    public int leaderLv;                          //领袖的等级
    public int leaderMilitaryLv;                  //领袖的军衔等级
    public int leaderLimitLv;                     //领袖的领悟等级
    public int leaderProf;                        //领袖的职业
    public string leaderName = string.Empty;      //领袖的昵称

    public List<camp_vote_list> rankList = new List<camp_vote_list>();      //国会玩家列表
    public List<deputy_list> officerList = new List<deputy_list>();        //国会官员列表

    public CampData()
        : base()
    {

    }

    public CampData(int _campId)
        : base()
    {
        this.campId = _campId;
    }

    /// <summary>
    /// 加载数据 国会
    /// </summary>
    /// <param name="_info"></param>
    public CampData(pt_camp_vote_data_d21a _info)
        : base()
    {
        // Voting is allowed only when can_vote equals 1; any other value gives false.
        canVote = _info.can_vote == 1;
        // Entries are appended to the already-created list in the server's order.
        for (int i = 0; i < _info.campvotes.Count; i++)
        {
            rankList.Add(_info.campvotes[i]);
        }
    }

    /// <summary>
    /// 加载数据 派对
    /// </summary>
    /// <param name="_info"></param>
    public CampData(pt_camp_activity_d221 _info)
        : base()
    {
        // Each activity field is cast to int; can_get_prize becomes true only when it equals 1.
        curTripePercent = (int)_info.tribe_score;
        curUnionPercent = (int)_info.union_score;
        endTime = (int)_info.time_len;
        needExp = (int)_info.need_exp;
        curExp = (int)_info.curr_exp;
        canGetPrize = _info.can_get_prize == 1;
        winCamp = (int)_info.win_camp;
        skillID = (int)_info.skill_id;
        maxHonorToday = (int)_info.max_honor;
        curHonorToday = (int)_info.honor;

    }

    /// <summary>
    /// 加载数据 领袖管理器
    /// </summary>
    /// <param name="_info"></param>
    public CampData(pt_camp_leader_info_d235 _info)
        : base()
    {
        // Leader fields are copied as they arrive; leaderName replaces its empty-string default.
        leaderTime = _info.time;
        leaderID = _info.uid;
        leaderLv = _info.lev;
        leaderMilitaryLv = _info.military_lev;
        leaderLimitLv = _info.limit_lev;
        leaderProf = _info.prof;
        leaderName = _info.name;
    }


}
