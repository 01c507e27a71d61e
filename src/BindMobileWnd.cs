using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using LitJson;
using UnityEngine;

/// <summary>
/// 绑定手机规则：
/// 1、输入手机号,点击[获取验证码],发送验证码到手机
/// 2、输入验证码,点击确定验证
/// 3、如果验证成功给界面赋值为已绑定
/// </summary>
public class BindMobileWnd : GUIBase
{
    /// <summary>
    /// Shown one at a time by IsBind: yesBindObj when bound, noBindObj when not.
    /// </summary>
    public GameObject noBindObj;
    public GameObject yesBindObj;
    public UIInput phoneNum;
    public UIInput verification;
    public UIButton getVerificationBtn;
    public GameObject getVerificationObj;
    public UILabel countDowmLab;
    public GameObject sureBtn;
    public UIGrid grid;

    /// <summary>
    /// The number captured when a code is requested; GetCheckVerification later reuses it, so the
    /// check goes against the number the code was sent to.
    /// </summary>
    protected string phone;
    protected string verificationNum;
    protected bool getSucc;
    protected bool checkSucc;
    protected bool isBind;
    /// <summary>
    /// Raw id and count pairs from the bind-state response, which Refresh turns into rewardList and
    /// then into grid slots keyed by list index in itemItems.
    /// </summary>
    protected List<ItemValue> itemsList = new List<ItemValue>();
    private List<EquipmentInfo> rewardList = new List<EquipmentInfo>();
    protected Dictionary<int, ItemUI> itemItems = new Dictionary<int, ItemUI>();

