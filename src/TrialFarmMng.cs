/*
 * Caches trial-farm data from server replies and sends trial requests, guide updates and entry
 * requests. CreateNew builds the manager or re-initialises the existing one. Init registers two
 * packet handlers and resets all cached data. The trials-info handler rebuilds one dictionary
 * keyed by trial id and one keyed by dungeon id, then raises OnTrialFarmInfoUpdate. The sweep
 * handler opens the sweep window, updates the matching trial entry, stores the coin, exp and
 * de-duplicated item results, then raises OnTrialSweepUpdate. GetGuide reads single bits of the
 * player's GuideStep, and DoneTrialGuide sends an updated step value.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using st.net.NetBase;

/// <summary>
/// 试炼场管理器
/// </summary>
public class TrialFarmMng
{
    public Action OnTrialFarmInfoUpdate;

    public Action OnTrialSweepUpdate;

    /// <summary>
    /// Holds the trial type chosen for the last entry request. Init and UnRegist reset it to Exp.
    /// </summary>
    protected TrialsOpenType trialsOpenType = TrialsOpenType.Exp;

    protected int trialsDiff = 0;

    /// <summary>
    /// Trial info keyed by trial id, rebuilt from each trials-info reply. The sweep reply also
    /// looks entries up here by its copy field.
    /// </summary>
    protected FDictionary trialFarmInfoDic = new FDictionary();

    /// <summary>
    /// Dungeon info keyed by the d1 field of each copy entry in the trials-info reply.
    /// </summary>
    protected FDictionary trialIntoDungeonDic = new FDictionary();

    protected TrialsOpenType sweepTrialsID;

    protected int sweepTrialCion;

    protected int sweepTrialExp;

    /// <summary>
    /// Used only to reject duplicate item ids while sweepHorseList is filled, so the list keeps
    /// packet order without repeats.
    /// </summary>
    protected FDictionary sweepHorseDic = new FDictionary();

    public List<TrialFarmInfo> sweepHorseList = new List<TrialFarmInfo>();

    /// <summary>
    /// GetGuide fills this with value 1 for ids whose guide bit is 0. Neither Init nor UnRegist
    /// clears it, so its entries survive a re-init.
    /// </summary>
    protected Dictionary<int, int> clientGuideDic = new Dictionary<int, int>();

    protected int guide = 0;

    protected int newguide = 0;

    public TrialsOpenType TrialsOpenType
    {
        get
        {
            return trialsOpenType;
        }
        set
        {
            trialsOpenType = value;
        }
    }

    public int TrialsDiff
    {
        get
        {
            return trialsDiff;
        }
        set
        {
            trialsDiff = value;
        }
    }

    public FDictionary TrialFarmInfoDic
    {
        get
        {
            return trialFarmInfoDic;
        }
    }

    public FDictionary TrialIntoDungeonDic
    {
        get
        {
            return trialIntoDungeonDic;
        }
    }

    public TrialsOpenType SweepTrialsID
    {
        get
        {
            return sweepTrialsID;
        }
        set
        {
            sweepTrialsID = value;
        }
    }

    public int SweepTrialCion
    {
        get
        {
            return sweepTrialCion;
        }
        set
        {
            sweepTrialCion = value;
        }
    }

    public int SweepTrialExp
    {
        get
        {
            return sweepTrialExp;
        }
        set
        {
            sweepTrialExp = value;
        }
    }

    public Dictionary<int, int> ClientGuideDic
    {
        get
        {
            return clientGuideDic;
        }
    }

    public int Guide
    {
        get
        {
            return guide;
        }
        set
        {
            guide = value;
        }
    }

    public int NewGuide
    {
        get
        {
            return newguide;
        }
        set
        {
            newguide = value;
        }
    }

    /// <summary>
    /// Both newguide and guide end up derived from GuideStep shifted right by _id + 1. guide keeps
    /// only the lowest bit of that result. For example, GuideStep 5 (binary 101) with _id 0 gives
    /// newguide 2 and guide 0, so clientGuideDic[0] becomes 1. With _id 1 it gives newguide 1 and
    /// guide 1, so no entry is added.
    /// </summary>
    public void GetGuide(int _id)
    {
        guide = GameCenter.mainPlayerMng.MainPlayerInfo.GuideStep;
        newguide = guide >> (_id + 1);
        guide = (guide >> (_id + 1)) % 2;//从右往左数第_id+1位
        if (guide == 0)
        {
            clientGuideDic[_id] = 1;
        }
    }

    /// <summary>
    /// 根据id获取试炼场信息
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public TrialFarmInfo GetTrialFarmInfoById(int _id)
    {
        // Returns null for an unknown id, or for an entry that is not a TrialFarmInfo.
        if (trialFarmInfoDic.ContainsKey(_id))
            return trialFarmInfoDic[_id] as TrialFarmInfo;
        return null;
    }

    /// <summary>
    /// 根据ID获取试炼场副本信息
    /// </summary>
    /// <param name="_dungeon"></param>
    /// <returns></returns>
    public TrialFarmInfo GetTrialDungeonByID(int _dungeon)
    {
        if (trialIntoDungeonDic.ContainsKey(_dungeon))
            return trialIntoDungeonDic[_dungeon] as TrialFarmInfo;
        return null;
    }

    /// <summary>
    /// With no existing manager, a new one is built, initialised and returned. Otherwise the
    /// existing one has its handlers removed before re-initialising, so they are not registered
    /// twice.
    /// </summary>
    public static TrialFarmMng CreateNew()
    {
        if (GameCenter.trialFarmMng == null)
        {
            TrialFarmMng newmng = new TrialFarmMng();
            newmng.Init();
            return newmng;
        }
        else
        {
            GameCenter.trialFarmMng.UnRegist();
            GameCenter.trialFarmMng.Init();
        }
        return GameCenter.trialFarmMng;
    }

    /// <summary>
    /// Registers the handlers and resets every cached collection, the chosen trial type and the
    /// difficulty, so a re-initialised manager starts empty apart from clientGuideDic.
    /// </summary>
    protected void Init()
    {
        MsgHander.Regist(57621, S2C_GotTrialIntoNum);
        MsgHander.Regist(57625, S2C_GotTrialAweep);
        trialFarmInfoDic.Clear();
        trialIntoDungeonDic.Clear();
        sweepHorseDic.Clear();
        sweepHorseList.Clear();
        trialsOpenType = TrialsOpenType.Exp;
        TrialsDiff = 0;
    }

    protected void UnRegist()
    {
        MsgHander.UnRegist(57621, S2C_GotTrialIntoNum);
        MsgHander.UnRegist(57625, S2C_GotTrialAweep);
        trialFarmInfoDic.Clear();
        trialIntoDungeonDic.Clear();
        sweepHorseDic.Clear();
        sweepHorseList.Clear();
        trialsOpenType = TrialsOpenType.Exp;
        TrialsDiff = 0;
    }

    protected void S2C_GotTrialIntoNum(Pt _info)
    {
        // Both dictionaries are emptied before the cast, so a packet that fails to unpack leaves
        // them empty and raises no event.
        trialFarmInfoDic.Clear();
        trialIntoDungeonDic.Clear();
        pt_ret_trials_info_e115 info = _info as pt_ret_trials_info_e115;
        if (info != null)
        {
            int c = info.trials.Count;
            if (c > 0)
            {
                for (int i = 0; i < c; i++)
                {
                    trial_nums data = info.trials[i];
                    // When the same trial id appears more than once, the first entry is kept.
                    if (!trialFarmInfoDic.ContainsKey((int)data.trialid))
                    {
                        trialFarmInfoDic[(int)data.trialid] = new TrialFarmInfo(data);
                    }
                }
            }
            int n = info.copys.Count;
            if (n > 0)
            {
                for (int j = 0; j < n; j++)
                {
                    int32x4 data = info.copys[j];
                    // For repeated dungeon ids only the first copy entry is stored.
                    if (!trialIntoDungeonDic.ContainsKey((int)data.d1))
                    {
                        trialIntoDungeonDic[(int)data.d1] = new TrialFarmInfo(data);
                    }
                }
            }
            if (OnTrialFarmInfoUpdate != null)
            {
                OnTrialFarmInfoUpdate();
            }
        }
    }

    protected void S2C_GotTrialAweep(Pt _info)
    {
        pt_ret_fast_trials_e119 info = _info as pt_ret_fast_trials_e119;
        // The sweep window is opened and the old sweep results are cleared before the packet is
        // checked.
        GameCenter.uIMng.GenGUI(GUIType.SWEEP, true);
        sweepHorseDic.Clear();
        sweepHorseList.Clear();
        if (info != null)
        {
            // A trial id that is not in the dictionary only logs a message. The coin, exp and item
            // results below are still recorded.
            if (!trialFarmInfoDic.ContainsKey(info.copy))
            {
                Debug.Log("试炼场列表中找不到ID为" + info.copy + "的对象，修改状态失败!");
            }
            else
            {
                TrialFarmInfo farmInfo = trialFarmInfoDic[info.copy] as TrialFarmInfo;
                if (farmInfo != null)
                {
                    farmInfo.Update(info);
                }
            }
            SweepTrialsID = (TrialsOpenType)info.copy;
            SweepTrialCion = (int)info.coin;
            SweepTrialExp = (int)info.exp;
            int c = info.items.Count;
            if (c > 0)
            {
                for (int i = 0; i < c; i++)
                {
                    // Items with id 0 are skipped, and a repeated id is added only the first time
                    // it appears.
                    if (!sweepHorseDic.ContainsKey((int)info.items[i].item_id) && (int)info.items[i].item_id != 0)
                    {
                        TrialFarmInfo farmInfo = new TrialFarmInfo(info.items[i]);
                        sweepHorseDic[(int)info.items[i].item_id] = farmInfo;
                        sweepHorseList.Add(farmInfo);
                    }
                }
            }
            if ( OnTrialSweepUpdate != null)
                OnTrialSweepUpdate();
        }
    }

    public void C2S_RequestTrialsFreeNum()
    {
        pt_action_d002 pt = new pt_action_d002();
        pt.action = 8010;
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// 请求进入试炼场
    /// </summary>
    public void C2S_RequestIntoTrials(int _trialsID, int _diffID, int _dungeonID, int _typeID)
    {
        // Trial type and difficulty are stored only on the client. The packet carries the dungeon
        // id and type id, plus a fresh serialize id in seq.
        TrialsOpenType = (TrialsOpenType)_trialsID;
        TrialsDiff = _diffID;
        pt_action_two_int_d012 pt = new pt_action_two_int_d012();
        pt.action = 8011;
        pt.data_One = (ulong)_dungeonID;
        pt.data_Two = (ulong)_typeID;
        pt.seq = NetMsgMng.CreateNewSerializeID();
        NetMsgMng.SendMsg(pt);
    }

    /// <summary>
    /// Sends the current GuideStep plus _newguide. When _newguide is a single bit that is not yet
    /// set in GuideStep, the sum equals setting that bit. For example, 5 + 2 = 7 (binary 111).
    /// </summary>
    public void DoneTrialGuide(int _newguide)
    {

        pt_action_int_d003 pt = new pt_action_int_d003();
        pt.action = 2009;
        int old = GameCenter.mainPlayerMng.MainPlayerInfo.GuideStep;
        pt.data = (ulong)(old + _newguide);
        NetMsgMng.SendMsg(pt);
    }
}
