/*
 * Decides when an entourage member may speak and which bubble it shows. A wait is drawn at
 * construction, and CanTalk compares the elapsed game time against it. CurTalkRefData picks a
 * random bubble, and Reset starts a new wait.
 */
using System;
using UnityEngine;

public class EntourageTalkCheck
{
    protected EntourageTalkStepRef refData;

    public float curWaitTime;

    public float startTime;

    public EntourageTalkCheck(EntourageTalkStepRef _refData)
    {
        this.refData = _refData;
        // CALL talks get no wait, so CanTalk is true at once. A later Reset still gives them a
        // random wait.
        if (_refData.talkType == EntourageTalkType.CALL)
        {
            this.curWaitTime = 0f;
        }
        else
        {
            // The int overload of Random.Range excludes its max, so an intervalTime of 10 gives
            // whole seconds 5 to 9.
            this.curWaitTime = UnityEngine.Random.Range(5, this.refData.intervalTime);
        }
        this.startTime = Time.time;
    }

    public bool CanTalk
    {
        get
        {
            return Time.time - this.startTime >= this.curWaitTime;
        }
    }

    public BubbleRef CurTalkRefData
    {
        get
        {
            // An empty bubble group returns null rather than indexing out of range.
            if (this.refData.bubbleIdGroup.Count < 1)
            {
                return null;
            }
            int index = UnityEngine.Random.Range(0, this.refData.bubbleIdGroup.Count);
            return ConfigMng.Instance.GetBubbleRef(this.refData.bubbleIdGroup[index]);
        }
    }

    public void Reset()
    {
        this.startTime = Time.time;
        this.curWaitTime = UnityEngine.Random.Range(5, this.refData.intervalTime);
    }
}
