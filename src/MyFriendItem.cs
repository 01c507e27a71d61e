/*
 * Fills one row of the friends list: name, level, praise count, a head icon from player config,
 * the current scene name, online or offline greying, and the praise button. CreateNewMyFriend
 * loads the "Friend_pane/Single_friend" GUI prefab under a parent and calls the MyFriendsInfo
 * overload of FriendsSetData; a FriendsData overload applies the same rules. Praise can be sent
 * only when GameCenter.myFriendMng.MyPraiseNum is below a per-item limit of 10 and the friend is
 * online. A praise click calls C2S_RequestDelFriend with MyFriendActionType.AskForPraise.
 */
using UnityEngine;

public class MyFriendItem : MonoBehaviour
{

    public UISpriteEx icon;
    public UISpriteEx nameBase;
    public UILabel personname;
    public UILabel lv;
    public UILabel prop;
    /// <summary>
    /// Offline marker; shown together with a grey icon and name base when the entry's state flag is
    /// false.
    /// </summary>
    public GameObject unline;

    public UILabel praiseNum;
    /// <summary>
    /// Shown instead of praiseBtn when the entry's praise flag is set.
    /// </summary>
    public UILabel show;

    /// <summary>
    /// Limit that MyPraiseNum is compared against. It is set to 10 in the constructor and not
    /// changed here. Praise stays enabled while 10 minus MyPraiseNum is above zero: MyPraiseNum 9
    /// gives 1 and enables it, while 10 gives 0 and disables it.
    /// </summary>
    protected int mainplayerpraiseNum;

    public UIButton praiseBtn;
    public UISpriteEx praisePic;
    public MyFriendItem()
    {
        mainplayerpraiseNum = 10;
    }

    /// <summary>
    /// The praise flag chooses between praiseBtn and show. The state flag chooses normal or grey
    /// sprites and toggles the scene label against the offline marker.
    /// </summary>
    public void FriendsSetData(MyFriendsInfo info, UIEventListener.VoidDelegate _callback)
    {
        if (info.FriendsPraise)
        {
            if (praiseBtn != null)
            {
                praiseBtn.gameObject.SetActive(false);
            }

            if (show != null)
            {
                show.gameObject.SetActive(true);
            }

        }
        else
        {
            if (praiseBtn != null)
            {
                praiseBtn.gameObject.SetActive(true);
            }

            if (show != null)
            {
                show.gameObject.SetActive(false);
            }
        }

        if (info.FriendsState)
        {
            icon.IsGray = UISpriteEx.ColorGray.normal;
            nameBase.IsGray = UISpriteEx.ColorGray.normal;

            if (prop != null)
            {
                prop.gameObject.SetActive(true);
            }

            if (unline != null)
            {
                unline.SetActive(false);
            }
        }
        else
        {
            icon.IsGray = UISpriteEx.ColorGray.Gray;
            nameBase.IsGray = UISpriteEx.ColorGray.Gray;

            if (prop != null)
            {
                prop.gameObject.SetActive(false);
            }

            if (unline != null)
            {
                unline.SetActive(true);
            }
        }

        // The BoxCollider makes the button clickable, so disabling it blocks clicks while
        // praisePic is greyed to match; if there is no collider, neither is changed.
        BoxCollider box = praiseBtn.GetComponent<BoxCollider>(); 

        if (box != null)
        {
            // Both conditions must hold. Example: MyPraiseNum 3 with the friend online gives 10 -
            // 3 = 7 > 0, so praise is enabled; an offline friend is disabled whatever the count.
            if (mainplayerpraiseNum - GameCenter.myFriendMng.MyPraiseNum > 0 && info.FriendsState)
            {
                praisePic.IsGray = UISpriteEx.ColorGray.normal;
                box.enabled = true;
            }
            else
            {
                praisePic.IsGray = UISpriteEx.ColorGray.Gray;
                box.enabled = false;
            }
        }

        if (personname != null)
        {
            personname.text = "[b]" + info.FriendsName;
        }

        if (lv != null)
        {
            lv.text = "[b]" + info.FriendsLev.ToString();
        }

        if (praiseNum != null)
        {
            praiseNum.text = "[b]" + info.FriendsPraiseNum.ToString();
        }

        // FriendsProp selects the player config row whose head icon becomes the icon sprite; a
        // missing row only logs an error and keeps the current sprite.
        PlayerConfig con = ConfigMng.Instance.GetPlayerConfig(info.FriendsProp);
        if (con != null)
        {
            if (icon != null)
            {
                icon.spriteName = con.res_head_Icon;
            }
        }
        else
        {
            Debug.LogError("角色表中找不到id为：" + info.FriendsProp + " 的配置");
        }

        // The scene name goes into prop, the same label that is hidden for offline friends.
        SceneRef sceneData = ConfigMng.Instance.GetSceneRef(info.FriendsSceneID);
        if (sceneData != null && prop != null)
        {
            prop.text = "[b]" + sceneData.name;
        }
        // Remove-then-add keeps one registration when a row is refilled; the parameter hands this
        // entry to the shared callback.
        UIEventListener.Get(friendsObj).onClick -= _callback;
        UIEventListener.Get(friendsObj).onClick += _callback;
        UIEventListener.Get(friendsObj).parameter = info;

        // Replaced on every fill and captures this entry's FriendsID; the request is sent with
        // AskForPraise as its action type.
        UIEventListener.Get(praiseBtn.gameObject).onClick = delegate(GameObject x)
        {
            GameCenter.myFriendMng.C2S_RequestDelFriend(info.FriendsID, MyFriendActionType.AskForPraise);
        };

    }

