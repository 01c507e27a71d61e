/*
 * Keeps the client's list of find-back entries and the coin and diamond totals needed to buy them
 * all, rebuilt whenever message 53595 arrives. CreateNew either builds a new instance with that
 * handler registered, or resets the existing GameCenter instance and registers it again. The
 * handler clears the list and totals, refills them from the packet, then passes both totals to
 * OnSystemFindBackItemInfoUpdate. The buy-all requests check the cached totals against the
 * player's currency before sending, so they rely on a packet having been handled first.
 * Single-entry buys send without any local check.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using st.net.NetBase;

/// <summary>
/// 系统找回管理器
/// </summary>
public class SystemFindBackMng
{
    /// <summary>
    /// 需求总数据
    /// </summary>
    public List<SystemFindBackItemInfo> totalInfo = new List<SystemFindBackItemInfo>();

    /// <summary>
    /// 总需求金币
    /// </summary>
    protected int totalCoin;

    /// <summary>
    /// 总需求钻石
    /// </summary>
    protected int totalDiamond;

    /// <summary>
    /// 系统找回信息列表更新的委托
    /// </summary>
    public Action<int, int> OnSystemFindBackItemInfoUpdate;

    /// <summary>
    /// 总需求金币值
    /// </summary>
    public int TotalCoin
    {
        get { return totalCoin; }
        // The setter writes straight to the field; UnRegist zeroes totals through it, while the
        // packet handler writes the fields directly.
        set { totalCoin = value; }
    }

    /// <summary>
    /// 总需求钻石数据
    /// </summary>
    public int TotalDiamond
    {
        get { return totalDiamond; }
        set { totalDiamond = value; }
    }

    /// <summary>
    /// 创建新的系统找回管理器
    /// </summary>
    /// <returns></returns>
    public static SystemFindBackMng CreateNew()
    {
        if (GameCenter.systemFindBackMng == null)
        {
            SystemFindBackMng temp = new SystemFindBackMng();
            temp.Regist();
            return temp;
        }
        else
        {
            // Unregistering before registering keeps the handler bound once and empties the old
            // list and totals before reuse.
            GameCenter.systemFindBackMng.UnRegist();
            GameCenter.systemFindBackMng.Regist();
            return GameCenter.systemFindBackMng;
        }
    }

    /// <summary>
    /// 注册协议监听
    /// </summary>
    protected void Regist()
    {
        MsgHander.Regist(53595, S2C_OnGetSystemFindBackInfoList);
    }

    /// <summary>
    /// 反注册协议监听
    /// </summary>
    protected void UnRegist()
    {
        MsgHander.UnRegist(53595, S2C_OnGetSystemFindBackInfoList);
        totalInfo.Clear();
        TotalCoin = 0;
        TotalDiamond = 0;
    }

    #region Server to Client Methods
    /// <summary>
    /// S2C_更新系统找回参数列表
    /// </summary>
    /// <param name="_pt"></param>
    protected void S2C_OnGetSystemFindBackInfoList(Pt _pt)
    {
        pt_retrueve_info_d15b pt = _pt as pt_retrueve_info_d15b;
        if (pt == null)
        {
            Debug.LogError("协议pt_retrueve_info_d15b数据转换失败，相关客户端负责人：张三");
            return;
        }
        // Resetting before the loop makes each packet replace the earlier data, so two packets in
        // a row do not double the totals.
        totalInfo.Clear();
        totalCoin = 0;
        totalDiamond = 0;
        for (int i = 0; i < pt.retrueve_info.Count; i++)
        {
            // A null entry is logged and skipped, adding nothing to the list or the totals.
            if (pt.retrueve_info[i] == null)
            {
                Debug.LogError("协议pt_retrueve_info_d15b中，数据列表带有空数据，相关服务端负责人：李四");
                continue;
            }
            SystemFindBackItemInfo info = new SystemFindBackItemInfo(pt.retrueve_info[i]);
            // Each entry's cost is weighted by its times count, e.g. NeedCoin 500 with SystemTimes
            // 3 adds 1500.
            totalCoin += info.NeedCoin * info.SystemTimes;
            totalDiamond += info.NeedDiamond * info.SystemTimes;
            totalInfo.Add(info);
        }
        // Listeners get the totals only after the whole list is rebuilt; the null check covers the
        // case of no subscriber.
        if (OnSystemFindBackItemInfoUpdate != null)
        {
            OnSystemFindBackItemInfoUpdate(totalCoin, totalDiamond);
        }
    }
    #endregion

    #region Client to Server Methods
    /// <summary>
    /// C2S_请求更新系统找回参数列表
    /// </summary>
    public void C2S_ApplySystemFindBackInfoList()
    {
        NetMsgMng.SendMsg(new pt_action_d002()
        {
            action = 1228,
        });
    }

    /// <summary>
    /// C2S_金币购买全部的操作
    /// </summary>
    public void C2S_CoinBuyAll()
    {
        if (GameCenter.mainPlayerMng == null)
        {
            Debug.LogError("主角数据管理类为空，金币购买全部的操作中断，负责人：赵六");
            return;
        }
        if (GameCenter.mainPlayerMng.MainPlayerInfo == null)
        {
            Debug.LogError("主角数据管为空，金币购买全部的操作中断，负责人：赵六");
            return;
        }
        // The comparison is strict, so owning exactly totalCoin gold, e.g. 1500 against 1500,
        // still sends the request.
        if (totalCoin > GameCenter.mainPlayerMng.MainPlayerInfo.GoldCount)
        {
            // On a shortfall the client shows message 12 with that item's name and sends nothing.
            GameCenter.messageMng.AddClientMsg(12, new string[] { new EquipmentInfo(1, EquipmentBelongTo.PREVIEW).ItemName });
            return;
        }
        NetMsgMng.SendMsg(new pt_action_int_d003()
        {
            action = 1230,
            data = 1,
        });
    }

    /// <summary>
    /// C2S_钻石购买全部的操作
    /// </summary>
    public void C2S_DiamondBuyAll()
    {
        if (GameCenter.mainPlayerMng.MainPlayerInfo == null)
        {
            Debug.LogError("主角数据管为空，钻石购买全部的操作中断，负责人：赵六");
            return;
        }
        // Normal and bound diamonds are pooled, e.g. 80 plus 30 covers a total of 100.
        if (totalDiamond > GameCenter.mainPlayerMng.MainPlayerInfo.DiamondCount + GameCenter.mainPlayerMng.MainPlayerInfo.BindDiamondCount)
        {
            GameCenter.messageMng.AddClientMsg(12, new string[] { new EquipmentInfo(2, EquipmentBelongTo.PREVIEW).ItemName });
            return;
        }
        // Both buy-all requests share action 1230; data is 1 for coin and 2 for diamond.
        NetMsgMng.SendMsg(new pt_action_int_d003()
        {
            action = 1230,
            data = 2,
        });
    }

    /// <summary>
    /// C2S_金币购买操作
    /// </summary>
    public void C2S_CoinBuy(int _id)
    {
        // The id is widened to ulong, and the second field uses the same 1 for coin, 2 for diamond
        // pairing as buy-all.
        NetMsgMng.SendMsg(new pt_action_two_int_d012()
        {
            action = 1229,
            data_One = (ulong)_id,
            data_Two = 1,
        });
    }

    /// <summary>
    /// C2S_钻石购买操作
    /// </summary>
    public void C2S_DiamondBuy(int _id)
    {
        NetMsgMng.SendMsg(new pt_action_two_int_d012()
        {
            action = 1229,
            data_One = (ulong)_id,
            data_Two = 2,
        });
    }
    #endregion
}
