/*
 * Main camp window that shows one of three sub-windows, chosen by a row of toggles. The toggles
 * are indexed by CampWndType, so the toggles array needs entries for BASE, CONGRESS and DRAGON in
 * that order. Each toggle change runs SetCheckChange, which switches to the sub-window of the
 * first toggle that is on.
 */
using System.Collections.Generic;
using UnityEngine;

public class CampMainWnd : GUIBase
{
    public enum CampWndType
    {
        BASE,
        CONGRESS,
        DRAGON,
    }
    public UIToggle[] toggles;

    /// <summary>
    /// Marks the window as mutually exclusive on the normal window layer and makes the base
    /// sub-window the default one to open.
    /// </summary>
    private void Awake()
    {
        mutualExclusion = true;
        layer = GUIZLayer.NORMALWINDOW;
        InitSubGUIType = SubGUIType.CAMPBASE;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
    }


    protected override void OnClose()
    {
        base.OnClose();
    }


    /// <summary>
    /// When binding, SetCheckChange is added to every toggle's onChange; when unbinding, it is
    /// removed again.
    /// </summary>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        if (_bind)
        {
            for (int i = 0; i < toggles.Length; i++)
            {
                EventDelegate.Add(toggles[i].onChange, SetCheckChange);
            }
        }
        else
        {
            for (int i = 0; i < toggles.Length; i++)
            {
                EventDelegate.Remove(toggles[i].onChange, SetCheckChange);
            }
        }
    }

    protected override void InitSubWndState()
    {
        base.InitSubWndState();
        // Only CAMPBASE and CAMPFIGHT turn a toggle on. Any other sub type, DRAGON included,
        // leaves the toggles as they are.
        switch (curSubGUIType)
        {
            case SubGUIType.CAMPBASE:
                if (toggles[(int)CampWndType.BASE].gameObject != null)
                {
                    toggles[(int)CampWndType.BASE].value = true;
                }
                break;
            case SubGUIType.CAMPFIGHT:
                if (toggles[(int)CampWndType.CONGRESS].gameObject != null)
                {
                    toggles[(int)CampWndType.CONGRESS].value = true;
                }
                break;
        }

        // Called directly after setting the toggle so the shown sub-window follows the toggles.
        SetCheckChange();

    }

    #region 切换窗口相关
    /// <summary>
    /// The clicked object is ignored, and the toggles alone decide the sub-window.
    /// </summary>
    private void SetCurOpenWnd(GameObject obj)
    {
        SetCheckChange();
    }

    /// <summary>
    /// 窗口的状态改切换会调用
    /// </summary>
    private void SetCheckChange()
    {
        // The toggles are checked in order BASE, CONGRESS, DRAGON; the first one on wins.
        if (toggles[(int)CampWndType.BASE].value)
        {
            SwitchToSubWnd(SubGUIType.CAMPBASE);
        }
        else if (toggles[(int)CampWndType.CONGRESS].value)
        {
            SwitchToSubWnd(SubGUIType.CAMPFIGHT);
        }
        else if (toggles[(int)CampWndType.DRAGON].value)
        {
            SwitchToSubWnd(SubGUIType.DRAGON);
        }
    }
    #endregion
}
