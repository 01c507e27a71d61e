/*
 * Shows the mercenary star reward list with an activity countdown and follows the same flow as the
 * combat-power window. Awake requests hero star data and caches the panel position. OnOpen starts
 * the timer and calls Refresh, and HandEvent binds Refresh to the manager's hero awake and hero
 * receive events. Refresh sorts the manager's heroAwakeInfoList, rebinds or creates one
 * EquipHeroItem per position under the grid, repositions the grid, and scrolls the panel. Unlike
 * the combat-power window, SetPaneloffset here applies whatever rewardType holds, and it measures
 * against the hero star table.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 佣兵星级系统
/// </summary>
public class HeroAwakeWnd : GUIBase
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
    private Dictionary<int, EquipHeroItem> allItems = new Dictionary<int, EquipHeroItem>();//所有移动物体
    public UIGrid grid;

    public EquipHeroItem prefab;//预制件
    
    public RewardSystemType rewardType;

    void Awake()
    {
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;
        // Issued at Awake, so it goes out once per instance rather than on each open.
        GameCenter.commonHeroEquipMng.C2S_ReqHeroStarInfo();

        // Later offsets are always added to this original position, which keeps repeated refreshes
        // from drifting.
        panelLocalPosition = panel.transform.localPosition;

        if (timeLab == null)
        {
            Debug.LogError("佣兵星级界面timeLab预制引用丢失");
        }
        if (view == null)
        {
            Debug.LogError("佣兵星级界面view预制引用丢失");
        }
        if (panel == null)
        {
            Debug.LogError("佣兵星级界面panel预制引用丢失");
        }
        if (grid == null)
        {
            Debug.LogError("佣兵星级界面grid预制引用丢失");
        }
        if (prefab == null)
        {
            Debug.LogError("佣兵星级界面prefab预制引用丢失");
        }
        // rewardType is passed straight to UpdateFirstRewardCanGet, so a wrong value makes the
        // window scroll by another system's index.
        if (rewardType != RewardSystemType.HeroAwake)
        {
            Debug.LogError("佣兵星级界面rewardType预制引用丢失");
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
            // Unsubscribing first keeps a repeated bind from stacking a second Refresh call.
            GameCenter.commonHeroEquipMng.OnHeroAwakeUpdate -= Refresh;
            GameCenter.commonHeroEquipMng.OnReceiveHeroUpdate -= Refresh;

            GameCenter.commonHeroEquipMng.OnHeroAwakeUpdate += Refresh;
            GameCenter.commonHeroEquipMng.OnReceiveHeroUpdate += Refresh;
        }
        else
        {
            GameCenter.commonHeroEquipMng.OnHeroAwakeUpdate -= Refresh;
            GameCenter.commonHeroEquipMng.OnReceiveHeroUpdate -= Refresh;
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
            // Counts down from the remaining time and hides the label at timeout. A non-positive
            // time hides it immediately.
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
        //数据排序
        GameCenter.commonHeroEquipMng.heroAwakeInfoList.Sort(HeroAwakeComparer.Instance);
        //数据添加到子节点
        List<HeroAwakeRewardInfo> varList = GameCenter.commonHeroEquipMng.heroAwakeInfoList;
        // After the sort, position i holds the i-th entry, and the dictionary keeps the object for
        // that position across refreshes.
        for (int i = 0; i < varList.Count; i++)
        {
            // Only positions beyond those already built get a new clone; existing items just
            // receive new data.
            if (!allItems.ContainsKey(i))
            {
                EquipHeroItem curHorizontalItem = CreateNew(varList[i],grid.transform);
                curHorizontalItem.SetData(varList[i]);
                allItems.Add(i, curHorizontalItem);
            }
            else
            {
                allItems[i].SetData(varList[i]);
            }
        }
        
        // The grid is laid out after all children exist, so the panel shift lines up with the new
        // rows.
        if(grid !=null)
            grid.Reposition();

        SetPaneloffset();
    }

    /// <summary>
    /// 创建新的子物体
    /// </summary>
    /// <param name="_info"></param>
    /// <param name="_parent"></param>
    /// <returns></returns>
    public EquipHeroItem CreateNew(HeroAwakeRewardInfo _info, Transform _parent)
    {
        EquipHeroItem curHorizontalItem = GameObject.Instantiate(prefab);
        // Reparenting keeps world placement, so local position and scale are reset to match the
        // grid's space.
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
        // An index of 0 or 1 leaves the panel alone. An index of 2 or more shifts it while the
        // index is below the table count minus 2, and otherwise drags the view to its end.
        int lastIndex = GameCenter.commonHeroEquipMng.UpdateFirstRewardCanGet(rewardType);
        if (lastIndex != 0)
        {
            if (lastIndex > 1)
            {
                if (lastIndex < ConfigMng.Instance.GetHeroStarRewardRefTable().Count - 2)
                {
                    // Example: with panelDiffValue 90 and lastIndex 4, panelValue is 270. The clip
                    // offset y becomes -394 and the panel y rises by 270, so three rows scroll out
                    // of view.
                    float panelValue = panelDiffValue * (lastIndex - 1);
                    if (panel != null)
                    {
                        panel.clipOffset = new Vector2(0, -124 - panelValue);
                        panel.transform.localPosition = new Vector3(panelLocalPosition.x, panelLocalPosition.y + panelValue, panelLocalPosition.z);
                    }
                }
                else
                {
                    if (view != null && view.shouldMoveVertically)
                    {
                        // A vertical drag amount of 1 sets the view at the far end of its range.
                        view.SetDragAmount(0.01f, 1f, false);
                    }
                }
            }
        }
    }
}
