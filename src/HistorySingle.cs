/*
 * Fills one row of a friends-panel history list: a name and time label, an add-friend button, a
 * praise button, and markers for "already added", "already praised" and enemy. Each
 * CreateNewHistory loads the "Friend_pane/Single_historyBar" GUI prefab under a parent, resets its
 * local transform and passes the row to the matching HistorySetData overload. The MyFriendsInfo
 * overload checks GameCenter.myFriendMng and wires a row click callback. The HistoryData overload
 * checks GameCenter.newMyFriendMng for friendship, praise and online status, while its button
 * handlers still send requests through GameCenter.myFriendMng. Both overloads choose which widgets
 * are visible from two inputs: friendship first, then the entry's HistoryState.
 */
using UnityEngine;

public class HistorySingle : MonoBehaviour {

    public UILabel time;
    public UILabel personName;

    public UIButton addBtn;
    /// <summary>
    /// Shown in place of addBtn when the named person is already a friend; every HistorySetData
    /// call hides it first and shows it again only on the friend branch.
    /// </summary>
    public UILabel  hasAdd;

    public GameObject addObj;
    public GameObject addLab;

    public UIButton praiseBtn;
    public GameObject praiseLab;
    /// <summary>
    /// Shown instead of praiseBtn once the friend manager reports the name as already praised.
    /// </summary>
    public GameObject hasPraise;

    public GameObject enemyObj;

    /// <summary>
    /// Whole-row click target; only the MyFriendsInfo overload attaches a callback to it.
    /// </summary>
    public GameObject historyObj;


    /// <summary>
    /// Empty; the component comes from the prefab or AddComponent, and the row's content is set in
    /// HistorySetData.
    /// </summary>
    public HistorySingle()
    {

    }
    
    /// <summary>
    /// Rebuilds the row's visibility for one MyFriendsInfo entry, so a reused row can be filled
    /// again. The three HistoryState values are handled by separate if blocks. For any other state,
    /// add and praise widgets keep whatever earlier calls left, except hasAdd and enemyObj, which
    /// are reset on every path.
    /// </summary>
    public void HistorySetData(MyFriendsInfo info,UIEventListener.VoidDelegate _callback)
    {
        if (personName != null)
        {
            // The [b] prefix is NGUI label markup that renders the text bold.
            personName.text = "[b]" + info.HistoryName;
        }

        if (time != null)
        {
            time.text = "[b]" + info.HistoryTime;
        }
        // Removing before adding keeps the callback registered once when the same row is filled
        // again; without the removal each refill would stack another handler and one click would
        // fire it several times.
        UIEventListener.Get(historyObj).onClick -= _callback;
        UIEventListener.Get(historyObj).onClick += _callback;
        // The listener parameter carries the entry, so a callback shared by all rows can tell
        // which one was clicked.
        UIEventListener.Get(historyObj).parameter = info;

        if (hasAdd != null)
        {
            hasAdd.gameObject.SetActive(false);
        }

        // Friend branch: the add button gives way to the hasAdd label, and the enemy marker starts
        // hidden before the state blocks run.
        if (GameCenter.myFriendMng.CheckPlayerIsMyFriends(info.HistoryName))
        {
            if (addBtn != null)
            {
                addBtn.gameObject.SetActive(false);
            }

            if (hasAdd != null)
            {
                hasAdd.gameObject.SetActive(true);
            }

            if (enemyObj != null) { enemyObj.gameObject.SetActive(false); }

            // In this state hasPraise is not touched, so it keeps its earlier visibility.
            if (info.HistoryState == HistoryState.AddFriends)
            {
                if (addObj != null) { addObj.gameObject.SetActive(true); } 
                if (addLab != null) { addLab.gameObject.SetActive(true); }

                if (praiseBtn != null) { praiseBtn.gameObject.SetActive(false); }
                if (praiseLab != null) { praiseLab.gameObject.SetActive(false); }
                
            }
            if (info.HistoryState == HistoryState.Praise)
            {
                if (addObj != null) { addObj.gameObject.SetActive(true); }
                if (addLab != null) { addLab.gameObject.SetActive(false); }
                
                if (praiseLab != null) { praiseLab.gameObject.SetActive(true); }

                // Exactly one of praiseBtn and hasPraise ends up active, chosen by whether this
                // name was already praised.
                if (GameCenter.myFriendMng.CheckPlayerIsPraiseByName(info.HistoryName))
                {
                    if (praiseBtn != null) { praiseBtn.gameObject.SetActive(false); }

                    if (hasPraise != null)
                    {
                        hasPraise.gameObject.SetActive(true); 
                    }
                }
                else
                {
                    if (praiseBtn != null) { praiseBtn.gameObject.SetActive(true); }

                    if (hasPraise != null)
                    {
                        hasPraise.gameObject.SetActive(false); 
                    }
                }

               
            }
            // An enemy entry hides the whole add group and shows the enemy marker; praise widgets
            // are left as they were.
            if (info.HistoryState == HistoryState.Enemy)
            {
                if (addObj != null) { addObj.gameObject.SetActive(false); }
                if (enemyObj != null) { enemyObj.gameObject.SetActive(true); }   
            }

           
        }
        else       
        {
            // Not a friend: addBtn is shown for AddFriends and Praise entries, and praise is never
            // offered, so praiseBtn and hasPraise are hidden in both.
            if (enemyObj != null) { enemyObj.gameObject.SetActive(false); }

            if (info.HistoryState == HistoryState.AddFriends)
            {
                if (addObj != null) { addObj.gameObject.SetActive(true); }
                if (addLab != null) { addLab.gameObject.SetActive(true); }
                if (addBtn != null) { addBtn.gameObject.SetActive(true); }

                if (praiseBtn != null) { praiseBtn.gameObject.SetActive(false); }
                if (praiseLab != null) { praiseLab.gameObject.SetActive(false); }
                if (hasPraise != null) { hasPraise.gameObject.SetActive(false); }
            }
            if (info.HistoryState == HistoryState.Praise)
            {
                if (addObj != null) { addObj.gameObject.SetActive(true); }
                if (addLab != null) { addLab.gameObject.SetActive(false); }
                if (addBtn != null) { addBtn.gameObject.SetActive(true); }

                if (praiseBtn != null) { praiseBtn.gameObject.SetActive(false); }
                if (praiseLab != null) { praiseLab.gameObject.SetActive(false); }
                if (hasPraise != null) { hasPraise.gameObject.SetActive(false); }                
            }
            if (info.HistoryState == HistoryState.Enemy)
            {
                if (addObj != null) { addObj.gameObject.SetActive(false); }
                if (enemyObj != null) { enemyObj.gameObject.SetActive(true); }
            }
           
        }

        // Assigning with = replaces any handler from an earlier fill, so the button sends the add
        // request for the name captured from this call's info.
        UIEventListener.Get(addBtn.gameObject).onClick = delegate(GameObject x)
        {
            {
                //在此处控制添加时的name传进去is。
                GameCenter.myFriendMng.C2S_RequestAddSearch(info.HistoryName);

            }     
        };

        UIEventListener.Get(praiseBtn.gameObject).onClick = delegate(GameObject x)
        {
        };
    	    
    }

