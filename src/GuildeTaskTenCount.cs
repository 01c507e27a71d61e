/*
 * Panel for the run of ten Guilde tasks. It shows the coin and exp rewards, the completed count,
 * the finish-all cost and the reset cost, and toggles the finish-all and ten-count reward buttons.
 * OnEnable refreshes and subscribes to three task manager events, and OnDisable unsubscribes them.
 * Refresh fills the rewards and then calls SetObj, which in turn calls SetNoneObj.
 */
using System.Collections.Generic;
using UnityEngine;
public class GuildeTaskTenCount : MonoBehaviour
{
    public UILabel coin, exp;
    public ItemUIContainer container;
    public UILabel taskCount, costFinishAll, reloadTaskCost;
    public GameObject haveObj;
    public GameObject noneObj;

    public UIButton finishAllBtn, getTenCountBtn;
    public UILabel reloadLabel;

    void Awake()
    {
        if (finishAllBtn != null) { UIEventListener.Get(finishAllBtn.gameObject).onClick = AskFinishAllPostTask; }
        if (getTenCountBtn != null) { UIEventListener.Get(getTenCountBtn.gameObject).onClick = AskTenCountReward; }
    }
    void OnEnable()
    {
        Refresh();
        GameCenter.taskMng.GuildeTaskChangeEvent += Refresh;
        GameCenter.taskMng.GetGuildeStarAndCountEvent += SetObj;
        GameCenter.taskMng.GetTenCountRewardSuccessEvent += SetNoneObj;
    }
    void OnDisable()
    {

        GameCenter.taskMng.GuildeTaskChangeEvent -= Refresh;
        GameCenter.taskMng.GetGuildeStarAndCountEvent -= SetObj;
        GameCenter.taskMng.GetTenCountRewardSuccessEvent -= SetNoneObj;
    }
    void Refresh()
    {
        List<EquipmentInfo> infos = GameCenter.taskMng.rewardList;
        PlayerExpRef expRef = GameCenter.taskMng.curPlayerExpRef;

        coin.text = "[b]" + expRef.dailyCoin;
        exp.text = "[b]" + expRef.dailyExp;
        costFinishAll.text = "[b]" + GameCenter.taskMng.FinishAllTaskFee();
        container.RefreshItems(infos, 3, infos.Count);
        reloadLabel.text = GameCenter.taskMng.RelaodGuildeTimes();
        SetObj();

    }
    void SetObj()
    {

        TaskInfo info = GameCenter.taskMng.curGuildeInfo;
        // The run counts as done once curguildeCount passes 10 or there is no current task. Then
        // only the reward button shows, and finish-all also needs JugeCanFinishAllGuildeTask to
        // agree.
        bool tenFinish = (GameCenter.taskMng.curguildeCount > 10) || (info == null);
        if (finishAllBtn != null) { finishAllBtn.gameObject.SetActive(!(tenFinish) && GameCenter.taskMng.JugeCanFinishAllGuildeTask()); }
        if (getTenCountBtn != null) { getTenCountBtn.gameObject.SetActive(tenFinish); }
        // A count of 4 shows 3/10, 0 or 1 shows 0/10, and 12 shows 10/10.
        int count =Mathf.Clamp( GameCenter.taskMng.curguildeCount - 1,0,10);
        taskCount.text = "[b]" + count + "/10";
        // This replaces the text Refresh set from FinishAllTaskFee with FinishAllGuildeTaskFee,
        // without the [b] prefix.
        costFinishAll.text = GameCenter.taskMng.FinishAllGuildeTaskFee().ToString();
        reloadLabel.text = GameCenter.taskMng.RelaodGuildeTimes();
        SetNoneObj();
    }
    void SetNoneObj()
    {
        int index = GameCenter.taskMng.getguildeTenCountReward;
        // A value of 1 shows noneObj; any other value shows haveObj.
        if (haveObj != null) { haveObj.SetActive(index != 1); }
        if (noneObj != null) { noneObj.SetActive(index == 1); }
        PlayerExpRef expRef = GameCenter.taskMng.curPlayerExpRef;
        reloadTaskCost.text = "[b]" + expRef.resetDailyCost;
    }

    public void AskFinishAllPostTask(GameObject obj)
    {
        GameCenter.taskMng.AskFinishAllGuildeTask();
    }

    public void AskTenCountReward(GameObject obj)
    {
        GameCenter.taskMng.C2S_AskTenCountReward(TaskType.GuildeDaily);
    }

    public void AskReLoad()
    {
        GameCenter.taskMng.C2S_AskGuildeReLoad();
    }
}
