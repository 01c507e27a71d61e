/*
 * Shows the combat-power sprint reward list along with an activity countdown. Awake sends the
 * reward-info request and caches the clip panel's starting position. OnOpen starts the countdown
 * and calls Refresh, and HandEvent ties Refresh to the manager's two update events so the list is
 * redrawn whenever either fires. Refresh sorts the manager's shared reward list, fills or reuses
 * one EquipHeroItem per list slot under the grid, and then moves the panel according to the index
 * that UpdateFirstRewardCanGet returns.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 战力冲刺系统
/// </summary>
public class GsRewardWnd : GUIBase
{
    public UITimer timeLab;
    public UIScrollView view;
    /// <summary>
    /// 余额PanelObj
    /// </summary>
    public UIPanel panel;
    /// <summary>
    /// 余额PanelObj的偏移值（真实单个高度）
    /// </summary>
    public float panelDiffValue;
    /// <summary>
    /// 余额Panel的原本位置
    /// </summary>
    protected Vector3 panelLocalPosition;
    /// <summary>
    /// 奖励容器
    /// </summary>
    private Dictionary<int, EquipHeroItem> allItems = new Dictionary<int, EquipHeroItem>();
    public UIGrid grid;
    /// <summary>
    /// 预制件
    /// </summary>
    public EquipHeroItem prefab;
    /// <summary>
    /// Panel偏移值中间变量
    /// </summary>
    protected float panelValue;
    public RewardSystemType rewardType;

    void Awake()
    {
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;
        // Sent once per window instance, at Awake, rather than on every OnOpen.
        GameCenter.commonHeroEquipMng.C2S_ReqGsRewardInfo();

        // Cached once so each later shift is computed from the original position instead of piling
        // onto a previous shift.
        panelLocalPosition = panel.transform.localPosition;

        if (timeLab == null)
        {
            Debug.LogError("战力冲刺界面timeLab预制引用丢失");
        }
        if (view == null)
        {
            Debug.LogError("战力冲刺界面view预制引用丢失");
        }
        if (panel == null)
        {
            Debug.LogError("战力冲刺界面panel预制引用丢失");
        }
        if (grid == null)
        {
            Debug.LogError("战力冲刺界面grid预制引用丢失");
        }
        if (prefab == null)
        {
            Debug.LogError("战力冲刺界面prefab预制引用丢失");
        }
        // SetPaneloffset does nothing unless rewardType is Gs, so a wrong inspector value turns
        // off the auto-scroll; this log is the visible sign of it.
        if (rewardType != RewardSystemType.Gs)
        {
            Debug.LogError("战力冲刺界面rewardType预制引用丢失");
        }
    }
    protected override void OnOpen()
    {
        base.OnOpen();
        RefTimes();
        Refresh();
    }
    protected override void OnClose()
    {
        base.OnClose();
    }
    protected override void HandEvent(bool _bind = true)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            // Removing before adding leaves exactly one subscription per event even if
            // HandEvent(true) runs twice in a row.
            GameCenter.commonHeroEquipMng.OnGSRewardUpdate -= Refresh;
            GameCenter.commonHeroEquipMng.OnReceiveGSUpdate -= Refresh;

            GameCenter.commonHeroEquipMng.OnGSRewardUpdate += Refresh;
            GameCenter.commonHeroEquipMng.OnReceiveGSUpdate += Refresh;
        }
        else
        {
            GameCenter.commonHeroEquipMng.OnGSRewardUpdate -= Refresh;
            GameCenter.commonHeroEquipMng.OnReceiveGSUpdate -= Refresh;
        }
    }

    /// <summary>
    /// 剩余活动时间
    /// </summary>
    private void RefTimes()
    {
        if (timeLab != null)
        {
            timeLab.gameObject.SetActive(true);
            // A positive remaining time starts the countdown, and the label hides itself when it
            // runs out; zero or a negative value hides it at once.
            if (GameCenter.commonHeroEquipMng.ActivitiesTimes > 0)
            {
                timeLab.StartIntervalTimer(GameCenter.commonHeroEquipMng.ActivitiesTimes);
                timeLab.onTimeOut = (x) =>
                {
                    timeLab.gameObject.SetActive(false);
                };
            }
            else
            {
                timeLab.gameObject.SetActive(false);
            }
        }
    }
    

    /// <summary>
    /// 更新
    /// </summary>
    private void Refresh()
    {
        RefreshList();
        SetPaneloffset();
    }

    /// <summary>
    /// 子节点列表从右边往下增长
    /// </summary>
    private void RefreshList()
    {
        //数据排序
        GameCenter.commonHeroEquipMng.gsRewardInfoList.Sort(GSRewardComparer.Instance);
        //数据添加到子节点
        List<GSRewardInfo> varList = GameCenter.commonHeroEquipMng.gsRewardInfoList;
        // The list is sorted in place on the manager, so slot i always shows the i-th entry in
        // comparer order.
        for (int i = 0; i < varList.Count; i++)
        {
            // Items are keyed by list position, not by reward, so a later refresh reuses the same
            // objects and only rebinds their data.
            if (!allItems.ContainsKey(i))
            {
                EquipHeroItem curHorizontalItem = CreateNew(varList[i], grid.transform);
                // CreateNew only clones and places the item, so data is applied here just as in
                // the reuse branch.
                curHorizontalItem.SetData(varList[i]);
                allItems.Add(i, curHorizontalItem);
            }
            else
            {
                allItems[i].SetData(varList[i]);
            }
        }

        // Lays out every new child before the offset is computed.
        if (grid != null)
            grid.Reposition();

        // Refresh calls SetPaneloffset again after this. Because the offset is rebuilt from
        // panelLocalPosition each time, repeating it gives the same position.
        SetPaneloffset();
    }

    /// <summary>
    /// 创建新的子物体
    /// </summary>
    /// <param name="_info"></param>
    /// <param name="_parent"></param>
    /// <returns></returns>
    public EquipHeroItem CreateNew(GSRewardInfo _info, Transform _parent)
    {
        EquipHeroItem curHorizontalItem = GameObject.Instantiate(prefab);
        // Local position and scale are reset after reparenting so the clone sits at the grid
        // origin at unit scale until Reposition places it.
        curHorizontalItem.transform.parent = _parent;
        curHorizontalItem.transform.localPosition = Vector3.zero;
        curHorizontalItem.transform.localScale = Vector3.one;
        curHorizontalItem.gameObject.SetActive(true);
        return curHorizontalItem;
    }

    /// <summary>
    /// 当item第一个可领取是,后面的操作
    /// </summary>
    private void SetPaneloffset()
    {
        if (rewardType == RewardSystemType.Gs)
        {
            // Values 0 and 1 leave the panel where it is. Values from 2 up to the table count
            // minus 3 shift the panel, and larger values scroll to the end instead.
            int lastIndex = GameCenter.commonHeroEquipMng.UpdateFirstRewardCanGet(rewardType);
            if (lastIndex != 0 )
            {
                if (lastIndex > 1)
                {
                    if(lastIndex <ConfigMng.Instance.GetGSRewardRefTable().Count-2)
                    {
                        // With panelDiffValue 100 and lastIndex 3, panelValue is 200: the clip
                        // offset becomes (0, -324) and the panel rises by 200. The two moves
                        // cancel, so the content scrolls by two rows.
                        float panelValue = panelDiffValue * (lastIndex - 1);
                        if (panel != null)
                        {
                            panel.clipOffset = new Vector2(0,-124 - panelValue );
                            panel.transform.localPosition = new Vector3(panelLocalPosition.x,panelLocalPosition.y + panelValue,panelLocalPosition.z);
                        }
                    }
                    else
                    {
                        if (view != null && view.shouldMoveVertically)
                        {
                            // Near the end of the table a shift would overrun the list, so the
                            // view is instead set to the far end of its vertical drag range.
                            view.SetDragAmount(0.01f, 1f, false);
                        }
                    }
                }
            }
        }
    }
}
