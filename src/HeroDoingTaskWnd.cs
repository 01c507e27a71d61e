/*
 * Shows the hero expedition tasks as a list of reusable task items, plus a reward panel of heroes,
 * items and an optional bonus item. Refresh reads the manager's task dictionary, puts tasks with
 * zero remaining time first and keeps one item per ServerInstanceID. ShowReward reads the
 * manager's finish lists into per-index slots that HideItems turns off first. Both run on manager
 * events bound in HandEvent, and Refresh also runs on open.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Created task items, heads and reward slots are kept in the dictionaries for reuse and are never
/// destroyed in this class, so a task that leaves the dictionary keeps a hidden item.
/// </summary>
public class HeroDoingTaskWnd : SubWnd
{
    //任务列表容器
    public UIGrid taskfather;
    //显示任务数量的标签
    public UILabel taskNumLab;

    //领取奖励容器
    public GameObject rewardObj;

    //任务奖励英雄列表容器
    public UIGrid headGrid;
    //英雄头像预制体
    public HeroNeedItem headItem;
    //任务单物体列表
    protected Dictionary<ulong, HeroSingleTask> allTaskItems = new Dictionary<ulong, HeroSingleTask>();
    //奖励容器
    public UIGrid itemGrid;
    //额外奖励容器
    public GameObject extraObj;
    //额外奖励
    public UIGrid extraItemGrid;
    //确定按钮
    public UIButton sureBtn;
    //当选择的英雄没任务时
    public GameObject noMyHeroDes;
    //英雄列表
    protected Dictionary<int, HeroNeedItem> headItems = new Dictionary<int, HeroNeedItem>();

    //物品列表
    protected Dictionary<int, ItemUI> rewardItems = new Dictionary<int, ItemUI>();
    //额外奖励物品
    private ItemUI extraRewardItem;
    //正在执行的任务列表
    protected List<HeroExpeditionInfo> doingList = new List<HeroExpeditionInfo>();
    //未开始任务列表
    protected List<HeroExpeditionInfo> taskList = new List<HeroExpeditionInfo>();
    //当前英雄信息
    protected EntourageInfo entourageInfo;
    //任务单英雄ID
    protected int entourageID;
    //任务英雄信息
    protected HeroExpeditionSingle heroSingle;
    //奖励物品信息
    protected EquipmentInfo rewardEqInfo;

    private void Awake()
    {
        // Runs once per instance, so reopening the window does not resend this request.
        GameCenter.heroExpeditionMng.C2S_AskHeroTask(2);


        if (sureBtn != null)
        {
            UIEventListener.Get(sureBtn.gameObject).onClick = CloseCheckReward;
        }
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        // Each += here has a matching -= below, so a closed window stops receiving these manager
        // events.
        if (_bind)
        {
            GameCenter.heroExpeditionMng.OnGetDoingTaskEvent += Refresh;
            GameCenter.heroExpeditionMng.OnGetTaskRewardEvent += ShowReward;
        }
        else
        {
            GameCenter.heroExpeditionMng.OnGetDoingTaskEvent -= Refresh;
            GameCenter.heroExpeditionMng.OnGetTaskRewardEvent -= ShowReward;
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        Refresh();
    }

    //刷新页面
    protected void Refresh()
    {
        //获取所有的英雄远征任务
        FDictionary taskdic = GameCenter.heroExpeditionMng.HeroDoingTaskDic;
        // A null dictionary returns before the list and count label are touched, leaving the old
        // contents shown.
        if (taskdic == null)
        {
            Debug.LogError("英雄远征任务列表为空，张三");
            return;
        }
        if(taskfather != null)
        {
            // These lists are reused fields, so they are emptied first or tasks would pile up
            // across refreshes.
            doingList.Clear();
            taskList.Clear();

            //将所有任务先隐藏
            foreach (var item in allTaskItems)
            {
                // Hiding every known item first leaves any task no longer in the dictionary hidden
                // after the loop below shows the current ones.
                allTaskItems[item.Key].gameObject.SetActive(false);
            }
            //筛选未开始的任务和执行中的任务
            foreach (var t in taskdic.Values)
            {
                HeroExpeditionInfo data = t as HeroExpeditionInfo;
                // A TaskLeftTime of 0 sends a task to the first group, including one built from an
                // id_list entry, where leftTime is left at 0.
                if(data.TaskLeftTime == 0)
                {
                    doingList.Add(data);
                }
                else
                {
                    taskList.Add(data);
                }
            }
            // Appending taskList fixes the display order: zero-time tasks first, then the rest,
            // e.g. left times {0, 30, 0} show as 0, 0, 30.
            doingList.AddRange(taskList);
            // Items are keyed by ServerInstanceID, so a task keeps its UI item across refreshes
            // and only its data is set again.
            for (int i = 0; i < doingList.Count; i++)
            {
                //如果不包含，就新建
                if (!allTaskItems.ContainsKey(doingList[i].ServerInstanceID))
                {
                    HeroSingleTask heroTask = HeroSingleTask.CreateNew(taskfather.transform);
                    heroTask.SetData(doingList[i], true, SelectSingleTask);
                    allTaskItems[doingList[i].ServerInstanceID] = heroTask;
                }
                else
                {
                    allTaskItems[doingList[i].ServerInstanceID].SetData(doingList[i], true, SelectSingleTask);
                }
                allTaskItems[doingList[i].ServerInstanceID].gameObject.SetActive(true);
            }
            taskfather.Reposition();
        }

        if (taskNumLab != null)
        {
            // Counts every task in the dictionary, both groups together.
            taskNumLab.text = "[b]" + taskdic.Count;
        }
    }

    //选择任务单
    protected void SelectSingleTask(HeroExpeditionInfo _data)
    {
    }

    //展示获得的奖励
    protected void ShowReward()
    {
        rewardObj.SetActive(true);
        HideItems();
        noMyHeroDes.SetActive(GameCenter.heroExpeditionMng.FinishTaskEnIDList.Count == 0);
        if (headGrid != null)
        {
            for (int i = 0; i < GameCenter.heroExpeditionMng.FinishTaskEnIDList.Count; i++)
            {
                // These fields are overwritten on each pass and hold the last hero's values after
                // the loop.
                entourageID = (int)GameCenter.heroExpeditionMng.FinishTaskEnIDList[i].id;
                entourageInfo = GameCenter.entourageMng.GetEntourageInfoById(entourageID);
                if(entourageInfo != null)
                {
                    heroSingle = new HeroExpeditionSingle(entourageInfo);
                    // Head slots are keyed by list index, not hero ID, so index i reuses whatever
                    // head index i had on an earlier reward.
                    if (!headItems.ContainsKey(i))
                    {
                        HeroNeedItem taskHead = CreateNew(headGrid.transform);
                        taskHead.SetData(heroSingle, ClickHead);
                        headItems[i] = taskHead;
                    }
                    else
                    {
                        headItems[i].SetData(heroSingle, ClickHead);
                    }
                }
                else
                {
                    Debug.LogError("未找到ID为：" + entourageID + "的英雄配置");
                }

                // If the hero lookup fails on a first-time index, no head exists at headItems[i]
                // yet and nothing is shown for it.
                if (headItems.ContainsKey(i))
                {
                    headItems[i].gameObject.SetActive(true);
                }
            }
            headGrid.Reposition();
        }

        if (itemGrid != null)
        {
            for (int i = 0; i < GameCenter.heroExpeditionMng.FinishRewardList.Count; i++)
            {
                // Reward slots are reused by index like the heads; e.g. after a 3-item reward, a
                // 2-item one refills slots 0 and 1 while slot 2 stays hidden by HideItems.
                rewardEqInfo = new EquipmentInfo((int)GameCenter.heroExpeditionMng.FinishRewardList[i].item_id, (int)GameCenter.heroExpeditionMng.FinishRewardList[i].item_num, EquipmentBelongTo.PREVIEW);

                if (!rewardItems.ContainsKey(i))
                {
                    ItemUI rewardItem = ItemUI.CreatNew(itemGrid.transform, Vector3.zero, Vector3.one, true);
                    rewardItem.FillInfo(rewardEqInfo);
                    rewardItems[i] = rewardItem;
                }
                else
                {
                    rewardItems[i].FillInfo(rewardEqInfo);
                }

                rewardItems[i].gameObject.SetActive(true);
            }
            itemGrid.Reposition();
        }
        // Zero means no bonus item, and the whole extra section is hidden.
        if (GameCenter.heroExpeditionMng.ExtraRewardItem != 0)
        {
            if (extraItemGrid != null)
            {
                // The bonus item has its own slot, always parented under extraItemGrid.
                rewardEqInfo = new EquipmentInfo(GameCenter.heroExpeditionMng.ExtraRewardItem, EquipmentBelongTo.PREVIEW);
                if (rewardEqInfo != null)
                {
                    if (extraRewardItem == null)
                    {
                        extraRewardItem = ItemUI.CreatNew(extraItemGrid.transform, Vector3.zero, Vector3.one, true);
                    }
                    extraRewardItem.FillInfo(rewardEqInfo);

                    extraRewardItem.gameObject.SetActive(true);
                }
            }
            // Shown even when extraItemGrid is null, in which case no bonus item is filled.
            extraObj.SetActive(true);
        }
        else
        {
            extraObj.SetActive(false);
        }
    }

    //隐藏显示的奖励物体
    protected void HideItems()
    {
        // Head slots may have gaps in their keys, so they are visited by value.
        foreach (HeroNeedItem head in headItems.Values)
        {
            if (head != null)
            {
                head.gameObject.SetActive(false);
            }
        }

        if (extraRewardItem != null)
        {
            extraRewardItem.gameObject.SetActive(false);
        }

        // Reward slots are filled from index 0 without gaps, so indices 0 to Count-1 are exactly
        // the keys.
        for (int i = 0; i < rewardItems.Count; i++)
        {
            if (rewardItems[i] != null)
            {
                rewardItems[i].gameObject.SetActive(false);
            }
        }
    }

    //点击头像
    protected void ClickHead(HeroExpeditionSingle _data,int _position)
    {

    }

    //关闭展示奖励界面
    protected void CloseCheckReward(GameObject go)
    {
        // Only hides the panel; slots keep their contents until the next ShowReward clears and
        // refills them.
        rewardObj.SetActive(false);
    }

    //创建英雄头像
    protected HeroNeedItem CreateNew(Transform _panel)
    {
        HeroNeedItem heroHead = Instantiate(headItem);
        // Assigning transform.parent keeps the world position, so local position and scale are
        // reset afterwards to sit at the grid origin at unit scale.
        heroHead.transform.parent = _panel;
        heroHead.transform.localPosition = Vector3.zero;
        heroHead.transform.localScale = Vector3.one;

        heroHead.gameObject.SetActive(true);
        return heroHead;
    }
}
