/*
 * Fills one blacklist row with a player's name, level and head icon, and wires the row's click
 * target. The two overloads do the same steps for two different data types. CreateNewBlackList
 * loads the row prefab, parents it and fills it through the MyFriendsInfo overload. The clicked
 * row's data object is stored in the listener's parameter field, so a shared callback can tell
 * which row was clicked.
 */
using UnityEngine;

public class BlackListSingle : MonoBehaviour {

    public UISpriteEx icon;//人物头像

    public UILabel playerName;//人物姓名

    public UILabel lv;//角色等级

    public GameObject blackListObj;//黑名单

    /// <summary>
    /// Name and level labels are optional and are written in bold. The icon comes from the player
    /// config looked up by BlackListProp. A missing config only logs an error and leaves the icon's
    /// previous sprite in place.
    /// </summary>
    public void BlackListSetData(MyFriendsInfo info, UIEventListener.VoidDelegate _callback)
    {
        if (playerName != null)
        {
            playerName.text = "[b]" + info.BlackListName;
        }

        if (lv != null)
        {
            lv.text = "[b]" + info.BlackListLev.ToString();
        }

        PlayerConfig playerInfo = ConfigMng.Instance.GetPlayerConfig(info.BlackListProp);

        if (playerInfo != null)
        {
            if (icon != null)
            {
                icon.spriteName = playerInfo.res_head_Icon;
            }
        }
        else
        {
            Debug.LogError("角色表中找不到id为：" + info.BlackListProp + " 的配置");
        }

        // Removing before adding keeps a reused row from firing the same callback twice when it is
        // filled again.
        UIEventListener.Get(blackListObj).onClick -= _callback;
        UIEventListener.Get(blackListObj).onClick += _callback;
        // Overwritten on every call, so the data from the latest fill is what the click handler
        // receives.
        UIEventListener.Get(blackListObj).parameter = info;

    }

    /// <summary>
    /// 重载
    /// </summary>
    /// <param name="info"></param>
    /// <param name="_callback"></param>
    public void BlackListSetData(BlacklistData info, UIEventListener.VoidDelegate _callback)
    {
        // Same steps as the other overload, reading the lower-case fields of BlacklistData.
        if (playerName != null)
        {
            playerName.text = "[b]" + info.blackListName;
        }

        if (lv != null)
        {
            lv.text = "[b]" + info.blackListLev.ToString();
        }

        PlayerConfig playerInfo = ConfigMng.Instance.GetPlayerConfig(info.blackListProp);

        if (playerInfo != null)
        {
            if (icon != null)
            {
                icon.spriteName = playerInfo.res_head_Icon;
            }
        }
        else
        {
            Debug.LogError("角色表中找不到id为：" + info.blackListProp + " 的配置");
        }

        UIEventListener.Get(blackListObj).onClick -= _callback;
        UIEventListener.Get(blackListObj).onClick += _callback;
        UIEventListener.Get(blackListObj).parameter = info;

    }

    /// <summary>
    /// Resets local position and scale after reparenting, so the row sits at the parent's origin at
    /// unit size. It adds the component when the prefab lacks one, then fills the new row through
    /// the MyFriendsInfo overload.
    /// </summary>
    public static BlackListSingle CreateNewBlackList(MyFriendsInfo info, Transform _parent, UIEventListener.VoidDelegate _callback)
    {
        GameObject newBlackList = null;
        UnityEngine.Object Obj = exResources.GetResource(ResourceType.GUI, "Friend_pane/Single_Blacklist");
        newBlackList = Object.Instantiate(Obj) as GameObject;
        newBlackList.transform.parent = _parent;
        newBlackList.SetActive(true);
        Obj = null;
        newBlackList.transform.localPosition = Vector3.zero;
        newBlackList.transform.localScale = Vector3.one;

        BlackListSingle single = newBlackList.GetComponent<BlackListSingle>();

        if(single == null)
        {
            single = newBlackList.AddComponent<BlackListSingle>();
        }

        single.BlackListSetData(info, _callback);

        return single;
    }
}
