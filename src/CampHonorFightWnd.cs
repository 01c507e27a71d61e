/*
 * Shows the camp honor fight. Awake requests the camp activity, and each OnCampHonorEvent makes
 * Refresh read MyCampInfo to choose between the activity panel and the waiting panel. VictoryParty
 * 0 shows the activity panel; a non-zero value shows the waiting panel with the matching result
 * marker. A non-zero EndTime starts a countdown that hides the activity panel when it runs out,
 * while zero hides it at once.
 */
using UnityEngine;

public class CampHonorFightWnd : SubWnd
{
    public UITimer activetimer;
    public UILabel waitingtimer;
    public GameObject activityObj;
    public GameObject waitingObj;
    public GameObject tripeWin;
    public GameObject unionWin;
    public GameObject draw;

    protected CampInfo myInfo;

    private void Awake()
    {
        if (activetimer == null)
            Debug.Log("预制  activetimer  为空");
        if (waitingtimer == null)
            Debug.Log("预制  waitingtimer  为空");
        if (activityObj == null)
            Debug.Log("预制  activityObj  为空");
        if (waitingObj == null)
            Debug.Log("预制  waitingObj  为空");
        if (tripeWin == null)
            Debug.Log("预制  tripeWin  为空");
        if (unionWin == null)
            Debug.Log("预制  unionWin  为空");
        if (draw == null)
            Debug.Log("预制  draw  为空");

        GameCenter.campMng.C2S_AskCampActivity();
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
            GameCenter.campMng.OnCampHonorEvent += Refresh;
        }
        else
        {
            GameCenter.campMng.OnCampHonorEvent -= Refresh;
        }
    }

    private void OnDisable()
    {
        GameCenter.campMng.OnCampHonorEvent -= Refresh;
    }

    private void Refresh()
    {
        myInfo = GameCenter.campMng.MyCampInfo;

        // Both panels are hidden first, so only the branches below decide which one is visible.
        SetObjFalse();

        /* 0没有胜利阵营 1联盟胜利 2部落胜利 3/4平局 */
        if (myInfo.VictoryParty == 0)
        {
            activityObj.SetActive(true);
        }
        else
        {
            waitingObj.SetActive(true);

            // Value 2 shows the tribe marker, 1 the union marker, and 3 or 4 the draw marker; for
            // example, 3 activates only draw.
            tripeWin.SetActive(myInfo.VictoryParty == 2);
            unionWin.SetActive(myInfo.VictoryParty == 1);
            draw.SetActive(myInfo.VictoryParty == 3 || myInfo.VictoryParty == 4);
            waitingtimer.text = "[b]12:00-15:00";
        }

        /* 活动剩余时间不为零 */
        if (myInfo.EndTime != 0)
        {
            // The timeout callback is reassigned on every refresh, replacing the previous one.
            activetimer.StartTimer(myInfo.EndTime);

            activetimer.onTimeOut = delegate(GameObject x)
            {
                activityObj.SetActive(false);
            };
        }
        else
        {
            // With no remaining time, the activity panel is hidden even when VictoryParty 0 just
            // turned it on.
            activityObj.SetActive(false);
            waitingtimer.text = "[b]12:00-15:00";
        }
    }

    private void SetObjFalse()
    {
        waitingObj.SetActive(false);
        activityObj.SetActive(false);
    }
}
