/*
 * Runs the guild window as a tabbed container: four toggles choose which guild sub-window the base
 * class shows through SwitchToSubWnd. Awake sends the guild manager its first requests. Binding
 * wires each toggle's onChange to OpenWndByType. InitSubWndState turns on the toggle that matches
 * the requested sub-window type. A tip object follows the manager's new-member flag and is
 * refreshed when the window opens and when the manager raises its tip event.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
///  GuildMainWnd UIçŠå£è„ææ¬
/// </summary>
public class GuildMainWnd : GUIBase
{
    #region Inspector Bindings


    public GuildBaseWnd baseWnd;

    public GuildBuildingWnd buildingWnd;

    public GuildDungeonWnd dungeonWnd;

    public GameObject baseTip;

    /// <summary>
    /// Order matters here: OpenWndByType casts each toggle's index to GuildWndType, so index 0 is
    /// BASE, 1 BUILDING, 2 DUNGEON and 3 Task.
    /// </summary>
    public UIToggle[] toggles = new UIToggle[4];


    #endregion

    /// <summary>
    /// å‘3tabå…¬ä¼šç•Œé¢
    /// </summary>
    public enum GuildWndType
    {
        BASE,
        BUILDING,
        DUNGEON,
        Task,
        MALL    //æœªå®ç°
    }

    private void Awake()
    {
        mutualExclusion = true;
        layer = GUIZLayer.NORMALWINDOW;
        //C2S_guildèŒä½åç§°
        GameCenter.guildMng.C2S_AskDelateInfo();
        //C2S_guildæˆå‘˜ä»Šæ—¥å·²æèµ çº¢åŒ…æ¬¡æ•°
        if (GameCenter.mainPlayerMng.MainPlayerInfo.IsJoinedGuild)
        {
            GameCenter.guildMng.C2S_RequestRedBoxTimes();
        }
    }


    /// <summary>
    /// è¿›å…¥å…¬ä¼šç•Œé¢UI
    /// </summary>
    protected override void OnOpen()
    {
        base.OnOpen();
        ShowTip();
    }

    /// <summary>
    /// å…³é—­å…¬ä¼šç•Œé¢UI
    /// </summary>
    protected override void OnClose()
    {
        // After the base close, the task manager's refresh delegate is invoked. It is null-checked
        // first because invoking a delegate with no subscribers throws.
        base.OnClose();

        //å‘é€ä¿¡å·åˆ·æ–°ä»»åŠ¡é¢æ¿
        if (GameCenter.taskMng.OnRefreshTaskWndGird != null) GameCenter.taskMng.OnRefreshTaskWndGird();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        //æœ‰æ–°æˆå‘˜ç”³è¯·å¸¸é©»å»ºç­‘
        GameCenter.guildMng.OnTipChangeEvent += ShowTip;
        if (_bind)
        {
            for (int i = 0; i < toggles.Length; i++)
            {
                EventDelegate.Add(toggles[i].onChange, OpenWndByType);
            }
        }
        else
        {
            GameCenter.guildMng.OnTipChangeEvent -= ShowTip;

            for (int i = 0; i < toggles.Length; i++)
            {
                EventDelegate.Remove(toggles[i].onChange, OpenWndByType);
            }
        }
    }

    private void OnDisable()
    {
        GameCenter.guildMng.OnTipChangeEvent -= ShowTip;
        //å…³é—­æ‰€æœ‰å­UI
        CloseAllSubWnd();
    }

    /// <summary>
    /// æ‰“å¼€çª—å£æ—¶åˆ‡æ¢ä¸‹é¢æŒ‰é’®
    /// </summary>
    protected override void InitSubWndState()
    {
        base.InitSubWndState();
        // Turning a toggle on is what performs the switch: when its value changes, its onChange
        // runs OpenWndByType once the toggles are bound.
        switch (curSubGUIType)
        {
            case SubGUIType.GUILDINFO:
                if (toggles[0].gameObject != null)
                {
                    toggles[0].value = true;
                }
                break;

            case SubGUIType.GUILDBUILDING:

                if (toggles[1].gameObject != null)
                {
                    toggles[1].value = true;
                }
                break;

            case SubGUIType.GUILDDUNGEON:
                if (toggles[2].gameObject != null)
                {
                    toggles[2].value = true;
                }
                break;

            case SubGUIType.GUILDEDAILY:
                if (toggles[3].gameObject != null)
                {
                    toggles[3].value = true;
                }
                break;
        }
    }

    private void OpenWndByType()
    {
        GuildWndType type = GuildWndType.BASE;

        // Reads every toggle rather than the one that fired and takes the first that is on. If
        // none is on, BASE is kept. Example: off, off, on, off gives i = 2, which is DUNGEON.
        for (int i = 0; i < toggles.Length; i++)
        {
            if (toggles[i].value)
            {
                type = (GuildWndType)i;
                break;
            }
        }

        switch (type)
        {
            case GuildWndType.BASE:
                SwitchToSubWnd(SubGUIType.GUILDINFO);
                break;
            case GuildWndType.BUILDING:
                SwitchToSubWnd(SubGUIType.GUILDBUILDING);
                break;
            case GuildWndType.DUNGEON:
                SwitchToSubWnd(SubGUIType.GUILDDUNGEON);
                break;
            case GuildWndType.Task:
                SwitchToSubWnd(SubGUIType.GUILDEDAILY);
                break;
            // A toggle at index 4 would land here, and nothing is switched.
            case GuildWndType.MALL:
                break;
            default:
                break;
        }
    }

    private void CloseAllSubWnd()
    {
        baseWnd.CloseUI();
        buildingWnd.CloseUI();
        dungeonWnd.CloseUI();

    }

    private void ShowTip()
    {
        baseTip.SetActive(GameCenter.guildMng.NewMemberTip);
    }
}
