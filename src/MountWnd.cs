/*
 * Mount window whose tab toggles switch among the change, feed and equipment sub-windows, with
 * red-dot tips on the feed and equipment tabs. A toggle change calls SetToggle, which takes the
 * first checked toggle and maps its index to a sub-window type. InitSubWndState works the other
 * way and checks the toggle for the requested sub-window type. The tips refresh on open and on
 * backpack or mount-equipment updates, and HandEvent binds and unbinds all these handlers
 * together.
 */
using UnityEngine;

public class MountWnd : GUIBase
{
    /// <summary>
    /// Values map by position onto toggle indices: 0 is change, 1 is feed and 2 is equipment.
    /// </summary>
    public enum MountSubWnd
    {
        CHANGEWND,
        FEEDWND,
        EQUIPMENTWND
    }

    //锅头icon红点提示
    public GameObject feedTip;
    //装备icon红点提示
    public GameObject eqTip;

    /// <summary>
    /// Order matters, because SetToggle casts a toggle's array index straight to MountSubWnd.
    /// </summary>
    public UIToggle[] toggles = new UIToggle[2];

    /// <summary>
    /// Missing references are only logged here; execution continues.
    /// </summary>
    protected void Awake()
    {
        if (feedTip == null)
        {
            Debug.LogError("feedTip 预制引用为空");
        }

        if (eqTip == null)
        {
            Debug.LogError("eqTip 预制引用为空");
        }

        for (int i = 0; i < toggles.Length; i++ )
        {
            if (toggles[i] == null)
            {
                Debug.LogError("toggles 预制引用为空");
            }
        }

        mutualExclusion = true;
        layer = GUIZLayer.NORMALWINDOW;

        // Checks the first tab by default, so a sub-window is selected before any toggle is
        // clicked.
        if (toggles.Length > 0)
        {
            toggles[0].value = true;
        }
    }
    protected override void OnOpen()
    {
        base.OnOpen();

        ShowTip();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        if (_bind)
        {
            for (int i = 0, count = toggles.Length; i < count; i++)
            {
                EventDelegate.Add(toggles[i].onChange, SetToggle);
            }

            GameCenter.inventoryMng.OnBackpackUpdate += ShowTip;

            // Removing first keeps ShowTip from being registered twice on this event.
            GameCenter.mountMng.OnMountEquipUpdate -= ShowTip;
            GameCenter.mountMng.OnMountEquipUpdate += ShowTip;
        }
        else
        {
            for (int i = 0, count = toggles.Length; i < count; i++)
            {
                EventDelegate.Remove(toggles[i].onChange, SetToggle);
            }

            GameCenter.inventoryMng.OnBackpackUpdate -= ShowTip;

            GameCenter.mountMng.OnMountEquipUpdate -= ShowTip;
        }
    }

    protected override void InitSubWndState()
    {
        base.InitSubWndState();

        switch (curSubGUIType)
        {
            case SubGUIType.MOUNTCHANGE:
                if (toggles[0] != null)
                {
                    toggles[0].value = true;
                }
                break;
            case SubGUIType.MOUNTFEED:
                if (toggles[1] != null)
                {
                    toggles[1].value = true;
                }
                break;
            case SubGUIType.MOUNTEQ:
                if (toggles[2] != null)
                {
                    toggles[2].value = true;
                }
                break;
        }
    }

    private void ShowContent()
    {

    }

    /// <summary>
    /// Falls back to the change sub-window when no toggle is on.
    /// </summary>
    private void SetToggle()
    {
        MountSubWnd toggleWnd = MountSubWnd.CHANGEWND;

        for (int i = 0; i < toggles.Length; i++)
        {
            if (toggles[i].value)
            {
                toggleWnd = (MountSubWnd)i;
                break;
            }
        }
        switch (toggleWnd)
        {
            case MountSubWnd.CHANGEWND:
                SwitchToSubWnd(SubGUIType.MOUNTCHANGE);
                break;
            case MountSubWnd.FEEDWND:
                SwitchToSubWnd(SubGUIType.MOUNTFEED);
                break;
            case MountSubWnd.EQUIPMENTWND:
                SwitchToSubWnd(SubGUIType.MOUNTEQ);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// When the mount function is not open or there is no current mount, both tips keep whatever
    /// state they already had.
    /// </summary>
    private void ShowTip()
    {
        if (GameCenter.mainPlayerMng.IsOpenFun(FunctionType.Mount) && GameCenter.mountMng.CurMountInfo != null)
        {
            if (feedTip != null)
            {
                feedTip.SetActive(GameCenter.mountMng.CurMountInfo.CanLevelUp);
            }

            if (eqTip != null)
            {
                eqTip.SetActive(GameCenter.mountMng.CurMountInfo.CanUpEq);
            }
        }
    }
}
