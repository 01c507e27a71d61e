/*
 * Tab container for the country war screens. Four toggles map by array index to the WndType
 * values, and each value maps to a sub-window type. Any toggle change runs SwitchToWnd, which
 * finds the first toggle that is on and switches to its sub-window. InitSubWndState works the
 * other way: it turns on the toggle that matches the base class's current sub-window. Both
 * directions agree only while the toggles array order matches the WndType order.
 */
using System.Collections.Generic;
using UnityEngine;

public class CountryFightMainWnd : GUIBase
{
    /// <summary>
    /// SwitchToWnd casts toggle indices to these values, so the declaration order must match the
    /// order of the toggles array.
    /// </summary>
    public enum WndType
    {
        BASE,
        RECORD,
        COUNRYTASK,
        KINGSQUARE
    }

    public UIButton closeBtn;
    public UIToggle[] toggles = new UIToggle[4];

    void Awake()
    {
        mutualExclusion = true;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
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
            for (int i = 0; i < toggles.Length; ++i)
            {
                // SwitchToWnd does not use which toggle raised the change; it reads the current
                // values of all of them.
                EventDelegate.Add(toggles[i].onChange, SwitchToWnd);
            }
        }
        else
        {
            for (int i = 0; i < toggles.Length; ++i)
            {
                EventDelegate.Remove(toggles[i].onChange, SwitchToWnd);
            }
        }
    }

    protected override void InitSubWndState()
    {
        base.InitSubWndState();
        // Only these four sub-window types select a toggle; any other current type leaves the
        // toggles unchanged.
        switch (curSubGUIType)
        {
            case SubGUIType.COUNTRYFIGHTBASE:
                if (toggles[0] != null)
                {
                    toggles[0].value = true;
                }
                break;
            case SubGUIType.COUNTRYFIGHTRECORD:
                if (toggles[1] != null)
                {
                    toggles[1].value = true;
                }
                break;
            case SubGUIType.COUNRYTASK:
                if (toggles[2] != null)
                {
                    toggles[2].value = true;
                }
                break;
            case SubGUIType.KINGSQUAREWAR:
                if (toggles[3] != null)
                {
                    toggles[3].value = true;
                }
                break;
        }
    }

    void SwitchToWnd()
    {
        // If no toggle is on, this default selects the base sub-window.
        WndType _type = WndType.BASE;
        for (int i = 0; i < toggles.Length; ++i)
        {
            // The first toggle that is on wins. With toggles 1 and 3 both on, RECORD is chosen.
            if (toggles[i].value)
            {
                _type = (WndType)i;
                break;
            }
        }
        switch (_type)
        {
            case WndType.BASE:
                SwitchToSubWnd(SubGUIType.COUNTRYFIGHTBASE);
                break;
            case WndType.RECORD:
                SwitchToSubWnd(SubGUIType.COUNTRYFIGHTRECORD);
                break;
            case WndType.COUNRYTASK:
                SwitchToSubWnd(SubGUIType.COUNRYTASK);
                break;
            case WndType.KINGSQUARE:
                SwitchToSubWnd(SubGUIType.KINGSQUAREWAR);
                break;
            default:
                break;
        }
    }

    public void ClickClose()
    {
        // Releases the whole window by its GUI type, not just the current tab.
        GameCenter.uIMng.ReleaseGUI(GUIType.COUNTRYFIGHTWND);
    }
}
