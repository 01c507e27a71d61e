/*
 * Top-layer banner for the king square war that follows the manager's phase. During the war it
 * requests scores, shows both score labels and counts down to the war's end. Before or after the
 * war it shows the preparation marker and counts down to the next opening. Each timer's time-out
 * callback calls Refresh again, which re-reads the phase and starts the right timer, so the
 * display cycles through the phases on its own. Score pushes arrive through
 * OnKingSquareScoreUpdate, which HandEvent binds.
 */
using UnityEngine;

public class KingScoreTopWnd : GUIBase
{
    public GameObject openBtn;
    public GameObject isFighting;
    public UITimer fightingTimer;
    public UILabel tripLab;
    public UILabel allianceLab;
    public GameObject prepareObj;
    public UITimer beforeNextTimer;

    void Awake()
    {
        this.layer = GUIZLayer.TOPWINDOW;
        this.mutualExclusion = false;
        if (null != openBtn)
        {
            UIEventListener.Get(openBtn.gameObject).onClick = ClickOpen;
         }
        
    }

    /// <summary>
    /// Refresh also runs on every OnOpen, so during the war each run sends another score request.
    /// </summary>
    void Start()
    {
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
        if (_bind)
        {
            // Removing before adding keeps a single subscription even if HandEvent(true) runs
            // twice.
            GameCenter.kingSquareMng.OnKingSquareScoreUpdate -= RefScore;
            GameCenter.kingSquareMng.OnKingSquareScoreUpdate += RefScore;
        }
        else
        {
            GameCenter.kingSquareMng.OnKingSquareScoreUpdate -= RefScore;
        }
    }

    void ClickOpen(GameObject _obj)
    {
        GameCenter.uIMng.SwitchToUI(GUIType.COUNTRYFIGHTWND, SubGUIType.KINGSQUAREWAR, GUIType.NONE);
    }

    void RefTimeFighting()
    {
        if (null != fightingTimer)
        {
            fightingTimer.gameObject.SetActive(true);
            fightingTimer.timeShowMode = UITimer.TimeShowMode.ChineseForHour;
            // The manager value is added to the current real time as seconds from now. With
            // KingWarEndSeconds 600 and realtimeSinceStartup 1234.7, the timer's end value is
            // 1834.
            fightingTimer.StartTimer(GameCenter.kingSquareMng.KingWarEndSeconds + (int)Time.realtimeSinceStartup);
            // Assigning the callback replaces the one from any earlier call, so repeated refreshes
            // do not stack callbacks.
            fightingTimer.onTimeOut = (GameObject x) =>
            {
                fightingTimer.gameObject.SetActive(false);
                if (null != isFighting)
                {
                    isFighting.SetActive(false);
                }
                Refresh();
            };
        }
    }

    /// <summary>
    /// Shares beforeNextTimer with RefTimeAfter and differs in using KingWarOpenSeconds and in
    /// hiding prepareObj when it times out.
    /// </summary>
    void RefTimeFront()
    {
        if (null != beforeNextTimer)
        {
            beforeNextTimer.gameObject.SetActive(true);
            if (null != isFighting)
            {
                isFighting.SetActive(false);
            }
            beforeNextTimer.timeShowMode = UITimer.TimeShowMode.ChineseForHour;
            beforeNextTimer.StartTimer(GameCenter.kingSquareMng.KingWarOpenSeconds + (int)Time.realtimeSinceStartup);
            beforeNextTimer.onTimeOut = (GameObject x) =>
            {
                beforeNextTimer.gameObject.SetActive(false);
                if (null != isFighting)
                {
                    isFighting.SetActive(true);
                }

                if(null != prepareObj)
                {
                    prepareObj.gameObject.SetActive(false);
                }
                Refresh();
            };
        }
    }


    /// <summary>
    /// Counts to KingWarOpenNextSeconds. On time-out it leaves prepareObj as it is, and the
    /// following Refresh decides its state.
    /// </summary>
    void RefTimeAfter()
    {
        if (null != beforeNextTimer)
        {
            beforeNextTimer.gameObject.SetActive(true);
            if (null != isFighting)
            {
                isFighting.SetActive(false);
            }
            beforeNextTimer.timeShowMode = UITimer.TimeShowMode.ChineseForHour;
            beforeNextTimer.StartTimer(GameCenter.kingSquareMng.KingWarOpenNextSeconds + (int)Time.realtimeSinceStartup);
            beforeNextTimer.onTimeOut = (GameObject x) =>
            {
                beforeNextTimer.gameObject.SetActive(false);
                if (null != isFighting)
                {
                    isFighting.SetActive(true);
                }
                Refresh();
            };
        }
    }

    /// <summary>
    /// Phases are tested in order: in war, before war, after war. If none is true, nothing on
    /// screen changes and no timer is restarted.
    /// </summary>
    void Refresh()
    {
        if (GameCenter.kingSquareMng.IsInKingTime)
        {
            GameCenter.kingSquareMng.C2S_RequestKingSquareScore();
            if (null != prepareObj)
            {
                prepareObj.gameObject.SetActive(false);
            }
            if(null != isFighting)
            {
                isFighting.SetActive(true);
            }
            // Shows the manager's current Trip and Alliance values at once, before the requested
            // scores come back.
            RefScore();
            RefTimeFighting();
        }
        else if (GameCenter.kingSquareMng.IsKingTimeFront)
        {
            if (null != prepareObj)
            {
                prepareObj.gameObject.SetActive(true);
            }
            if (null != isFighting)
            {
                isFighting.SetActive(false);
            }
            RefTimeFront();
        }
        else if (GameCenter.kingSquareMng.IsKingTimeAfter)
        {
            if (null != prepareObj)
            {
                prepareObj.gameObject.SetActive(true);
            }
            if (null != isFighting)
            {
                isFighting.SetActive(false);
            }
            RefTimeAfter();
        }


    }

    /// <summary>
    /// Runs on each score update event and on in-war refreshes.
    /// </summary>
    void RefScore()
    {
        if (null != tripLab)
        {
            tripLab.text = GameCenter.kingSquareMng.Trip.ToString();
        }

        if (null != allianceLab)
        {
            allianceLab.text = GameCenter.kingSquareMng.Alliance.ToString();
        }
    }

}
