/*
 * Drives a three-tab window for friends, enemies and blacklist, each backed by a list in
 * GameCenter.myFriendMng and shown as reusable row objects inside a UIGrid. Awake requests the
 * friend and enemy data, and HandEvent binds manager and team events so each tab's Refresh method
 * rebuilds its rows when new data arrives. Clicking a row calls a Ref callback, which stores the
 * chosen entry in fields that the team, chat and delete buttons read later. OnCheckChange switches
 * the visible tab and records curRelationType. AddFriend and DeleteResult then use curRelationType
 * to pick which request to send.
 */
using System.Collections.Generic;
using UnityEngine;
public class MyFriendsWnd : GUIBase
{
    /// <summary>
    /// Active tab, set only in OnCheckChange; AddFriend and DeleteResult switch on it to choose the
    /// list and request type.
    /// </summary>
    protected MyRelationType curRelationType;
    /// <summary>
    /// Friend rows keyed by list position. Rows are hidden and reused, never removed, so the
    /// dictionary grows to the largest list size seen.
    /// </summary>
    Dictionary<int , MyFriendItem> friendsAllItems = new Dictionary<int , MyFriendItem>();
    /// <summary>
    /// Points at the manager's own friend list once RefreshMyFriend has run; it is null before
    /// that, and AddFriend reads its Count.
    /// </summary>
    protected List<MyFriendsInfo> myFriendsList = null;
    public GameObject closeBtn = null;
    public UILabel praiseRemainderNum = null;//剩余赞数
    /// <summary>
    /// Remaining praise is shown as this total minus the manager's MyPraiseNum.
    /// </summary>
    protected int mainplayerpraiseNum = 10;//总赞数
    public UILabel myselfPraiseNum = null;//自己的赞数
    public GameObject friendObj = null;
    public UIGrid friendgrid = null;
    public GameObject enemyObj = null;
    public UIGrid enemygrid = null;
    public GameObject blackyObj = null;
    public UIGrid blackgrid = null;
    
    public UIToggle friendToggle = null;
    public UIToggle enemyToggle = null;
    public UIToggle blackToggle = null;

    //添加
    public UIInput addInput = null;//玩家名字输入框
    public UIButton addBtn = null;       
    public UIButton fastAddBtn = null;//快速添加
    //历史
    public UIButton historyBtn = null;//历史按钮
    //组队
    public UIButton teamBtn = null;//组队按钮
    public UISpriteEx teamBack = null;//组队按钮背景
    //聊天
    public UIButton chatBtn = null;//聊天按钮
    public UISpriteEx chatBack = null;//聊天按钮背景
    //传送
    public UIButton transportBtn = null;//传送按钮
    public UISpriteEx transportBack = null;//传送按钮背景
    //删除
    public UIButton delBtn = null;//删除按钮
    /// <summary>
    /// Selected friend, used by the team and chat buttons and by the FRIEND branch of DeleteResult.
    /// </summary>
    protected MyFriendsInfo myFriendsData = null;
    /// <summary>
    /// Set by every row callback in all three tabs; DeleteFriend only checks that it is non-null
    /// before asking for confirmation.
    /// </summary>
    protected MyFriendsInfo myDeleteData = null;
    /// <summary>
    /// Copy of the selected friend's FriendsState; team and chat act only when it is true and
    /// otherwise show a message.
    /// </summary>
    protected bool stateData;

    /// <summary>
    /// Enemy rows pooled by list position, on the same reuse pattern as friendsAllItems.
    /// </summary>
    Dictionary<int , MyFriendSingle> enemyAllItems = new Dictionary<int , MyFriendSingle>();
    protected MyFriendsInfo myEnemyData = null;

