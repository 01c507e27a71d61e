/*
 * Sub-window that shows a go button during the king square war, but only when the level check
 * passes. Outside the war it hides the button and counts down to the next opening. Clicking go
 * paths the main player to a fixed point in the scene of the first king square entry, then closes
 * all UI after 0.3 seconds. Refresh runs in both Awake and OnOpen.
 */
using UnityEngine;
using System.Collections;

public class KingSquareWnd : SubWnd
{
    public GameObject isWaring;
    public UITimer beforeNextTimer;
    public UIButton goBtn;
    public UISpriteEx btnground;

    void Awake()
    {
        if (null != goBtn)
        {
            UIEventListener.Get(goBtn.gameObject).onClick = OnClickGo;
        }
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

    void OnClickGo(GameObject _obj)
    {
		// Needs kingSquareInfoList to hold at least one entry, because index 0 is read directly.
		GameCenter.curMainPlayer.TraceToScenePos(GameCenter.kingSquareMng.kingSquareInfoList[0].SceneId, new Vector3(112f, 0f, 132f), ActionTypeAfterReach.None);
		// The coroutine is started by its name string, so renaming CloseWnd without updating this
		// string stops the window from closing.
		StartCoroutine("CloseWnd");
    }

    IEnumerator CloseWnd()
    {
        yield return new WaitForSeconds(0.3f);

        GameCenter.uIMng.SwitchToUI(GUIType.NONE, GUIType.NONE);
    }


    void RefTimeFront()
    {
        if (null != beforeNextTimer)
        {
            beforeNextTimer.gameObject.SetActive(true);
            if (null != isWaring)
            {
                isWaring.SetActive(false);
            }
            beforeNextTimer.timeShowMode = UITimer.TimeShowMode.ChineseForHour;
            // With KingWarOpenSeconds 600, Time.time 100.4 and realtimeSinceStartup 105.9, the end
            // value is 600 − 100 + 105 = 605.
            beforeNextTimer.StartTimer(GameCenter.kingSquareMng.KingWarOpenSeconds - (int)Time.time + (int)Time.realtimeSinceStartup);
            // Unlike KingScoreTopWnd, the time-out does not call Refresh, so the go button stays
            // hidden until the window is opened again.
            beforeNextTimer.onTimeOut = (GameObject x) =>
            {
                beforeNextTimer.gameObject.SetActive(false);
                if (null != isWaring)
                {
                    isWaring.SetActive(true);
                }
            };
        }
    }


    void RefTimeAfter()
    {
        if (null != beforeNextTimer)
        {
            beforeNextTimer.gameObject.SetActive(true);
            if (null != isWaring)
            {
                isWaring.SetActive(false);
            }
            beforeNextTimer.timeShowMode = UITimer.TimeShowMode.ChineseForHour;
            beforeNextTimer.StartTimer(GameCenter.kingSquareMng.KingWarOpenNextSeconds - (int)Time.time + (int)Time.realtimeSinceStartup);
            beforeNextTimer.onTimeOut = (GameObject x) =>
            {
                beforeNextTimer.gameObject.SetActive(false);
                if (null != isWaring)
                {
                    isWaring.SetActive(true);
                }
            };
        }
    }

    void Refresh()
    {
        if (GameCenter.kingSquareMng.IsInKingTime)
        {
            if (null != goBtn)
            {
                // The button appears during the war only when the manager reports the level as
                // enough.
                if (GameCenter.kingSquareMng.LvIsEnough)
                {
                    goBtn.gameObject.SetActive(true);
                }
                else
                {
                    goBtn.gameObject.SetActive(false);
                }
            }

            if (null != beforeNextTimer)
            {
                beforeNextTimer.gameObject.SetActive(false);
            }

            if(null != isWaring)
            {
                isWaring.SetActive(true);
            }
        }
        else if (GameCenter.kingSquareMng.IsKingTimeFront)
        {
            if (null != goBtn)
            {
                goBtn.gameObject.SetActive(false);
            }
            RefTimeFront();
        }
        else if (GameCenter.kingSquareMng.IsKingTimeAfter)
        {
            if (null != goBtn)
            {
                goBtn.gameObject.SetActive(false);
            }
            RefTimeAfter();
        }
    }


}
