/*
 * Window for a task tied to the NPC the player is currently targeting. Awake finds that NPC's
 * entry in the manager's list, resets the selected id and requests fresh data. Refresh draws the
 * remaining-use count plus four rows of icons and reward values, on open and on each count update
 * event. The confirm button accepts the entry's task while uses remain and otherwise shows a
 * client message.
 */
using UnityEngine;

public class MoveSandWnd : GUIBase
{
    public UILabel times;
    public UIButton closeBtn;
    public UIButton sureBtn;
    public UISprite[] oneSprite;
    public UISprite[] twoSprite;
    public UISprite[] threeSprite;
    public UISprite[] fourSprite;
    public UILabel[] oneDes;
    public UILabel[] twoDes;
    public UILabel[] threeDes;
    public UILabel[] fourDes;

    /// <summary>
    /// Set once in Awake, so the window stays bound to that target's entry until it is released.
    /// </summary>
    protected ulong npcid;
    protected MoveSandInfo curMoveSandInfo;

    void Awake()
    {
        layer = GUIZLayer.TOPWINDOW;
        // Not mutually exclusive, so it opens on the top layer without closing other windows.
        mutualExclusion = false;

        NPC npc = null;

        // Awake expects the player's current target to be an NPC at the moment the window is
        // created.
        npc = GameCenter.curMainPlayer.CurTarget as NPC;

        npcid = npc.id;
        // NpcID is compared as a long, so the ulong id is cast to match.
        curMoveSandInfo = GameCenter.moveSandMng.moveSandList.Find(info => info.NpcID == (long)npcid);

        if (curMoveSandInfo != null)
        {
            // Runs only when an entry exists. It clears the selected id to 0 before asking for
            // current data.
            GameCenter.moveSandMng.CurMoveSandBetterID = 0;
            GameCenter.moveSandMng.C2S_RequestMoveSandData();
        }
        else
        {
            Debug.LogError("搬沙表中找不到npcid为：" + npcid + " 的配置");
        }


        if (closeBtn != null)
        {
            UIEventListener.Get(closeBtn.gameObject).onClick = CloseWnd;
        }

        if (sureBtn != null)
        {
            UIEventListener.Get(sureBtn.gameObject).onClick = SureTask;
        }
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
            GameCenter.moveSandMng.OnMoveSandNumUpdate += Refresh;
        }
        else
        {
            GameCenter.moveSandMng.OnMoveSandNumUpdate -= Refresh;
        }
    }

    private void CloseWnd(GameObject _obj)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.MOVESAND);
    }

    private void SureTask(GameObject _obj)
    {
        // Uses remain while HasTimes is below Times. With Times 5 and HasTimes 5, message 271 is
        // shown instead. Otherwise the window is released and the UI switched to none before the
        // accept request is sent.
        if (curMoveSandInfo.HasTimes < curMoveSandInfo.Times)
        {
            GameCenter.uIMng.ReleaseGUI(GUIType.MOVESAND);
            GameCenter.uIMng.SwitchToUI(GUIType.NONE, GUIType.NONE);
            GameCenter.taskMng.C2S_ReqAcceptTask(curMoveSandInfo.TaskId, curMoveSandInfo.TaskStep);
        }
        else
        {
            GameCenter.messageMng.AddClientMsg(271);
        }
    }

    private void Refresh()
    {
        if (curMoveSandInfo != null)
        {
            if (times != null)
            {
                // Shows remaining over total. For example, Times 5 and HasTimes 2 gives 3 in green
                // followed by /5 in red.
                times.text = "[b][33ff1f]" + (curMoveSandInfo.Times - curMoveSandInfo.HasTimes) + "[-][ff331f]/" + curMoveSandInfo.Times;
            }

            // Every sprite row uses OneCount and OneIcon: the first OneCount slots get icons and
            // are shown, and the rest are hidden. For example, OneCount 2 with four slots shows
            // slots 0 and 1.
            for (int i = 0; i < oneSprite.Length; i++)
            {
                if (i < curMoveSandInfo.OneCount && oneSprite != null)
                {
                    oneSprite[i].spriteName = curMoveSandInfo.OneIcon(i);
                }

                if(oneSprite != null)
                {
                    oneSprite[i].gameObject.SetActive(i < curMoveSandInfo.OneCount);
                }
            }

            for (int i = 0; i < twoSprite.Length; i++)
            {
                if (i < curMoveSandInfo.OneCount && twoSprite != null)
                {
                    twoSprite[i].spriteName = curMoveSandInfo.OneIcon(i);
                }

                if(twoSprite != null)
                {
                    twoSprite[i].gameObject.SetActive(i < curMoveSandInfo.OneCount);
                }
            }

            for (int i = 0; i < threeSprite.Length; i++)
            {
                if (i < curMoveSandInfo.OneCount && threeSprite != null)
                {
                    threeSprite[i].spriteName = curMoveSandInfo.OneIcon(i);
                }

                if(threeSprite != null)
                {
                    threeSprite[i].gameObject.SetActive(i < curMoveSandInfo.OneCount);
                }
            }

            for (int i = 0; i < fourSprite.Length; i++)
            {
                if (i < curMoveSandInfo.OneCount && fourSprite != null)
                {
                    fourSprite[i].spriteName = curMoveSandInfo.OneIcon(i);
                }

                if(fourSprite != null)
                {
                    fourSprite[i].gameObject.SetActive(i < curMoveSandInfo.OneCount);
                }
            }

            // Each value label is the base OneDes(i) times that row's quality factor. For example,
            // a base of 10 and a factor of 3 gives 30. Labels at or past OneCount keep their
            // previous text.
            for (int i = 0; i < oneDes.Length; i++)
            {
                if (i < curMoveSandInfo.OneCount && oneDes != null)
                {
                    oneDes[i].text = (curMoveSandInfo.OneDes(i) * curMoveSandInfo.QualityOne).ToString();
                }
            }

            for (int i = 0; i < twoDes.Length; i++)
            {
                if (i < curMoveSandInfo.OneCount && twoDes != null)
                {
                    // The second row uses QualityTwo on the same per-slot base values.
                    twoDes[i].text = (curMoveSandInfo.OneDes(i) * curMoveSandInfo.QualityTwo).ToString();
                }
            }

            for (int i = 0; i < threeDes.Length; i++)
            {
                if (i < curMoveSandInfo.OneCount && threeDes != null)
                {
                    // The third row uses QualityThree.
                    threeDes[i].text = (curMoveSandInfo.OneDes(i) * curMoveSandInfo.QualityThree).ToString();
                }
            }

            for (int i = 0; i < fourDes.Length; i++)
            {
                if (i < curMoveSandInfo.OneCount && fourDes != null)
                {
                    // The fourth row uses QualityFour.
                    fourDes[i].text = (curMoveSandInfo.OneDes(i) * curMoveSandInfo.QualityFour).ToString();
                }
            }
        }
    }
}