    /// <summary>
    /// Blacklist rows pooled by list position; blackList below points at the manager's list after
    /// the first RefreshBlackList.
    /// </summary>
    Dictionary<int , BlackListSingle> blackListItems = new Dictionary<int , BlackListSingle>();
    protected List<MyFriendsInfo> blackList = null;
    protected MyFriendsInfo blackListData = null;
    /// <summary>
    /// Puts the panels in friend-tab state before any toggle is clicked, then asks the server for
    /// friends and enemies; the replies arrive through the events bound in HandEvent.
    /// </summary>
    void Awake()
    {
        mutualExclusion = true;
        layer = GUIZLayer.NORMALWINDOW;
        if (friendObj != null)
        {
            friendObj.gameObject.SetActive(true);
        }
        if (enemyObj != null)
        {
            enemyObj.gameObject.SetActive(false);
        }
        if (blackyObj != null)
        {
            blackyObj.gameObject.SetActive(false);
        }
        GameCenter.myFriendMng.C2S_RequestFriends(MyFriendActionType.AskFriendsScene);
        GameCenter.myFriendMng.C2S_AskEnemyDate();
    }
    /// <summary>
    /// Handlers are assigned with = rather than +=, so opening again replaces them and does not
    /// stack them. The final refresh fills the friend tab from whatever data the manager already
    /// holds.
    /// </summary>
    protected override void OnOpen()
    {
        base.OnOpen();
        if (closeBtn != null)
        {
            UIEventListener.Get(closeBtn.gameObject).onClick = CloseWnd;
        }
        if (friendToggle != null)
            UIEventListener.Get(friendToggle.gameObject).onClick = OnCheckChange;
        if (enemyToggle != null)
            UIEventListener.Get(enemyToggle.gameObject).onClick = OnCheckChange;
        if (blackToggle != null)
            UIEventListener.Get(blackToggle.gameObject).onClick = OnCheckChange;
        if (addBtn != null)    //添加按钮
            UIEventListener.Get(addBtn.gameObject).onClick = AddFriend;
        if (fastAddBtn != null)//快速添加按钮
            UIEventListener.Get(fastAddBtn.gameObject).onClick = FastAddFriends;
        if (historyBtn != null)//历史按钮
            UIEventListener.Get(historyBtn.gameObject).onClick = OnClickHistoryItem;
        if (teamBtn != null)   //组队按钮
            UIEventListener.Get(teamBtn.gameObject).onClick = OnClickTeam;
        if (chatBtn != null)   //聊天按钮
            UIEventListener.Get(chatBtn.gameObject).onClick = OnClickChat;
        if (delBtn != null)    //删除按钮
            UIEventListener.Get(delBtn.gameObject).onClick = DeleteFriend;
        RefreshMyFriend();
    }
    protected override void OnClose()
    {
        base.OnClose();
    }
    #region override
    /// <summary>
    /// Friend updates run both RefreshMyFriend and displayFriend. Team changes also refresh the
    /// friend tab, because the team button state depends on who is already a teammate. The unbind
    /// branch must mirror the bind branch, or the managers would keep calling into a closed window.
    /// </summary>
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            GameCenter.myFriendMng.OnMyFriendsInfoUpdate += RefreshMyFriend;
            GameCenter.myFriendMng.OnMyFriendsInfoUpdate += displayFriend;
            GameCenter.myFriendMng.OnMyEnemyInfoUpdate += RefreshMyEnemy;
            GameCenter.teamMng.onTeammateUpdateEvent += RefreshMyFriend;
            GameCenter.myFriendMng.OnBlackListInfoUpdate += RefreshBlackList;
        }
        else
        {
            GameCenter.myFriendMng.OnMyFriendsInfoUpdate -= RefreshMyFriend;
            GameCenter.myFriendMng.OnMyFriendsInfoUpdate -= displayFriend;
            GameCenter.myFriendMng.OnMyEnemyInfoUpdate -= RefreshMyEnemy;
            GameCenter.teamMng.onTeammateUpdateEvent -= RefreshMyFriend;
            GameCenter.myFriendMng.OnBlackListInfoUpdate -= RefreshBlackList;
        }
    }
    #endregion
    #region InitDate
    /// <summary>
    /// Also releases the recommend and history windows that this window can open, so none of them
    /// stays on screen after it closes.
    /// </summary>
    private void CloseWnd(GameObject _go)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.FRIEND);
        GameCenter.uIMng.ReleaseGUI(GUIType.RECOMMENDFRIENDS);
        GameCenter.uIMng.ReleaseGUI(GUIType.HISTORYITEMS);
    }
    private void OnClickHistoryItem(GameObject _go)
    {
        GameCenter.uIMng.SwitchToUI(GUIType.HISTORYITEMS , GUIType.FRIEND);
    }
    /// <summary>
    /// Shared by all three toggles; it reads each toggle's value rather than which object sent the
    /// click. SetAllFalse first resets to friend-tab defaults: all panels hidden, team and chat
    /// enabled and normal, fast add shown. The branch for the checked toggle then shows its own
    /// panel and turns off what does not apply.
    /// </summary>
    private void OnCheckChange(GameObject _go)
    {
        if (friendObj == null || enemyObj == null || blackToggle == null)
            return;
        SetAllFalse();
        if (friendToggle.value)
        {
            curRelationType = MyRelationType.FRIEND;
            RefreshMyFriend();
            if (friendObj != null)
            {
                friendObj.gameObject.SetActive(true);
            }
        }
        else if (enemyToggle.value)
        {
            curRelationType = MyRelationType.ENEMY;
            if (enemyObj != null)
            {
                enemyObj.gameObject.SetActive(true);
            }
            // Turning off the BoxCollider stops the button from receiving clicks, and the grey
            // sprite only shows that it is off. Both enemy and blacklist tabs do this for team and
            // chat.
            BoxCollider bo = teamBtn.GetComponent<BoxCollider>();
            if (bo != null)
            {
                bo.enabled = false;
            }
            BoxCollider bo1 = chatBtn.GetComponent<BoxCollider>();
            if (bo1 != null)
            {
                bo1.enabled = false;
            }
            if (teamBack != null)
            {
                teamBack.IsGray = UISpriteEx.ColorGray.Gray;
            }
            if (chatBack != null)
            {
                chatBack.IsGray = UISpriteEx.ColorGray.Gray;
            }
            RefreshMyEnemy();  
        }
        else if (blackToggle.value)
        {
            curRelationType = MyRelationType.BLACKLIST;
            if (blackyObj != null)
            {
                blackyObj.gameObject.SetActive(true);
            }
            // The blacklist tab also hides fast add; SetAllFalse shows it again on the next tab
            // change.
            if (fastAddBtn != null)
            {
                fastAddBtn.gameObject.SetActive(false);
            }
            BoxCollider bo = teamBtn.GetComponent<BoxCollider>();
            if (bo != null)
            {
                bo.enabled = false;
            }
            BoxCollider bo1 = chatBtn.GetComponent<BoxCollider>();
            if (bo1 != null)
            {
                bo1.enabled = false;
            }
            if (teamBack != null)
            {
                teamBack.IsGray = UISpriteEx.ColorGray.Gray;
            }
            if (chatBack != null)
            {
                chatBack.IsGray = UISpriteEx.ColorGray.Gray;
            }
            RefreshBlackList();
        }
    }
    /// <summary>
    /// Undoes everything a tab branch can change, so switching tabs never leaves a disabled or grey
    /// button behind from the previous tab.
    /// </summary>
    private void SetAllFalse()
    {
        if (friendObj != null)
        {
            friendObj.gameObject.SetActive(false);
        }
        if (enemyObj != null)
        {
            enemyObj.gameObject.SetActive(false);
        }
        if (blackyObj != null)
        {
            blackyObj.gameObject.SetActive(false);
        }
        BoxCollider bo = teamBtn.GetComponent<BoxCollider>();
        if (bo != null)
        {
            bo.enabled = true;
        }
        BoxCollider bo1 = chatBtn.GetComponent<BoxCollider>();
        if (bo1 != null)
        {
            bo1.enabled = true;
        }
        if (fastAddBtn != null)
        {
            fastAddBtn.gameObject.SetActive(true);
        }
        if (teamBack != null)
        {
            teamBack.IsGray = UISpriteEx.ColorGray.normal;
        }
        if (chatBack != null)
        {
            chatBack.IsGray = UISpriteEx.ColorGray.normal;
        }
       
    }
    /// <summary>
    /// Sends an add request for the typed name, with a 50-entry limit checked against the active
    /// tab's list. For example, with 50 friends, message 80 is shown and nothing is sent. A name
    /// already in the list shows message 41 with that name and clears the box. The player's own
    /// name clears the box and returns without a request.
    /// </summary>
    private void AddFriend(GameObject _go)
    {
        if (addInput != null)
        {
            string deinput = addInput.value;
            switch (curRelationType)
            {
                case MyRelationType.FRIEND:
                    if (myFriendsList.Count < 50)
                    {
                        for (int i = 0 ; i < myFriendsList.Count ; i++)
                        {
                            if (deinput == myFriendsList[i].FriendsName)
                            {
                                GameCenter.messageMng.AddClientMsg(41 , deinput);
                                addInput.value = string.Empty;
                            }
                        }
                        if (deinput == GameCenter.mainPlayerMng.MainPlayerInfo.Name)
                        {
                            addInput.value = string.Empty;
                            return;
                        }
                        // Friends and enemies are added through a name search, and the box is
                        // cleared after the request goes out.
                        GameCenter.myFriendMng.C2S_RequestAddSearch(deinput);
                        addInput.value = string.Empty;
                    }
                    else
                    {
                        GameCenter.messageMng.AddClientMsg(80);
                    }
                    break;
                case MyRelationType.ENEMY:
                    if (myFriendsList.Count < 50)
                    {
                        for (int i = 0 ; i < myFriendsList.Count ; i++)
                        {
                            if (deinput == myFriendsList[i].FriendsName)
                            {
                                GameCenter.messageMng.AddClientMsg(41 , deinput);
                                addInput.value = string.Empty;
                            }
                        }
                        if (deinput == GameCenter.mainPlayerMng.MainPlayerInfo.Name)
                        {
                            addInput.value = string.Empty;
                            return;
                        }
                        GameCenter.myFriendMng.C2S_RequestAddSearch(deinput);
                        addInput.value = string.Empty;
                    }
                    else
                    {
                        GameCenter.messageMng.AddClientMsg(80);
                    }
                    break;
                // Blacklist uses its own list and BlackListName, and sends C2S_AddBlackListForName
                // instead of a search.
                case MyRelationType.BLACKLIST:
                    if (blackList.Count < 50)//黑名单列表最多50人
                    {
                        for (int i = 0 ; i < blackList.Count ; i++)
                        {
                            if (deinput == blackList[i].BlackListName)
                            {
                                GameCenter.messageMng.AddClientMsg(41 , deinput);
                                addInput.value = string.Empty;
                            }
                        }
                        if (deinput == GameCenter.mainPlayerMng.MainPlayerInfo.Name)
                        {
                            addInput.value = string.Empty;
                            return;
                        }
                        GameCenter.myFriendMng.C2S_AddBlackListForName(deinput);
                        addInput.value = string.Empty;
                    }
                    else
                    {
                        GameCenter.messageMng.AddClientMsg(80);
                    }
                    break;
                default:
                    break;
            }
        }
    }
    /// <summary>
    /// Requests recommended players first, then opens the recommend window, which is released again
    /// by CloseWnd.
    /// </summary>
    private void FastAddFriends(GameObject _go)
    {
        GameCenter.myFriendMng.C2S_RequestFriends(MyFriendActionType.AskForRecommend);
        GameCenter.uIMng.SwitchToUI(GUIType.RECOMMENDFRIENDS , GUIType.FRIEND);
    }
    /// <summary>
    /// Acts on the friend last chosen through RefMyFriend; with no selection the click does
    /// nothing. If the flag is true, an invite is sent and message 89 is shown; otherwise message
    /// 68 is shown.
    /// </summary>
    private void OnClickTeam(GameObject _go)
    {
        if (myFriendsData != null)
        {
            if (stateData == true)
            {
                GameCenter.teamMng.C2S_TeamInvite(myFriendsData.FriendsID);
                GameCenter.messageMng.AddClientMsg(89);
            }
            else
            {
                GameCenter.messageMng.AddClientMsg(68);
            }
        }
    }
    /// <summary>
    /// Opens a private chat addressed by the selected friend's name, or shows message 87 when the
    /// flag is false.
    /// </summary>
    private void OnClickChat(GameObject _go)
    {
        if (myFriendsData != null)
        {
            if (stateData == true)
            {
                GameCenter.chatMng.SelectChatTypeByAnotherFun(ChatInfo.Type.Private , myFriendsData.FriendsName);
            }
            else
            {
                GameCenter.messageMng.AddClientMsg(87);
            }
        }
    }
    /// <summary>
    /// Shows confirmation message 57. The first callback runs DeleteResult and the second does
    /// nothing, so cancelling leaves the entry in place.
    /// </summary>
    private void DeleteFriend(GameObject _go)
    {
        if (myDeleteData != null)
        {
            GameCenter.messageMng.AddClientMsg(57 , (object[] a) => { DeleteResult(); } , (object[] a) => { });
        }
    }
    /// <summary>
    /// Picks the id and action from the active tab: FRIEND sends FriendsID with AskForDelFriend,
    /// ENEMY sends EnemyID with AskForDelRevenge, and BLACKLIST sends BlackListID with
    /// DelBlackListForId. The enemy and blacklist branches return without a request when nothing is
    /// selected in that tab. The result is always null.
    /// </summary>
    protected MessageST.MessDel DeleteResult()
    {
        ulong curID = 0;
        MyFriendActionType myAskType = MyFriendActionType.AskForDelFriend;
        switch (curRelationType)
        {
            case MyRelationType.FRIEND:
                curID = myFriendsData.FriendsID;
                myAskType = MyFriendActionType.AskForDelFriend;
                break;
            case MyRelationType.ENEMY:
                if (myEnemyData == null)
                    return null;
                curID = myEnemyData.EnemyID;
                myAskType = MyFriendActionType.AskForDelRevenge;
                break;
            case MyRelationType.BLACKLIST:
                if (blackListData == null)
                    return null;
                curID = blackListData.BlackListID;
                myAskType = MyFriendActionType.DelBlackListForId;
                break;
            default:
                break;
        }
        GameCenter.myFriendMng.C2S_RequestDelFriend(curID , myAskType);
        return null;
    }
    #endregion
