/*
 * Tracks the player's mastery entries from the server and drives the mastery red point. A full
 * info packet rebuilds MasteryInfoDictionary by mastery id, and an update packet changes one entry
 * in place; each is followed by its own event. Refresh runs on base stat changes and backpack
 * updates, recomputes each mastery's upgrade readiness into masteryUpTipDic, and adds or removes
 * the red point. CreateNew reuses GameCenter.masteryMng when it is set, unregistering before Init
 * subscribes again.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;

/// <summary>
/// 专精管理器
/// </summary>
public class MasteryMng
{
    //专精信息表
    protected FDictionary masteryInfoDictionary;

    public FDictionary MasteryInfoDictionary
    {
        get { return masteryInfoDictionary; }
    }

    public static MasteryMng CreateNew(MainPlayerMng _mng)
    {
        if (GameCenter.masteryMng == null)
        {
            MasteryMng mm = new MasteryMng();
            mm.Init(_mng);
            return mm;
        }
        else
        {
            GameCenter.masteryMng.UnRegist(_mng);
            GameCenter.masteryMng.Init(_mng);
            return GameCenter.masteryMng;
        }
    }

    public MasteryInfo GetMasteryInfoById(int _id)
    {
        if (masteryInfoDictionary.ContainsKey(_id))
        {
            return masteryInfoDictionary[_id] as MasteryInfo;
        }
        else
        {
            return null;
        }
    }

    public MasteryMng()
    {
        masteryInfoDictionary = new FDictionary();
        masteryUpTipDic = new Dictionary<int, bool>();
    }

    /// <summary>
    /// Subscribes RefProp to base info updates and Refresh to backpack updates. It also clears the
    /// tip map, the stored masteries and both flags, so a reused instance starts empty.
    /// </summary>
    protected void Init(MainPlayerMng _mng)
    {
        MsgHander.Regist((int) PT_TYPE.PT_MASTERY_INFO, S2C_GotMasteryInfo);
        MsgHander.Regist((int) PT_TYPE.PT_MASTERY_UPDATE, S2C_GotMastery);

        _mng.MainPlayerInfo.OnBaseUpdate += RefProp;
        GameCenter.inventoryMng.OnBackpackUpdate+=Refresh;
        masteryUpTipDic.Clear();
        masteryInfoDictionary.Clear();
        canUpMastery = false;
        canUp = false;
    }

    /// <summary>
    /// Removes exactly the handlers and subscriptions Init adds, so that CreateNew's reuse does not
    /// leave duplicate subscriptions behind.
    /// </summary>
    protected void UnRegist(MainPlayerMng _mng)
    {
        MsgHander.UnRegist((int) PT_TYPE.PT_MASTERY_INFO, S2C_GotMasteryInfo);
        MsgHander.UnRegist((int) PT_TYPE.PT_MASTERY_UPDATE, S2C_GotMastery);
        _mng.MainPlayerInfo.OnBaseUpdate -= RefProp;
        GameCenter.inventoryMng.OnBackpackUpdate-=Refresh;
        masteryUpTipDic.Clear();
        masteryInfoDictionary.Clear();
        canUpMastery = false;
        canUp = false;
    }

    /// <summary>
    /// 获得专精信息返回
    /// </summary>
    protected void S2C_GotMasteryInfo(st.net.NetBase.Pt _info)
    {
        pt_mastery_d020 pt = _info as pt_mastery_d020;
        // The dictionary is cleared before the type check, so a packet of another type still
        // empties it. When mastery ids repeat, the first entry is kept.
        masteryInfoDictionary.Clear();
        if (pt != null)
        {
            int i = pt.masterys.Count;

            if (i > 0)
            {
                for (int j = 0; j < i; j++)
                {
                    mastery_list info = pt.masterys[j];
                    if (!masteryInfoDictionary.ContainsKey((int) info.mastery_id))
                    {
                        masteryInfoDictionary[(int) info.mastery_id] = new MasteryInfo(info);
                    }
                }
            }

            if (OnMasteryInfoListUpdate != null)
            {
                OnMasteryInfoListUpdate();
            }
        }
    }

    /// <summary>
    /// 专精更新返回
    /// </summary>
    protected void S2C_GotMastery(st.net.NetBase.Pt _info)
    {
        pt_mastery_update_d021 pt = _info as pt_mastery_update_d021;
        if (pt != null)
        {
            // An unknown id is only logged; OnMasteryUpdate still fires in either case.
            if (!masteryInfoDictionary.ContainsKey((int) pt.mastery_id))
            {
                UnityEngine.Debug.Log("专精数据列表中找不到ID为" + pt.mastery_id + "的对象，修改状态失败!");
            }
            else
            {
                MasteryInfo mi = masteryInfoDictionary[(int) pt.mastery_id] as MasteryInfo;
                if (mi != null)
                {
                    mi.Update(pt);
                }
            }
            if (OnMasteryUpdate != null)
            {
                OnMasteryUpdate();
            }
        }
    }


    public System.Action OnMasteryInfoListUpdate;
    public System.Action OnMasteryUpdate;

    /// <summary>
    /// canUpMastery becomes true when any entry in masteryUpTipDic is true. canUp ends up holding
    /// only the result for the last mastery Refresh checked.
    /// </summary>
    protected bool canUpMastery; //专精需要显示感叹号
    protected bool canUp; //某一个专精能否升级
    public Dictionary<int, bool> masteryUpTipDic; //专精升级列表
    //---------------------------------外部接口-------------------------

    public void C2S_RequestMastery()
    {
        NetMsgMng.SendMsg(new pt_action_d002() {action = 9});
    }

    public void C2S_RequestUpMastery(int _id)
    {
        NetMsgMng.SendMsg(new pt_action_int_d003() {action = 10, data = (ulong) _id});
    }

    /// <summary>
    /// The tag and values are ignored; any base update triggers a full Refresh.
    /// </summary>
    public void RefProp(ActorBaseTag _tag, int _i, bool _a)
    {
        Refresh();
    }

    public void Refresh()
    {
        // Does nothing unless IsOpenFun(FunctionType.Skill, 3) is true, so the red point keeps its
        // previous state until then.
        if (GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Skill, 3))
        {
            foreach (var item in masteryInfoDictionary.Values)
            {
                MasteryInfo p = item as MasteryInfo;
                // A mastery is ready when both level and item requirements are met and LvEnoughMax
                // is false. For example, level and items met but LvEnoughMax true gives false.
                if (p.LvEnoughUp && p.ItemNumEnoughUp && !p.LvEnoughMax)
                {
                    canUp = true;
                }
                else
                {
                    canUp = false;
                }

                // Entries are set per id and never removed here, so an id stays in the map until
                // Init or UnRegist clears it.
                if (!masteryUpTipDic.ContainsKey(p.MasteryID))
                {
                    masteryUpTipDic.Add(p.MasteryID, canUp);
                }
                else
                {
                    masteryUpTipDic[p.MasteryID] = canUp;
                }
            }
        
            // One ready mastery is enough: with entries {1:false, 2:true} the red point is added,
            // and when all entries are false it is deleted.
            if (masteryUpTipDic.ContainsValue(true))
            {
                canUpMastery = true;
            }
            else
            {
                canUpMastery = false;
            }
        
            if (canUpMastery)
            {
                GameCenter.mainPlayerMng.AddRedPoint(FunctionTipTag.Mastery);
            }
            else
            {
                GameCenter.mainPlayerMng.DeleteRedPoint(FunctionTipTag.Mastery);
            }
        }
    }
}
