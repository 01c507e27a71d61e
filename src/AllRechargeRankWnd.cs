/*
 * Shows the all-server recharge ranking activity: its dates, its description, the player's own
 * diamonds and rank, and one row per ranked entry. Opening the window starts a coroutine that asks
 * a rank web service for the player's own standing, writes RowRanking, UserId and ChargeMoney into
 * gmActivityMng, and then calls Refresh. Refresh reads only gmActivityMng, so the labels show
 * whatever values the request left there, or the earlier values if the request failed. Row widgets
 * are kept in allItems by list position and reused across refreshes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;

public class AllRechargeRankWnd : GUIBase
{
    //充值按钮
    public GameObject chargeBtn;

    public UIGrid grid;

    //实例化铭文
    public AllRechargeRankUI prefab;


    //活动日期
    public UILabel dayTimeLab;

    //活动时间
    public UILabel timeLab;

    //活动描述
    public UILabel desLab;

    //我得充值钻石
    public UILabel myMoney;

    //我的排名
    public UILabel myRank;

    //还未充值提示
    public GameObject noMyrank;

    //界面铭文
    private Dictionary<int, AllRechargeRankUI> allItems = new Dictionary<int, AllRechargeRankUI>();

    //所有人
    protected List<AllRechargeRankData> allChargeRankList = new List<AllRechargeRankData>();                                               

    void Awake()
    {
        layer = GUIZLayer.TOPWINDOW;

        mutualExclusion = true;

        if (chargeBtn != null)
        {
            UIEventListener.Get(chargeBtn.gameObject).onClick = OnClickChargeBtn;
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        MyAllRank();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
    }

    //充值按钮
    private void OnClickChargeBtn(GameObject _obj)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.FULLSERVICECHARE);
        GameCenter.uIMng.SwitchToUI(GUIType.CHARGEVIP, SubGUIType.RECHARGE, GUIType.NONE);
    }

    /// <summary>
    /// 获得自己的全服排行
    /// </summary>
    private void MyAllRank()
    {
        StartCoroutine(GetMyAllRankData());
    }

    private IEnumerator GetMyAllRankData()
    {
        string wwwText = string.Empty;
        // The query sends the main player's ServerInstanceID as UserId and the activity id held in
        // gmActivityMng as ActId.
        wwwText = string.Format("http://rank.example/aut/getRechargeTopByMe?UserId={0}&ActId={1}", GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID.ToString(), GameCenter.gmActivityMng.AllRechargeActId);
        WWW www = new WWW(wwwText);
        yield return www;
        // On a transport error all parsing is skipped, and the final Refresh shows the values that
        // gmActivityMng already holds.
        if (www.isDone && string.IsNullOrEmpty(www.error))
        {
            JsonData data = null;
            try
            {
                data = JsonMapper.ToObject(www.text);
            }
            catch (JsonException)
            {
                Debug.Log("Invalid rank response: " + www.text);
            }
            // Text that is not valid JSON leaves data null; the window is still refreshed, and the
            // coroutine then ends here so that the final Refresh does not run a second time.
            if (data == null)
            {
                Refresh();
                yield break;
            }
            if ((int)data["ErrorCode"] == 0)
            {
                if (data["Data"] != null)
                {
                    // The service sends these fields as strings, so RowNo and Money are cast to
                    // string and parsed to int; a null field leaves its earlier value unchanged.
                    if ((string)data["Data"]["RowNo"] != null)
                    {
                        GameCenter.gmActivityMng.RowRanking = int.Parse((string)data["Data"]["RowNo"]);
                    }
                    if ((string)data["Data"]["UserId"] != null)
                    {
                        GameCenter.gmActivityMng.UserId = (string)data["Data"]["UserId"];
                    }
                    if ((string)data["Data"]["Money"] != null)
                    {
                        GameCenter.gmActivityMng.ChargeMoney = int.Parse((string)data["Data"]["Money"]);
                    }
                }
                else
                {
                    // A reply with no Data and a non-zero ErrorCode both reset rank and money to
                    // 0, which Refresh shows as the not-ranked state.
                    GameCenter.gmActivityMng.RowRanking = 0;
                    GameCenter.gmActivityMng.ChargeMoney = 0;
                }
            }
            else
            {
                Debug.Log("其他错误: " + (string)data["ErrorMsg"]);
                GameCenter.gmActivityMng.RowRanking = 0;
                GameCenter.gmActivityMng.ChargeMoney = 0;
            }
        }
        Refresh();
    }

    private void Refresh()
    {
        //设置活动时间
        if (timeLab != null)
        {
            timeLab.text = TimeStamp.TimeToDayString(GameCenter.gmActivityMng.AllRechargeStartTime) + " ~ " + TimeStamp.TimeToDayString(GameCenter.gmActivityMng.AllRechargeEndTime);
        }
        //设置活动描述
        if (desLab != null)
        {
            desLab.text = GameCenter.gmActivityMng.AllRechargeDes;
        }
        //奖励领取时间
        if (dayTimeLab != null)
        {
            dayTimeLab.text = GameCenter.gmActivityMng.AwardTime;
        }
        //设置我的充值钻石
        if (myMoney != null)
        {
            myMoney.text = "" + GameCenter.gmActivityMng.ChargeMoney;
        }
        //我的排名
        if (GameCenter.gmActivityMng.RowRanking == 0)
        {
            if (noMyrank != null)
            {
                noMyrank.SetActive(true);
            }
            if (myRank != null)
            {
                myRank.gameObject.SetActive(false);
            }
        }
        else
        {
            if (noMyrank != null)
            {
                noMyrank.SetActive(false);
            }
            if (myRank != null)
            {
                myRank.gameObject.SetActive(true);
                myRank.text = "" + GameCenter.gmActivityMng.RowRanking;
            }
        }

        FDictionary allRechargeRankDic = GameCenter.gmActivityMng.allRechargeRankDic;
        allChargeRankList.Clear();
        // The list is rebuilt from allRechargeRankDic on every refresh and sorted by indexId with
        // the shared comparer, so row i shows the i-th smallest indexId.
        foreach (var key in allRechargeRankDic.Keys)
        {
            allChargeRankList.Add(allRechargeRankDic[key] as AllRechargeRankData);
            allChargeRankList.Sort(AllRechargeRankCompare.Instance);
        }

        for (int i = 0; i < allChargeRankList.Count; i++)
        {
            // A row is created the first time position i is needed and reused after that; a reused
            // row is filled again and set active again.
            if (!allItems.ContainsKey(i))
            {
                AllRechargeRankUI item = CreateNew(grid.transform);
                item.BagSetData(allChargeRankList[i]);
                allItems.Add(i, item);
            }
            else
            {
                allItems[i].BagSetData(allChargeRankList[i]);
                allItems[i].gameObject.SetActive(true);
            }
        }

        if (grid != null)
        {
            grid.Reposition();
        }
    }

    /// <summary>
    /// Setting transform.parent keeps the world transform, so the local position and scale are
    /// reset to put the copy at the grid origin at unit scale before the grid repositions it.
    /// </summary>
    public AllRechargeRankUI CreateNew(Transform _parent)
    {
        AllRechargeRankUI obj = GameObject.Instantiate(prefab);
        obj.transform.parent = _parent;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;
        obj.gameObject.SetActive(true);
        return obj;
    }
}
