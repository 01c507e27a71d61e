/*
 * Shows a ready window for a team before a battle: it lists the teammates, counts down on screen,
 * and lets the player confirm readiness or leave the team. HandEvent ties the window to team and
 * battlefield manager events. Refresh fills in the battle name and then calls RefreshMember to
 * build the member rows, while the button handlers send requests back through the managers.
 * allItems keeps one row per teammate uid across refreshes, and tmp is the countdown shared with
 * the changeTime coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using st.net.NetBase;

public class BattleTeamReadyWnd : GUIBase {

    public UIGrid grid;
    /// <summary>
    /// Keyed by teammate uid, so a later refresh reuses an existing row instead of creating another
    /// one under the grid.
    /// </summary>
    private Dictionary<ulong, DGMatchPlayerUI> allItems = new Dictionary<ulong, DGMatchPlayerUI>();
    public GameObject readyBtn;
    public GameObject quitBtn;
    public UILabel battleName;
    public UILabel waitTime;

    /// <summary>
    /// Countdown value in seconds; it is only set here, so reopening the same instance does not
    /// restart the count from 15.
    /// </summary>
    private int tmp = 15;
    private void Awake()
    {
        mutualExclusion = true;
        layer = GUIZLayer.TIP;
        if (readyBtn != null)
        {
            UIEventListener.Get(readyBtn.gameObject).onClick = OnClickReady;
        }

        if (quitBtn != null)
        {
            UIEventListener.Get(quitBtn.gameObject).onClick = OnClickQiut;
        }

    }

    private void Start()
    {
        // Runs once per instance; the coroutine lowers tmp by one each second.
        StartCoroutine(changeTime());    
    }

    protected override void  OnOpen()
    {
        base.OnOpen();
    }

    protected override void OnClose()
    {
        base.OnClose();
    }

    protected override void  HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (_bind)
        {
            // A teammate update closes the window through CloseReadyWnd instead of refreshing it.
            GameCenter.teamMng.onTeammateUpdateEvent += CloseReadyWnd;
            GameCenter.battleFieldMng.OnBattleReadyEvent += Refresh;
            GameCenter.battleFieldMng.OnBattleTeamChangeEvent += RefreshMember;
        }
        else
        {
            GameCenter.teamMng.onTeammateUpdateEvent -= CloseReadyWnd;
            GameCenter.battleFieldMng.OnBattleReadyEvent -= Refresh;
            GameCenter.battleFieldMng.OnBattleTeamChangeEvent -= RefreshMember;
        }
    }

    private void ForbidContinueClick()
    {
        BoxCollider bc = readyBtn.GetComponent<BoxCollider>();
        if (bc != null)
        {
            bc.enabled = false;
            // The string must match the method name delay, which turns the collider back on one
            // second later so repeated clicks are blocked meanwhile.
            Invoke("delay", 1.0f);
        }
    }

    private void delay()
    {
        BoxCollider bc = readyBtn.GetComponent<BoxCollider>();
        if (bc != null)
        {
            bc.enabled = true;
        }
    }

    private void OnClickReady(GameObject _obj)
    {
        GameCenter.battleFieldMng.C2S_BattleTeamateConfirm();
        ForbidContinueClick();
        if (readyBtn != null)
        {
            readyBtn.SetActive(false);
        }
    }

    private void OnClickQiut(GameObject _obj)
    {
        // Outside a team the click does nothing. Inside one, message 108 is shown, and only its
        // first callback sends the team-out request; the second does nothing.
        if (GameCenter.teamMng.isInTeam)
        {
            GameCenter.messageMng.AddClientMsg(108,
                (object[] args) =>
                {
                    GameCenter.teamMng.C2S_TeamOut();
                },
                (object[] args) =>
                {

                });

        }

    }

    IEnumerator changeTime()
    {
        // Starting from 15, the label shows 15, 14 and so on down to 0, one value per second.
        // After 0 has been shown and the wait passes, tmp becomes -1 and the loop ends, about 16
        // seconds in all.
        while (tmp > -1)
        {
            if (waitTime != null)
            {
                waitTime.text = "[b]" + tmp.ToString();
            }
            yield return new WaitForSeconds(1);         
            tmp--;
        }
    }

    /// <summary>
    /// 收到战场信息后刷新界面
    /// </summary>
    /// <param name="_battleID"> 战场id</param>
    public void Refresh(int _battleID)
    {
        BattleFieldRef _ref = ConfigMng.Instance.GetBattleFieldRef(_battleID);
        if (_ref != null)
        {
            if (battleName != null)
            {
                battleName.text = "[b]"+_ref.battleName;
            }

        }
        else
        {
            Debug.LogError("战场表中找不到id为：" + _battleID + " 的配置");
        }
        // Members are refreshed even when the battle config is missing, so the list still updates
        // after the error is logged.
        RefreshMember();
    }


    protected void RefreshMember()
    {
        FDictionary _teamMemberDic = GameCenter.teamMng.TeammatesDic;
        foreach (TeamMenberInfo _mem in _teamMemberDic.Values)
        {
            // A new uid gets a fresh row created under the grid; a known uid gets new data and is
            // shown again.
            if (!allItems.ContainsKey(_mem.baseInfo.uid))
            {
                DGMatchPlayerUI _tempTeamItem = DGMatchPlayerUI.CreateNew(_mem, grid.transform);
                allItems.Add(_mem.baseInfo.uid, _tempTeamItem);
            }
            else
            {
                allItems[_mem.baseInfo.uid].SetData(_mem);
                allItems[_mem.baseInfo.uid].gameObject.SetActive(true);
            }
        }

        // The ready button is hidden once the main player's ServerInstanceID is in the ready list.
        // This also covers a refresh that arrives after the player has already confirmed.
        if (GameCenter.battleFieldMng.BattleReadyMemList.Count != 0)
        {
            if (GameCenter.battleFieldMng.BattleReadyMemList.Contains(GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID))
            {
                if (readyBtn != null)
                {
                    readyBtn.SetActive(false);
                }
            }
        }

    }


    protected void CloseReadyWnd()
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.BATTLEREADYWND);

    }
}
