/*
 * Drives the ten-round task panel: reward amounts and items, round progress, the finish-all and
 * reset costs, and whether the finish or claim button shows. Three task events refresh at
 * different depths, each level calling the next: CampTaskChangeEvent reruns everything through
 * Refresh, GetStarAndCountEvent reruns SetObj, and GetTenCountRewardSuccessEvent reruns only
 * SetNoneObj. All data is read from GameCenter.taskMng, and button clicks only forward requests to
 * it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 十环任务
/// </summary>
public class TenCountTask : MonoBehaviour {
    /// <summary>
    /// 刷出金币数
    /// </summary>
    public UILabel coin;
    /// <summary>
    /// 刷出经验数
    /// </summary>
    public UILabel exp;
    /// <summary>
    /// 装备item容器
    /// </summary>
    public ItemUIContainer container;

    /// <summary>
    ///   任务次数
    /// </summary>
    public UILabel taskCount;

    /// <summary>
    /// 花费：一键完成
    /// </summary>
    public UILabel costFinishAll;

    /// <summary>
    /// 花费：重置任务
    /// </summary>
    public UILabel reloadTaskCost;

    /// <summary>
    /// 已完成
    /// </summary>
    public GameObject haveObj;
    /// <summary>
    /// 未完成
    /// </summary>
    public GameObject noneObj;
    /// <summary>
    /// 一键完成按钮
    /// </summary>
    public UIButton finishAllBtn;
    /// <summary>
    /// 领取任务按钮
    /// </summary>
    public UIButton getTenCountBtn;
    /// <summary>
    /// 重置次数
    /// </summary>
    public UILabel reloadLabel;

    /// <summary>
    /// Each button is optional; a missing one is simply not wired.
    /// </summary>
    protected void Awake()
    {
       
        if (finishAllBtn != null)
        {
            //一键完成按钮
            UIEventListener.Get(finishAllBtn.gameObject).onClick = AskFinishAllPostTask;
        }

        if (getTenCountBtn != null)
        {
            //十环领任务按钮
            UIEventListener.Get(getTenCountBtn.gameObject).onClick = AskTenCountReward;
        }
    }
    /// <summary>
    /// Refresh runs before subscribing, so the panel is filled as soon as it shows. Handlers are
    /// added with += alone, so they rely on OnDisable removing them to avoid double calls.
    /// </summary>
    protected void OnEnable()
    {
        Refresh();
        //事件监听
        GameCenter.taskMng.CampTaskChangeEvent += Refresh;//任务变更事件
        GameCenter.taskMng.GetStarAndCountEvent += SetObj;//当前环任务变更事件
        GameCenter.taskMng.GetTenCountRewardSuccessEvent += SetNoneObj;//任务更改事件 
    }
    protected void OnDisable()
    {
        //解除监听
        GameCenter.taskMng.CampTaskChangeEvent -= Refresh;
        GameCenter.taskMng.GetStarAndCountEvent -= SetObj;
        GameCenter.taskMng.GetTenCountRewardSuccessEvent -= SetNoneObj;
    }

    /// <summary>
    /// 刷新当前任务
    /// </summary>
    void Refresh()
    {
        // rewardList must be non-null whenever container is set, since its Count is read then.
        List<EquipmentInfo> list = GameCenter.taskMng.rewardList;

        PlayerExpRef PlayerManagerRef = GameCenter.taskMng.curPlayerExpRef;
        if (PlayerManagerRef != null)
        {
            if (coin != null)
            {
                coin.text = "[b]" + PlayerManagerRef.dailyCoin;
            }
            if (exp != null)
            {
                exp.text = "[b]" + PlayerManagerRef.dailyExp;
            }
        }

        if (costFinishAll != null)
        {
            // SetObj, called at the end of Refresh, rewrites this label without the [b] bold tag,
            // so the plain fee is what remains.
            costFinishAll.text = "[b]" + GameCenter.taskMng.FinishAllTaskFee();
        }

        // An empty reward list leaves the container's previous items on screen.
        if (container != null && list.Count>0)
        {
            container.RefreshItems(list, JobType.Target, list.Count);
        }
        //重置次数
        if (reloadLabel)
        {
            reloadLabel.text = GameCenter.taskMng.RelaodTimes();
        }
        SetObj();
    }

    private void SetObj()
    {
        TaskInfo info = GameCenter.taskMng.curPostInfo;
        // The rounds count as done when curPostCount passes 10 or no current task exists; the
        // claim button then replaces the finish button.
        bool isComplete = GameCenter.taskMng.curPostCount > 10 || info == null;
        if (finishAllBtn != null)
        {
            finishAllBtn.gameObject.SetActive(!isComplete && GameCenter.taskMng.JugeCanFinishAllPostTask());
        }

        if (getTenCountBtn != null)
        {
            getTenCountBtn.gameObject.SetActive(isComplete);
        }

        // The shown count is curPostCount minus one, clamped to 0–10: 4 shows 3/10, 0 shows 0/10,
        // and 12 shows 10/10.
        int count = Mathf.Clamp(GameCenter.taskMng.curPostCount - 1, 0, 10);
        if (taskCount != null)
        {
            taskCount.text = "[b]" + count + "/10";
        }

        if (costFinishAll != null)
        {
            costFinishAll.text = GameCenter.taskMng.FinishAllTaskFee().ToString();
        }

        //重置次数
        if (reloadLabel != null)
        {
            reloadLabel.text = GameCenter.taskMng.RelaodTimes();
        }

        SetNoneObj();
    }

    private void SetNoneObj()
    {
        // A value of 1 shows noneObj and hides haveObj; any other value does the reverse.
        int isTaskComplete = GameCenter.taskMng.getTenCountReward;

        if (haveObj != null)
        {
            haveObj.SetActive(isTaskComplete != 1);
        }
        if (noneObj != null)
        {
            noneObj.SetActive(isTaskComplete == 1);
        }

        PlayerExpRef PlayerManagerRef = GameCenter.taskMng.curPlayerExpRef;
        if (reloadTaskCost != null && PlayerManagerRef != null)
        {
            reloadTaskCost.text = "[b]" + PlayerManagerRef.resetDailyCost;
        }
    }

    /// <summary>
    /// 请求花费金券一键完成所有环任务
    /// </summary>
    /// <param name="obj"></param>
    public void AskFinishAllPostTask(GameObject obj)
    {
        GameCenter.taskMng.AskFinishAllPostTask();
    }

    /// <summary>
    /// 请求领取十环奖励
    /// </summary>
    /// <param name="obj"></param>
    public void AskTenCountReward(GameObject obj)
    {
        GameCenter.taskMng.C2S_AskTenCountReward(TaskType.PostReward);
    }

    /// <summary>
    /// 请求  刷新
    /// </summary>
    public void AskReLoad()
    {

        GameCenter.taskMng.C2S_AskReLoad();
    }
}
