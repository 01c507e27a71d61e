/*
 * Tracks the player's story chapter progress and exposes the current chapter's reward data from
 * configuration. S2C_GetChapter stores the last claimed chapter id and the task count sent by the
 * server, then raises OnChapterEvent. Every property derives from CurChapterID, which is one past
 * the claimed id, by looking up its StoryRewardRef. When the server confirms a reward claim,
 * OnGetRewardEvent fires and chapter details are requested again. RewardList turns the chapter's
 * drop entries for the player's profession into preview items.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using st.net.NetBase;

public class ChapterMng
{
    public Action OnChapterEvent;
    public Action OnGetRewardEvent;
    protected int hasGetChapterID;
    protected int curTaskNum;
    List<DropContentRef> dropList;
    List<DropContentRef> tempList;

    protected List<EquipmentInfo> rewardList;

    public ChapterMng()
    {
        // -1 means nothing claimed yet, so CurChapterID starts at 0.
        hasGetChapterID = -1;
        dropList = new List<DropContentRef>();
        tempList = new List<DropContentRef>();
        rewardList = new List<EquipmentInfo>();
    }

    /// <summary>
    /// Looked up again on every read, so each property follows the latest chapter id with no
    /// caching.
    /// </summary>
    public StoryRewardRef StoryRewardRef
    {
        get { return ConfigMng.Instance.GetChapterRef(CurChapterID); }
    }
    
    public int HasGetChapterID
    {
        get { return hasGetChapterID; }

    }

    public int CurChapterID
    {
        get{return HasGetChapterID + 1; }
    }

    public int CurTaskNum
    {
        get
        {
            return curTaskNum;
        }
    }
    
    public int NeedTaskNum
    {
        get
        {
            return StoryRewardRef == null ? 0 : StoryRewardRef.needTaskNum;
        }
    }

    /// <summary>
    /// 是否已经是最后一章
    /// </summary>
    public bool IsEndChapter
    {
        get
        {
            // With no config for the current chapter this reports true, while IsFinish reports
            // false and the counts return 0.
            return StoryRewardRef == null ? true : StoryRewardRef.isEnd == 1;
        }
    }

    /// <summary>
    /// 当前章节是否已经完成
    /// </summary>
    public bool IsFinish
    {
        get
        {
            // Finished once the reported count reaches the requirement, e.g. 5 of 5 or 6 of 5.
            return StoryRewardRef == null ? false : StoryRewardRef.needTaskNum <= CurTaskNum;
        }
    }

    public string Icon
    {
        get { return StoryRewardRef == null ? string.Empty : StoryRewardRef.icon; }
    }

    public string Pic
    {
        get { return StoryRewardRef == null ? string.Empty : StoryRewardRef.plan; }
    }

    public string SysName
    {
        get
        {
            return StoryRewardRef == null ? string.Empty : StoryRewardRef.systemName;
        }
    }

    public string SysDes
    {
        get
        {
            return StoryRewardRef == null ? string.Empty : StoryRewardRef.systemDes;
        }
    }

    public int ProfRewardItemID
    {
        get
        {
            if (StoryRewardRef == null)
            {
                return 0;
            }
            int prof = GameCenter.mainPlayerMng.MainPlayerInfo.Prof;
            // Only professions 3, 6 and 9 have a reward drop id; any other value yields 0, which
            // RewardList then looks up as a drop id.
            switch (prof)
            {
                case 3:
                    return StoryRewardRef.rewardItemThree;
                case 6:
                    return StoryRewardRef.rewardItemSix;
                case 9:
                    return StoryRewardRef.rewardItemNine;
                default: return 0;
            }
        }
    }

    public int RewardNum
    {
        get
        {
            return StoryRewardRef == null ? 0 : StoryRewardRef.number;
        }
    }

    /// <summary>
    /// Rebuilds and returns the same rewardList object on every read, so a list held by a caller
    /// changes on the next read.
    /// </summary>
    public List<EquipmentInfo> RewardList
    {
        get
        {
            int prof = GameCenter.mainPlayerMng.MainPlayerInfo.Prof;
            rewardList.Clear();
            if (dropList != null)
            {
                dropList.Clear();
            }
            tempList.Clear();

            dropList = ConfigMng.Instance.GetDropItemListByDropId(ProfRewardItemID);
            if (dropList != null)
            {
                // Keeps entries whose first required profession is the player's or 0, and drops
                // entries with an empty profNeededList. For profession 6, entries [6], [0], [3]
                // and [] leave the first two.
                tempList = dropList.FindAll(temp => temp.profNeededList.Count > 0 && (temp.profNeededList[0] ==prof || temp.profNeededList[0] == 0));
            }
            else
            {
                // tempList remains the cleared list here, so the result is empty.
                Debug.LogError("掉落表中找不到：" + ProfRewardItemID + " 的掉落id配置。");
            }
            

            if (tempList != null)
            {
                for (int i = 0; i < tempList.Count; i++)
                {
                    int rewardItemId = tempList[i].rewardItemId;
                    int rewardNum = tempList[i].rewardNum;
                    rewardList.Add(new EquipmentInfo(rewardItemId, rewardNum, EquipmentBelongTo.PREVIEW));
                }
            }
            return rewardList;
        }
    }

    public static ChapterMng CreateNew(MainPlayerMng _main)
    {
        if (_main.chapterMng == null)
        {
            ChapterMng tempMng = new ChapterMng();
            tempMng.Init();
            return tempMng;
        }
        else
        {
            // Unregistering first keeps both handlers from being registered twice on an existing
            // manager.
            _main.chapterMng.UnRegist();
            _main.chapterMng.Init();
            return _main.chapterMng;
        }
    }

    protected void Init()
    {
        MsgHander.Regist((int)MessageID.S2C_GET_CHAPTER, S2C_GetChapter);
        MsgHander.Regist((int)MessageID.S2C_GET_REWARD_SUCCEED, S2C_GetRewardSuc);
    }

    protected void UnRegist()
    {
        MsgHander.UnRegist((int)MessageID.S2C_GET_CHAPTER, S2C_GetChapter);
        MsgHander.UnRegist((int)MessageID.S2C_GET_REWARD_SUCCEED, S2C_GetRewardSuc);
    }

    protected void S2C_GetChapter(Pt _pt)
    {
        pt_chapter_info_d139 tempPt = _pt as pt_chapter_info_d139;
        if (tempPt != null)
        {
            // Both values are replaced before listeners run, so handlers see the id and the count
            // from the same packet.
            hasGetChapterID = tempPt.chapterId;
            curTaskNum = tempPt.chapter_task_num;
            if (OnChapterEvent != null)
            {
                OnChapterEvent();
            }
        }
    }

    protected void S2C_GetRewardSuc(Pt _pt)
    {
        // OnGetRewardEvent fires only for a pt_chapter_succeed_d142. The details request that
        // follows is sent whatever the packet type, and it goes through GameCenter.chapterMng
        // rather than this instance.
        pt_chapter_succeed_d142 tempPt = _pt as pt_chapter_succeed_d142;
        if (tempPt != null)
        {
            if (OnGetRewardEvent != null)
            {
                OnGetRewardEvent();
            }
        }
        //获取奖励后,再次向服务器请求剧情信息
        GameCenter.chapterMng.C2S_AskChapterDetails(ChapterAction.DETAILS);
    }

    /// <summary>
    /// 请求章节信息
    /// </summary>
    public void C2S_AskChapterDetails(ChapterAction _action)
    {
        pt_action_d002 tempPt = new pt_action_d002();
        // The ChapterAction value itself is sent as the action code.
        tempPt.action = (int)_action;
        NetMsgMng.SendMsg(tempPt);
    }

    /// <summary>
    /// 请求领取章节奖励
    /// </summary>
    public void C2S_AskChapterRewards(ChapterAction _action, int _id)
    {
        pt_action_int_d003 tempPt = new pt_action_int_d003();
        tempPt.action = (int)_action;
        // The chapter id is widened to ulong for the packet field.
        tempPt.data = (ulong)_id;
        NetMsgMng.SendMsg(tempPt);
    }
}