    private void Awake()
    {
        // Both buttons are null-checked, so a prefab that lacks one still opens without error.
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;
        if (getVerificationBtn != null)
        {
            UIEventListener.Get(getVerificationBtn.gameObject).onClick = OnClickVerification;
        }

        if (sureBtn != null)
        {
            UIEventListener.Get(sureBtn.gameObject).onClick = OnClickCheckVerification;
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // The bind-state request and the cooldown display both start on every open; the cooldown
        // resumes from the stored timestamp rather than restarting.
        GetReward();
        StartColdTime();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
    }

    /// <summary>
    /// 点击获取验证码
    /// </summary>
    /// <param name="go"></param>
    private void OnClickVerification(GameObject go)
    {
        // Rejects clicks within 60 units of the last request. For example, CurTime 1000 with
        // SynchroTime 970 returns here.
        if (GameCenter.mainPlayerMng.CurTime - GameCenter.commonRewardMng.SynchroTime < 60)
        {
            return;
        }

        // The timestamp is set before the request is sent, so the cooldown applies even if sending
        // fails.
        GameCenter.commonRewardMng.SynchroTime = GameCenter.mainPlayerMng.CurTime;
        StartColdTime();
        phone = phoneNum.value;
        if (phone != null)
        {
            Verification(phone);
        }
    }

    /// <summary>
    /// 点击验证码是否正确
    /// </summary>
    /// <param name="go"></param>
    private void OnClickCheckVerification(GameObject go)
    {
        verificationNum = verification.value;
        // Confirm does nothing until a send request has reported success.
        if (getSucc && verificationNum != null)
        {
            CheckVerification(verificationNum);
        }
    }

    private void Verification(string phone)
    {
        StartCoroutine(GetVerification(phone));
    }

    private IEnumerator GetVerification(string phone)
    {
        // The signed text lists the parameters with keys in alphabetical order, followed by a
        // fixed suffix. The phone is unescaped here but escaped in the URL.
        string signMD = "Mobile=" + phone + "&UserId=" + GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID +
                        ":SIGN_SECRET_PLACEHOLDER";
        string wwwText = string.Empty;
        wwwText = string.Format(
            "http://account.example/aut/codeMsg/sentCode?UserId={0}&Mobile={1}&Sign={2}",
            GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID, Uri.EscapeDataString(phone), StrToMD5(signMD));
        WWW www = new WWW(wwwText);

        yield return www;

        // On a transport error nothing changes, and getSucc keeps its earlier value.
        if (www.isDone && string.IsNullOrEmpty(www.error))
        {
            JsonData json = JsonMapper.ToObject(www.text);
            // Success needs both ErrorCode 0 and a non-null Data; anything else clears getSucc.
            if ((int) json["ErrorCode"] == 0)
            {
                if (json["Data"] != null)
                {
                    getSucc = true;
                }
                else
                {
                    getSucc = false;
                }
            }
            else
            {
                string errorCode = (string) json["ErrorMsg"];
                // The server's ErrorMsg is passed to the message manager for display.
                GameCenter.messageMng.AddClientMsg(491, errorCode);
                getSucc = false;
            }
        }
    }

    /// <summary>
    /// 验证是否正确
    /// </summary>
    /// <param name="code"></param>
    private void CheckVerification(string code)
    {
        StartCoroutine(GetCheckVerification(code));
    }

    private IEnumerator GetCheckVerification(string code)
    {
        // The game user id is a source id, "999" unless GameCenter.instance.isPlatform, joined to
        // UserId with "_". For example, UserId 12345 gives "999_12345".
        var sourceId = "999";
        if (GameCenter.instance.isPlatform)
        {
            sourceId = LanreroSdkManager.Instance.GetSourceId();
        }

        sourceId = sourceId + "_" + GameCenter.instance.UserId;
        string signMD5 =
            "Code=" + code + "&GameUserId=" + sourceId + "&Mobile=" + phone + "&SvrNo=" + GameCenter.loginMng.Login_ID
            + "&UserId=" + GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID +
            ":SIGN_SECRET_PLACEHOLDER";
        string wwwText = string.Empty;
        wwwText = string.Format(
            "http://account.example/aut/codeMsg/vailcode?UserId={0}&Mobile={1}&Code={2}&Sign={3}&SvrNo={4}&GameUserId={5}",
            GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID, Uri.EscapeDataString(phone ?? string.Empty),
            Uri.EscapeDataString(code), StrToMD5(signMD5),
            GameCenter.loginMng.Login_ID, sourceId);
        WWW www = new WWW(wwwText);
        yield return www;

        if (www.isDone && string.IsNullOrEmpty(www.error))
        {
            JsonData json = JsonMapper.ToObject(www.text);
            if ((int) json["ErrorCode"] == 0)
            {
                if (json["Data"] != null)
                {
                    checkSucc = true;
                    GameCenter.messageMng.AddClientMsg(492);
                }
                else
                {
                    checkSucc = false;
                }
            }
            else
            {
                Debug.LogError("错误描述: " + (string) json["ErrorMsg"]);
                // A rejected code also clears getSucc, so the player must request a new code
                // before confirming again.
                getSucc = false;
                GameCenter.messageMng.AddClientMsg(491, (string) json["ErrorMsg"]);
            }

            // The bound view is set from getSucc here, not from checkSucc.
            IsBind(getSucc);
        }
    }

    /// <summary>
    /// 绑定成功状态
    /// </summary>
    /// <param name="bind"></param>
    private void IsBind(bool bind)
    {
        if (bind)
        {
            if (yesBindObj != null)
            {
                yesBindObj.SetActive(true);
            }

            if (noBindObj != null)
            {
                noBindObj.SetActive(false);
            }
        }
        else
        {
            if (yesBindObj != null)
            {
                yesBindObj.SetActive(false);
            }

            if (noBindObj != null)
            {
                noBindObj.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 检测绑定状态并领奖
    /// </summary>
    private void GetReward()
    {
        StartCoroutine(GetGetReward());
    }

    private IEnumerator GetGetReward()
    {
        // Signs only the combined source id. The response gives the bound state and the reward
        // item list.
        var sourceId = "999";
        if (GameCenter.instance.isPlatform)
        {
            sourceId = LanreroSdkManager.Instance.GetSourceId();
        }

        sourceId = sourceId + "_" + GameCenter.instance.UserId;
        string signMDReward = "UserId=" + sourceId + ":SIGN_SECRET_PLACEHOLDER";
        string wwwText = string.Empty;
        wwwText = string.Format(
            "http://account.example/aut/codeMsg/checkMobile?UserId={0}&Sign={1}",
            sourceId, StrToMD5(signMDReward));
        WWW www = new WWW(wwwText);

        yield return www;
        // The list is cleared once the response arrives, even if the request then failed.
        itemsList.Clear();
        if (www.isDone && string.IsNullOrEmpty(www.error))
        {
            JsonData json = JsonMapper.ToObject(www.text);
            if ((int) json["ErrorCode"] == 0)
            {
                if (json["Data"] != null)
                {
                    // Each entry's id becomes eid and num becomes count.
                    isBind = (bool) json["Data"]["State"];
                    if (json["Data"]["items"] != null)
                    {
                        for (int i = 0; i < json["Data"]["items"].Count; i++)
                        {
                            ItemValue items = new ItemValue();
                            items.eid = (int) json["Data"]["items"][i]["id"];
                            items.count = (int) json["Data"]["items"][i]["num"];
                            itemsList.Add(items);
                        }
                    }
                }
                else
                {
                    isBind = false;
                }
            }
            else
            {
                isBind = false;
            }

            // The view and the reward grid are only updated when the request completed without a
            // transport error.
            IsBind(isBind);
            Refresh();
        }
    }

    private void Refresh()
    {
        // With no items, no slots are created or changed, and only the grid is repositioned.
        if (itemsList.Count > 0)
        {
            rewardList.Clear();
            for (int i = 0; i < itemsList.Count; i++)
            {
                rewardList.Add(new EquipmentInfo(itemsList[i].eid, itemsList[i].count, EquipmentBelongTo.PREVIEW));
            }

            for (int i = 0; i < rewardList.Count; ++i)
            {
                EquipmentInfo info = rewardList[i];
                // Slots are only created for indices not yet in itemItems. A slot made on an
                // earlier open keeps its first filled info.
                if (!itemItems.ContainsKey(i))
                {
                    ItemUI itemUI = ItemUI.CreatNew(grid.transform, Vector3.zero, Vector3.one, true);
                    itemUI.FillInfo(info);
                    itemItems.Add(i, itemUI);
                }
            }
        }

        if (grid != null)
        {
            grid.Reposition();
        }
    }

    /// <summary>
    /// 倒计时
    /// </summary>
    protected void StartColdTime()
    {
        // The time left is derived from the shared timestamp. For example, CurTime 1000 and
        // SynchroTime 970 give 30, so the button is disabled and the label shows 30.
        int btnTime = 60 - (GameCenter.mainPlayerMng.CurTime - GameCenter.commonRewardMng.SynchroTime);
        if (btnTime > 0)
        {
            getVerificationBtn.isEnabled = false;
            countDowmLab.text = btnTime.ToString();
            countDowmLab.gameObject.SetActive(true);
            getVerificationObj.SetActive(false);
            StartCoroutine(BtnColdTime(btnTime));
        }
        else
        {
            getVerificationBtn.isEnabled = true;
            countDowmLab.gameObject.SetActive(false);
            getVerificationObj.SetActive(true);
        }
    }

    /// <summary>
    /// Waits one second, then shows the decremented value. While time remains it calls
    /// StartColdTime, which recomputes from the timestamp and schedules the next tick.
    /// </summary>
    private IEnumerator BtnColdTime(int _time)
    {
        yield return new WaitForSeconds(1);
        _time -= 1;
        if (_time > 0)
        {
            countDowmLab.text = _time.ToString();
            countDowmLab.gameObject.SetActive(true);
            getVerificationObj.SetActive(false);
            StartColdTime();
        }
        else
        {
            // When the count reaches zero, the send button and its normal label are restored.
            getVerificationBtn.isEnabled = true;
            countDowmLab.gameObject.SetActive(false);
            getVerificationObj.SetActive(true);
            StopCoroutine("BtnColdTime");
        }
    }

    /// <summary>
    /// Hashes the trimmed text with MD5. Each of the 16 bytes becomes two lowercase hex characters,
    /// giving 32 characters, so the final ToLower leaves the result unchanged.
    /// </summary>
    protected string StrToMD5(string _str)
    {
        byte[] data = System.Text.Encoding.Default.GetBytes(_str.Trim());
        //创建一个md5对象
        MD5 md5 = new MD5CryptoServiceProvider();
        byte[] md5Data = md5.ComputeHash(data);

        string newStr = string.Empty;
        for (int i = 0; i < md5Data.Length; i++)
        {
            //X 大写? x小写
            newStr += md5Data[i].ToString("x2");
        }

        return newStr.ToLower();
    }
}