//=================================================================================================
//                                    MyFriends
//=================================================================================================
    public void RefreshMyFriend()
    {
        // Hides every pooled row, then shows one row per list entry, so rows past the current
        // count stay hidden. For example, with 5 pooled rows and a list of 3, rows 0–2 get new
        // data and are shown while rows 3–4 remain hidden.
        HideAllDate();
        if (myselfPraiseNum != null)
        {
            // "[b]" is NGUI bold markup placed before the number.
            myselfPraiseNum.text = "[b]" + GameCenter.myFriendMng.MyselfPraise.ToString();  
        }
        if (praiseRemainderNum != null)
        {
            // For example, with a total of 10 and 4 praises used, the label shows "[b]6".
            praiseRemainderNum.text = "[b]" + (mainplayerpraiseNum - GameCenter.myFriendMng.MyPraiseNum).ToString();
        }
        // Sorts the manager's list in place, so the manager's order changes too; row i then shows
        // the i-th sorted friend.
        GameCenter.myFriendMng.myFriendsList.Sort(MyFriendsComparer.Instance);
        myFriendsList = GameCenter.myFriendMng.myFriendsList;
        for (int i = 0 ; i < myFriendsList.Count ; i++)
        {
            if (!friendsAllItems.ContainsKey(i))
            {
                // New rows are created under the grid's transform with RefMyFriend as their click
                // callback; existing rows are refilled by FriendsSetData.
                MyFriendItem @sing = MyFriendItem.CreateNewMyFriend(myFriendsList[i] , friendgrid.transform , RefMyFriend);
                friendsAllItems.Add(i , @sing);
            }
            else
            {
                friendsAllItems[i].FriendsSetData(myFriendsList[i] , RefMyFriend);
                friendsAllItems[i].gameObject.SetActive(true);
            }
        }
        // Sends a click to the first row so a friend is selected and the team button state is set.
        // The Count check avoids reading key 0 when no row exists, and DontRequireReceiver avoids
        // an error if nothing handles OnClick.
        if (myFriendsList.Count != 0)
            friendsAllItems[0].SendMessage("OnClick" , friendsAllItems[0].friendsObj , SendMessageOptions.DontRequireReceiver);
        if (friendgrid != null)
        {
            // Reposition is called after rows are shown or hidden, so the grid lays out only the
            // active rows.
            friendgrid.Reposition();
        }
        if (GameCenter.myFriendMng.FriendOperationState == 2)
        {
            GameCenter.messageMng.AddClientMsg(91);
        }
    }

    /// <summary>
    /// Row click callback; the row's listener parameter holds its MyFriendsInfo. A friend who is
    /// already a teammate cannot be invited, so the team button is disabled and greyed; otherwise
    /// it is enabled again. The entry is then stored for the team, chat and delete handlers.
    /// </summary>
    public void RefMyFriend(GameObject go)
    {
        MyFriendsInfo @param = UIEventListener.Get(go).parameter as MyFriendsInfo;
        if (GameCenter.teamMng.TeammatesDic.ContainsKey(@param.FriendsID))//找出玩家有一个队伍成员是自己的好友
        {
            BoxCollider teambo = teamBtn.GetComponent<BoxCollider>();
            if (teambo != null)
            {
                teambo.enabled = false;
            }
            teamBack.IsGray = UISpriteEx.ColorGray.Gray;
        }
        else
        {
            BoxCollider teambo1 = teamBtn.GetComponent<BoxCollider>();
            if (teambo1 != null)
            {
                teambo1.enabled = true;
            }
            teamBack.IsGray = UISpriteEx.ColorGray.normal;
        }
        myFriendsData = @param;
        myDeleteData = @param;
        stateData = @param.FriendsState;
    }
    /// <summary>
    /// Only hides the rows, so RefreshMyFriend can reuse their objects.
    /// </summary>
    private void HideAllDate()
    {
        foreach ( KeyValuePair<int, MyFriendItem> item in friendsAllItems)
        {
            item.Value.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// When the manager's FriendOperationState is 1, this turns the friend toggle on and the enemy
    /// toggle off. It then sends OnClick to the friend toggle so OnCheckChange runs as if clicked,
    /// which switches panels and refreshes the friend rows.
    /// </summary>
    private void displayFriend()
    {
        if (GameCenter.myFriendMng.FriendOperationState == 1)
        {
            friendToggle.value = true;
            enemyToggle.value = false;
            friendToggle.SendMessage("OnClick" , friendToggle , SendMessageOptions.DontRequireReceiver);
        }
    }
    //=================================================================================================
    //                                MyEnemies
    //=================================================================================================
   
    public void RefreshMyEnemy()
    {
        // Same reuse pattern as RefreshMyFriend, with MyFriendSingle rows sorted in place by
        // MyEnemyComparer. It updates the player's own praise label but not the remaining count.
        HideAllMyEnemDate();
        if (myselfPraiseNum != null)
        {
            myselfPraiseNum.text = "[b]" + GameCenter.myFriendMng.MyselfPraise.ToString();
        }
        GameCenter.myFriendMng.myEnemyList.Sort(MyEnemyComparer.Instance);
        List<MyFriendsInfo> List_lmsMyEnemies = GameCenter.myFriendMng.myEnemyList;
        for ( int i = 0; i < List_lmsMyEnemies.Count; i++ )
        {
            if (!enemyAllItems.ContainsKey(i))
            {
                MyFriendSingle @sing = MyFriendSingle.CreateNewEnemy(List_lmsMyEnemies[i], enemygrid.transform, RefMyEnemy);
                enemyAllItems.Add(i, @sing);
            }
            else
            {
                enemyAllItems[i].EnemySetData(List_lmsMyEnemies[i], RefMyEnemy);
                enemyAllItems[i].gameObject.SetActive(true);
            }
            // Selects the first enemy row. With an empty list the loop body never runs, so no
            // click is sent.
            enemyAllItems[0].SendMessage("OnClick", enemyAllItems[0].friendsObj, SendMessageOptions.DontRequireReceiver);
        }
        if (enemygrid != null)
        {
            enemygrid.Reposition();
        }
    }

    /// <summary>
    /// Stores the selection for DeleteResult and DeleteFriend only; team and chat are disabled
    /// while the enemy tab is active.
    /// </summary>
    public void RefMyEnemy(GameObject go)
    {
        MyFriendsInfo @param = UIEventListener.Get(go).parameter as MyFriendsInfo;
        myEnemyData = @param;
        myDeleteData = @param;
    }
    /// <summary>
    /// Hides enemy rows without destroying them, so their objects can be reused.
    /// </summary>
    private void HideAllMyEnemDate()
    {
        foreach ( KeyValuePair<int, MyFriendSingle> time in enemyAllItems)
        {
            time.Value.gameObject.SetActive(false);
        }
    }
    //=================================================================================================
    //BlackList
    //=================================================================================================
    public void RefreshBlackList()
    {
        // Blacklist rows follow the manager's order, which is not sorted here, and otherwise reuse
        // rows the same way as the friend and enemy tabs.
        HideBlackListDate();
        if (myselfPraiseNum != null)
        {
            myselfPraiseNum.text = "[b]" + GameCenter.myFriendMng.MyselfPraise.ToString();
        }
        blackList = GameCenter.myFriendMng.blackList;
        for (int i = 0 ; i < blackList.Count ; i++)
        {
            if (!blackListItems.ContainsKey(i))
            {
                BlackListSingle @sing = BlackListSingle.CreateNewBlackList(blackList[i] , blackgrid.transform , RefBlackList);
                blackListItems.Add(i , @sing);
            }
            else
            {
                blackListItems[i].BlackListSetData(blackList[i] , RefBlackList);
                blackListItems[i].gameObject.SetActive(true);
            }
            // Selects the first blacklist row so a delete has a target. An empty list never
            // reaches this line.
            blackListItems[0].SendMessage("OnClick" , blackListItems[0].blackListObj , SendMessageOptions.DontRequireReceiver);
        }
        if (blackgrid != null)
        {
            blackgrid.Reposition();
        }
    }

    /// <summary>
    /// The cast gives null if the row's parameter is not a MyFriendsInfo, and DeleteResult then
    /// returns without a request in the blacklist tab.
    /// </summary>
    public void RefBlackList(GameObject go)
    {
        blackListData = UIEventListener.Get(go).parameter as MyFriendsInfo;
        myDeleteData = blackListData;
    }
    /// <summary>
    /// Hides blacklist rows but keeps them in the pool for the next refresh.
    /// </summary>
    private void HideBlackListDate()
    {
        foreach ( KeyValuePair<int, BlackListSingle> time in blackListItems)
        {
            time.Value.gameObject.SetActive(false);
        }
    }
}
