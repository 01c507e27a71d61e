/*
 * Shows a countdown on a ranking sub-window. Opening the window runs RefTimes, which starts
 * timerLab from the open-service manager's whole-times value. The label is hidden when that value
 * is not positive or when the timer runs out.
 */
using UnityEngine;
using XLua;
//===================== 全民争霸排行榜  =====================
[Hotfix]
public class GuildRankSubWnd : SubWnd
{
    public UITimer timerLab;

    private void Awake()
    {
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        RefTimes();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void HandEvent(bool _bind = true)
    {
        base.HandEvent( _bind);
        if (_bind)
        {
          
        }
        else
        {
           
        }
    }

    void RefTimes()
    {
        if (timerLab != null)
        {
            timerLab.gameObject.SetActive(true);
            // A zero or negative remaining value hides the label at once and starts no timer.
            if (GameCenter.openServiceMng.OpenServiceWholeTimes > 0)
            {
                timerLab.StartIntervalTimer(GameCenter.openServiceMng.OpenServiceWholeTimes);
                timerLab.onTimeOut = (x) =>
                {
                    timerLab.gameObject.SetActive(false);
                    
                };
            }
            else
            {
                timerLab.gameObject.SetActive(false);
            }
            
            
        }
    }

}
