/*
 * Sub-window listing the single achievements of one type, with a progress slider and a progress
 * label for that type. Setting CurType to a different value rebuilds the list at once, and the
 * manager's single-achievement event rebuilds it while the window is enabled. Refresh hides every
 * pooled row, grows the pool as needed, fills one row per entry and tags the first row's button
 * with guide ID 133. It then re-lays out the grid, resets the scroll view and updates the progress
 * display.
 */
using UnityEngine;
using System.Collections.Generic;


public class AchieveKindSubWnd : SubWnd
{
    public UISlider slider;//表示等级完成度
    public UILabel sliderLabel;//表示滑动条信息
    public UIGrid gride;
    public UIScrollView view;
    protected AchieveTotalInfo.Type curType;
    /// <summary>
    /// Row pool reused across types; rows beyond the current entry count stay hidden.
    /// </summary>
    protected List<AchieveSingleUI> uiList = new List<AchieveSingleUI>();

    public AchieveTotalInfo.Type CurType
    {
        set
        {
            // Assigning the type that is already set does nothing, so no rebuild happens.
            if (curType != value)
            {
                curType = value; 
                Refresh(); 
            }
        }
    }

    void Awake()
    {
    }
    protected override void OnOpen()
    {
        base.OnOpen();
        InitWnd();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    private void OnEnable()
    {
        GameCenter.achievementMng.GetSingleAchieveDataEvent += Refresh;
    }

    private void OnDisable()
    {
        GameCenter.achievementMng.GetSingleAchieveDataEvent -= Refresh;
    }

    private void InitWnd()
    {
        if (slider != null)
        {
            slider.value = 0;
        }
        if (sliderLabel != null)
        {
            // Initial label text, shown until Refresh writes the progress text.
            sliderLabel.text = "[b]";
        }
    }
    /// <summary>
    /// 事件处理
    /// </summary>
    /// <param name="_bind"></param>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        if (_bind)
        {
        }
        else
        {
        }
    }
    /// <summary>
    /// 刷新
    /// </summary>
    private void Refresh()
    {
        if (GameCenter.achievementMng == null)
        {
            Debug.LogError("成就数据管理类有问题找孙三");
            return;
        }
        List<AchieveSingleInfo> _infos = GameCenter.achievementMng.GetAchieveSingleInfoList(curType);
        int _count = _infos.Count;
        HideAllUI();
        for (int i = 0;i < _count;++i )
        {
            // A new row is created only when the pool has no row at index i yet.
            if (i >= uiList.Count && gride != null)
            {
                AchieveSingleUI temp = AchieveSingleUI.CreatNew(gride.gameObject, 0);
                uiList.Add(temp);
            }
            if (uiList[i] != null)
            {
                uiList[i].Refresh(_infos[i]);
            }

            if (i == 0 && uiList[i] != null)
            {
                SetFirstGuildeInstanceID(uiList[i]);
            }
            if (uiList[i] != null )
            {
                // i is below uiList.Count at this point, so this shows each row that received an
                // entry.
                uiList[i].gameObject.SetActive(i < uiList.Count);
            }
        }
        if (gride != null)
        {
            // Asks the grid to lay out its children again on its next update.
            gride.repositionNow = true;
        }
        if (view != null)
        {
            view.ResetPosition();
        }
        if (slider != null)
        {
            // The slider and the label show the selected type's progress as reported by the
            // manager.
            slider.value = GameCenter.achievementMng.GetCurAchieveTypeProcessRate(curType);
        }
        if (sliderLabel != null)
        {
            sliderLabel.text = GameCenter.achievementMng.GetCurAchieveTypeProcess(curType);
        }
    }
    protected void HideAllUI()
    {
        for (int i = 0; i < uiList.Count;++i )
        {
            if (uiList[i] != null)
            {
                uiList[i].gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// 指引ID绑定。
    /// </summary>
    /// <param name="_ui"></param>
    protected void SetFirstGuildeInstanceID(AchieveSingleUI _ui)
    {
        if (_ui == null)
        { return; }
        UIInstanceCtrl ctrl = _ui.getBtn.GetComponent<UIInstanceCtrl>();
        if (ctrl != null)
        {
            // Guide ID 133 goes only to the get button of the first row.
            ctrl.instanceID = 133;
        }
        else
        {
            Debug.LogError("ctrl找不到名为UIInstanceCtrl的组件");
        }
    }
}
