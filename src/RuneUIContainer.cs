/*
 * Builds and lays out rune slots from a list of rune ids and a list of owned ids. RefreshItems
 * turns each id into a RuneInfo, flagged owned when the id is in the owned list. It then reuses or
 * instantiates prefab slots under this object, fills them and destroys the extras. The slot whose
 * ID equals cur is highlighted and becomes the selection. Each slot's OnSelectRuneEvent routes to
 * OnSelectRuneUI, which updates the description label and forwards the slot to
 * OnSelectItemRuneEvent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RuneUIContainer : MonoBehaviour
{
    public UILabel RuneDes;//符文描述
    public Action<RuneUI> OnSelectItemRuneEvent;
    public RuneUI selectRuneUI;

    //现在有的符文的列表
    List<int> runeList     = new List<int>();
    //已解锁的符文列表
    List<int> getList      = new List<int>();
    //现有的符文列表
    List<RuneInfo> curRuneList = new List<RuneInfo>();
    //现有的符文游戏物体列表
    List<GameObject> curRuneObj = new List<GameObject>();
    /// <summary>
    /// 排版
    /// </summary>
    public UIExGrid grid;

    void Start()
    {
        
    }

    void Update()
    {

    }

    #region 基础功能
    /// <summary>
    /// Shared by all containers and cleared at the end of each refresh, so every refresh loads the
    /// prefab again.
    /// </summary>
    protected static UnityEngine.Object runeprefab = null;
    /// <summary>
    /// 把_runeList里面的符文全部显示出来
    /// </summary>
    /// <param name="_runeList"></param>
    /// <param name="_getList"></param>
    /// <param name="cur"></param>
    public void RefreshItems(List<int> _runeList, List<int> _getList,int cur)
    {
        //清空所有容器
        runeList.Clear();
        getList.Clear();
        // The inputs are copied, so a null list counts as empty and later changes by the caller do
        // not affect the slots.
        if (_runeList != null) foreach (int runeId in _runeList)
            {
                runeList.Add(runeId);
            }
        if (_getList != null) foreach (int getId in _getList)
            {
                getList.Add(getId);
            }
        curRuneList.Clear();
        //刷新现有符文容器的列表信息
        for (int i = 0; i < runeList.Count; i++)
        {
            // An id found in both lists is owned. Duplicate ids in _runeList give duplicate slots.
            if (getList.Contains(runeList[i]))
            {
                RuneInfo info = new RuneInfo(runeList[i], true);
                curRuneList.Add(info);
            }
            else
            {
                RuneInfo info = new RuneInfo(runeList[i], false);
                curRuneList.Add(info);
            }
        }      
        //刷新
        RefreshItems(cur);

    }
    /// <summary>
    /// 根据当前持有的符文 刷新 游戏内物件的显示
    /// </summary>
    public void RefreshItems(int cur)
    {
        if (runeprefab == null)
        {
            runeprefab = exResources.GetResource(ResourceType.GUI, "Skill_Wnd/Single_sealbox");
        }

        // Returns before touching any slot when the prefab cannot be loaded.
        if (runeprefab == null)
        {
            Debug.LogError("找不到预制：Skill_Wnd/Single_sealbox");
            return;
        }

        for (int i = 0; i < curRuneList.Count; i++)
        {
            // 如果超出预制数量，则自动生成
            if (curRuneObj.Count <= i)
            {
                GameObject temp = Instantiate(runeprefab) as GameObject;
                Transform tran = gameObject.transform;
                temp.transform.parent = tran;
                temp.transform.localPosition = Vector3.zero;
                temp.transform.localScale = Vector3.one;
                curRuneObj.Add(temp);
            }

            RuneUI skillUI = curRuneObj[i].GetComponent<RuneUI>();
            skillUI.FillInfo(curRuneList[i]);

            // Every slot is dimmed first, and only slots matching cur are then highlighted. When
            // none match, selectRuneUI keeps its earlier value.
            skillUI.SetChoice(false);

            if (curRuneList[i].ID == cur)
            {
                //动效
                skillUI.SetChoice(true);
                skillUI.GetComponent<UIToggle>().value = true;
                OnSelectRuneUI(skillUI);

            }

            // 注册回调事件
            skillUI.OnSelectRuneEvent -= OnSelectRuneUI;
            // Together with the removal above, this keeps one subscription on slots that are
            // reused across refreshes.
            skillUI.OnSelectRuneEvent += OnSelectRuneUI;
        }
        runeprefab = null;
        // 数据不够，则删除预制
        for (int i = curRuneObj.Count, n = curRuneList.Count; i > n; --i)
        {
            // With 7 slots and 5 infos, the loop runs twice and removes index 5 each time, leaving
            // slots 0 to 4.
            GameObject skillObj = curRuneObj[curRuneList.Count];
            curRuneObj.RemoveAt(curRuneList.Count);
            Destroy(skillObj);
        }

        // 重排
        if (grid != null)
            grid.Reposition();
    }
    #endregion

    #region 回调事件

    private void OnSelectRuneUI(RuneUI _itemUI)
    {
        selectRuneUI = _itemUI;

        if (RuneDes!=null)
        {
            // The description comes from the selected slot's info and has a fixed label in front
            // of it.
            RuneDes.text = "符文效果：" + _itemUI.CurRuneInfo.Des;
        }
        if (OnSelectItemRuneEvent != null)
        {
            OnSelectItemRuneEvent(selectRuneUI);
        }
    }

    #endregion 

}
