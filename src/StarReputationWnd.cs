/*
 * Shows a rating-reward window. Each time it opens, it asks a web service for the reward items and
 * a review link, then fills a grid with preview items. One second after the review button is
 * pressed, that button is swapped for the claim button. GetGetReward builds a signed query, parses
 * the JSON reply into itemsList, and calls Refresh to turn it into EquipmentInfo entries and
 * ItemUI cells. It then keeps the reply's url in webstring for OnClickGoButton. Claiming is handed
 * to the star reputation manager, and closing switches the UI to none.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// 评分有礼窗口
/// </summary>
public class StarReputationWnd : GUIBase {

	/// <summary>
	/// 前往评价
	/// </summary>
	public UIButton goButton;
    /// <summary>
    /// 领取奖励
    /// </summary>
    public UIButton receiveButton;
    /// <summary>
    /// 关闭
    /// </summary>
    public UIButton colseButton;
    /// <summary>
    /// 显示奖励的格子
    /// </summary>
    public UIGrid grid;
    // 网页ur
    public string webstring;
    /// <summary>
    /// Raw id and count pairs from the last reply; cleared after every completed request, whether
    /// it succeeded or not.
    /// </summary>
    protected List<ItemValue> itemsList = new List<ItemValue>();
    // 物品列表
    private List<EquipmentInfo> rewardList = new List<EquipmentInfo>();          
    // 物品item管理器
    protected Dictionary<int, ItemUI> itemItems = new Dictionary<int, ItemUI>();   

    /// <summary>
    /// Wires the three buttons once per instance; a button left unassigned simply gets no handler.
    /// </summary>
    void Awake()
    {
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;

        if (goButton != null)
        {
            UIEventListener.Get(goButton.gameObject).onClick = OnClickGoButton;
        }

        if (receiveButton != null)
        {
            UIEventListener.Get(receiveButton.gameObject).onClick = OnClickCheckReceiveButton;
        }

        if (colseButton != null)
        {
            UIEventListener.Get(colseButton.gameObject).onClick = OnClickCheckColseButton;
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // Every opening issues a fresh request, and the grid fills only when the reply arrives.
        GetReward();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            return;
        }
    }

    private void GetReward()
    {
        StartCoroutine(GetGetReward());
    }
    private IEnumerator GetGetReward()
    {
        // A fixed source id is used unless isPlatform is set, in which case the SDK supplies it.
        string sourceId = "999";
        if (GameCenter.instance.isPlatform)
        {
            sourceId = LanreroSdkManager.Instance.GetSourceId();
        }

        // Milliseconds since year one in local time: a tick is 100 ns, so dividing by 10,000 turns
        // ticks into ms.
        long dateTime = System.DateTime.Now.Ticks / 10000;

        // The signed text lists the query parameters as key=value pairs in alphabetical key order,
        // joined by &, then a colon and the game key token. Its MD5 goes into Sign, so any value
        // changed in the URL must be changed here too.
        string signMD5 = "Action=chaxun&GameID=__CY_GAMEID__&Platform=android&RoleID=" + GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID + "&ServerID=" + GameCenter.loginMng.Login_ID + "&SourceID=" + sourceId +
                "&Time=" + dateTime + "&UserID=" + GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID + ":__CY_GAMEKEY__";
        
        string wwwText = string.Empty;
        wwwText = string.Format("http://reward-api.example//rpc/handle?Act=FiveStar&SourceID={0}&GameID=__CY_GAMEID__&Time={1}&Sign={2}" +         
                "&Action=chaxun&RoleID={3}&Platform=android&UserID={4}&ServerID={5}", sourceId, dateTime, StrToMD5(signMD5), GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID, GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID, GameCenter.loginMng.Login_ID);

        WWW www = new WWW(wwwText);
        // Suspends the coroutine until the request finishes.
        yield return www;
        itemsList.Clear();

        // On a network error nothing is shown and webstring keeps its earlier value.
        if (www.isDone && string.IsNullOrEmpty(www.error))
        {
            var jObj = LitJson.JsonMapper.ToObject(www.text);
            // Each entry in items is read as integer id and num fields.
            if (jObj["items"] != null)
            {
                for (int i = 0; i < jObj["items"].Count; i++)
                {
                    ItemValue items = new ItemValue();
                    items.eid = ((int)jObj["items"][i]["id"]); 
                    items.count = ((int)jObj["items"][i]["num"]); 
                    itemsList.Add(items);
                }
            }
            Refresh();
            // Set after Refresh, so the grid is built before the review link is stored.
            webstring = (string)jObj["url"];
        }
    }

    private void Refresh()
    {
        // With no items the grid is only repositioned.
        if (itemsList.Count > 0)
        {
            rewardList.Clear();
            //读取物品列表
            for (int i = 0; i < itemsList.Count; i++)
            {
                rewardList.Add(new EquipmentInfo(itemsList[i].eid, itemsList[i].count, EquipmentBelongTo.PREVIEW));
            }
            //显示物品列表
            for (int i = 0; i < rewardList.Count; i++)
            {
                EquipmentInfo equipmentInfo = rewardList[i];

                if (!itemItems.ContainsKey(i))
                {
                    ItemUI curItemUI = ItemUI.CreatNew(grid.transform, Vector3.zero, Vector3.one, true);
                    curItemUI.FillInfo(equipmentInfo);
                    itemItems.Add(i, curItemUI);
                }
            }
        }
        if (grid != null)
        {
            grid.Reposition();
        }
    }

    //前往评价
    private void OnClickGoButton(GameObject go)
    {
        // Only absolute http or https links are opened; anything else, including a null or empty
        // webstring, is ignored.
        if (IsWebUrl(webstring))
        {
            Application.OpenURL(webstring);
        }
        // The button swap runs one second later even when no link was opened.
        Invoke("BtnChange", 1);
    }

    private static bool IsWebUrl(string _url)
    {
        Uri uri;
        return Uri.TryCreate(_url, UriKind.Absolute, out uri)
            && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
    }

    private void BtnChange()
    {
        goButton.gameObject.SetActive(false);
        receiveButton.gameObject.SetActive(true);
    }

    //领取奖励
    private void OnClickCheckReceiveButton(GameObject go)
    {
        GameCenter.starReputationMng.C2S_SendJson();
    }

    //关闭窗口
    private void OnClickCheckColseButton(GameObject go)
    {
        GameCenter.uIMng.SwitchToUI(GUIType.NONE, GUIType.NONE);
    }
    //md5加密
    protected string StrToMD5(string _str)
    {
        // Surrounding whitespace is trimmed and the text is encoded with the platform default
        // encoding before hashing, so non-ASCII text hashes according to that encoding.
        byte[] StrRes = System.Text.Encoding.Default.GetBytes(_str.Trim());
        System.Security.Cryptography.HashAlgorithm MD5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
        byte[] Result = MD5.ComputeHash(StrRes);
        string hashStr = string.Empty;
        // Each of the 16 hash bytes becomes two lowercase hex digits (for example, 10 becomes 0a),
        // giving a 32-character string.
        for (int i = 0; i < Result.Length; i++)
        {
            hashStr += Result[i].ToString("x2");        //x2是小写加密签名，X2 为大写加密签名
        }
        return hashStr.ToLower();
    }
}