    /// <summary>
    /// Creates a fresh row under _parent, fills it and returns its component; it falls back to
    /// AddComponent when the prefab carries no HistorySingle.
    /// </summary>
    public static HistorySingle CreateNewHistory(MyFriendsInfo info, Transform _parent, UIEventListener.VoidDelegate _callback)
    {
        GameObject historyItem = null;
        Object historyprefabs = exResources.GetResource(ResourceType.GUI, "Friend_pane/Single_historyBar");

        historyItem = Object.Instantiate(historyprefabs) as GameObject;
        historyprefabs = null;

        // Assigning parent keeps the world transform, so local position and scale are reset
        // afterwards to place the row at the parent's origin at unit scale.
        historyItem.transform.parent = _parent;
        historyItem.SetActive(true);
        historyItem.transform.localPosition = Vector3.zero;
        historyItem.transform.localScale = Vector3.one;
        HistorySingle heSin = historyItem.GetComponent<HistorySingle>();
        if (heSin == null)
        {
            heSin = historyItem.AddComponent<HistorySingle>();
        }

        heSin.HistorySetData(info, _callback);

        return heSin;
    }
    
    /// <summary>
    /// Same layout rules as the MyFriendsInfo overload, with three differences: no row click
    /// callback is attached, friends in the AddFriends state also get a praise choice, and a
    /// non-friend's Praise entry keeps praiseLab visible.
    /// </summary>
    public void HistorySetData(HistoryData info)
    {
        if (personName != null)
        {
            personName.text = "[b]" + info.historyName;
        }

        if (time != null)
        {
            time.text = "[b]" + info.historyTime;
        }

        if (hasAdd != null)
        {
            hasAdd.gameObject.SetActive(false);
        }

        if (GameCenter.newMyFriendMng.CheckPlayerIsMyFriends(info.historyName))
        {
            if (addBtn != null)
            {
                addBtn.gameObject.SetActive(false);
            }

            if (hasAdd != null)
            {
                hasAdd.gameObject.SetActive(true);
            }

            if (enemyObj != null) { enemyObj.gameObject.SetActive(false); }

            if (info.historyState == HistoryState.AddFriends)
            {
                if (addObj != null) { addObj.gameObject.SetActive(true); }
                if (addLab != null) { addLab.gameObject.SetActive(true); }
                // Only the praise label is hidden; the praise button or the already-praised marker
                // is still picked below.
                if (praiseLab != null) { praiseLab.gameObject.SetActive(false); }

                //这个时候添加点赞的功能
                if (GameCenter.newMyFriendMng.CheckPlayerIsPraiseByName(info.historyName))
                {
                    //如果已经点赞了
                    if (praiseBtn != null) { praiseBtn.gameObject.SetActive(false); }
                    if (hasPraise != null) { hasPraise.gameObject.SetActive(true); }
                }
                else
                {
                    if (praiseBtn != null) { praiseBtn.gameObject.SetActive(true);  }
                    if (hasPraise != null) { hasPraise.gameObject.SetActive(false); }
                }                
            }
            // Friend with a Praise entry: already praised shows hasPraise; otherwise the button is
            // offered only while the friend is online. Example: a friend who is not yet praised
            // and is offline ends with praiseBtn and hasPraise both hidden, leaving praiseLab and
            // addObj visible.
            if (info.historyState == HistoryState.Praise)
            {
                if (addObj != null) { addObj.gameObject.SetActive(true); }
                if (addLab != null) { addLab.gameObject.SetActive(false); }
                if (praiseLab != null) { praiseLab.gameObject.SetActive(true); }
                //添加已经被点赞的处理
                if (GameCenter.newMyFriendMng.CheckPlayerIsPraiseByName(info.historyName))
                {
                    if (praiseBtn != null) { praiseBtn.gameObject.SetActive(false); }
                    if (hasPraise != null) { hasPraise.gameObject.SetActive(true); }
                }
                else if (GameCenter.newMyFriendMng.CheckPlayerIsOnlineByName(info.historyName) == true)
                {                   
                    if (praiseBtn != null) { praiseBtn.gameObject.SetActive(true); }
                    if (hasPraise != null) { hasPraise.gameObject.SetActive(false); }
                }
                else
                {
                    if (praiseBtn != null) { praiseBtn.gameObject.SetActive(false); }
                    if (hasPraise != null) { hasPraise.gameObject.SetActive(false); } 
                }
            }
            if (info.historyState == HistoryState.Enemy)
            {
                if (addObj != null) { addObj.gameObject.SetActive(false); }
                if (enemyObj != null) { enemyObj.gameObject.SetActive(true); }
            }
        }
        else
        {
            if (enemyObj != null) { enemyObj.gameObject.SetActive(false); }

            if (info.historyState == HistoryState.AddFriends)
            {
                if (addObj != null) { addObj.gameObject.SetActive(true); }
                if (addLab != null) { addLab.gameObject.SetActive(true); }
                if (addBtn != null) { addBtn.gameObject.SetActive(true); }

                if (praiseBtn != null) { praiseBtn.gameObject.SetActive(false); }
                if (praiseLab != null) { praiseLab.gameObject.SetActive(false); }
                if (hasPraise != null) { hasPraise.gameObject.SetActive(false); }
            }
            if (info.historyState == HistoryState.Praise)
            {
                if (addObj != null) { addObj.gameObject.SetActive(true); }
                if (addLab != null) { addLab.gameObject.SetActive(false);  }
                if (addBtn != null) { addBtn.gameObject.SetActive(true); }

                if (praiseBtn != null) { praiseBtn.gameObject.SetActive(false); }
                // Unlike the MyFriendsInfo overload, praiseLab stays visible here while praiseBtn
                // stays hidden.
                if (praiseLab != null) { praiseLab.gameObject.SetActive(true); }
                if (hasPraise != null) { hasPraise.gameObject.SetActive(false); }
            }
            if (info.historyState == HistoryState.Enemy)
            {
                if (addObj != null) { addObj.gameObject.SetActive(false); }
                if (enemyObj != null) { enemyObj.gameObject.SetActive(true); }
            }
           
        }

        // The request still goes through myFriendMng, although the checks above use
        // newMyFriendMng.
        UIEventListener.Get(addBtn.gameObject).onClick = delegate(GameObject x)
        {
                //在此处控制添加时的name传进去is。
            GameCenter.myFriendMng.C2S_RequestAddSearch(info.historyName);
           
        };

        // Replaces any earlier handler, so a reused row sends the praise request for its latest
        // entry's name.
        UIEventListener.Get(praiseBtn.gameObject).onClick = delegate(GameObject x)
        {
            //实现此部分的点赞处理
            GameCenter.myFriendMng.C2S_AskNamePraise(info.historyName);
        };
        
    }

    /// <summary>
    /// Same creation steps as the other CreateNewHistory, but it fills the row from HistoryData and
    /// takes no click callback.
    /// </summary>
    public static HistorySingle CreateNewHistory(HistoryData info, Transform _parent)
    {
        GameObject historyItem = null;
        Object historyprefabs = exResources.GetResource(ResourceType.GUI, "Friend_pane/Single_historyBar");

        historyItem = Object.Instantiate(historyprefabs) as GameObject;
        historyprefabs = null;

        historyItem.transform.parent = _parent;
        historyItem.SetActive(true);
        historyItem.transform.localPosition = Vector3.zero;
        historyItem.transform.localScale = Vector3.one;
        HistorySingle heSin = historyItem.GetComponent<HistorySingle>();
        if (heSin == null)
        {
            heSin = historyItem.AddComponent<HistorySingle>();
        }

        heSin.HistorySetData(info);

        return heSin;
    }   
}
