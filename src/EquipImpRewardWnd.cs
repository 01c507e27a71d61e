/*
 * Runs the equipment-improvement reward window as a top-layer, mutually exclusive GUI. OnOpen asks
 * the server for reward info, starts the activity countdown and builds the list. While events are
 * bound, the manager's update and receive events rerun Refresh. Refresh sorts the manager's shared
 * equipImpInfoList, hides every row, then reuses or clones one EquipHeroItem per index and calls
 * SetData, which decides each row's visibility. Finally it repositions the grid and shifts the
 * clipped panel toward the first claimable entry.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 装备提升界面
/// </summary>
public class EquipImpRewardWnd : GUIBase {

    // 活动倒塔计时器  
    public UITimer timeLab;
    // UIScrollView
    public UIScrollView view;
    // 容器panel
    public UIPanel panel;
    // panel clipWidget偏移
    public float panelDiffValue;
    // panel的初始位置 
    protected Vector3 panelLocalPosition;
    // panel值
    protected float panelValue;

    // 所有列表条目
    private Dictionary<int, EquipHeroItem> allItems = new Dictionary<int, EquipHeroItem>();
    // 表格
    public UIGrid grid;
    // 条目
    public EquipHeroItem prefab;

    // 装备提升类型      
    public RewardSystemType rewardType;


    private void Awake() {

        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;
        // The start position is captured once, so each panel shift in SetPaneloffset is measured
        // from the original spot rather than piling onto earlier shifts.
        panelLocalPosition = panel.transform.localPosition;

        if (timeLab == null) {
            Debug.LogError("装备提升界面timeLab预制引用丢失");
        }
        if (view == null) {
            Debug.LogError("装备提升界面view预制引用丢失");
        }
        if (panel == null) {
            Debug.LogError("装备提升界面panel预制引用丢失");
        }
        if (grid == null) {
            Debug.LogError("装备提升界面grid预制引用丢失");
        }
        if (prefab == null) {
            Debug.LogError("装备提升界面prefab预制引用丢失");
        }
        // Logs an error when the inspector reward type is not EquipImp, since SetPaneloffset
        // passes this value to the manager.
        if (rewardType != RewardSystemType.EquipImp) {
            Debug.LogError("装备提升界面rewardType预制引用丢失");
        }


    }



    protected override void OnOpen() {
        base.OnOpen();

        // 请求装备提升信息
        GameCenter.commonHeroEquipMng.C2S_ReqEquipImpInfo();

        // 活动计时器
        RefTimes();

        Refresh();
    }

    protected override void OnClose() {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind) {
        base.HandEvent(_bind);
        // Removing the handlers before adding them keeps exactly one subscription per event, even
        // if binding happens more than once.
        if (_bind) {

            GameCenter.commonHeroEquipMng.OnEquipImpUpdate -= Refresh;
            GameCenter.commonHeroEquipMng.OnReceiveEquipeUpdate -= Refresh;
            GameCenter.commonHeroEquipMng.OnEquipImpUpdate += Refresh;
            GameCenter.commonHeroEquipMng.OnReceiveEquipeUpdate += Refresh;
        } else {
            GameCenter.commonHeroEquipMng.OnEquipImpUpdate -= Refresh;
            GameCenter.commonHeroEquipMng.OnReceiveEquipeUpdate -= Refresh;
        }

    }



    // 活动时间 
    private void RefTimes() {
        if (timeLab != null) {
            timeLab.gameObject.SetActive(true);
            // A positive remaining time starts the countdown and hides the label when it runs out;
            // zero or less hides it at once.
            if (GameCenter.commonHeroEquipMng.ActivitiesTimes > 0) {
                timeLab.StartIntervalTimer(GameCenter.commonHeroEquipMng.ActivitiesTimes);
                timeLab.onTimeOut = (GameObject x) => {
                    timeLab.gameObject.SetActive(false);
                };
            } else {
                timeLab.gameObject.SetActive(false);
            }
        }
    }




    // 刷新界面 
    private void Refresh() {
        RefreshList();
        SetPaneloffset();
    }

    private void RefreshList() {
        // 加载数据前排序
        GameCenter.commonHeroEquipMng.equipImpInfoList.Sort(EquipImpComparer.Instance);
        List<EquipImpRewardInfo> list = GameCenter.commonHeroEquipMng.equipImpInfoList;

        // 默认不显示条目
        HideItems();

        for (int i = 0; i < list.Count; i++) {
            if (!allItems.ContainsKey(i)) {
                EquipHeroItem item = CreateNew(list[i], grid.transform);
                item.SetData(list[i]);
                allItems.Add(i, item);
            } else {
                allItems[i].SetData(list[i]);
            }
        }


        if (grid != null) {
            grid.Reposition();
        }

        SetPaneloffset();

    }



    // 克隆创建主条目 
    public EquipHeroItem CreateNew(EquipImpRewardInfo _info, Transform _parent) {
        EquipHeroItem mTab = GameObject.Instantiate(prefab);
        // Setting transform.parent keeps the world transform, so local position and scale are
        // reset afterwards to sit at the grid origin at unit size.
        mTab.transform.parent = _parent;
        mTab.transform.localPosition = Vector3.zero;
        mTab.transform.localScale = Vector3.one;
        mTab.gameObject.SetActive(true);
        return mTab;
    }



    // 滑动条目的偏移值设置
    private void SetPaneloffset() {
        // The manager returns the first claimable index for this reward type. Scrolling happens
        // only for values above 1. When that index is below the table count divided by 3, minus 2,
        // the panel moves up by panelDiffValue times (firstIndex - 2) and its clip offset moves
        // down by the same amount, so the content stays in place while the view scrolls. Example:
        // panelDiffValue 120 and firstIndex 4 give a value of 240.
        int firstIndex = GameCenter.commonHeroEquipMng.UpdateFirstRewardCanGet(rewardType);
        if (firstIndex != 0 && firstIndex > 1) {
            if (firstIndex < (ConfigMng.Instance.GetEquipImpRewardRefTable().Count / 3) - 2) {  // -2代表最后两行
                float value = panelDiffValue * (firstIndex - 2);
                // 1.裁切panel的偏移修改
                if (panel != null) {
                    panel.clipOffset = new Vector2(0, -124.0f - value);
                    panel.transform.localPosition = new Vector3(panelLocalPosition.x, panelLocalPosition.y + value, panelLocalPosition.z);
                }

            } else {
                if (view != null && view.shouldMoveVertically) {
                    // A vertical drag amount of 1 scrolls to the bottom, used when the first
                    // claimable entry is within the last rows.
                    view.SetDragAmount(0.01f, 1.0f, false);
                }
            }
        }

    }




    // 默认不显示条目  
    private void HideItems() {
        // Keys run from 0 to Count-1 without gaps, because RefreshList only adds them in index
        // order.
        for (int i = 0; i < allItems.Count; i++) {
            if (allItems[i] != null) {
                allItems[i].gameObject.SetActive(false);
            }
        }
    }
}
