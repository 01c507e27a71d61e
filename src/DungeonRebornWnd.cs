/*
 * Revive window shown on death in a dungeon. Awake wires the revive and quit buttons and asks the
 * revive manager for the revive count. When OnGetRebornTimesEvent fires, Refresh works out the
 * diamond cost from two config values, shows it, and enables the revive button only when the
 * player's diamonds cover it. A revive click sends an auto-revive request, and the window releases
 * itself when OnRebornEvent reports that same type. The main camera is grayed on open, and the
 * gray is removed when the object is disabled.
 */
using UnityEngine;

public class DungeonRebornWnd : GUIBase
{
    public UILabel leftTimesLab;//剩余次数UI
    public UILabel costNumLab;//消耗金币数
    public UIButton rebornBtn;//复活按钮
    public UIButton quitBtn;//退出按钮（退出副本）
    public GameObject costObj;//复活搞钱的UI

    /// <summary>
    /// Written only by Refresh and read by ClickReborn; a bool field starts false, so it stays
    /// false until Refresh has run past its early returns.
    /// </summary>
    protected bool isEnough; // 钱够不够

    protected void Awake()
    {
        if (leftTimesLab == null)
        {
            Debug.LogError("预制 leftTimesLab 为空");
        }
        if (costNumLab == null)
        {
            Debug.LogError("预制 costNumLab 为空");
        }
        if (rebornBtn == null)
        {
            Debug.LogError("预制 rebornBtn 为空");
        }
        if (quitBtn == null)
        {
            Debug.LogError("预制 quitBtn 为空");
        }
        if (costObj == null)
        {
            Debug.LogError("预制 costObj 为空");
        }
        if (rebornBtn != null)
        {
            UIEventListener.Get(rebornBtn.gameObject).onClick = this.ClickReborn;
        }
        if (quitBtn != null)
        {
            UIEventListener.Get(quitBtn.gameObject).onClick = this.ClickQuit;
        }
        mutualExclusion = false;
        // Only the request is sent here; the labels are filled later, when the reply raises
        // OnGetRebornTimesEvent and Refresh runs.
        GameCenter.rebornMng.C2S_GetRebornTimes();
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        if (GameCenter.cameraMng != null)
        {
            GameCenter.cameraMng.MainCameraSetGray(true);
        }
    }

    /// <summary>
    /// Clearing the gray in OnDisable restores the camera on any deactivation of this object, not
    /// only through OnOpen's counterpart.
    /// </summary>
    protected void OnDisable()
    {
        if (GameCenter.cameraMng != null)
        {
            GameCenter.cameraMng.MainCameraSetGray(false);
        }
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        if (_bind)
        {
            GameCenter.rebornMng.OnRebornEvent += new System.Action<int>(this.CloseRebornWnd);
            GameCenter.rebornMng.OnGetRebornTimesEvent += Refresh;
        }
        else
        {
            // A new delegate for the same target and method compares equal, so this removes the
            // handler added with the bind branch.
            GameCenter.rebornMng.OnRebornEvent -= new System.Action<int>(this.CloseRebornWnd);
            GameCenter.rebornMng.OnGetRebornTimesEvent -= Refresh;
        }
    }

    /// <summary>
    /// 刷新复活消耗和剩余次数。
    /// </summary>
    protected void Refresh()
    {
        // A count of -1 means no count has arrived; returning here leaves the old labels and
        // isEnough as they were.
        if (GameCenter.rebornMng.RebornTimes == -1)
        {
            Debug.LogError("RebornTimes 为 -1，请确认是否收到当日复活次数");
            return;
        }

        ParaConfigRef rebornNeed = ConfigMng.Instance.GetParaRef(501);
        ParaConfigRef rebornPer = ConfigMng.Instance.GetParaRef(502);

        if (rebornNeed == null || rebornPer == null)
        {
            Debug.LogError("找不到id为：501或502的常量配置，策划：张三");
            return;
        }

        // Cost grows with the count: if 501 held 10, 502 held 5 and RebornTimes were 2, num = 10 +
        // 5 * 2 = 20. The int cast drops any fraction.
        int num = (int)(rebornNeed.val + rebornPer.val * GameCenter.rebornMng.RebornTimes);
        if (costObj != null)
        {
            costObj.gameObject.SetActive(true);
        }
        if (costNumLab != null)
        {
            costNumLab.text = "[b]" + num;
        }
        if (leftTimesLab != null)
        {
            leftTimesLab.text = "[b]" + GameCenter.rebornMng.RebornTimes;
        }

        int bindDiamond = GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource(ActorBaseTag.BindDiamond);
        int diamond = GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource(ActorBaseTag.Diamond);
        // Bound and unbound diamonds are summed; a sum exactly equal to the cost counts as enough.
        if (bindDiamond + diamond < num)
        {
            isEnough = false;
            if (rebornBtn != null)
            {
                rebornBtn.isEnabled = false;
            }
        }
        else
        {
            isEnough = true;
            if (rebornBtn != null)
            {
                rebornBtn.isEnabled = true;
            }
        }
    }

    protected void ClickReborn(GameObject _go)
    {
        // This check also covers clicks made before the first Refresh, while isEnough is still
        // false; such a click shows a client message and sends no request.
        if (!isEnough)
        {
            GameCenter.messageMng.AddClientMsg(12, 209, false);
            return;
        }
        GameCenter.rebornMng.C2S_AskReborn((int) RealTimeRebornType.RTRT_AutoReborn);
    }

    /// <summary>
    /// 点击退出的函数。
    /// </summary>
    /// <param name="_go"></param>
    protected void ClickQuit(GameObject _go)
    {
        // Asks for confirmation first; only the first callback sends the quit request, and the
        // second does nothing.
        GameCenter.messageMng.AddClientMsg(44,
                                           delegate
                                           {
                                               GameCenter.dungeonMng.C2S_RequestQuitDG();
                                           }, 
                                           delegate { 
                                           });
    }

    //关闭界面
    protected void CloseRebornWnd(int _rebornType)
    {
        // Other revive types leave this window open.
        if (_rebornType == (int) RealTimeRebornType.RTRT_AutoReborn)
        {
            GameCenter.uIMng.ReleaseGUI(GUIType.DUNGEONDEADWND);
        }
    }
}
