/*
 * Top-layer window with mutual exclusion that switches between a suit sub-window and a clothing
 * sub-window. Start wires every assigned button to SuitChange and shows the first button only once
 * the main task's SerializeID is at least 83 and its state is at least SOK.
 */
using UnityEngine;
using System.Collections.Generic;

public class FittingRoomWnd : GUIBase
{
    public List<GameObject> changeBtn = new List<GameObject>();
    void Awake()
    {
        mutualExclusion = true;
        layer = GUIZLayer.TOPWINDOW;
    }
    void Start()
    {
        for (int i = 0; i < changeBtn.Count; i++)
        {
            if (changeBtn[i] != null)
            {
                UIEventListener.Get(changeBtn[i]).onClick = SuitChange;
            }
        }
        if (GameCenter.mainPlayerMng.taskMng != null)
        {
            if (GameCenter.mainPlayerMng.taskMng.GetMailTaskInfo().SerializeID >= 83 &&
                GameCenter.mainPlayerMng.taskMng.GetMailTaskInfo().TaskState >= MissionState.SOK)
            {
                changeBtn[0].SetActive(true);
            }
            else
            {
                changeBtn[0].SetActive(false);
            }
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

    private void SuitChange(GameObject go)
    {
        // Only a button named Toggle opens the suit view; any other name falls through to the
        // clothing view.
        switch (go.name)
        {
            case "Toggle":
                SwitchToSubWnd(SubGUIType.SUIT);
                break;
            default:
                SwitchToSubWnd(SubGUIType.CLOTH);
                break;
        }
    }
}
