/*
 * Hosts the military window with two tabs, base rank and honor mall, and switches sub-windows when
 * a toggle changes. It also shows a tip marker while a camp prize can be claimed, refreshed on
 * open and on each prize event.
 */
using UnityEngine;

public class MilitaryMainWnd : GUIBase
{
    /// <summary>
    /// Values match toggle indices: BASE is 0 and MALL is 1.
    /// </summary>
    public enum MilitaryType
    {
        BASE,
        MALL,
    }

    public UIToggle[] toggles = new UIToggle[2];
    public NomalMallWnd normalMall;
    public GameObject tip;

    void Awake()
    {
        mutualExclusion = true;
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        SetTip();
        SwitchToWnd();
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
            GameCenter.campMng.OnGotPrizeEvent += SetTip;

            for (int i = 0; i < toggles.Length; i++)
            {
                // Every toggle change runs SwitchToWnd, which reads all toggles again rather than
                // the one that changed.
                EventDelegate.Add(toggles[i].onChange, SwitchToWnd);
            }
        }
        else
        {
            GameCenter.campMng.OnGotPrizeEvent -= SetTip;

            for (int i = 0; i < toggles.Length; i++)
            {
                EventDelegate.Remove(toggles[i].onChange, SwitchToWnd);
            }
        }
    }

    /// <summary>
    /// Setting a toggle value here for the requested sub-window fires its onChange and so switches
    /// tabs.
    /// </summary>
    protected override void InitSubWndState()
    {
        base.InitSubWndState();

        switch (curSubGUIType)
        {
            case SubGUIType.MILITARYBASE:
                if (toggles[0] != null)
                {
                    toggles[0].value = true;
                }
                break;
            case SubGUIType.MILITARYMALL:
                if (toggles[1] != null)
                {
                    toggles[1].value = true;
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Picks the first toggle that is on, casting its index to MilitaryType, and falls back to BASE
    /// when none is on.
    /// </summary>
    private void SwitchToWnd()
    {
        MilitaryType curSelectType = MilitaryType.BASE;
        for (int i = 0; i < toggles.Length; i++)
        {
            if (toggles[i].value)
            {
                curSelectType = (MilitaryType)i;
                break;
            }
        }

        switch (curSelectType)
        {
            case MilitaryType.BASE:
                SwitchToSubWnd(SubGUIType.MILITARYBASE);
                break;
            case MilitaryType.MALL:
                // The mall is set to the honor mall type before its sub-window opens.
                normalMall.UpdataMallType(MallType.HORNORMALL);
                SwitchToSubWnd(SubGUIType.MILITARYMALL);
                break;
            default:
                break;
        }
    }

    private void SetTip()
    {
        tip.SetActive(GameCenter.campMng.MyCampInfo.CanGetPrize);
    }
}
