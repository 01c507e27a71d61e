/*
 * Runs the mall window, where seven toggles pick a mall category and the one normal mall
 * sub-window is switched to that category and shown. Toggle handlers are added when the window
 * binds its events. They are removed, and the sub-window closed, when it unbinds. On open, a cover
 * over the VIP area is shown if the player's VIP level is below the authority level of mall entry
 * 7. Clicking the cover posts a client message that carries that level.
 */
using UnityEngine;

public class MainMallWnd : GUIBase
{
    public NomalMallWnd normalWnd;
    /// <summary>
    /// Toggle index i selects MallType value i + 1, so the array order must follow the enum order
    /// starting at value 1.
    /// </summary>
    public UIToggle[] toggles = new UIToggle[7];
    public GameObject vipCover;
    private StoreRef storeRef;

    private void Awake()
    {
        mutualExclusion = true;
        if (vipCover != null)
        {
            // This is an assignment rather than +=, so it replaces any click handler already on
            // the cover.
            UIEventListener.Get(vipCover).onClick = ClickTip;
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        SetCover();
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
                EventDelegate.Add(toggles[i].onChange, OpenWndByType);
            }
        }
        else
        {
            for (int i = 0; i < toggles.Length; i++)
            {
                EventDelegate.Remove(toggles[i].onChange, OpenWndByType);
            }
            // Unbinding also closes the normal mall sub-window, so it does not stay open after the
            // mall stops listening to its toggles.
            normalWnd.CloseUI();
        }
    }

    private void OpenWndByType()
    {
        MallType mallType = MallType.NONE;
        for (int i = 0; i < toggles.Length; i++)
        {
            if (toggles[i].value)
            {
                // The first toggle that is on decides the category. If none is on, mallType stays
                // NONE and the switch does nothing.
                mallType = (MallType)(i + 1);
                break;
            }
        }
        switch (mallType)
        {
            case MallType.RECOMMEND:
                normalWnd.UpdataMallType(MallType.RECOMMEND);
                SwitchToSubWnd(SubGUIType.NORMALMALL);
                break;
            case MallType.STRENG:
                normalWnd.UpdataMallType(MallType.STRENG);
                SwitchToSubWnd(SubGUIType.NORMALMALL);
                break;
            case MallType.GEMS:
                normalWnd.UpdataMallType(MallType.GEMS);
                SwitchToSubWnd(SubGUIType.NORMALMALL);
                break;
            case MallType.SURFACE:
                normalWnd.UpdataMallType(MallType.SURFACE);
                SwitchToSubWnd(SubGUIType.NORMALMALL);
                break;
            case MallType.COMMON:
                normalWnd.UpdataMallType(MallType.COMMON);
                SwitchToSubWnd(SubGUIType.NORMALMALL);
                break;
            case MallType.EVERYDAYLIMIT:
                normalWnd.UpdataMallType(MallType.EVERYDAYLIMIT);
                SwitchToSubWnd(SubGUIType.NORMALMALL);
                break;
            case MallType.VIP:
                normalWnd.UpdataMallType(MallType.VIP);
                SwitchToSubWnd(SubGUIType.NORMALMALL);
                break;
            default:
                break;
        }
    }

    private void SetCover()
    {
        // The reference stored here is also what ClickTip reads, so the tip depends on SetCover
        // having run in OnOpen.
        storeRef = ConfigMng.Instance.GetMallRef(7);
        // The cover shows while the required level is above the player's VIP level. For example,
        // required 3 and player 2 shows it, and player 3 hides it.
        vipCover.SetActive(storeRef.authorityLevel > GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel);
    }

    private void ClickTip(GameObject go)
    {
        // Message 205 gets the required authority level as its only argument.
        GameCenter.messageMng.AddClientMsg(205, new string[] { storeRef.authorityLevel.ToString() });
    }

    public void Recharge()
    {
        GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE, GUIType.NONE);
    }
}
