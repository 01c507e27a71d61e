/*
 * Lets the player pick one of two camps. Each camp's description and large icon are filled from
 * config, a click sends a join request with that camp's id, and the join event releases the GUI
 * registered as CAMPJOIN. The camp config is looked up again on each property access with the
 * fixed ids 3 and 2.
 */
using UnityEngine;
using st.net.NetBase;

/// <summary>
/// 军团选择界面
/// </summary>
public class CampSelectWnd : GUIBase
{
   
    public UIButton tripeBtn;      //三联
    public UILabel tripeDes;       //三联描述
    public UISprite tripeIcon;     //三联图标
    public UIButton unionBtn;      // 联盟
    public UILabel unionDes;      // 联盟描述
    public UISprite unionIcon;        // 联盟图标
    protected CampRef tripeRef { get { return ConfigMng.Instance.GetCampRef(3); }}    // 三联表数据
    protected CampRef unionRef { get { return ConfigMng.Instance.GetCampRef(2); } }    // 联盟

    protected void Awake()
    {
        if(tripeBtn == null)
        {
            Debug.Log("预制  tripeBtn  为空");
        }
        if(tripeDes == null)
        {
            Debug.Log("预制  tripeDes  为空");
        }
        if (tripeIcon == null)
        {
            Debug.Log("预制  tripeIcon  为空");
        }
        if (unionBtn == null)
        {
            Debug.Log("预制  unionBtn  为空");
        }
        if (unionDes == null)
        {
            Debug.Log("预制  unionDes  为空");
        }
        if (unionIcon == null)
        {
            Debug.Log("预制  unionIcon  为空");
        }
        // The window settings are set before the first Refresh; Refresh also runs on every OnOpen,
        // so the texts follow the current config.
        mutualExclusion = true;
        layer = GUIZLayer.TOPWINDOW;
        Refresh();
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        Refresh();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        if(_bind)
        {
            GameCenter.campMng.OnJoinCampEvent += AfterJoin;
        }
        else
        {
            GameCenter.campMng.OnJoinCampEvent -= AfterJoin;
        }
    }

    /// <summary>
    /// Each widget is null-checked, so a missing one is skipped instead of throwing.
    /// </summary>
    protected void Refresh()
    {
        if (tripeDes != null)
        {
            tripeDes.text = "[b]" + tripeRef.campDes;
        }
        if (tripeIcon != null)
        {
            tripeIcon.spriteName = tripeRef.campBigIcon;
        }
        if(unionDes != null)
        {
            unionDes.text = "[b]" +  unionRef.campDes;
        }
        if(unionIcon != null)
        {
            unionIcon.spriteName = unionRef.campBigIcon;
        }

    }
    /// <summary>
    /// 加入三联按钮点击事件
    /// </summary>
    public void ClickTripe()
    {       
        // The config id is cast to ulong for the request; nothing here closes the window, which
        // waits for the join event.
        GameCenter.campMng.C2S_AskJoinCamp(CampAction.JOINCAMP, (ulong)tripeRef.campId);
    }
    /// <summary>
    /// 加入联盟按钮点击事件
    /// </summary>
    public void ClickUnion()
    {
        GameCenter.campMng.C2S_AskJoinCamp(CampAction.JOINCAMP, (ulong)unionRef.campId);
    }

    /// <summary>
    /// Runs only while bound through HandEvent, so a join reply that arrives after unbinding does
    /// nothing here.
    /// </summary>
    protected void AfterJoin()
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.CAMPJOIN);
    }
}
