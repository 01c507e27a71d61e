/*
 * Fills one row of the guild member list from a GuildMemberData and passes clicks on the row to a
 * callback supplied by the caller. The row shows name, level, donation and a rank marker, plus
 * either an online marker or the time since the member was last seen. CreateNew instantiates the
 * row prefab under a parent. SetDate can run again on the same row because SetAllFalse first hides
 * every marker.
 */
using System;
using System.Diagnostics;
using LitJson;
using Debug = UnityEngine.Debug;
using UnityEngine;

/// <summary>
/// å…¬ä¼šæˆå‘˜ä¿¡æ¯æ¡
/// </summary>
public class GuildMemberItem : MonoBehaviour
{
    #region Inspector Bindings
    public UILabel memberName;
    public UILabel memberLv;
    public UILabel memberDonate;

    public UILabel hoursLab;
    public UILabel daysLab;

    public GameObject onlineObj;
    public GameObject hoursObj;
    public GameObject daysObj;

    public GameObject chairmanObj;
    public GameObject ViceChairmanObj;
    public GameObject eldersObj;
    public GameObject normalMemberObj;
    public UIToggle memberTog;

    public GameObject clickClose;

    #endregion
    /// <summary>
    /// è®¾ç½®ä¿¡æ¯
    /// </summary>
    public void SetDate(GuildMemberData data, Action<GuildMemberData> _callback)
    {
        SetAllFalse();
        // The row's collider is disabled for the local player's own entry, so that row can't be
        // clicked.
        memberTog.GetComponent<BoxCollider>().enabled = data.memberID != GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID;
        memberName.text = "[b]" + data.memberName;
        memberLv.text = "[b]" + data.memberLv.ToString();
        switch (data.memberPosition)
        {
            case GuildMemPosition.MEMBER:
                normalMemberObj.SetActive(true);
                break;
            case GuildMemPosition.ELDER:
                eldersObj.SetActive(true);
                break;
            case GuildMemPosition.VICECHAIRMAN:
                ViceChairmanObj.SetActive(true);
                break;
            case GuildMemPosition.CHAIRMAN:
                chairmanObj.SetActive(true);
                break;
            default:
                break;
        }
        memberDonate.text = "[b]" + data.donate.ToString();
        if (data.isOnline)
        {
            onlineObj.SetActive(true);
        }
        else
        {
            // For an offline member, LastTime gives whole hours since recentTime. Under a day the
            // row shows hours, with 0 raised to 1. Otherwise it shows whole days by integer
            // division, e.g. 50 hours gives 50 / 24 = 2 days.
            int hours = LastTime(data.recentTime);
            if (hours < 24)
            {
                if (hours <= 0)
                    hours = 1;
                hoursObj.SetActive(true);
                hoursLab.text = "[b]" + hours.ToString();
            }
            else
            {
                daysObj.SetActive(true);
                daysLab.text = "[b]" + Mathf.FloorToInt((hours / 24)).ToString();
            }
        }

        // Assigning onClick, rather than adding to it, replaces any handler left by an earlier
        // SetDate on this row.
        UIEventListener.Get(this.memberTog.gameObject).onClick = (obj) =>
        {
            if (_callback != null)
            {
                _callback(data);
            }
            return;
        };
    }

    public void SetCloseObj()
    {
        clickClose.SetActive(true);
    }

    /// <summary>
    /// åˆ°ç°åœ¨ä¸ºæ­¢çš„æ—¶é—´
    /// </summary>
    protected int LastTime(int _time)
    {
        // Treats _time as seconds since the 1970 epoch, with the epoch shifted into the local time
        // zone. Seconds times 10,000,000 gives ticks, and the multiplication is done in long so
        // large values don't overflow int. TotalHours is truncated toward zero, e.g. 90 minutes
        // ago gives 1.
        DateTime _start = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        long _long = _start.Ticks + _time * 10000000L;
        DateTime _CHN = new DateTime(_long);
        TimeSpan span = DateTime.Now.Subtract(_CHN);
        return (int)span.TotalHours;
    }

    /// <summary>
    /// åˆ›å»ºä¸€ä¸ªæˆå‘˜æ¡ç›®
    /// </summary>
    public static GuildMemberItem CreateNew(Transform _parent)
    {
        GameObject itemObj = null;
        // Loads the row prefab and instantiates it under _parent with zero local position and unit
        // scale. The component is added if the prefab has none.
        UnityEngine.Object p = exResources.GetResource(ResourceType.GUI, "Society/Single_sociality(t)");
        itemObj = GameObject.Instantiate(p) as GameObject;
        itemObj.transform.parent = _parent;
        itemObj.transform.localPosition = Vector3.zero;
        itemObj.transform.localScale = Vector3.one;
        itemObj.SetActive(true);
        p = null;
        GuildMemberItem component = itemObj.GetComponent<GuildMemberItem>();
        if (component == null)
            component = itemObj.AddComponent<GuildMemberItem>();
        return component;
    }

    /// <summary>
    /// é¢„åˆ¶ä½“å…ˆé»˜è®¤æŠŠpositionç­‰åˆ°falseï¼Œåœ¨è®¾ç½®çš„æ—¶å€™åˆåˆ¤æ–­
    /// </summary>
    private void SetAllFalse()
    {
        onlineObj.SetActive(false);
        hoursObj.SetActive(false);
        daysObj.SetActive(false);
        normalMemberObj.SetActive(false);
        chairmanObj.SetActive(false);
        ViceChairmanObj.SetActive(false);
        eldersObj.SetActive(false);
    }
}
