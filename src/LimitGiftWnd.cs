/*
 * Builds a window that, on Awake, reads the preview drop list of charge entry 101, adds one item
 * icon per reward to the grid and hooks up the recharge button. A click requests recharge 101 only
 * while the recharge manager's LimitNum is zero, otherwise it shows client message 467.
 */
using System.Collections.Generic;
using UnityEngine;

public class LimitGiftWnd : GUIBase
{

    public UIGrid itemGrid;
    protected List<DropContentRef> rewardList;
    public GameObject rechargeBtn;

    void Awake()
    {
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = false;

        // The preview field of charge entry 101 is used as the drop id whose items get shown.
        int id = ConfigMng.Instance.GetChargeRef(101).preview;
        this.rewardList = ConfigMng.Instance.GetDropItemListByDropId(id);
        if (this.rewardList != null)
        {
            // Refresh reads rewardList.Count, so it runs only when the list is non-null.
            this.Refresh();
        }
        UIEventListener.Get(rechargeBtn.gameObject).onClick = Recharge;
    }
	
	void Start()
    {
        
    }
	
	void Update () {
		
	}

    void Refresh()
    {
        for (int i=0; i< this.rewardList.Count; i++)
        {
            EquipmentInfo info = new EquipmentInfo(this.rewardList[i].rewardItemId, this.rewardList[i].rewardNum, EquipmentBelongTo.PREVIEW);
            // Icons are parented under the grid, and Reposition then lays them out.
            ItemUI item = ItemUI.CreatNew(this.itemGrid.transform, Vector3.zero, Vector3.one, true);
            item.FillInfo(info);
        }
        if (this.itemGrid != null)
        {
            this.itemGrid.Reposition();
        }
    }

    private void Recharge(GameObject _obj)
    {
        if (GameCenter.rechargeMng.LimitNum == 0)
        {
            GameCenter.rechargeMng.C2S_RequestRecharge(101);
        }
        else
        {
            GameCenter.messageMng.AddClientMsg(467);
        }
    }
}
