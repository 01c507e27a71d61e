/*
 * Drives the timer UI from server messages. Three handlers do the work: one opens the timer view
 * and stores a duration, one closes the view, and one starts a countdown after recording the type
 * of the main player's current scene. Listeners receive events to update the display. CreateNew
 * reuses the instance already held by GameCenter, unregistering and re-registering its handlers
 * rather than creating a second set.
 */
using System;
using UnityEngine;

/// <summary>
/// 倒计时管理器
/// </summary>
public class CountDownMng  {
    public CountDownMng()
    { }
    #region 属性
    protected SceneType curSceneType;
    public SceneType CurSceneType
    {
        get { return curSceneType; }
        set { curSceneType = value; }
    }

    protected int countdownTime = 0;
    public int CountdownTime
    {
        get { return countdownTime; }
        set { countdownTime = value; }
    }

    #endregion

    /// <summary>
    /// 新建倒计时管理模块
    /// </summary>
    /// <returns></returns>
    public static CountDownMng CreateNew()
    {
        if (GameCenter.countDownMng == null)
        {
            CountDownMng newInstance = new CountDownMng();
            newInstance.Init();
            return newInstance;
        }
        else
        {
            // Unregistering first removes the current handler registrations before Init adds them
            // back.
            GameCenter.countDownMng.UnRegist();
            GameCenter.countDownMng.Init();
            return GameCenter.countDownMng;
        }
    }

    protected void Init()
    {
        MsgHander.Regist(53778, new Action<st.net.NetBase.Pt>(S2C_OpenTimer));
        MsgHander.Regist(53779, new Action<st.net.NetBase.Pt>(S2C_StopTimer));
        MsgHander.Regist(53808, new Action<st.net.NetBase.Pt>(S2C_CountDown));
    }

    protected void UnRegist()
    {
        MsgHander.UnRegist(53778, new Action<st.net.NetBase.Pt>(S2C_OpenTimer));
        MsgHander.UnRegist(53779, new Action<st.net.NetBase.Pt>(S2C_StopTimer));
        MsgHander.UnRegist(53808, new Action<st.net.NetBase.Pt>(S2C_CountDown));
    }
    #region 服务器消息
    protected void S2C_OpenTimer(st.net.NetBase.Pt _info)
    {
        pt_start_timer_d212 md = _info as pt_start_timer_d212;
        // The timer view is switched in before the type check, so it opens even when the message
        // is not the expected type.
        GameCenter.uIMng.SwitchToUI(GUIType.TIMER, GUIType.NONE);

        if (md != null)
        {
            // The received length is narrowed to int and stored before listeners are told to start
            // updating.
            CountdownTime = (int)md.timelen;
            //发送事件
            if (OnStartTimerUpdate != null)
                OnStartTimerUpdate();
        }
    }

    protected void S2C_StopTimer(st.net.NetBase.Pt _info)
    {

        pt_break_timer_d213 md = _info as pt_break_timer_d213;
        if (md != null)
        {
            GameCenter.uIMng.ReleaseGUI(GUIType.TIMER);
        }
    }

    protected void S2C_CountDown(st.net.NetBase.Pt _pt)
    {
        pt_arena_start_time_d230 md = _pt as pt_arena_start_time_d230;
        if (md != null)
        {
            // Reads the sort of the scene config for the main player's current scene, so countdown
            // listeners can check CurSceneType.
            CurSceneType = ConfigMng.Instance.GetSceneRef(GameCenter.mainPlayerMng.MainPlayerInfo.SceneID).sort;
            GameCenter.uIMng.SwitchToUI(GUIType.TIMER, GUIType.NONE);
            if (OnCountDownEvent != null)
                OnCountDownEvent(md.start_time);
        }
    }
    #endregion

    /// <summary>
    /// Opens the timer view and sets the duration directly, without raising OnStartTimerUpdate.
    /// </summary>
    public void ReadyShowCountDown(int startTime)
    {
        GameCenter.uIMng.SwitchToUI(GUIType.TIMER, GUIType.NONE);
        countdownTime = startTime;
    }

    #region 事件&委托

    /// <summary>
    /// 开始倒计时事件
    /// </summary>
    public System.Action OnStartTimerUpdate;

    /// <summary>
    /// 倒计时事件
    /// </summary>
    public System.Action<int> OnCountDownEvent;

    /// <summary>
    /// 停止倒计时事件
    /// </summary>
    public System.Action OnStopTimerUpdate;


    #endregion
}
