/*
 * Displays one check-in day cell. Assigning Day looks the day up in the manager's shared
 * checkInfoDic and fills the icon, labels and state markers. While the cell is enabled it listens
 * to CheckRewardEvent, which refills it and then toggles the GameObject off and on. The dictionary
 * is cached in Awake, so Day must be assigned only after Awake has run.
 */
using UnityEngine;
using System.Collections.Generic;

public class DailyCheckItemUI : MonoBehaviour
{
    public ItemUI itmeui;
    public UISprite gotSprite;
    public GameObject curCanGetObj;
    public GameObject vipObj;
    public UILabel vipLevel;
    public UIToggle toggle;
    public UILabel dayLabel;
    public GameObject beyondCheckDayObj;
    protected int day;
    protected Dictionary<int, DailyCheckInfo> dic;
    protected DailyCheckInfo curInfo;

    public int Day
    {
        set
        {
            this.day = value;
            FillInfo();
        }
    }

    void Awake()
    {
        dic = GameCenter.dailyActivityMng.checkInfoDic;
    }

    void OnEnable()
    {
        GameCenter.dailyActivityMng.CheckRewardEvent += FillItemInfo;
        // Multicast delegates run in subscription order, so the data is refilled before Set
        // re-activates the object.
        GameCenter.dailyActivityMng.CheckRewardEvent += Set;
    }

    void OnDisable()
    {
        GameCenter.dailyActivityMng.CheckRewardEvent -= FillItemInfo;
        GameCenter.dailyActivityMng.CheckRewardEvent -= Set;
    }

    /// <summary>
    /// Only a Day assignment updates the toggle; CheckRewardEvent refreshes the item widgets but
    /// leaves the toggle value alone.
    /// </summary>
    void FillInfo()
    {
        FillItemInfo();
        if (null != toggle)
        {
            if (null != curInfo)
            {
                toggle.value = curInfo.CheckFlag == (int)DailyCheckInfo.CheckFlagType.CanGet;
            }
            else
            {
                Debug.LogError("当前的数据为Null");
            }
        }
        
    }

    void FillItemInfo()
    {
        DailyCheckInfo data = null;
        // A missing day logs and returns, so curInfo keeps whatever day was filled before.
        if (dic.ContainsKey(day))
        {
            data = dic[day];
        }
        if (null == data)
        {
            Debug.LogError("当前的数据为Null");
            return;
        }
        curInfo = data;

        if (beyondCheckDayObj != null)
        {
            beyondCheckDayObj.SetActive(data.CheckFlag == (int)DailyCheckInfo.CheckFlagType.MissGetDay);
        }

        if (dayLabel != null)
        {
            dayLabel.text = day.ToString();
            dayLabel.supportEncoding = false;
        }

        // RewardList builds a new one-item list on each access, so this line builds two.
        if (curInfo.RewardList.Count > 0 && null != itmeui)
        {
            itmeui.FillInfo(curInfo.RewardList[0]);
        }
        if (gotSprite != null)
        {
            gotSprite.gameObject.SetActive(data.CheckFlag == (int)DailyCheckInfo.CheckFlagType.AlreadyGot);
        }
        if (vipObj != null)
        {
            vipObj.SetActive(data.VipLev > 0);
        }
        if (vipLevel != null)
        {
            vipLevel.text = data.VipLev.ToString();
        }
        if (curCanGetObj != null)
        {
            curCanGetObj.SetActive(data.CheckFlag == (int)DailyCheckInfo.CheckFlagType.CanGet);
        }
    }

    /// <summary>
    /// SetActive(false) then true runs OnDisable and OnEnable, which removes and re-adds both
    /// handlers. The event call already under way still finishes, because C# delegate lists are
    /// immutable.
    /// </summary>
    void Set()
    {
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
            this.gameObject.SetActive(true);
        }
    }
}
