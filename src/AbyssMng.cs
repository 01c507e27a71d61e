/*
 * Holds abyss UI state: the list of abyss config rows, the selected abyss in CurInfo, and the
 * player's fatigue text as "current/max". GetPlayerInfo refreshes the list and the text. WalkThing
 * calls TraceToScene on the main player for the selected scene, and C2S_FlyThing sends a request
 * carrying that scene id; both do nothing until CurInfo is set. UI code hooks the Action fields to
 * be told when to show or close.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using System;

public class AbyssMng //深渊管理类
{
    /// <summary>
    /// Reused builder that GetPlayerInfo clears and refills rather than replacing.
    /// </summary>
    public StringBuilder tirdstring=new StringBuilder(128);//疲劳字符串
    protected List<AbyssConfigRef> totalAbyss = new List<AbyssConfigRef>();

    /// <summary>
    /// 当前的Info
    /// </summary>
    protected AbyssConfigRef curInfo;
    public AbyssConfigRef CurInfo { set { curInfo = value; }get { return curInfo; } }

    /// <summary>
    /// Returns the live list, so callers see it change on the next GetPlayerInfo call.
    /// </summary>
    public List<AbyssConfigRef> TotalAbyss { get { return totalAbyss; } }


    public Action<AbyssConfigRef> AbyssStarAndItems;//显示深渊星级和怪物概率的事件
    public Action AbyssInformationShow;//深渊信息界面显示
    public Action CloseAbyssMainUI;//关闭深渊主UI界面
    public Action RefreshVirlues;//刷新数值及事件

    /// <summary>
    /// 创建一个对象
    /// </summary>
    /// <returns></returns>
    public static AbyssMng CreateNew()
    {
        // A fresh instance gets no Init call; Init only raises AbyssInformationShow, which a new
        // instance cannot have set yet.
        if(GameCenter.abyssMng==null)
        {
            AbyssMng abyssMng = new AbyssMng();
            return abyssMng;
        }
        else
        {
            // For the existing instance, asking again re-shows the information UI when a listener
            // is attached.
            if (GameCenter.abyssMng.AbyssInformationShow != null)
            {
                GameCenter.abyssMng.Init();
            }
            return GameCenter.abyssMng;
        }
    }

    private void Init()
    {
        if(AbyssInformationShow !=null)
        {
            AbyssInformationShow();
        }
    }
    

    /// <summary>
    /// 获得主玩家的信息
    /// </summary>
    public void GetPlayerInfo()
    {
        FDictionary abyssConfigTable = ConfigMng.Instance.GetAbyssConfigRefTable();
        if (abyssConfigTable == null)
        {
            Debug.LogError("深渊配置表有问题,后面操作都不会执行，负责人:王五");
            return;
        }
        totalAbyss.Clear();
        foreach (AbyssConfigRef item in abyssConfigTable.Values)
        {
            totalAbyss.Add(item);
        }

        // The config list is already refreshed before this check, so a missing player only leaves
        // the fatigue text stale.
        MainPlayerInfo mmainPlayerMng = GameCenter.mainPlayerMng.MainPlayerInfo;
        if (mmainPlayerMng == null)
        {
            Debug.LogError("主角管理数据为空，找李四");
            return;
        }

        // Clearing with Remove keeps the builder's capacity; for example, TirdValue 30 and
        // MaxTirdValue 100 give "30/100".
        tirdstring.Remove(0,tirdstring.Length);
        tirdstring.Append(mmainPlayerMng.TirdValue.ToString());
        tirdstring.Append("/");
        tirdstring.Append(mmainPlayerMng.MaxTirdValue.ToString());
    }

    /// <summary>
    /// 走入深渊
    /// </summary>
    public void WalkThing()
    {
        if (curInfo != null)
        {
            // The main UI is closed before the manager checks, so a failed check still leaves it
            // closed with no travel started.
            if (CloseAbyssMainUI != null)
            {
                CloseAbyssMainUI();
            }

            if (GameCenter.taskMng == null) {
                Debug.LogError("任务管理类为空，找李四");
                return;
            }

            if (GameCenter.curMainPlayer == null)
            {
                Debug.LogError("主玩家表现管理类为空，找李四");
                return;
            }

            GameCenter.curMainPlayer.TraceToScene(curInfo.sceneid);
        }
    }


    /// <summary>
    /// 立即前往
    /// </summary>
    public void C2S_FlyThing()
    {
        // Only VIP level 3 and above may use this.
        if (GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel > 2)
        {
            if (curInfo != null)
            {
                // JugeActionIsLegal receives the send as a delegate; when it returns true this
                // method sends nothing itself, and the send depends on dartMng running that
                // delegate.
                bool back = GameCenter.dartMng.JugeActionIsLegal(delegate
                {
                    pt_action_int_d003 abyssflyto = new pt_action_int_d003
                    {
                        action = 8024,
                        data = (ulong)curInfo.sceneid
                    };
                    NetMsgMng.SendMsg(abyssflyto);
                });
                // A false result sends the same request straight away.
                if (back == false)
                {
                    pt_action_int_d003 abyssflyto = new pt_action_int_d003
                    {
                        action = 8024,
                        data = (ulong)curInfo.sceneid
                    };
                    NetMsgMng.SendMsg(abyssflyto);
                }
            }
        }
    }
}
