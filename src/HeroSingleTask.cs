/*
 * Shows one expedition task row. SetData chooses an in-progress view or a not-started view. The
 * in-progress view shows a countdown and then the claim button; the not-started view shows the
 * required hours. SetData also fills the name, level, star bar, the optional extra reward and the
 * normal reward items, and wires the row and claim buttons. Reward widgets are kept in allItems
 * and reused across calls. CreateNew loads the row prefab from GUI resources, parents it, and
 * returns its HeroSingleTask component, adding one if it is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HeroSingleTask : MonoBehaviour
{
    public UILabel nameLab;
    public UILabel levelLab;
    public UIGrid rewardFather;   //奖励item
    public UIGrid extraFather;   //额外奖励item
    public GameObject taskObj;  //奖励内有显示
    public GameObject extraObj;  //存在额外奖励时显示
    public GameObject noExtraObj;//不存在额外奖励时显示
    public UISprite extraNeedHero;  //额外需要英雄的头像
    public UILabel needTimeLab;
    public GameObject DoingTaskObj;//领取处有显示
    public UITimer leftTimer; //剩余时间
    public UIButton getBtn;
    public UISlider starSlider; //英雄的星级
    public UIButton thisObjBtn;  //该任务的按键

    /// <summary>
    /// Reward items are keyed by index. The extra reward uses key -1 so it never
    /// clashes with the normal rewards at 0..Count-1.
    /// </summary>
    protected Dictionary<int, ItemUI> allItems = new Dictionary<int, ItemUI>();
    /// <summary>
    /// Working value that holds the most recently built reward preview; each reward overwrites it.
    /// </summary>
    protected EquipmentInfo rewardEq;
    /// <summary>
    /// A null task leaves the row untouched, and no click handlers are wired in that case.
    /// </summary>
    public void SetData(HeroExpeditionInfo _heroInfo, bool _isDoingTask,Action<HeroExpeditionInfo> _callback)
    {
        if (_heroInfo != null)
        {
            if (_isDoingTask)
            {
                if (DoingTaskObj != null)
                {
                    DoingTaskObj.SetActive(true);
                }
                if (taskObj != null)
                {
                    taskObj.SetActive(false);
                }
                // A nonzero remaining time means the task is still running. The timer ends at
                // current real time plus the remaining time: 1800 seconds at time 50 gives 1850.
                // At timeout the claim button appears and the timer hides.
                if (_heroInfo.TaskLeftTime!=0)
                {
                    if (getBtn!=null)
                    {
                        getBtn.gameObject.SetActive(false);
                    }
                    if (leftTimer != null)
                    {
                        leftTimer.gameObject.SetActive(true);
                        leftTimer.timeShowMode = UITimer.TimeShowMode.ChineseForHour;
                        leftTimer.StartTimer(_heroInfo.TaskLeftTime + (int)UnityEngine.Time.realtimeSinceStartup);
                        leftTimer.onTimeOut = delegate(GameObject x)
                        {
                            if (getBtn != null)
                            {
                                getBtn.gameObject.SetActive(true);
                            }
                            leftTimer.gameObject.SetActive(false);
                        };
                    }
                }
                else
                {
                    // No time left means the reward can be claimed at once, so the button shows
                    // without a timer.
                    if (getBtn != null)
                    {
                        getBtn.gameObject.SetActive(true);
                    }
                    if (leftTimer != null)
                    {
                        leftTimer.gameObject.SetActive(false);
                    }
                }
                
            }
            else
            {
                if (DoingTaskObj != null)
                {
                    DoingTaskObj.SetActive(false);
                }
                if (taskObj != null)
                {
                    taskObj.SetActive(true);
                }

                if (needTimeLab!=null)
                {
                    // Integer division shows whole hours, so 7200 gives 2 and 5400 gives 1.
                    needTimeLab.text = "[b]" + _heroInfo.TaskNeedTime/3600;
                }
            }
            if (nameLab!=null)
            {
                // The required hero count appears in parentheses after the task name.
                nameLab.text = "[b]" + _heroInfo.TaskName + "(" + _heroInfo.NeedHeroNum+ ")";
            }
            if (levelLab!=null)
            {
                levelLab.text = "[b]" + _heroInfo.TaskLevel;
            }
            if (starSlider!=null)
            {
                // Stars map onto a six-step bar, so 3 stars give 0.5.
                starSlider.value = _heroInfo.TaskStar / 6f;
                
            }

            // The extra section is handled only when the head sprite is assigned. An empty head
            // icon name is how a task without an extra reward is detected.
            if (extraNeedHero!=null)
            {
                if (_heroInfo.ExHeroHeadIcon == string.Empty)
                {
                    extraObj.gameObject.SetActive(false);
                    noExtraObj.gameObject.SetActive(true);
                }
                else
                {
                    extraObj.gameObject.SetActive(true);
                    noExtraObj.gameObject.SetActive(false);
                    extraNeedHero.spriteName = _heroInfo.ExHeroHeadIcon;
                    if (extraFather!=null)
                    {
                        // The extra reward preview is built from the ID alone, without the item
                        // count used for normal rewards.
                        rewardEq = new EquipmentInfo( _heroInfo.extraRewardID,EquipmentBelongTo.PREVIEW);
                        // The extra item keeps the same key whatever the reward count is.
                        if (!allItems.ContainsKey(-1))
                        {
                            ItemUI newItem = ItemUI.CreatNew(extraFather.transform, Vector3.zero, Vector3.one, true);
                            newItem.FillInfo(rewardEq);
                            allItems[-1] = newItem;
                        }
                        else
                        {
                            allItems[-1].FillInfo(rewardEq);
                        }
                    }
                }
            }
            if (rewardFather != null)
            {
                // Each reward's index is its key, so the same widget is refilled for the same
                // position on later calls.
                for (int i = 0; i < _heroInfo.RewardList.Count; i++)
                {
                    int itemID = _heroInfo.RewardList[i].itemId;
                    int itemNum = _heroInfo.RewardList[i].itemNum;
                    rewardEq = new EquipmentInfo(itemID,itemNum,  EquipmentBelongTo.PREVIEW);
                    if (!allItems.ContainsKey(i))
                    {
                        ItemUI newItem = ItemUI.CreatNew(rewardFather.transform, Vector3.zero, Vector3.one, true);
                        newItem.FillInfo(rewardEq);
                        allItems[i] = newItem;
                    }
                    else
                    {
                        allItems[i].gameObject.SetActive(true);
                        allItems[i].FillInfo(rewardEq);
                    }
                }
                // Hides widgets left over from a longer reward list. If there were 4 rewards
                // before and 2 now, keys 2 and 3 are hidden. The extra item's key of -1 never
                // meets this test, so it is not hidden here.
                foreach (KeyValuePair<int, ItemUI> pair in allItems)
                {
                    if (pair.Key >= _heroInfo.RewardList.Count)
                    {
                        pair.Value.gameObject.SetActive(false);
                    }
                }

            }
            // Clicking the row reports the task to the caller only when it is not in progress.
            UIEventListener.Get(thisObjBtn.gameObject).onClick = delegate(GameObject x)
            {
                if (!_isDoingTask)
                {
                    if (_callback != null)
                    {
                        _callback(_heroInfo);
                    }
                }
            };
            // The claim request identifies the task by its server instance ID.
            UIEventListener.Get(getBtn.gameObject).onClick = delegate(GameObject x)
            {
                GameCenter.heroExpeditionMng.C2S_AskGetReward(_heroInfo.ServerInstanceID);
            };
        }
    }

    /// <summary>
    /// Resets local position and scale after parenting so the row sits at the grid origin at its
    /// prefab size.
    /// </summary>
    public static HeroSingleTask CreateNew(Transform _parent)
    {
        GameObject obj = null;
        UnityEngine.Object gui = exResources.GetResource(ResourceType.GUI, "Hero_expedition/Single_expedition");
        obj = Instantiate(gui) as GameObject;
        obj.transform.parent = _parent;     
        obj.SetActive(true);
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;
        gui = null;
        HeroSingleTask HST = obj.GetComponent<HeroSingleTask>();
        if (HST == null)
        {
            HST = obj.AddComponent<HeroSingleTask>();
        }
        return HST;
    }

}
