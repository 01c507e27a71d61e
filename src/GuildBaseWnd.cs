/*
 * Drives a guild overview panel. Awake asks the guild manager for member and detail data and wires
 * the buttons, and HandEvent subscribes to manager events whose handlers redraw parts of the
 * panel. Refresh copies the manager's MyGuildInfo into myInfo, fills the labels, works out
 * donation counts and calls RefreshMember. Member and applicant rows are kept in dictionaries
 * keyed by list position and reused on every redraw. Click handlers check myInfo.Authority and
 * MyPosition before sending requests, and a nested comparer orders members online first, then by
 * position.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class GuildBaseWnd : SubWnd
{
    #region Mono
    public UILabel guildName; 
    public UILabel chairmanName;
    public UILabel guildLv;
    public UILabel guildRank;
    public UILabel memberNum;
    public UILabel totalRes;
    public UILabel noticeLab;
    public UILabel guildExpLab;
    public UIProgressBar guildExpBar;
    public GameObject noticeObj;
    public UIButton reviseNoticeBtn;
    public UIButton confirmReviseBtn;
    public UIInput guildNotice;
    public UIButton cancelReviseBtn;
    public UIButton newMemberBtn;
    public GameObject newMemberObj;
    public UIGrid newMemberUIFather;
    public UIButton closeNewMember;
    public GameObject noApplyLab;
    public GameObject selectBtn;
    public GameObject cancleBtn;
    public UIGrid uiFather;
    public GameObject chairmanFunc;
    public GameObject viceChairmanFunc;
    public GameObject eldersFunc;
    public GameObject memberFunc;
    public UIButton outGuildBtn;
    public UIButton breakUpBtn;
    public GameObject newMemberTipObj;
    public UIButton donateBtn;
    public UIButton checkDonateBtn;
    public GameObject donateObj;
    /// <summary>
    /// Three donation slots; Awake gives each one a 1-based index, so every slot must be assigned
    /// in the inspector.
    /// </summary>
    public GuildDonateItem[] donateItems = new GuildDonateItem[3];
    public UILabel donateTimes;
    public UIButton donateCloseBtn;
    public GameObject donateRecordObj;
    public UILabel donateRecordLab;
    public UIButton closeRecordBtn;
    public GameObject noDonateLab;
    #endregion
    protected const int DONATETIMES = 3;

    /// <summary>
    /// Set in Refresh from the player's current VIP level and read again by ClickDonate.
    /// </summary>
    protected VIPexpRef vipRef;
    /// <summary>
    /// Snapshot of the manager's guild info, taken in Refresh; the member, notice, applicant and
    /// donation handlers all read it.
    /// </summary>
    private GuildInfo myInfo;
    /// <summary>
    /// Key is the row's index in wholeList. Entries are never removed, so keys stay contiguous from
    /// 0, and rows that are not needed are only hidden.
    /// </summary>
    private Dictionary<int, GuildMemberItem> allItems = new Dictionary<int, GuildMemberItem>();
    private Dictionary<int, GuildNewMemberItem> newMemberItems = new Dictionary<int, GuildNewMemberItem>();
    /// <summary>
    /// Sorted member list rebuilt by RefreshMember; it decides which data each pooled row shows.
    /// </summary>
    private List<GuildMemberData> wholeList = new List<GuildMemberData>();

    private void Awake()
    {

        // Requests go out on Awake, before OnOpen. The replies come back through the events bound
        // in HandEvent.
        GameCenter.guildMng.C2S_NoDataAsk( GuildAction.MEMBER);
        // Reads MyGuildInfo directly, so the manager must already hold guild info when the panel
        // wakes.
        GameCenter.guildMng.C2S_OneDataAsk( GuildAction.CHECKDETAILS, (ulong)GameCenter.guildMng.MyGuildInfo.GuildId);
        if (newMemberBtn != null)
        {
            UIEventListener.Get(newMemberBtn.gameObject).onClick = OpenNewMemberWnd;
        }
        if (closeNewMember != null)
        {
            UIEventListener.Get(closeNewMember.gameObject).onClick = ClickClose;
        }
        // Cancelling a notice edit shares ClickClose, which hides both the notice editor and the
        // applicant panel.
        if( cancelReviseBtn != null )
        {
            UIEventListener.Get( cancelReviseBtn.gameObject).onClick = ClickClose;
        }
        if (outGuildBtn != null)
        {
            UIEventListener.Get(outGuildBtn.gameObject).onClick = OutGuild;
        }
        // Leave and disband share OutGuild; RefreshMember shows only one of them, depending on the
        // player's position.
        if( breakUpBtn != null )
        {
            UIEventListener.Get( breakUpBtn.gameObject ).onClick = OutGuild;
        }
        if( reviseNoticeBtn != null )
        {
            UIEventListener.Get( reviseNoticeBtn.gameObject ).onClick = ReviseNotice;
        }
        if( confirmReviseBtn != null )
        {
            UIEventListener.Get( confirmReviseBtn.gameObject ).onClick = ConfirmReviseNotice;
        }
        // Both donation panels start hidden; ClickDonate and OpenRecord open them.
        if( donateObj!= null )
        {
            donateObj.SetActive(false);
        }
        if( donateRecordObj != null )
        {
            donateRecordObj.SetActive(false);
        }
        if (donateBtn != null)
        {
            UIEventListener.Get(donateBtn.gameObject).onClick = ClickDonate;
        }
        if (checkDonateBtn != null)
        {
            UIEventListener.Get(checkDonateBtn.gameObject).onClick = CheckDonate;
        }
        if (donateCloseBtn != null)
        {
            UIEventListener.Get(donateCloseBtn.gameObject).onClick = ClickCloseDonate;
        }
        if (closeRecordBtn != null)
        {
            UIEventListener.Get(closeRecordBtn.gameObject).onClick = ClickCloseDonate;
        }

        if (selectBtn != null)
        {
            UIEventListener.Get(selectBtn.gameObject).onClick = SelectApproval;
        }
        if (cancleBtn != null)
        {
            UIEventListener.Get(cancleBtn.gameObject).onClick = CancleApproval;
        }
        for( int i = 0; i < donateItems.Length; ++i )
        {
            donateItems[i].SetData( i + 1 );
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
    /// <summary>
    /// The same six handlers are added when _bind is true and removed when it is false. The two
    /// lists must stay matched, or the manager would keep calling a closed panel.
    /// </summary>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        if (_bind)
        {
            GameCenter.guildMng.OnUpdateMemberEvent += RefreshMember;
            GameCenter.guildMng.OnUpdateNoticeEvent += RefreshNotice;
            GameCenter.guildMng.OnGetPublicEvent += Refresh;
            GameCenter.guildMng.OnGetNewMemberEvent += NewMemberRefresh;
            GameCenter.guildMng.OnTipChangeEvent += SetRedTip;
            GameCenter.guildMng.OnGetDonateRecordEvent += OpenRecord;
        }
        else
        {
            GameCenter.guildMng.OnUpdateMemberEvent -= RefreshMember;
            GameCenter.guildMng.OnUpdateNoticeEvent -= RefreshNotice;
            GameCenter.guildMng.OnGetPublicEvent -= Refresh;
            GameCenter.guildMng.OnGetNewMemberEvent -= NewMemberRefresh;
            GameCenter.guildMng.OnTipChangeEvent -= SetRedTip;
            GameCenter.guildMng.OnGetDonateRecordEvent -= OpenRecord;
        }
    }

    private void Refresh()
    {
        SetRedTip();
        // Each full refresh hides the applicant panel; it only reappears when NewMemberRefresh
        // runs.
        newMemberObj.SetActive(false);

        myInfo = GameCenter.guildMng.MyGuildInfo;

        if( myInfo != null )
        {
            GuildLevelRef curRef = ConfigMng.Instance.GetGuildLevelRef( myInfo.GuildLv);

            if( curRef != null )
            {
                memberNum.text = "[b]" + myInfo.MemberNum + "/" + curRef.maxPlayers;

                // Levels below the level table's count show progress toward the next level. For
                // example, GuildExp 300 against experience 1200 gives a bar value of 0.25 and the
                // label "300/1200".
                if( myInfo.GuildLv < ConfigMng.Instance.GetGetGuildLevelTable().Count )
                {
                    if (guildExpBar != null)
                    { 
                    guildExpBar.value = myInfo.GuildExp / (float)curRef.experience;
                } 
                    guildExpLab.text = "[b]" + myInfo.GuildExp + "/" + curRef.experience;
                }
                else
                {
                    // At or above the table count the bar is shown full and the label takes text
                    // replace entry 6.
                    if (guildExpBar != null)
                    {
                        guildExpBar.value = 1;
                    }
                    TextReplaceConfigRef textRef = ConfigMng.Instance.GetTextReplaceConfigRef(6);
                    if ( textRef != null )
                    {
                        guildExpLab.text = "[b]" + textRef.textReplace;
                    }
                
                }
            }
            else
            {
                // When the level row is missing, the member count and experience displays keep
                // their old values.
                Debug.LogError( "公会等级表找不到等级为" + myInfo.GuildLv + "的数据");
            }

            guildName.text = "[b]"+ myInfo.GuildName;
            chairmanName.text = "[b]" + myInfo.ChairmanName;
            guildLv.text = "[b]"+ myInfo.GuildLv.ToString();
            guildRank.text = "[b]" + myInfo.GuildRank.ToString();
            totalRes.text = "[b]" + myInfo.GuildRes.ToString();
            noticeLab.text = "[b]" + myInfo.Notice;

            vipRef = ConfigMng.Instance.GetVipRef(GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel);
            if( vipRef == null )
            {
                Debug.LogError( "VIP表找不到vip为" + GameCenter.mainPlayerMng.MainPlayerInfo.CurVipLevel + "的数据");
            }
            else
            {
                // The allowance is 3 plus the VIP bonus. For example, a bonus of 2 and 1 donation
                // used shows "4/5", coloured with NGUI colour tags.
                int maxDonateTimes = vipRef.exGuildDonateTimes + 3;
                donateTimes.text = "[b][1fff03]" + (maxDonateTimes - myInfo.DonateTime) + "/[ff1f03]" + maxDonateTimes + "[-]";
            }

            // Runs after myInfo is assigned above, because RefreshMember reads it.
            RefreshMember();

            // GuildState true shows the cancel button and false shows the select button. This
            // matches what SelectApproval and CancleApproval set locally.
            if( myInfo.GuildState )
            {
                if( selectBtn != null )
                {
                    selectBtn.SetActive(false);
                }
                if (cancleBtn != null)
                {
                    cancleBtn.SetActive(true); 
                }
            }
            else
            {
                if (selectBtn != null)
                {
                    selectBtn.SetActive(true);
                }
                if (cancleBtn != null)
                {
                    cancleBtn.SetActive(false);
                }
            }

        }
    }

    private void RefreshMember()
    {
        wholeList.Clear();
        // When the member dictionary is empty, this returns before hiding old rows or updating the
        // leave and disband buttons.
        if (myInfo.GuildMemberDic.Count == 0)
        {
            return;
        }

        foreach (var memberID in myInfo.GuildMemberDic.Keys)
        {
            // The cast with as yields null for any entry that is not a GuildMemberData.
            GuildMemberData t_data = myInfo.GuildMemberDic[memberID] as GuildMemberData;
            wholeList.Add(t_data);
            // Uses GuildMemberCompare, so online members come first, then lower position values.
            wholeList.Sort(GuildMemberCompare.Instance);
        }

        // Index-based access works because allItems keys run contiguously from 0.
        for (int i = 0; i < allItems.Count; ++i)
        {
            if (allItems[i]!=null)
            {
                allItems[i].gameObject.SetActive(false);
            }
        }

        for (int i = 0; i < wholeList.Count; ++i)
        {
            // A new row is created only when the list is longer than anything seen before.
            // Otherwise the existing row is rebound to the member now at that index.
            if (!allItems.ContainsKey(i))
            {
                GuildMemberItem t_Item = GuildMemberItem.CreateNew(uiFather.transform);
                t_Item.SetDate(wholeList[i],ClickMmember);
                allItems[i] = t_Item;
            }
            else
            {
                allItems[i].SetDate( wholeList[i] ,ClickMmember );
            }
            allItems[i].gameObject.SetActive(true);
        }
        if (uiFather != null)
        {
            uiFather.Reposition();
        }

        // A chairman sees only disband, and everyone else sees only leave.
        outGuildBtn.gameObject.SetActive(myInfo.MyPosition != GuildMemPosition.CHAIRMAN);
        breakUpBtn.gameObject.SetActive(myInfo.MyPosition == GuildMemPosition.CHAIRMAN);
    }

    private void RefreshNotice()
    {
        noticeLab.text = "[b]" + myInfo.Notice;
    }

    /// <summary>
    /// Pools applicant rows the same way RefreshMember pools member rows. If NewMemberList is null,
    /// every row stays hidden and the empty label is left as it was.
    /// </summary>
    private void NewMemberRefresh()
    {
        for (int i = 0; i < newMemberItems.Count; ++i)
        {
            if (newMemberItems[i] != null)
            {
                newMemberItems[i].gameObject.SetActive(false);
            }
        }

        if (myInfo.NewMemberList != null)
        {
            // The no-applicant label is shown exactly when the list is empty.
            noApplyLab.SetActive(myInfo.NewMemberList.Count == 0);

            for (int i = 0; i < myInfo.NewMemberList.Count; ++i)
            {
                if (!newMemberItems.ContainsKey(i))
                {
                    GuildNewMemberItem t_Item = GuildNewMemberItem.CreateNew(newMemberUIFather.transform);
                    t_Item.SetData(myInfo.NewMemberList[i],HandleNewMember);
                    newMemberItems[i] = t_Item;
                }
                else
                {
                    newMemberItems[i].SetData( myInfo.NewMemberList[i], HandleNewMember );
                }
                newMemberItems[i].gameObject.SetActive(true);
            }
        }
        if (newMemberUIFather!=null)
        {
            newMemberUIFather.Reposition();
        }
        // The panel is shown at the end, even when there are no applicants.
        newMemberObj.SetActive(true);

    }

    /// <summary>
    /// Called back by an applicant row once it has been handled. It removes the matching id from
    /// the local list, and when none are left it clears the manager's tip flag so the red dot goes
    /// away before the redraw.
    /// </summary>
    private void HandleNewMember( UInt64 _memberID )
    {
        for( int i = 0; i < myInfo.NewMemberList.Count; ++i )
        {
            if( myInfo.NewMemberList[i].memberID == _memberID )
            {
                myInfo.NewMemberList.Remove( myInfo.NewMemberList[ i ] );
            }
        }
        if( myInfo.NewMemberList.Count == 0 )
        {
            GameCenter.guildMng.NewMemberTip = false;
            SetRedTip();
        }
        NewMemberRefresh();
    }

    private void SetRedTip()
    {
        // Mirrors the manager's NewMemberTip flag; the manager also triggers this through
        // OnTipChangeEvent.
        newMemberTipObj.SetActive( GameCenter.guildMng.NewMemberTip );
    }

    private void ClickClose( GameObject go)
    {
        
        SetObjFalse();
    }

    /// <summary>
    /// Opening the list needs approval authority and a position other than MEMBER; otherwise client
    /// message 69 is shown. The reply arrives via OnGetNewMemberEvent, which runs NewMemberRefresh.
    /// </summary>
    private void OpenNewMemberWnd(GameObject go )
    {
        if( myInfo.Authority.approval == 0 )//权限
        {
            GameCenter.messageMng.AddClientMsg(69);
            return;
        }

        if( myInfo.MyPosition == GuildMemPosition.MEMBER )
        {
            GameCenter.messageMng.AddClientMsg(69);
            return;
        }
        GameCenter.guildMng.C2S_NoDataAsk( GuildAction.NEWMEMBER);
    }

    private void OutGuild( GameObject go )
    {
        // The chairman gets confirmation 93 and others get 92. In both cases the OUTGUILD request
        // with 0 is sent only from the confirm callback.
        if( myInfo.MyPosition == GuildMemPosition.CHAIRMAN )
        {
            GameCenter.messageMng.AddClientMsg(93, _ => 
            {
                GameCenter.guildMng.C2S_OneDataAsk( GuildAction.OUTGUILD, 0);
            } );
        }
        else
        {
            GameCenter.messageMng.AddClientMsg(92, _ => 
            {
                GameCenter.guildMng.C2S_OneDataAsk( GuildAction.OUTGUILD, 0);
            } );
        }

    }

    private void ReviseNotice(GameObject go )
    {
        // Without notice authority, message 69 is shown. Otherwise the editor opens already filled
        // with the current notice.
        if( myInfo.Authority.notice == 0)
        {
            GameCenter.messageMng.AddClientMsg(69);
        }
        else
        {
            noticeObj.SetActive(true);
            guildNotice.value = myInfo.Notice;
        }
    }

    private void ConfirmReviseNotice(GameObject go )
    {
        // Counts bytes in Encoding.Default, not characters, so multi-byte text reaches the 200
        // limit sooner. When the notice is too long, message 94 is shown and the editor stays
        // open.
        int byteCount = System.Text.Encoding.Default.GetByteCount(guildNotice.value);
        if (byteCount>200)
        {
            GameCenter.messageMng.AddClientMsg(94);  
        }
        else
        {
            // Text the bad word checker flags shows message 268 and is not sent.
            if( BadWordChecker.checkBadWord( guildNotice.value) != null )
            {
                GameCenter.messageMng.AddClientMsg( 268 );
                return;
            }
            // The label is not changed here; it updates when the manager raises
            // OnUpdateNoticeEvent.
            GameCenter.guildMng.C2S_StringAsk( GuildAction.REVISENOTICE, guildNotice.value);
            noticeObj.SetActive(false);
        }
    }

    /// <summary>
    /// Uses the same permission rule as OpenNewMemberWnd. The buttons are swapped before any server
    /// reply, and GUILDAPPLY is sent with 1. CancleApproval mirrors this with 0.
    /// </summary>
    private void SelectApproval( GameObject _obj )
    {
        if( myInfo.Authority.approval == 0 )//权限
        {
            GameCenter.messageMng.AddClientMsg(69);
            return;
        }
        if (myInfo.MyPosition == GuildMemPosition.MEMBER)
        {
            GameCenter.messageMng.AddClientMsg(69);
            return;
        }

        if (selectBtn != null)
        {
            selectBtn.SetActive(false);
        }
        if (cancleBtn != null)
        {
            cancleBtn.SetActive(true);
        }
        ForbidContinueClick();
        GameCenter.guildMng.C2S_OneDataAsk( GuildAction.GUILDAPPLY, 1);

    }

    private void CancleApproval( GameObject _obj )
    {
        if (myInfo.Authority.approval == 0)//权限
        {
            GameCenter.messageMng.AddClientMsg(69);
            return;
        }
        if (myInfo.MyPosition == GuildMemPosition.MEMBER)
        {
            GameCenter.messageMng.AddClientMsg(69);
            return;
        }

        if (selectBtn != null)
        {
            selectBtn.SetActive(true);
        }
        if (cancleBtn != null)
        {
            cancleBtn.SetActive(false);
        }

        ForbidContinueClick();
        GameCenter.guildMng.C2S_OneDataAsk(GuildAction.GUILDAPPLY, 0);
    }

    /// <summary>
    /// Disables both buttons' colliders so the toggle cannot be clicked repeatedly, then re-enables
    /// them after 2 seconds. Invoke finds the method by its name string, so renaming delay breaks
    /// the re-enable. selectBtn and cancleBtn are used without null checks here.
    /// </summary>
    private void ForbidContinueClick()
    {
        BoxCollider t_box = selectBtn.GetComponent<BoxCollider>();
        if (t_box != null)
        {
            t_box.enabled = false;
        }
        t_box = cancleBtn.GetComponent<BoxCollider>();
        if (t_box != null)
        {
            t_box.enabled = false;
        }
        Invoke("delay", 2);
    }

    private void delay()
    {
        BoxCollider t_box = selectBtn.GetComponent<BoxCollider>();
        if (t_box != null)
        {
            t_box.enabled = true;
        }
        t_box = cancleBtn.GetComponent<BoxCollider>();
        if (t_box != null)
        {
            t_box.enabled = true;
        }
    }

    private void ClickMmember(GuildMemberData _data )
    {
        // Clicking your own row does nothing; the row's memberID is compared with the player's
        // ServerInstanceID.
        if(_data.memberID == GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID)
        {
            return;
        }
        CheckMenuWnd.OpenMenuByGuildWnd(_data, new Vector3(-177.82f, 0, 0));     
    }

    private void SetFuncFalse()
    {
        chairmanFunc.SetActive( false );
        viceChairmanFunc.SetActive( false );
        eldersFunc.SetActive( false );
        memberFunc.SetActive( false );
    }

    private void SetObjFalse()
    {
        if( noticeObj != null )
        {
            noticeObj.SetActive( false );
        }
        if( newMemberObj != null )
        {
            newMemberObj.SetActive( false );
        }
    }

    private void OpenRecord()
    {
        // Each record fills the text of para entry 504. #0# becomes the record time, #1# a line
        // break, #2# the member name and #3# the amount, and each filled entry ends with a
        // newline.
        donateRecordObj.SetActive(true);

        StringBuilder t_messageStr = new StringBuilder();
        for( int i = 0; i < myInfo.DonateRecordList.Count; ++i )
        {
            GuildBuildingData data = myInfo.DonateRecordList[i];
            ParaConfigRef t_paraRef = ConfigMng.Instance.GetParaRef(504);
            string t_strDecRef = t_paraRef.des.Replace( "#0#", data.recordTime);
            t_strDecRef = t_strDecRef.Replace("#1#", "\n");
            t_strDecRef = t_strDecRef.Replace("#2#", data.memberName);
            t_strDecRef = t_strDecRef.Replace("#3#", data.num.ToString());

            t_messageStr.Append(t_strDecRef);
            t_messageStr.Append("\n");
        }

        donateRecordLab.text = "[b]"+t_messageStr.ToString();

        // With no records the builder stays empty, so the no-donation label is shown.
        noDonateLab.SetActive(t_messageStr.Length == 0);
    }

    private void ClickDonate( GameObject go)
    {
        // Needs donate authority; otherwise message 69 is shown.
        if( myInfo.Authority.donate == 0 )
        {
            GameCenter.messageMng.AddClientMsg(69);
        }
        else
        {
            donateObj.SetActive(true);
            // Reads vipRef as set by Refresh, so Refresh must have found a VIP row first. It uses
            // the same 3-plus-bonus count as Refresh.
            int maxDonateTimes = vipRef.exGuildDonateTimes + 3;
            donateTimes.text = "[b][1fff03]" + (maxDonateTimes - myInfo.DonateTime) + "/[ff1f03]" + maxDonateTimes + "[-]";
        }
    }

    private void CheckDonate( GameObject go )
    {
        GameCenter.guildMng.C2S_NoDataAsk(GuildAction.DONATERECORD);
    }

    /// <summary>
    /// Both the donate close button and the record close button use this, and it hides both panels.
    /// </summary>
    private void ClickCloseDonate(GameObject go )
    {
        if( donateObj != null )
        {
            donateObj.SetActive( false );
        }

        if( donateRecordObj != null )
        {
            donateRecordObj.SetActive( false );
        }
    }

    /// <summary>
    /// Shared comparer, created on first access, used to sort the member list.
    /// </summary>
    public class GuildMemberCompare : IComparer<GuildMemberData>
    {
        private static GuildMemberCompare instance;
        public static GuildMemberCompare Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GuildMemberCompare();
                }
                return instance;
            }
        }

        public int Compare(GuildMemberData _x, GuildMemberData _y )
        {
            if (_x != null && _y != null)
            {
                // The arguments are reversed so the order is descending. Since true compares above
                // false, online members sort first.
                int isOnCompareIndex = _y.isOnline.CompareTo(_x.isOnline);
                if (isOnCompareIndex != 0)
                {
                    return isOnCompareIndex;
                }

                // Within the same online state, a smaller memberPosition value sorts first.
                int posCompareIndex = _x.memberPosition.CompareTo(_y.memberPosition);
                if (posCompareIndex != 0)
                {
                    return posCompareIndex;
                }


                return 0;
            }
            else
            {
                // A null on either side is logged and treated as equal.
                Debug.LogError("比较数据为空，比较失败");
                return 0;
            }

        }

    }
}