    /// <summary>
    /// Row click target for the callback passed to FriendsSetData.
    /// </summary>
    public GameObject friendsObj;
    /// <summary>
    /// Instantiates the friend row prefab under _parent, places it at the parent's origin at unit
    /// scale, adds the component if the prefab lacks it, and fills it.
    /// </summary>
    public static MyFriendItem CreateNewMyFriend(MyFriendsInfo info, Transform _parent, UIEventListener.VoidDelegate _callback)
    {
        GameObject historyItem = null;
        Object historyprefabs = exResources.GetResource(ResourceType.GUI, "Friend_pane/Single_friend");

        historyItem = Object.Instantiate(historyprefabs) as GameObject;
        historyprefabs = null;

        historyItem.transform.parent = _parent;
        historyItem.SetActive(true);
        historyItem.transform.localPosition = Vector3.zero;
        historyItem.transform.localScale = Vector3.one;
        MyFriendItem hi = historyItem.GetComponent<MyFriendItem>();
        if (hi == null)
        {
            hi = historyItem.AddComponent<MyFriendItem>();
        }

        hi.FriendsSetData(info, _callback);

        return hi;
    }

    /// <summary>
    /// Same rules as the MyFriendsInfo overload for a FriendsData entry; the praise limit still
    /// reads GameCenter.myFriendMng.MyPraiseNum.
    /// </summary>
    public void FriendsSetData(FriendsData info, UIEventListener.VoidDelegate _callback)
    {
        if (info.friendsPraise)
        {
            if (praiseBtn != null)
            {
                praiseBtn.gameObject.SetActive(false);
            }

            if (show != null)
            {
                show.gameObject.SetActive(true);
            }

        }
        else
        {
            if (praiseBtn != null)
            {
                praiseBtn.gameObject.SetActive(true);
            }

            if (show != null)
            {
                show.gameObject.SetActive(false);
            }
        }

        if (info.friendsState)
        {
            icon.IsGray = UISpriteEx.ColorGray.normal;
            nameBase.IsGray = UISpriteEx.ColorGray.normal;

            if (prop != null)
            {
                prop.gameObject.SetActive(true);
            }

            if (unline != null)
            {
                unline.SetActive(false);
            }
        }
        else
        {
            icon.IsGray = UISpriteEx.ColorGray.Gray;
            nameBase.IsGray = UISpriteEx.ColorGray.Gray;

            if (prop != null)
            {
                prop.gameObject.SetActive(false);
            }

            if (unline != null)
            {
                unline.SetActive(true);
            }
        }

        //处理点赞部分
        BoxCollider box = praiseBtn.GetComponent<BoxCollider>();

        if (box != null)
        {
            if (mainplayerpraiseNum - GameCenter.myFriendMng.MyPraiseNum > 0 && info.friendsState)
            {
                praisePic.IsGray = UISpriteEx.ColorGray.normal;
                box.enabled = true;
            }
            else
            {
                praisePic.IsGray = UISpriteEx.ColorGray.Gray;
                box.enabled = false;
            }
        }

        if (personname != null)
        {
            personname.text = "[b]" + info.friendsName;
        }

        if (lv != null)
        {
            lv.text = "[b]" + info.friendsLev.ToString();
        }

        if (praiseNum != null)
        {
            praiseNum.text = "[b]" + info.friendsPraiseNum.ToString();
        }

        PlayerConfig playerCon = ConfigMng.Instance.GetPlayerConfig(info.friendsProp);
        if (playerCon != null)
        {
            if (icon != null)
            {
                icon.spriteName = playerCon.res_head_Icon;
            }
        }
        else
        {
            Debug.LogError("角色表中找不到id为：" + info.friendsProp + " 的配置");
        }

        SceneRef con = ConfigMng.Instance.GetSceneRef(info.friendsSceneID);
        if (con != null && prop != null)
        {
            prop.text = "[b]" + con.name;
        }

        UIEventListener.Get(friendsObj).onClick -= _callback;
        UIEventListener.Get(friendsObj).onClick += _callback;
        // Here the parameter is a FriendsData, so the callback receives whichever type this row
        // was filled from.
        UIEventListener.Get(friendsObj).parameter = info;

        // Replaced on every fill, so a reused row sends the request with this entry's friendsID.
        UIEventListener.Get(praiseBtn.gameObject).onClick = delegate(GameObject x)
        {
            //实现好友的点赞
            GameCenter.myFriendMng.C2S_RequestDelFriend(info.friendsID, MyFriendActionType.AskForPraise);
        };
    }
}
