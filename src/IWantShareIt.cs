/*
 * Wires the share window's buttons through UIEventListener in Awake. The mailbox share button
 * calls the SDK share and at once requests the reward for share id 1256. The reward button
 * requests id 1255, but only while its sprite is not greyed. OpenShareGameWnd, which is bound to
 * the manager's OpenGameShare event, sets that grey state from the state and count the manager
 * reports.
 */
using UnityEngine;

/// <summary>
/// 分享游戏功能
/// </summary>
public class IWantShareIt : GUIBase
{
    /// <summary>
    /// 小号邮箱分享
    /// </summary>
    public GameObject SmallEmailBtn;
    /// <summary>
    /// QQ分享
    /// </summary>
    public GameObject QQBtn;
    /// <summary>
    /// 新小号分享
    /// </summary>
    public GameObject NewSmallBtn;
    /// <summary>
    /// 分享领奖
    /// </summary>
    public GameObject GetRewardBtn;
    protected override void HandEvent(bool _bind = true)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            // Bound and unbound with the window's event lifecycle, so the grey state only tracks
            // updates while handlers are attached.
            GameCenter.commonRewardMng.OpenGameShare += OpenShareGameWnd;
        }
        else
        {
            GameCenter.commonRewardMng.OpenGameShare -= OpenShareGameWnd;
        }
    }

    void Awake()
    {
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = true;
        UIEventListener.Get(SmallEmailBtn).onClick = OnClickSmallEmail;
        UIEventListener.Get(QQBtn).onClick = OnClickQQ;
        UIEventListener.Get(NewSmallBtn).onClick = OnClickNewSmall;
        UIEventListener.Get(GetRewardBtn).onClick = OnClickGetReward;
    }

    private void OnClickSmallEmail(GameObject go)
    {
        LanreroSdkManager.Instance.UCShare(1, 1, null, null);//小号邮箱
        GameCenter.commonRewardMng.C2S_AskShareGameReward(1256);
    }

    private void OnClickQQ(GameObject go)
    {
    }

    private void OnClickNewSmall(GameObject go)
    {
    }

    private void OnClickGetReward(GameObject go)
    {
        //领取分享奖励
        if (GetRewardBtn.GetComponentInChildren<UISpriteEx>().IsGray == UISpriteEx.ColorGray.normal)
        {
            GameCenter.commonRewardMng.C2S_AskShareGameReward(1255);
        }
    }

    private void OpenShareGameWnd(int state, int times)
    {
        // The button is enabled only when state is 0 and times is positive. For example, (0, 2)
        // enables it, while (0, 0) or (1, 3) grey it out.
        if (state == 0 && times > 0)
        {
            GetRewardBtn.GetComponentInChildren<UISpriteEx>().IsGray = UISpriteEx.ColorGray.normal;
        }
        else
        {
            GetRewardBtn.GetComponentInChildren<UISpriteEx>().IsGray = UISpriteEx.ColorGray.Gray;
        }
    }
}
