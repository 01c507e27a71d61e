/*
 * Handles the offline-experience flow. CreateNew attaches two protocol handlers to MsgHander.
 * C2S_NeedExp requests the offline data. S2C_NeedInfo fills hours, minutes, experience and the VIP
 * bonus percent, opens the EIO window and raises InitEioUI. The three claim methods each send a
 * reward type, and S2C_GetExp raises TypeOfGetExp when the server answers. Registration and the
 * one-shot request flag share state, so UnRegiest must run before a second Regiest.
 */
using st.net.NetBase;
using System;
using UnityEngine;

public class EioMng 
{
    #region 成员变量
    /// <summary>
    /// 离线小时数
    /// </summary>
    protected int timeHour = 0;
    /// <summary>
    /// 离线分钟数
    /// </summary>
    protected int timeMinute = 0;
    /// <summary>
    /// 当前经验值
    /// </summary>
    protected int curExp = 0;
    /// <summary>
    /// VIP
    /// </summary>
    protected float vipPlus = 0;

    protected bool isFirstTime = true;
    #endregion

    #region get set
    public float VipPlus
    {
        get { return vipPlus; }
        set { vipPlus = value; }
    }
    public int CurExp
    {
        get { return curExp; }
    }
    public int TimeHour
    {
        get { return timeHour; }
        set { timeHour = value; }
    }
    public int TimeMinute
    {
        get { return timeMinute; }
        set { timeMinute = value; }
    }
    #endregion

    #region 构造反注册
    public EioMng() { }
    public static EioMng CreateNew()
    {
        // With no existing instance a fresh one is built and registered. Otherwise the existing
        // handlers are removed before being added again, so no handler is attached twice, and
        // isFirstTime is reset.
        if (GameCenter.eioMng == null)
        {
            EioMng EioMng = new EioMng();
            EioMng.Regiest();
            return EioMng;
        }
        else
        {
            GameCenter.eioMng.UnRegiest();
            GameCenter.eioMng.Regiest();
            return GameCenter.eioMng;
        }
    }
    void Regiest()
    {
        MsgHander.Regist((int)pt_code_def.c_off_line_exp_d158, S2C_NeedInfo);
        MsgHander.Regist((int)pt_code_def.s_off_line_exp_d159, S2C_GetExp);
    }
    void UnRegiest()
    {
        MsgHander.UnRegist((int)pt_code_def.c_off_line_exp_d158, S2C_NeedInfo);
        MsgHander.UnRegist((int)pt_code_def.s_off_line_exp_d159, S2C_GetExp);
        // Lets C2S_NeedExp send its request again after the next registration.
        isFirstTime = true;
    }
    #endregion

    #region 事件
    public System.Action InitEioUI;

