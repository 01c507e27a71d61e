/*
 * Guide popup. growBtn opens the grow book on its treasure-book sub-page and closes the popup, and
 * closeBtn only closes it. Both paths go through CloseThisGrowWnd, which clears
 * settlementMng.NeedStongWnd before releasing the GROWCANONGUIDE window.
 */
using UnityEngine;

public class GrowCanonWnd : GUIBase
{
    public UIButton growBtn;            //送血
    public GameObject closeBtn;        //关闭按钮

    protected void Awake()
    {
        if (growBtn == null)
        {
            Debug.LogError("预制 growBtn 为空");
        }
        if (closeBtn == null)
        {
            Debug.LogError("预制 closeBtn 为空");
        }
        // A missing reference is logged above but not bound, so that button simply has no handler.
        if (growBtn != null)
        {
            UIEventListener.Get(growBtn.gameObject).onClick = this.OpenGrowWnd;
        }
        if (closeBtn != null)
        {
            UIEventListener.Get(closeBtn).onClick = this.CloseGrowWnd;
        }

    }

    protected void OpenGrowWnd(GameObject go)
    {
        GameCenter.uIMng.SwitchToUI(GUIType.GROWBOOK, SubGUIType.TREASUERBOOKSUBWND, GUIType.NONE);
        CloseThisGrowWnd();
    }

    protected void CloseGrowWnd(GameObject go)
    {
        CloseThisGrowWnd();
    }

    /// <summary>
    /// 窗口
    /// </summary>
    #region wnd
    protected void CloseThisGrowWnd()
    {
        GameCenter.settlementMng.NeedStongWnd = false;
        GameCenter.uIMng.ReleaseGUI(GUIType.GROWCANONGUIDE);
    }
    #endregion
}
