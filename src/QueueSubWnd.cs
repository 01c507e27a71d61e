/*
 * A queue-position panel. RefreshQueuePos shows the position the server reports, then starts the
 * StartAskQueue coroutine, which asks the server again after a delay that grows the further back
 * the player is. The cancel button tells the server, raises OnClickClose and closes the panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class QueueSubWnd : SubWnd
{
    public UILabel queuePos;
    // 取消排队按钮
    public GameObject cancelQueue;

    // 按下取消排队

    public System.Action OnClickClose;

    int queueIndex = 1;
    void Awake()
    {
        if (cancelQueue != null)
        {
            UIEventListener.Get(cancelQueue).onClick = OnClickCancelQueue;
        }
    }



    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        if (_bind)
        {

        }
        else
        {
            // Unbinding or disabling stops any pending re-ask, so no query is sent after the panel
            // goes away.
            StopAllCoroutines();
        }
    }

    void OnDisable()
    {
        StopAllCoroutines();
    }

    public void RefreshQueuePos(int curQueue)
    {
        queuePos.text = curQueue.ToString();

        // The delay is in seconds, set by position: for example, 5 waits 1s, 30 waits 3s and 200
        // waits 7s.
        if (curQueue < 10)
        {

            queueIndex = 1;
        }
        else if (curQueue >= 10 && curQueue < 50)
        {
            queueIndex = 3;

        }
        else if (curQueue >= 50 && curQueue < 150)
        {

            queueIndex = 5;
        }
        else
        {
            queueIndex = 7;
        }

        StartCoroutine("StartAskQueue");
    }

    protected void OnClickCancelQueue(GameObject obj)
    {
        GameCenter.loginMng.C2S_CancelQueue();
        if (OnClickClose != null)
        {

            OnClickClose();
        }
        CloseUI();
    }


    protected IEnumerator StartAskQueue()
    {
        yield return new WaitForSeconds(queueIndex);
        GameCenter.loginMng.C2S_AskQueueIndex();
    }

}
