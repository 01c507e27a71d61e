/*
 * Builds the entourage skill list: one EntourageSkillBtn per entry in the member's SkillList, kept
 * in allItems by list index and reused across refreshes. UpdateInfo subscribes Refresh to the
 * member's skill-change event. A row's level-up press calls Effect with its index, and the next
 * Refresh plays that row's effect. The subscription is removed on unbind and in OnDisable.
 */
using UnityEngine;
using System.Collections.Generic;

public class EntourageSkillWnd : SubWnd {

    public UIGrid uiFather;

    private EntourageInfo curInfo;
    public UIPanelEx panel;
    /// <summary>
    /// Index of the row whose level-up was last requested; -1 means no effect is pending.
    /// </summary>
    protected int curUpSkill = -1;

    private Dictionary<int, EntourageSkillBtn> allItems = new Dictionary<int, EntourageSkillBtn>();

    void Awake()
    {
        
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        curUpSkill = -1;
   
    }

    protected override void OnClose()
    {
        base.OnClose();

    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {

        }
        else
        {
            if (curInfo != null)
            {
                curInfo.OnSkillChangeEvent -= Refresh;
            }
        }
    }

    void OnDisable()
    {
        if (curInfo != null)
        {
            curInfo.OnSkillChangeEvent -= Refresh;
        }
    }

    public void UpdateInfo(EntourageInfo _info)
    {
        curInfo = _info;
        if (curInfo != null)
        {
            curInfo.OnSkillChangeEvent -= Refresh;
            curInfo.OnSkillChangeEvent += Refresh;
        }
        Refresh();
    }

    void Refresh()
    {
        // All rows are hidden first, so rows beyond the current list length stay hidden. Keys stay
        // 0 to Count-1 because rows are added in index order.
        for (int i = 0; i < allItems.Count; i++)
        {
            if (allItems[i] != null)
            {
                allItems[i].gameObject.SetActive(false);
            }
        }

        for (int i = 0; i < curInfo.SkillList.Count; i++)
        {
            if (!allItems.ContainsKey(i))
            {
                EntourageSkillBtn item = EntourageSkillBtn.CreateNew(uiFather.transform);
                item.SetData(curInfo, curInfo.SkillList[i], panel, i, Effect);
                allItems[i] = item;
            }
            else
            {
                allItems[i].SetData(curInfo, curInfo.SkillList[i], panel, i, Effect);
            }

            allItems[i].gameObject.SetActive(true);
        }

        if (uiFather != null)
        {
            // Repositions only after rows are activated, so the grid lays out just the visible
            // ones.
            uiFather.Reposition();
        }

        // curUpSkill is not reset here, so every later Refresh while the window stays open plays
        // the effect on that row again, until OnOpen sets it back to -1.
        if (curUpSkill != -1)
        {
            allItems[curUpSkill].PlayEffect();
        }
    }

    void Effect(int _id)
    {
        curUpSkill = _id;
  
    }
}
