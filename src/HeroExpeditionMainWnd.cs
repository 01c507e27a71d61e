/*
 * Hosts the hero expedition window with one toggle tab per sub-window and a label showing how many
 * tasks the manager holds. Toggle changes run OpenWndByType, which maps the first active toggle's
 * index onto HeroEpdType and switches to the matching sub-window; InitSubWndState goes the other
 * way, turning on the toggle for the requested sub-window. The label updates on open and on each
 * doing-task event.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroExpeditionMainWnd : GUIBase
{
    /// <summary>
    /// 数组的顺序和下面的枚举一定要对应
    /// </summary>
    public UIToggle[] toggles = new UIToggle[2];

    public UILabel doingTaskLab;    

    //英雄远征窗口类型
    public enum HeroEpdType
    {
        TASKWND = 0,        //任务子界面
        DOINGTASKWND = 1,   //进行中英雄远征子界面
    }

    private void Awake()
    {
        mutualExclusion = true;
        layer = GUIZLayer.NORMALWINDOW;
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        Refresh();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        if (_bind)
        {
            for (int i = 0; i < toggles.Length; i++)
            {
                // Every toggle shares this one handler, which is why OpenWndByType reads the
                // toggle states rather than knowing which toggle changed.
                EventDelegate.Add(toggles[i].onChange, OpenWndByType);
            }
            GameCenter.heroExpeditionMng.OnGetDoingTaskEvent += Refresh;
        }
        else
        {
            for (int i = 0; i < toggles.Length; i++)
            {
                EventDelegate.Remove(toggles[i].onChange, OpenWndByType);
            }
            GameCenter.heroExpeditionMng.OnGetDoingTaskEvent -= Refresh;
        }
    }

    /// <summary>
    /// 指定子界面初始状态
    /// </summary>
    protected override void InitSubWndState()
    {
        base.InitSubWndState();

        // Sub-window types other than the two expedition ones leave every toggle unchanged.
        switch (curSubGUIType)
        {
            case SubGUIType.HEROEXPEDITIONTASK:            
                if (toggles[(int)HeroEpdType.TASKWND].gameObject != null)
                {
                    toggles[(int)HeroEpdType.TASKWND].value = true;
                }
                break;
            case SubGUIType.HEROEXPEDITIONDOINGTASK:
                if (toggles[(int)HeroEpdType.DOINGTASKWND].gameObject != null)
                {
                    toggles[(int)HeroEpdType.DOINGTASKWND].value = true;
                }
                break;
        }
    }

    protected void Refresh()
    {
        if (doingTaskLab != null)
        {
            // Shows the same count as the doing-task sub-window's label, every entry in
            // HeroDoingTaskDic.
            doingTaskLab.text = "[b]" + GameCenter.heroExpeditionMng.HeroDoingTaskDic.Count;
        }
    }

    protected void OpenWndByType()
    {
        // Falls back to TASKWND when no toggle is on; when several are on, the lowest index wins,
        // e.g. toggles {false, true} give DOINGTASKWND.
        HeroEpdType wndType = HeroEpdType.TASKWND;
        //找到激活的上页按钮
        for (int i = 0; i < toggles.Length; i++)
        {
            if (toggles[i].value)
            {
                wndType = (HeroEpdType)i;
                break;
            }
        }

        switch (wndType)
        {
            case HeroEpdType.TASKWND:
                //打开子界面
                SwitchToSubWnd(SubGUIType.HEROEXPEDITIONTASK);
                break;
            case HeroEpdType.DOINGTASKWND:
                //打开子界面
                SwitchToSubWnd(SubGUIType.HEROEXPEDITIONDOINGTASK);
                break;

            default:
                break;
        }
    }
}
