/*
 * Pops up the current kill streak from the battlefield manager on each battle report update and
 * releases the window three seconds later.
 */
using UnityEngine;
using st.net.NetBase;

public class ContinueKillWnd : GUIBase
{
    public UILabel continueKill;

    void Awake()
    {
        layer = GUIZLayer.TOPWINDOW;
        mutualExclusion = false;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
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
            GameCenter.battleFieldMng.OnBattleReportUpdate += Refresh;
        }
        else
        {
            GameCenter.battleFieldMng.OnBattleReportUpdate -= Refresh;
        }
    }

    private void Refresh()
    {
        if (continueKill != null)
        {
            continueKill.text = GameCenter.battleFieldMng.CurContinueKill.ToString();
        }
        // Each update schedules its own release call by the method name delay, so several quick
        // updates queue several releases.
        Invoke("delay",3.0f);
    }

    private void delay()
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.BATTLEFKILL);
    }
}
