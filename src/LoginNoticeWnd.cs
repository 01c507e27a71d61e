/*
 * Shows a notice window on the tip layer that fills its label with text from the login notice
 * manager's update event, turns literal \n sequences into line breaks, and releases itself through
 * the UI manager when the close button is clicked.
 */
using UnityEngine;

public class LoginNoticeWnd : GUIBase {

    public UILabel contentLabel;
    public UIButton closeBtn;

    private void Awake()
    {
        mutualExclusion = false;
        Layer = GUIZLayer.TIP;

        
        if (closeBtn != null)
        {
            UIEventListener.Get(closeBtn.gameObject).onClick = OnClickClose;
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    #region Event

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        if (_bind)
        {
            GameCenter.loginNoticeMng.OnNoticeUpdateEvent += ShowNotice;
        }
        else
        {
            GameCenter.loginNoticeMng.OnNoticeUpdateEvent -= ShowNotice;
        }
    }
    #endregion

    public void OnClickClose(GameObject _go)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.LOGINNOTICE);
    }

    public void  ShowNotice(string notice)
    {
        if (contentLabel!=null)
        {
            contentLabel.text = string.Empty;
            // The label is cleared first, then each literal backslash-n pair in the notice becomes
            // a real newline.
            contentLabel.text = notice.Replace("\\n","\n");
        }
    }
}
