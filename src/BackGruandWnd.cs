/*
 * Closes a window after a short delay and opens whichever window InventoryUtility has queued,
 * using the sub-window form only when a sub type is set, then clears that queue.
 */
using UnityEngine;

public class BackgruandWnd : GUIBase 
{
    public UIButton CloseButton;

    void Awake()
	{
        if (CloseButton != null) UIEventListener.Get(CloseButton.gameObject).onClick += OnClickCloseBtn;

        layer = GUIZLayer.NORMALWINDOW;
        mutualExclusion = true;
        needCloaseMainCamera = true;

        GameCenter.inventoryMng.SetIsNeedTipWhenQuickBuy(true);
    }

    private void OnClickCloseBtn(GameObject obj)
    {
        Invoke("CloseWndDelay",0.1f);
	}

    private void CloseWndDelay()
    {

        if (InventoryUtility.nextSubWndType == SubGUIType.NONE)
        {
            GameCenter.uIMng.SwitchToUI(InventoryUtility.nextWndType);
        }
        else
        {
            GameCenter.uIMng.SwitchToUI(InventoryUtility.nextWndType, InventoryUtility.nextSubWndType);
        }

        // Cleared after switching, so a later close does not reuse a stale target.
        InventoryUtility.SetNextWndType(GUIType.NONE, SubGUIType.NONE);

    }


}
