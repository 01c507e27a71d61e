/*
 * First-recharge reward tip. Each time it opens, it looks up the reward entry with id 1 in the
 * recharge-reward manager's list and shows its items in ItemUI instances under the grid. It also
 * picks a picture that depends on the player's profession. The charge button switches to the
 * recharge page and then closes the tip, while the close and background buttons only close it.
 * Every close path clears settlementMng.NeedStongWnd.
 */
using System.Collections.Generic;
using UnityEngine;
public class FirstChargeTipWnd : GUIBase
{
    public UIButton chargeBtn;          //充值按钮
    public GameObject closeBtn;         //关闭按钮
    public GameObject blackBtn;         //关闭按钮
    public UITexture pic;               //图片
    public UIGrid grid;                 //物品父物体
    public ItemUI itemui;               //物品预制体
    /// <summary>
    /// Keyed by reward index; instances persist across openings and are reused, never removed.
    /// </summary>
    private Dictionary<int, ItemUI> items = new Dictionary<int, ItemUI>();
    protected FirstChargeInfo curFirstChargeInfo;//充值奖励信息

    protected void Awake()
    {
        if (chargeBtn != null)
        {
            UIEventListener.Get(chargeBtn.gameObject).onClick = OpenChargeWnd;
        }
        if (null != closeBtn)
        {
            UIEventListener.Get(closeBtn).onClick = CloseTipWnd;
        }
        if (null != blackBtn)
        {
            UIEventListener.Get(blackBtn).onClick = CloseTipWnd;
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // Reset so RefItem always searches the manager's current list rather than relying on an
        // earlier lookup.
        curFirstChargeInfo = null;
        RefItem();
    }

    protected override void OnClose()
    {
        base.OnClose();
        curFirstChargeInfo = null;
    }

    protected void OpenChargeWnd(GameObject go)
    {
        GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE, GUIType.NONE);
        CloseThisGrowWnd();
    }

    protected void CloseTipWnd(GameObject go)
    {
        CloseThisGrowWnd();
    }
    /// <summary>
    /// 窗口
    /// </summary>
    #region wnd
    protected void CloseThisGrowWnd()
    {
        // Cleared before the window is released, on both the charge path and the plain close path.
        GameCenter.settlementMng.NeedStongWnd = false;
        GameCenter.uIMng.ReleaseGUI(GUIType.FIRSTCHARGETIP);
    }
    #endregion
    /// <summary>
    /// 刷新物品
    /// </summary>
    private void RefItem()
    {
        curFirstChargeInfo = GameCenter.rechargeRewardMng.firstChargeList.Find(info =>
        {
            return info.id == 1;
        });
        if (curFirstChargeInfo != null)
        {
            for (int i = 0; i < curFirstChargeInfo.rewardList.Count; i++)
            {
                EquipmentInfo equipmentinfo = curFirstChargeInfo.rewardList[i];
                // The first time an index is seen, the prefab is cloned under the grid with its
                // position and scale reset. Later openings refill that same instance and
                // reactivate it.
                if (!items.ContainsKey(i))
                {
                    ItemUI iu = Object.Instantiate<ItemUI>(itemui);
                    iu.transform.parent = grid.transform;
                    iu.transform.localPosition = UnityEngine.Vector3.zero;
                    iu.transform.localScale = UnityEngine.Vector3.one;
                    iu.ShowTooltip = true;
                    iu.FillInfo(equipmentinfo);
                    items.Add(i, iu);
                }
                else
                {
                    items[i].FillInfo(equipmentinfo);
                    items[i].gameObject.SetActive(true);
                }
            }
            if (grid != null)
            {
                // Lays out the grid after items are added or reactivated.
                grid.Reposition();
            }
        }
        string picName = string.Empty;
        // A profession without a case here keeps picName at its initial value.
        switch (GameCenter.mainPlayerMng.MainPlayerInfo.Prof)
        {
            case (int)(ProfessionId.PROF_WARRIOR):
                picName = "Pic_sc_wq02";
                break;
            case (int)(ProfessionId.PROF_MAGIC):
                picName = "Pic_sc_wq01";
                break;
            case (int)(ProfessionId.PROF_ARCHER):
                picName = "Pic_sc_wq03";
                break;
        }
        Texture texture = exResources.GetResource(ResourceType.TEXTURE, picName) as Texture;
        if (texture != null)
        {
            if (pic != null)
            {
                pic.mainTexture = texture;
            }
            // Only drops the local reference; pic keeps the assigned texture.
            texture = null;
        }
        else
        {
            Debug.LogError("找不到名为" + picName + "的图片预制");
        }
    }
}
