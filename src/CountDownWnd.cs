/*
 * Shows a whole-second countdown label in a tip-layer window, driven by two events from the
 * countdown manager. The start-timer event runs the revive countdown, which hides the label for
 * its first two seconds and, at zero, releases the timer and death windows. The countdown event
 * takes its own start time, may move the window and lock the UI camera in arena or sky-ladder
 * scenes, and at zero starts auto fight, asks for rebirth when auto relive is on, and releases the
 * timer window. Both coroutines count down the shared maxNum field, one step per second.
 */
using UnityEngine;
using System.Collections;

public class CountDownWnd : GUIBase
{

    public UILabel countdown;
    public GameObject readyObj;

    protected int maxNum;
    protected bool openAutoFight;
    protected int hideCountDownTime;

	// Use this for initialization
	void Awake ()
	{
		// Both fields belong to the base GUI class; this window does not close others and sits on
		// the tip layer.
		mutualExclusion = false;
		layer = GUIZLayer.TIP;
	}

	void Start ()
	{
	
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

        // The same handlers are added on bind and removed on unbind, so a closed window stops
        // receiving countdown events.
        if (_bind)
        {
            GameCenter.countDownMng.OnStartTimerUpdate += ReadyCountDown;
            GameCenter.countDownMng.OnCountDownEvent += ReadyCountDownWithLock;
        }
        else
        {
            GameCenter.countDownMng.OnStartTimerUpdate -= ReadyCountDown;
            GameCenter.countDownMng.OnCountDownEvent -= ReadyCountDownWithLock;
        }
    }


    void OnDisable()
    {
        // Releases the camera lock taken for arena or sky-ladder countdowns and clears the
        // auto-fight flag, so neither outlives the window.
        GameCenter.cameraMng.LockUICamera(false);
        openAutoFight = false;
    }

    void ReadyCountDown()
    {
        maxNum = GameCenter.countDownMng.CountdownTime;
        // Both start from the same value, but hideCountDownTime stays fixed as the reference for
        // the hiding rule in CountDownTimeForRelive.
        hideCountDownTime = GameCenter.countDownMng.CountdownTime;
        ReliveCountDown();
    }

    void ReadyCountDownWithLock(int _time)
    {
        openAutoFight = false;
        // Only arena and sky-ladder countdowns raise the window by 250 units, lock the UI camera,
        // switch the entourage to normal and arm auto fight for zero.
        if (GameCenter.countDownMng.CurSceneType == SceneType.ARENA || GameCenter.countDownMng.CurSceneType == SceneType.SKYLADDER)
        {
            gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y + 250, gameObject.transform.localPosition.z); 
            openAutoFight = true;
            GameCenter.cameraMng.LockUICamera(true);
            if (GameCenter.curMainEntourage != null)
            {
                GameCenter.curMainEntourage.GoNormal();
            }
        }
        else if (GameCenter.countDownMng.CurSceneType == SceneType.BATTLEFIELD)
        {
            gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);
        }

        // The coroutine counts this value down, so it must be set before StartDownCountForDungeon.
        maxNum = _time;
        StartDownCountForDungeon();
    }

    void StartDownCountForDungeon()
    {
        StartCoroutine("CountDownTimeForDungon");
    }

    IEnumerator CountDownTimeForDungon()
    {
        // Each pass shows the value, waits one second, then decrements. Starting at 3 shows 3, 2,
        // 1, runs the zero actions after the third second, then shows 0 for one more second and
        // ends at -1.
        while (maxNum > -1)
        {
            if (countdown != null)
            {
                countdown.gameObject.SetActive(true);
            }
            if (readyObj != null)
            {
                readyObj.SetActive(false);
            }

            if (countdown != null)
            {
                countdown.text = "[b]" + maxNum.ToString();
            }
            yield return new WaitForSeconds(1f);
            maxNum--;
            // The zero actions run once, right after the decrement that reaches zero. A start
            // value of 0 or less never reaches this branch, so nothing runs.
            if (maxNum == 0)
            {
                if (openAutoFight == true)
                {
                    GameCenter.curMainPlayer.GoAutoFight();
                    if (GameCenter.curMainEntourage != null)
                    {
                        GameCenter.curMainEntourage.GoFight();
                    }
                    // Cleared so auto fight starts only once per armed countdown.
                    openAutoFight = false;
                }
                if (GameCenter.rebornMng.AutoRelive)
                {
                    GameCenter.rebornMng.C2S_AskReborn(2);
                }

                GameCenter.uIMng.ReleaseGUI(GUIType.TIMER);
            }
            
        }
    }

    void ReliveCountDown()
    {
        StartCoroutine("CountDownTimeForRelive");
    }

    IEnumerator CountDownTimeForRelive()
    {
        while (maxNum > -1)
        {
            // The label stays hidden while maxNum is above hideCountDownTime - 2. With a start of
            // 5, 5 and 4 are hidden and 3, 2, 1, 0 are shown.
            if ((hideCountDownTime - 2) < maxNum)
            {
                if (countdown != null)
                {
                    countdown.gameObject.SetActive(false);
                }
            }
            else
            {
                if (countdown != null)
                {
                    countdown.gameObject.SetActive(true);
                }
            }
            readyObj.SetActive(false);

            if (countdown != null)
            {
                countdown.text = "[b]" + maxNum.ToString();
            }
            yield return new WaitForSeconds(1f);
            maxNum--;
            if (maxNum == 0)
            {
                // Unlike the dungeon countdown, reaching zero here closes both the timer window
                // and the death window.
                GameCenter.uIMng.ReleaseGUI(GUIType.TIMER);
                GameCenter.uIMng.ReleaseGUI(GUIType.DEADWND);
            }

        }
    }
}
