/*
 * Lists pending applications to join the player's guild. Awake sends a request for new-member data
 * and caches MyGuildInfo. Rows are built only when the guild manager raises OnGetNewMemberEvent or
 * after a member is handled. NewMemberRefresh reuses or creates one row per entry of
 * NewMemberList, keyed by list index. Handling a row removes that member from the local list and
 * redraws; an empty list clears NewMemberTip.
 */
using UnityEngine;
using System.Collections.Generic;


public class GuildMemberApplyWnd : GUIBase
{
    public UIGrid newMemberUIFather;

    /// <summary>
    /// 暂无申请
    /// </summary>
    public GameObject noApplyLab;


    /// <summary>
    /// Cached once in Awake; every later read uses this same object.
    /// </summary>
    GuildInfo myInfo;
    /// <summary>
    /// 申请入会 _新成员
    /// </summary>
    Dictionary<int, GuildNewMemberItem> newMemberItems;



    //------------------------------------ 方法 ---------------------------------------------

    public GuildMemberApplyWnd()
    {
        newMemberItems = new Dictionary<int, GuildNewMemberItem>();
    }
    void Awake()
    {
        mutualExclusion = false;

        GameCenter.guildMng.C2S_NoDataAsk(GuildAction.NEWMEMBER);

        myInfo = GameCenter.guildMng.MyGuildInfo;

    }
    /// <summary>
    /// 打开UI
    /// </summary>
    protected override void OnOpen()
    {
        base.OnOpen();
    }
    /// <summary>
    /// 关闭UI
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
    }
    /// <summary>
    /// 绑定事件
    /// </summary>
    /// <param name="_bind"></param>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        if (_bind)
        {
            GameCenter.guildMng.OnGetNewMemberEvent += NewMemberRefresh;
        }
        else
        {
            GameCenter.guildMng.OnGetNewMemberEvent -= NewMemberRefresh;
        }
    }
    /// <summary>
    /// 有新成员入会
    /// </summary>
    void NewMemberRefresh()
    {
        // Keys are always 0..n-1 because rows are only created in index order, so indexing by i is
        // valid. Hiding every row first keeps leftover rows hidden when the list shrinks.
        for (int i = 0; i < newMemberItems.Count; i++)
        {
            if (newMemberItems[i] != null)
            {
                newMemberItems[i].gameObject.SetActive(false);
            }
        }

        if (myInfo.NewMemberList != null)
        {
            // If NewMemberList is null, the empty-label state and the rows are left as they are.
            noApplyLab.SetActive(myInfo.NewMemberList.Count == 0);
            for (int i = 0; i < myInfo.NewMemberList.Count; i++)
            {
                // Rows are reused by index. For example, if the list shrinks from 5 to 3, rows 3
                // and 4 stay hidden.
                if (!newMemberItems.ContainsKey(i))
                {
                    GuildNewMemberItem item = GuildNewMemberItem.CreateNew(newMemberUIFather.transform);
                    item.SetData(myInfo.NewMemberList[i], HandleNewMember);
                    newMemberItems[i] = item;
                }
                else
                {
                    newMemberItems[i].SetData(myInfo.NewMemberList[i], HandleNewMember);
                }
                newMemberItems[i].gameObject.SetActive(true);
            }
        }

        if (newMemberUIFather != null)
        {
            // Re-lays out the grid after rows were shown or hidden.
            newMemberUIFather.Reposition();
        }

    }

    /// <summary>
    /// 处理新成员
    /// </summary>
    /// <param name="_memberID"></param>
    void HandleNewMember(ulong _memberID)
    {
        // Removes entries whose memberID matches the handled member.
        for (int i = 0; i < myInfo.NewMemberList.Count; i++)
        {
            if (myInfo.NewMemberList[i].memberID == _memberID)
            {
                myInfo.NewMemberList.Remove(myInfo.NewMemberList[i]);
            }
        }
        if(myInfo.NewMemberList.Count ==0)
        {
            // With no applications left, the new-member tip flag is cleared.
            GameCenter.guildMng.NewMemberTip = false;
        }
        NewMemberRefresh();
    }


    /// <summary>
    /// 关闭按钮
    /// </summary>
    public void ClickClose()
    {
        // The tip flag is also cleared on close if the list is empty, before the window is
        // released.
        if(myInfo.NewMemberList.Count == 0)
        {
            GameCenter.guildMng.NewMemberTip = false;
        }
        GameCenter.uIMng.ReleaseGUI(GUIType.GUILDMEMAPPLY);
    }
}