    void S2C_NeedInfo(Pt _pt)
    {
        pt_off_line_exp_d158 data = _pt as pt_off_line_exp_d158;
        if (data == null)
        {
            Debug.LogError("协议有问题，找张三");
            return;
        }

        // Only an absence longer than one hour opens the window. At exactly 3600 seconds nothing
        // is stored or shown.
        if (data.off_line_time > 3600)
        {
            GameCenter.uIMng.SwitchToUI(GUIType.EIO, GUIType.NONE);
            curExp = data.off_line_exp;

            // For example, 7384 seconds gives 7384 / 3600 = 2 hours and (7384 % 3600) / 60 = 184 /
            // 60 = 3 minutes. Leftover seconds are dropped.
            timeHour = data.off_line_time / 3600;
            timeMinute = (data.off_line_time % 3600) / 60;

            curExp = data.off_line_exp;
            if (GameCenter.mainPlayerMng.MainPlayerInfo == null)
            {
                Debug.LogError("玩家数据有问题，找李四");
                return;
            }

            if (ConfigMng.Instance.GetVipRef(GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel) == null)
            {
                Debug.LogError("Vip配置表有问题，找赵六");
                return;
            }

            // Converts the multiplier into a bonus percent. An expOffline of 1.25 gives round(0.25
            // * 100) = 25.
            vipPlus = Mathf.RoundToInt((ConfigMng.Instance.GetVipRef(GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel).expOffline - 1) * 100);

            // Listeners run only after all fields are set. Either early return above leaves the
            // window open without raising the event.
            if (InitEioUI != null)            
                InitEioUI();            
        }
    }
    public void C2S_NeedExp()
    {
        // Sends the request only once per registration cycle. Later calls do nothing until
        // UnRegiest resets the flag.
        if (isFirstTime)
        {
            pt_action_d002 _data = new pt_action_d002();
            _data.action = (int)action_code_def.ET_OFF_LINE_EXP;

            NetMsgMng.SendMsg(_data);
            isFirstTime = false;
        }
    }
    public void C2S_FreeGet()
    {
        pt_action_int_d003 _data = new pt_action_int_d003();
        _data.action = (int)action_code_def.ET_OFF_LINE_EXP_JOB;
        _data.data = (uint)OffLineEioType.FREE;
        NetMsgMng.SendMsg(_data);
    }
    public void C2S_CoinGet()
    {
        if (GameCenter.mainPlayerMng.MainPlayerInfo == null)
        {
            Debug.LogError("玩家数据有问题，找李四");
            return;
        }


        // The gold cost scales with whole offline hours, which is parameter 814 times TimeHour.
        // Leftover minutes add nothing to the cost.
        if (GameCenter.mainPlayerMng.MainPlayerInfo.GoldCount >=  GameCenter.eioMng.TimeHour * ConfigMng.Instance.GetParaRef(814).val)
        {
            pt_action_int_d003 _data = new pt_action_int_d003();
            _data.action = (int)action_code_def.ET_OFF_LINE_EXP_JOB;
            _data.data = (uint)OffLineEioType.COIN;
            NetMsgMng.SendMsg(_data);
        }
        else
        {
            GameCenter.messageMng.AddClientMsg(12,new string[] { new EquipmentInfo(1, EquipmentBelongTo.PREVIEW).ItemName });
        }
        
    }
    public void C2S_DionGet()
    {
        if (GameCenter.mainPlayerMng.MainPlayerInfo == null)
        {
            Debug.LogError("玩家数据有问题，找李四");
            return;
        }

        if(ConfigMng.Instance.GetParaRef(815) == null)
        {
            Debug.LogError("常量配置表有问题，找孙七");
            return;
        }

        // Bound and unbound diamonds are pooled before being compared with parameter 815 times
        // TimeHour.
        if (GameCenter.mainPlayerMng.MainPlayerInfo.DiamondCount + 
            GameCenter.mainPlayerMng.MainPlayerInfo.BindDiamondCount >= 
             GameCenter.eioMng.TimeHour * ConfigMng.Instance.GetParaRef(815).val)
        {
            pt_action_int_d003 _data = new pt_action_int_d003();
            _data.action = (int)action_code_def.ET_OFF_LINE_EXP_JOB;
            _data.data = (uint)OffLineEioType.DION;
            NetMsgMng.SendMsg(_data);
        }
        else
        {
            // The confirm callback sets EIO as the window to return to, then opens the recharge
            // page. The cancel callback does nothing.
            GameCenter.messageMng.AddClientMsg(137,(args)=> {
                InventoryUtility.SetNextWndType(GUIType.EIO, SubGUIType.NONE);
                GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE, GUIType.NONE);
            }, (args) => {
                
            }); 
        }
    }
    #endregion

    #region 领取成功回包
    public System.Action TypeOfGetExp;
    /// <summary>
    /// The packet body is ignored. Any reply on this code just notifies the listeners.
    /// </summary>
    void S2C_GetExp(Pt _pt)
    {
        if (TypeOfGetExp != null)
            TypeOfGetExp();
    }
    #endregion
}
