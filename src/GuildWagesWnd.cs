/*
 * Shows a preview of reward items and lets the player send wages. On open, Refresh reads parameter
 * config 903 to get a drop id and keeps the drop entries meant for the main player's profession or
 * for every profession. It turns each kept entry into a preview EquipmentInfo and lays them out as
 * ItemUI cells in grid. The send button posts the number typed in donateVal to the guild manager,
 * but only if guildMng reports that wages have not been sent yet. Send, close and cancel all end
 * by releasing the window through the UI manager.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 工会工资界面
/// </summary>
public  class GuildWagesWnd : GUIBase
{
    public UIGrid grid;
    public GameObject clostBtn;
    public GameObject canSendBtn;
    public GameObject cancleBtn;
    public UILabel donateVal;
    /// <summary>
    /// Item cells cached by reward index across refreshes; once an index has a cell, later
    /// refreshes neither create nor refill it.
    /// </summary>
    Dictionary<int, ItemUI> itemsItemUI = new Dictionary<int, ItemUI>();

    /// <summary>
    /// Rebuilt from scratch on every Refresh; it holds the rewards currently shown.
    /// </summary>
    List<EquipmentInfo> rewardList = new List<EquipmentInfo>();

    void Awake()
    {
        mutualExclusion = true;
        layer = GUIZLayer.NORMALWINDOW;
        // The close and cancel buttons both route to ClickClose.
        if(null != clostBtn)
        {
            UIEventListener.Get(clostBtn.gameObject).onClick = ClickClose;
        }
        if (null != canSendBtn)
        {
            UIEventListener.Get(canSendBtn.gameObject).onClick = ClickSend;
        }
        if (null != cancleBtn)
        {
            UIEventListener.Get(cancleBtn.gameObject).onClick = ClickClose;
        }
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
    }
    /// <summary>
    /// 关闭
    /// </summary>
    /// <param name="_obj"></param>
    private void ClickClose(GameObject _obj)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.GUILDWAGES);
    }
    /// <summary>
    /// 发放工资
    /// </summary>
    /// <param name="_obj"></param>
    private void ClickSend(GameObject _obj)
    {
        // Nothing happens when the label is missing or wages were already sent, and the window
        // then stays open.
        if (null!=donateVal&&!GameCenter.guildMng.HasSendWages)
        {
            // The label text is parsed as an integer, so it must hold plain digits. The request is
            // sent before the window is released.
            GameCenter.guildMng.C2S_RequestSendHowmuchWages(int.Parse(donateVal.text));
            GameCenter.uIMng.ReleaseGUI(GUIType.GUILDWAGES);
        }
    }
    /// <summary>
    /// 取消点击
    /// </summary>
    /// <param name="_obj"></param>
    private void ClickCancle(GameObject _obj)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.GUILDWAGES);
    }

    private void Refresh()
    {
        rewardList.Clear();
        //工会分红奖励列表：工会每日分红随机掉落item Id列表(dop_money_level内容填该id)
        ParaConfigRef pcd = ConfigMng.Instance.GetParaRef(903);
        if (pcd != null)
        {
            var dropReward = ConfigMng.Instance.GetDropItemListByDropId((int)pcd.val);
            List<DropContentRef> dropItemList = null;
            // A missing drop id only logs an error, and the list stays null, so no rewards are
            // added.
            if (dropReward !=null)
            {
                // An entry is kept only if its profession list is nonempty and its first element
                // is the player's profession or 0. For profession 2, entries starting [2] or [0]
                // stay, while [3] and empty lists are dropped.
                dropItemList = dropReward.FindAll(temp => temp.profNeededList.Count > 0
                            && (temp.profNeededList[0] == GameCenter.mainPlayerMng.MainPlayerInfo.Prof || temp.profNeededList[0] == 0));
            }
            else
            {
                Debug.LogError("掉落表中找不到："+(int)pcd.val+" 的掉落id配置。");
            }
           
            if (dropItemList != null)
            {
                for (int i = 0; i < dropItemList.Count; i++)
                {
                    int rewardItemId = dropItemList[i].rewardItemId;
                    int rewardCount = dropItemList[i].rewardNum;
                    // Each kept entry becomes a preview item carrying its reward id and count, in
                    // drop-table order.
                    rewardList.Add(new EquipmentInfo(rewardItemId, rewardCount,EquipmentBelongTo.PREVIEW));
                }
            }
          
        }
        for (int i = 0; i < rewardList.Count; i++) {
            EquipmentInfo cellData = rewardList[i];
            // New cells are created under grid at zero position and unit scale, and filled once
            // with that index's reward.
            if (!itemsItemUI.ContainsKey(i))
            {
                ItemUI sitemObj = ItemUI.CreatNew(grid.transform, Vector3.zero, Vector3.one);
                sitemObj.FillInfo(cellData);

                itemsItemUI.Add(i, sitemObj);
            }
            // Reposition runs once per reward inside the loop, so the grid is laid out again after
            // each cell is added.
            if(null!=grid)
            {
                grid.Reposition();
            }
        }
        
    }

}
