/*
 * Drives the main-screen player panel: it shows the main player's HP bar and label, icon, level,
 * peak level, fight value, VIP level and buffs, plus two red-dot indicators and two buttons.
 * OnOpen fetches the player info, redraws every widget through RefreshAll and evaluates the red
 * points. HandEvent(true) then subscribes handlers that redraw single pieces as player, buff,
 * backpack, login and VIP events arrive, and HandEvent(false) removes them. The actorInfo field is
 * shared state: each handler reloads it from GameCenter before reading it. Every method first
 * checks a matching static XLua hotfix delegate and, if one is set, runs only that delegate.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using XLua;

public class CharacterWnd : GUIBase
{
    public GameObject CharacterButton;
    /// <summary>
    /// Aggregate red dot, shown by SetRedPoint when any of its function tags reports a red point.
    /// </summary>
    public GameObject redPoint;
    public GameObject vipButton;

    //主界面属性
    public UILabel HpLable;                    //主界面血量lable

    public UIProgressBar CurPlayerHp;             //主界面角色血量
    public UISprite CurPlayerIcon;                //主界面头像
    public UILabel CurPlayerLv;                   //主界面等级
    public GameObject curPeakLv;    //当前巅峰等级
    public UILabel CurPlayerFight;                //主界面战斗力
    public UILabel curVipLevel;                           //当前vip等级
    /// <summary>
    /// Shown by RefVIPRedPoint whenever the VIP recharge manager's red-point list is non-empty.
    /// </summary>
    public GameObject vipRedPoint;      //vip充值红点
    public BuffGroup buffGroup; //buff列表
    
    /// <summary>
    /// Set from GameCenter.mainPlayerMng.MainPlayerInfo in Awake, OnOpen and at the start of each
    /// refresh handler; RefreshBuff and RefreshBaseDate null it again when they finish, and
    /// unbinding in HandEvent clears it.
    /// </summary>
    protected MainPlayerInfo actorInfo;

    /// <summary>
    /// When one of these static delegates is non-null, the method of the same name passes this and
    /// its arguments to it and returns at once, skipping the C# body below.
    /// </summary>
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hitfix0_ctor;
    private static XLua.__Gen_Hotfix_Delegate0 __Hitfix0_Awake;
    private static XLua.__Gen_Hotfix_Delegate0 __Hitfix0_RefreshAll;
    private static XLua.__Gen_Hotfix_Delegate0 __Hitfix0_OnOpen;
    private static XLua.__Gen_Hotfix_Delegate0 __Hitfix0_OnClose;
    private static XLua.__Gen_Hotfix_Delegate35 __Hitfix0_HandEvent;
    private static XLua.__Gen_Hotfix_Delegate0 __Hitfix0_SetPointOne;
    private static XLua.__Gen_Hotfix_Delegate0 __Hitfix0_UpdateMainPlayInfo;
    private static XLua.__Gen_Hotfix_Delegate309 __Hitfix0_RefreshBuff;
    private static XLua.__Gen_Hotfix_Delegate313 __Hitfix0_RefreshBaseDate;
    private static XLua.__Gen_Hotfix_Delegate370 __Hitfix0_RefreshPropDate;
    private static XLua.__Gen_Hotfix_Delegate0 __Hitfix0_SetRedPoint;
    private static XLua.__Gen_Hotfix_Delegate0 __Hitfix0_RefVIPRedPoint;
    private static XLua.__Gen_Hotfix_Delegate5 __Hitfix0_OnClickCharacterBtn;
    private static XLua.__Gen_Hotfix_Delegate5 __Hitfix0_OnClickVIPBtn;

    /// <summary>
    /// The constructor does nothing beyond calling its hotfix delegate when one is set.
    /// </summary>
    public CharacterWnd() {
        if (_c__Hitfix0_ctor != null) {
            _c__Hitfix0_ctor(this);
        }
    }

    void Awake()
    {
        if (__Hitfix0_Awake != null) {
            __Hitfix0_Awake(this);
            return;
        }
        actorInfo = GameCenter.mainPlayerMng.MainPlayerInfo;
        // Click handlers are wired only for buttons assigned in the inspector, so either button
        // may be left empty.
        if (CharacterButton != null)
        {
            UIEventListener.Get(CharacterButton.gameObject).onClick = OnClickCharacterBtn;
        }
        if(vipButton != null)
        {
            UIEventListener.Get(vipButton.gameObject).onClick = OnClickVIPBtn;
        }
    }

    /// <summary>
    /// Needs actorInfo to be non-null; OnOpen assigns it just before calling this.
    /// </summary>
    void RefreshAll()
    {
        if (__Hitfix0_RefreshAll != null) {
            __Hitfix0_RefreshAll(this);
            return;
        }
        if(CurPlayerHp != null)
        {
            // The float cast avoids integer division, e.g. CurHP 250 and MaxHP 1000 give 0.25
            // instead of 0.
            CurPlayerHp.value = actorInfo.CurHP / (float)actorInfo.MaxHP;
        }
        if(HpLable != null)
        {
            HpLable.text = actorInfo.CurHP + "/" + actorInfo.MaxHP;
        }
        if(CurPlayerIcon != null)
        {
            CurPlayerIcon.spriteName = actorInfo.IconName;
        }
        if (CurPlayerLv != null)
        {
            // "[b]" is NGUI bold markup put in front of the level number.
            CurPlayerLv.text = "[b]" + actorInfo.Level;
        }
        if(curPeakLv != null)
        {
            if(actorInfo.PeakLv > 0)
            {
                // The widget is activated before the lookup because GetComponentInChildren skips
                // inactive objects by default; a peak level of 0 or below hides the widget
                // instead.
                curPeakLv.gameObject.SetActive(true);
                UILabel Lv = curPeakLv.GetComponentInChildren<UILabel>();
                if(Lv != null)
                {
                    Lv.text = actorInfo.PeakLv.ToString();
                }
            }else
            {
                curPeakLv.gameObject.SetActive(false);
            }
        }
        if (CurPlayerFight != null)
        {
            CurPlayerFight.text = actorInfo.FightValue.ToString();
        }
        if(curVipLevel != null)
        {
            curVipLevel.text = actorInfo.CurVipLevel.ToString();
        }
        if(buffGroup != null)
        {
            buffGroup.FillBuffList(actorInfo.BuffList);
        }
    }

    /// <summary>打开界面</summary>
    protected override void OnOpen()
    {
        if (__Hitfix0_OnOpen != null) {
            __Hitfix0_OnOpen(this);
            return;
        }
        // The order matters: actorInfo must be loaded before RefreshAll reads it, and the red
        // points are evaluated after the labels. SetPointOne ends by calling SetRedPoint again.
        base.OnOpen();
        actorInfo = GameCenter.mainPlayerMng.MainPlayerInfo;
        RefreshAll();
        SetRedPoint();
        SetPointOne();
        RefVIPRedPoint();
    }

    protected override void OnClose()
    {
        if (__Hitfix0_OnClose != null) {
            __Hitfix0_OnClose(this);
            return;
        }
        base.OnClose();
        // Closing the panel resets the pending next-window selection to NONE/NONE.
        InventoryUtility.SetNextWndType(GUIType.NONE, SubGUIType.NONE);
    }

    protected override void HandEvent(bool _bind)
    {
        if (__Hitfix0_HandEvent != null) {
            __Hitfix0_HandEvent(this, _bind);
            return;
        }
        base.HandEvent(_bind);
        if (_bind)
        {
            GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate += RefreshBaseDate;
            GameCenter.mainPlayerMng.MainPlayerInfo.OnPropertyUpdate += RefreshPropDate;
            GameCenter.mainPlayerMng.MainPlayerInfo.OnBuffUpdate += RefreshBuff;
            GameCenter.mainPlayerMng.UpdateRedPointFun += SetRedPoint;
            // Only the VIP event is removed before it is added, so a repeated bind leaves a single
            // subscription for it; the other events get one more handler with each bind.
            GameCenter.vipRechargeMng.OnVipRedPointEvent -= RefVIPRedPoint;
            GameCenter.vipRechargeMng.OnVipRedPointEvent += RefVIPRedPoint;
            GameCenter.loginMng.UpdateMainPlayInfoEvent += UpdateMainPlayInfo;
            GameCenter.inventoryMng.OnBackpackUpdate += SetPointOne;
        }
        else
        {
            // Handlers reload actorInfo themselves, so clearing it here does not affect later
            // events.
            actorInfo = null;
            GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate -= RefreshBaseDate;
            GameCenter.mainPlayerMng.MainPlayerInfo.OnPropertyUpdate -= RefreshPropDate;
            GameCenter.mainPlayerMng.MainPlayerInfo.OnBuffUpdate -= RefreshBuff;
            GameCenter.mainPlayerMng.UpdateRedPointFun -= SetRedPoint;
            GameCenter.vipRechargeMng.OnVipRedPointEvent -= RefVIPRedPoint;
            GameCenter.loginMng.UpdateMainPlayInfoEvent -= UpdateMainPlayInfo;
            GameCenter.inventoryMng.OnBackpackUpdate -= SetPointOne;
        }
    }

    void SetPointOne()
    {        
        if (__Hitfix0_SetPointOne != null) {
            __Hitfix0_SetPointOne(this);
            return;
        }
        // The pet manager's first red-point step runs before the aggregate red dot is recomputed;
        // this also runs on every backpack update.
        GameCenter.petMng.SetRedPointStepOne();
        SetRedPoint();
    }

    void UpdateMainPlayInfo()
    {
        if (__Hitfix0_UpdateMainPlayInfo != null) {
            __Hitfix0_UpdateMainPlayInfo(this);
            return;
        }
        // Runs on the login manager's update event. Each -= before its += keeps exactly one
        // subscription per event on whatever object MainPlayerInfo currently returns, even if that
        // object was already subscribed.
        GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate -= RefreshBaseDate;
        GameCenter.mainPlayerMng.MainPlayerInfo.OnBaseUpdate += RefreshBaseDate;
        GameCenter.mainPlayerMng.MainPlayerInfo.OnPropertyUpdate -= RefreshPropDate;
        GameCenter.mainPlayerMng.MainPlayerInfo.OnPropertyUpdate += RefreshPropDate;
        GameCenter.mainPlayerMng.MainPlayerInfo.OnBuffUpdate -= RefreshBuff;
        GameCenter.mainPlayerMng.MainPlayerInfo.OnBuffUpdate += RefreshBuff;
    }

    private void RefreshBuff(int ID, bool add)
    {
        if (__Hitfix0_RefreshBuff != null) {
            __Hitfix0_RefreshBuff(this, ID, add);
            return;
        }
        actorInfo = GameCenter.mainPlayerMng.MainPlayerInfo;
        // Adding a buff redraws the player's full buff list.
        if (add)
        {
            if (buffGroup != null)
            {
                buffGroup.FillBuffList(actorInfo.BuffList);
            }
        }
        else
        {
            // For a removal, the buff list is copied into a new FDictionary and ID is dropped from
            // the copy, so the player's own dictionary is left untouched. For example, keys {3, 7}
            // with ID 7 display only {3}, whether or not BuffList still held 7 when the event
            // fired.
            FDictionary dic = new FDictionary();
            foreach (object key in actorInfo.BuffList.Keys)
            {
                dic[key] = actorInfo.BuffList[key];
            }
            if (dic.ContainsKey(ID))
            {
                dic.Remove(ID);
            }
            if (buffGroup != null)
            {
                buffGroup.FillBuffList(dic);
            }
        }
        actorInfo = null;
    }

    void RefreshBaseDate(ActorBaseTag tag, int value, bool _fromAbility)
    {
        if (__Hitfix0_RefreshBaseDate != null) {
            __Hitfix0_RefreshBaseDate(this, tag, value, _fromAbility);
            return;
        }
        actorInfo = GameCenter.mainPlayerMng.MainPlayerInfo;
        // Only the five tags handled below change anything; the widgets read current values from
        // actorInfo rather than from the value argument.
        switch(tag)
        {
            case ActorBaseTag.CurHP:
                if (CurPlayerHp != null)
                {
                    CurPlayerHp.value = actorInfo.CurHP / (float)actorInfo.MaxHP;
                }
                if (HpLable != null)
                {
                    HpLable.text = actorInfo.CurHP + "/" + actorInfo.MaxHP;
                }
            break;
            case ActorBaseTag.Level:
                if (CurPlayerLv != null)
                {
                    // Unlike RefreshAll, this reads the level from
                    // GameCenter.curMainPlayer.actorInfo and writes it without the "[b]" prefix.
                    CurPlayerLv.text = GameCenter.curMainPlayer.actorInfo.Level.ToString();
                }
            break;
            case ActorBaseTag.FightValue:
                if (CurPlayerFight != null)
                {
                    CurPlayerFight.text = actorInfo.FightValue.ToString();
                }
            break;
            case ActorBaseTag.VipLevel:
                if(curVipLevel != null)
                {
                    curVipLevel.text = actorInfo.CurVipLevel.ToString();
                }
            break;
            case ActorBaseTag.PeakLv:
            {
                if(curPeakLv != null)
                {
                    if(actorInfo.PeakLv > 0)
                    {
                        curPeakLv.gameObject.SetActive(true);
                        UILabel Lv = curPeakLv.GetComponentInChildren<UILabel>();
                        if(Lv != null)
                        {
                            Lv.text = actorInfo.PeakLv.ToString();
                        }
                    }else
                    {
                        curPeakLv.gameObject.SetActive(false);
                    }
                }
            }
            break;
        }
        actorInfo = null;
    }

    void RefreshPropDate(ActorPropertyTag tag, int value, bool _fromAbility)
    {
        if (__Hitfix0_RefreshPropDate != null) {
            __Hitfix0_RefreshPropDate(this, tag, value, _fromAbility);
            return;
        }
        actorInfo = GameCenter.mainPlayerMng.MainPlayerInfo;
        switch(tag)
        {
            // A change to maximum HP alters the ratio even when current HP stays the same, so both
            // the bar and the "cur/max" label are recomputed. Other property tags are ignored.
            case ActorPropertyTag.HPLIMIT:
                if (CurPlayerHp != null && actorInfo != null)
                {
                    CurPlayerHp.value = actorInfo.CurHP / (float)actorInfo.MaxHP;
                }
                if (HpLable != null && actorInfo != null)
                {
                    HpLable.text = actorInfo.CurHP + "/" + actorInfo.MaxHP;
                }
            break;
        }
    }

    /// <summary>设置红点并更新红点</summary>
    protected void SetRedPoint()
    {
        if (__Hitfix0_SetRedPoint != null) {
            __Hitfix0_SetRedPoint(this);
            return;
        }
        if (redPoint != null)
        {
            // Twelve function tags are combined with ||, so evaluation stops at the first tag that
            // reports a red point, and the dot is hidden only when all twelve report none.
            redPoint.SetActive(
            GameCenter.mainPlayerMng.HaveRedPoint(FunctionTipTag.Skill) ||
            GameCenter.mainPlayerMng.HaveRedPoint(FunctionTipTag.Mastery) ||
            GameCenter.mainPlayerMng.HaveRedPoint(FunctionTipTag.StarUp) ||
            GameCenter.mainPlayerMng.HaveRedPoint(FunctionTipTag.Strenge) ||
            GameCenter.mainPlayerMng.HaveRedPoint(FunctionTipTag.Inlay) ||
            GameCenter.mainPlayerMng.HaveRedPoint(FunctionTipTag.Military) ||
            GameCenter.mainPlayerMng.HaveRedPoint(FunctionTipTag.Mount) ||
            GameCenter.mainPlayerMng.HaveRedPoint(FunctionTipTag.Union) ||
            GameCenter.mainPlayerMng.HaveRedPoint(FunctionTipTag.Entourage) ||
            GameCenter.mainPlayerMng.HaveRedPoint(FunctionTipTag.Relic) ||
            GameCenter.mainPlayerMng.HaveRedPoint(FunctionTipTag.Achievement) ||
            GameCenter.mainPlayerMng.HaveRedPoint(FunctionTipTag.Pet));
        }
    }

    private void RefVIPRedPoint()
    {
        
        if (__Hitfix0_RefVIPRedPoint != null) {
            __Hitfix0_RefVIPRedPoint(this);
            return;
        }
        // Only the list's emptiness matters here, not which entries it holds.
        if (GameCenter.vipRechargeMng.vipRedPointList.Count != 0)
        {
            vipRedPoint.SetActive(true);
        }
        else
        {
            vipRedPoint.SetActive(false);
        }
    }

    void OnClickCharacterBtn(GameObject obj)
    {
        if (__Hitfix0_OnClickCharacterBtn != null) {
            __Hitfix0_OnClickCharacterBtn(this, obj);
            return;
        }
        // Switches to the MENU window and then releases the LITTLEMAP window.
        GameCenter.uIMng.SwitchToUI(GUIType.MENU, GUIType.NONE);
        GameCenter.uIMng.ReleaseGUI(GUIType.LITTLEMAP);
    }
    private void OnClickVIPBtn(GameObject _obj)
    {
        if (__Hitfix0_OnClickVIPBtn != null) {
            __Hitfix0_OnClickVIPBtn(this, _obj);
            return;
        }
        // The click is ignored while the current stage is a dungeon or battlefield scene;
        // elsewhere it opens the CHARGEVIP window on its VIP sub-page.
        if(GameCenter.curGameStage.SceneType == SceneType.DUNGEONS || GameCenter.curGameStage.SceneType == SceneType.BATTLEFIELD)
        {
            return;
        }
        GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP,SubGUIType.VIP,GUIType.NONE);
    }    
}
