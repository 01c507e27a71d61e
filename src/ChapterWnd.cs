/*
 * Chapter window that shows the current chapter's name, description, picture, task progress and
 * reward previews, all read from GameCenter.chapterMng. It redraws when opened and each time the
 * manager raises OnChapterEvent; HandEvent adds these subscriptions and removes them again. The
 * reward button only sends a request. The manager's OnGetRewardEvent then runs GetRewad, which
 * builds preview items from the drop table, hands them to the play stage and closes the window
 * after the final chapter. The task button starts tracing a task and closes the window.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChapterWnd : GUIBase
{
    public UIButton closeBtn;
    public UITexture pic;
    public UIGrid uiFather;
    public UILabel nameLab;
    public UILabel desLab;
    public UIButton goForTaskBtn;
    public UIButton getRewardBtn;
    public UILabel taskNumLab;
    protected EquipmentInfo curChapterEq;
    /// <summary>
    /// Reward slots keyed by their index in RewardList; they are reused across refreshes instead of
    /// being recreated.
    /// </summary>
    private Dictionary<int, ItemUI> allItems = new Dictionary<int, ItemUI>();
    /// <summary>
    /// Cleared and rebuilt on every reward event, then passed to the stage as preview items.
    /// </summary>
    protected List<EquipmentInfo> rewardList = new List<EquipmentInfo>();

    private void Awake()
    {
        mutualExclusion = true;
        if (closeBtn != null)
        {
            UIEventListener.Get(closeBtn.gameObject).onClick = OnClickClose;
        }
        if (goForTaskBtn != null)
        {
            UIEventListener.Get(goForTaskBtn.gameObject).onClick = GoDotask;
        }
        if (getRewardBtn != null)
        {
            UIEventListener.Get(getRewardBtn.gameObject).onClick = GetReward;
        }
        
    }
    
    protected override void OnOpen()
    {
        base.OnOpen();
        Refresh();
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
            GameCenter.chapterMng.OnChapterEvent += Refresh;
            GameCenter.chapterMng.OnGetRewardEvent += GetRewad;
        }
        else
        {
            GameCenter.chapterMng.OnChapterEvent -= Refresh;
            GameCenter.chapterMng.OnGetRewardEvent -= GetRewad;
        }
    }

    private void Refresh()
    {
        int curTaskNum = GameCenter.chapterMng.NeedTaskNum;
        int finishTaskNum = GameCenter.chapterMng.CurTaskNum;

            // Exactly one of the two buttons is visible: the task button while finished tasks are
            // fewer than needed, and the reward button otherwise.
            if (goForTaskBtn != null)
            {
                goForTaskBtn.gameObject.SetActive(finishTaskNum < curTaskNum);
            }
            if (getRewardBtn != null)
            {
                getRewardBtn.gameObject.SetActive(finishTaskNum >= curTaskNum);
            }


        if (nameLab != null)
        {
            nameLab.text = "[b]" + GameCenter.chapterMng.SysName;
        }
        if (desLab != null)
        {
            desLab.text = "[b]" + GameCenter.chapterMng.SysDes;
        }
        if (taskNumLab != null)
        {
            // The finished count is capped at the needed count, so 7 finished with 5 needed reads
            // 5/5.
            taskNumLab.text = "[b]" + ((finishTaskNum > curTaskNum) ? curTaskNum : finishTaskNum) + "/" + curTaskNum;
        }
        //图片
        Texture tempIcon = exResources.GetResource(ResourceType.TEXTURE, GameCenter.chapterMng.Pic) as Texture;
        if (tempIcon != null)
        {
            if (pic != null)
            {
                pic.mainTexture = tempIcon;
            }
            tempIcon = null;
        }
        else
        {
            Debug.LogError("找不到名为" + GameCenter.chapterMng.Pic + "的图片预制");
        }
        //奖励
        for (int i = 0; i < allItems.Count; ++i)
        {
            if (allItems[i] != null)
            {
                allItems[i].gameObject.SetActive(false);
            }
        }
        // The previous loop hid every slot, and this loop shows only the indices that RewardList
        // still has, so a shorter list leaves the extra slots hidden.
        for (int i = 0; i < GameCenter.chapterMng.RewardList.Count; ++i)
        {
            EquipmentInfo eq = GameCenter.chapterMng.RewardList[i];
            // A slot is created only for an index not seen before; an existing slot is refilled
            // and shown again.
            if (!allItems.ContainsKey(i))
            {
                ItemUI item = ItemUI.CreatNew(uiFather.transform, Vector3.zero, Vector3.one, true);
                item.FillInfo(eq);
                allItems.Add(i, item);
            }
            else
            {
                allItems[i].FillInfo(eq);
                allItems[i].gameObject.SetActive(true);
            }
            if (uiFather != null)
            {
                uiFather.Reposition();
            }
        }
    }

    
    /// <summary>
    /// 领奖
    /// </summary>
    private void GetRewad()
    {
        rewardList.Clear();
        // When HasGetChapterID is 0, no rewards are built or shown, but the end-chapter check
        // below still runs.
        if (GameCenter.chapterMng.HasGetChapterID != 0)
        {
            StoryRewardRef chapterRef = ConfigMng.Instance.GetChapterRef(GameCenter.chapterMng.HasGetChapterID);
            if (chapterRef != null)
            {
                int dropId = 0;
                // The player's Prof value picks one of three reward drop ids; any other value
                // leaves dropId at 0 for the lookup.
                switch (GameCenter.mainPlayerMng.MainPlayerInfo.Prof)
                {
                    case 3:
                        dropId = chapterRef.rewardItemThree;
                        break;
                    case 6:
                        dropId = chapterRef.rewardItemSix;
                        break;
                    case 9:
                        dropId = chapterRef.rewardItemNine;
                        break;
                    default:
                        break;
                }
                List<DropContentRef> dropList = ConfigMng.Instance.GetDropItemListByDropId(dropId);
                List<DropContentRef> gameList = null;
                if (dropList != null)
                {
                    gameList = dropList.FindAll(delegate (DropContentRef temp)
                    {

                        // Keeps a drop entry only if its first required prof matches the player's
                        // or is 0; entries with an empty prof list are left out.
                        return temp.profNeededList.Count > 0 && (temp.profNeededList[0] == GameCenter.mainPlayerMng.MainPlayerInfo.Prof || temp.profNeededList[0] == 0);
                    }
                    );
                }
                else
                {
                    Debug.LogError("掉落表中找不到：" + dropId + " 的掉落id配置。");
                }


                if (gameList != null)
                {
                    for (int i = 0; i < gameList.Count; ++i)
                    {
                        int eqId = gameList[i].rewardItemId;
                        int num = gameList[i].rewardNum;
                        rewardList.Add(new EquipmentInfo(eqId, num, EquipmentBelongTo.PREVIEW));
                    }

                }
            }
            // The gift type is set before the list is passed on. RandomBoxReward runs only when
            // the current stage is a PlayGameStage; otherwise the rewards are not shown.
            GameCenter.inventoryMng.gifttype = GiftType.EffctCommon;

            PlayGameStage stage = GameCenter.curGameStage as PlayGameStage;

            if(stage != null)
            {
                stage.RandomBoxReward(rewardList);
            } 
        }

        // The window closes only after the last chapter; otherwise it stays open and redraws on
        // the next OnChapterEvent.
        if (GameCenter.chapterMng.IsEndChapter)
        {
            CloseWnd();
            return;
        }
        else
        {
            return;
        }
    }
    /// <summary>
    /// 去完成任务
    /// </summary>
    public void GoDotask(GameObject obj)
    {
        // Traces the task returned by GetMailTaskInfo, then closes the window.
        TaskInfo task = GameCenter.taskMng.GetMailTaskInfo();
        GameCenter.curMainPlayer.GoTraceTask(task);
        CloseWnd();
    }
    /// <summary>
    /// 请求领奖
    /// </summary>
    /// <param name="obj"></param>
    public void GetReward(GameObject obj)
    {
        // Only sends the request; the window updates later, when the manager raises its events.
        GameCenter.chapterMng.C2S_AskChapterRewards(ChapterAction.REWARDS, GameCenter.chapterMng.CurChapterID);
    }

    private void OnClickClose(GameObject obj)
    {
        CloseWnd();
    }

    public void CloseWnd()
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.CHAPTER);
    }
}
