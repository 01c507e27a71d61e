/*
 * Window that, on confirm, reads an integer item id from its label, asks the change-name manager
 * to use that item, and then closes itself. Before sending, the confirm handler refuses the
 * request in four scene types and while a cooldown set by config parameter 919 is running. In
 * those cases it shows a client message instead and leaves the window open. The close button only
 * releases the window.
 */
using UnityEngine;

public class CalledGuildWnd : GUIBase {

    public GameObject sureBtn;
    public GameObject closeBtn;
    public UILabel inputLabel;

    private void Awake()
    {
        mutualExclusion = true;
        layer = GUIZLayer.TOPWINDOW;
        if (closeBtn != null)
        {
            UIEventListener.Get(closeBtn).onClick = CloseWnd;
        }
        if (sureBtn != null)
        {
            UIEventListener.Get(sureBtn).onClick = SendChangeNameMessage;
        }
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
    }

    void CloseWnd(GameObject go)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.CALLEDGUILD);
    }

    private void SendChangeNameMessage(GameObject go)
    {
        // Any of these four scene types blocks the request with client message 431, and nothing is
        // sent.
        if (GameCenter.curGameStage.SceneType == SceneType.DUNGEONS || GameCenter.curGameStage.SceneType == SceneType.ARENA || GameCenter.curGameStage.SceneType == SceneType.BATTLEFIELD || GameCenter.curGameStage.SceneType == SceneType.SKYLADDER)
        {
            GameCenter.messageMng.AddClientMsg(431);
        }
        else
        {
            ParaConfigRef changeNameItemTimeRef = ConfigMng.Instance.GetParaRef(919);
            if (changeNameItemTimeRef != null)
            {
                // The cooldown is the time elapsed since SynchroTime. For example, with a val of
                // 60 and 45 elapsed, message 428 is shown and nothing is sent. If parameter 919 is
                // missing, the click does nothing at all.
                if ((GameCenter.mainPlayerMng.CurTime - GameCenter.changeNameMng.SynchroTime) < (int)changeNameItemTimeRef.val)
                {
                    GameCenter.messageMng.AddClientMsg(428);
                }
                else
                {
                    if (inputLabel != null)
                    {
                        int itemId = 0;
                        if (inputLabel != null)
                        {
                            // int.Parse requires the label text to be a plain integer; any other
                            // text throws before the request or the close runs.
                            itemId = int.Parse(inputLabel.text);
                        }
                        GameCenter.changeNameMng.C2S_RequestUseItemCall(itemId);
                        GameCenter.uIMng.ReleaseGUI(GUIType.CALLEDGUILD);
                    }
                }
            }
        }
    }
}
