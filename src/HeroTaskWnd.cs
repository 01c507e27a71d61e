/*
 * Keeps the selected task in curTask and the chosen heroes in pickList between clicks. Refresh
 * runs on open and on each task event: it rebuilds the task rows, rebuilds one head per active
 * hero and then clears the selection. SelectSingleTask resets the picks. ClickHead and ClickSlot
 * edit pickList, and each change redraws the slots through RefreshSlots. ClickSend turns the picks
 * into request entries for the current task.
 */
using System.Collections.Generic;
using UnityEngine;
using st.net.NetBase;

/// <summary>
/// Sub-window listing the offered expedition tasks: choosing a task opens as many hero slots as it
/// needs, heads from the player's active heroes fill them, and the send button dispatches them.
/// </summary>
public class HeroTaskWnd : SubWnd
{
    //任务列表容器
    public UIGrid taskfather;
    //任务单模板
    public HeroSingleTask taskItem;
    //显示剩余可接任务数的标签
    public UILabel taskNumLab;

    //可派遣英雄列表容器
    public UIGrid headGrid;
    //已选英雄位置容器
    public UIGrid slotGrid;
    //英雄头像模板
    public HeroNeedItem headItem;
    //派遣按钮
    public UIButton sendBtn;

    //任务单物体列表
    protected List<HeroSingleTask> allTaskItems = new List<HeroSingleTask>();
    //英雄头像列表
    protected List<HeroNeedItem> headItems = new List<HeroNeedItem>();
    //英雄位置列表
    protected List<HeroNeedItem> slotItems = new List<HeroNeedItem>();
    //选中的任务
    protected HeroExpeditionInfo curTask;
    //选中的英雄
    protected List<HeroExpeditionSingle> pickList = new List<HeroExpeditionSingle>();

    private void Awake()
    {
        // Asks for the offered tasks once when the component wakes; the reply arrives through
        // OnGetHeroTaskEvent, which calls Refresh.
        GameCenter.heroExpeditionMng.C2S_AskHeroTask(1);

        if (sendBtn != null)
        {
            UIEventListener.Get(sendBtn.gameObject).onClick = ClickSend;
        }
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            GameCenter.heroExpeditionMng.OnGetHeroTaskEvent += Refresh;
        }
        else
        {
            GameCenter.heroExpeditionMng.OnGetHeroTaskEvent -= Refresh;
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        Refresh();
    }

    //刷新页面：任务列表与可派遣的英雄，之前的选择清空
    protected void Refresh()
    {
        int i = 0;
        foreach (HeroExpeditionInfo data in GameCenter.heroExpeditionMng.HeroTaskDic.Values)
        {
            // Each task row gets SelectSingleTask as its callback, so clicking a task changes
            // curTask.
            GUIBase.GridRow(allTaskItems, taskItem, taskfather, i++).SetData(data, false, SelectSingleTask);
        }
        for (; i < allTaskItems.Count; i++)
        {
            allTaskItems[i].gameObject.SetActive(false);
        }
        taskfather.repositionNow = true;
        taskNumLab.text = "[b]" + GameCenter.heroExpeditionMng.LeftTaskCount;

        i = 0;
        foreach (EntourageInfo info in GameCenter.entourageMng.EntourageDic.Values)
        {
            if (info.IsActive)
            {
                // A new HeroExpeditionSingle is made on every refresh. Since the class does not
                // override Equals, pickList.Contains compares these instances by reference.
                GUIBase.GridRow(headItems, headItem, headGrid, i++).SetData(new HeroExpeditionSingle(info), ClickHead);
            }
        }
        for (; i < headItems.Count; i++)
        {
            headItems[i].gameObject.SetActive(false);
        }
        headGrid.repositionNow = true;
        // A refresh always drops the selected task and its picks.
        SelectSingleTask(null);
    }

    //选择任务单：按任务所需英雄数显示空位
    protected void SelectSingleTask(HeroExpeditionInfo _data)
    {
        curTask = _data;
        pickList.Clear();
        RefreshSlots();
    }

    //刷新已选英雄的位置，空位不显示头像
    protected void RefreshSlots()
    {
        // With no task, need is 0 and every slot is hidden.
        int need = curTask == null ? 0 : curTask.NeedHeroNum;
        for (int i = 0; i < need; i++)
        {
            // Slots reuse the head template, in their own grid and list.
            HeroNeedItem slot = GUIBase.GridRow(slotItems, headItem, slotGrid, i);
            // The slot index is stored here; ClickSlot removes the pick at the position it
            // receives.
            slot.position = i;
            // Slots past the current picks get null, which draws an empty slot.
            slot.SetData(i < pickList.Count ? pickList[i] : null, ClickSlot);
        }
        for (int i = need; i < slotItems.Count; i++)
        {
            slotItems[i].gameObject.SetActive(false);
        }
        slotGrid.repositionNow = true;
    }

    //点击英雄头像：放进下一个空位
    protected void ClickHead(HeroExpeditionSingle _data, int _position)
    {
        // A head is added only while a task is selected, slots remain and it is not already
        // picked. For example, with a task needing 2 and heroes A and B picked, a third click is
        // ignored.
        if (curTask != null && pickList.Count < curTask.NeedHeroNum && !pickList.Contains(_data))
        {
            pickList.Add(_data);
            RefreshSlots();
        }
    }

    //点击已选英雄：移出该位置
    protected void ClickSlot(HeroExpeditionSingle _data, int _position)
    {
        // Later picks shift forward. For example, picks A, B, C with slot 0 removed leave B and C
        // in slots 0 and 1.
        pickList.RemoveAt(_position);
        RefreshSlots();
    }

    //派遣选中的英雄去做选中的任务
    protected void ClickSend(GameObject go)
    {
        if (curTask != null)
        {
            // The hero config id is cast to uint for the id field, and the owner comes from
            // HeroExpeditionSingle.
            List<exped_entourage_list> heroes = pickList.ConvertAll(h => new exped_entourage_list { id = (uint)h.heroID, owner = h.ownerID });
            GameCenter.heroExpeditionMng.C2S_AskExpedition(heroes, curTask.HeroTaskID);
        }
    }
}
