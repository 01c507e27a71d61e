/*
 * Shows the ready window for a matched dungeon group: it lists the matched players, counts down
 * from 15 seconds, and lets the player confirm ready or quit. Refresh runs on open and whenever
 * dungeonMng raises a player or ready update, reusing name-keyed rows and hiding the ready button
 * once the main player's name is in MatchReadySuccList. Ready and quit send their requests through
 * dungeonMng, and a team member who isn't leader must confirm a dialog before quitting.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DungeonReadyWnd:GUIBase {
    public UIGrid grid;
    /// <summary>
    /// Rows keyed by player name. They are never removed; rows of players who drop out are hidden.
    /// </summary>
    Dictionary<string, DGMatchPlayerUI> allItems = new Dictionary<string, DGMatchPlayerUI>();
    public GameObject readyBtn; 
    public GameObject quitBtn;
    public UILabel dungeonName;
    public UILabel waitTime;
	/// <summary>
	/// Seconds left on the countdown; the coroutine decrements it and nothing resets it, so it
	/// counts down once per component.
	/// </summary>
	int tmp = 15;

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
        // Started in Start rather than OnOpen, so the countdown begins when the component first
        // starts.
        StartCoroutine(changeTime());
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // Clears dungeonMng's request to open this window now that it is open.
        GameCenter.dungeonMng.IsNeedOpenDungeonReady = false;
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
            GameCenter.dungeonMng.OnDGMatchPlayerUpdate += Refresh;
            GameCenter.dungeonMng.OnMatchReadySuccUpdate += Refresh;
        }
        else
        {
            GameCenter.dungeonMng.OnDGMatchPlayerUpdate -= Refresh;
            GameCenter.dungeonMng.OnMatchReadySuccUpdate -= Refresh;
        }
    }


    private void OnClickReady(GameObject _obj)
    {
        GameCenter.dungeonMng.C2S_MatchReadyWndReady();
        if (readyBtn != null)
        {
            // The button hides at once on click, without waiting for the ready update.
            readyBtn.SetActive(false);
        }
    }

    private void OnClickQiut(GameObject _obj)
    {
        // Leaders and players outside a team cancel directly; other team members must accept
        // dialog 108 first.
        if (GameCenter.teamMng.isInTeam)
        {
            if (GameCenter.teamMng.isLeader)
            {
                GameCenter.dungeonMng.C2S_MatchReadyWndCancle();
            }
            else
            {
                GameCenter.messageMng.AddClientMsg(108, (o) => {
                    QiutResult();
                }, (o) => {
                });
                
            }
        }
        else
        {
            GameCenter.dungeonMng.C2S_MatchReadyWndCancle();
        }
    }

    protected MessageST.MessDel QiutResult() {
        GameCenter.dungeonMng.C2S_MatchReadyWndCancle();
        return null;
    }

	IEnumerator changeTime()  
	{  
		// Shows 15 down to 0, one value per second, then ends with 0 left on the label.
		for (; tmp > -1; tmp--) {  
			if (waitTime != null) {
				waitTime.text = "[b]" + tmp.ToString ();  
			}
			yield return new WaitForSeconds (1.0f);  
		}  
	}   

    public void Refresh() {
        // A missing group config only logs an error; the player list still refreshes.
        DungeonGroupRef dgRef=ConfigMng.Instance.GetDungeonGroupRef(GameCenter.dungeonMng.MatchSuccGroupID);
        if (dgRef != null)
        {
            if (dungeonName != null)
            {
                dungeonName.text = "[b]" + dgRef.name;
            }
        }
        else
        {
            Debug.LogError("副本组表中找不到id为：" + GameCenter.dungeonMng.MatchSuccGroupID + " 的配置");
        }
        FDictionary fd = GameCenter.dungeonMng.DGMatchPlayerDic;
        foreach (DGMatchPlayerUI item in allItems.Values)
        {
            item.gameObject.SetActive(false);
        }
        // Rows are matched by MatchSuccPlayerName: new names get a new row, while known names are
        // refilled and shown again.
        foreach (DungeonInfo info in fd.Values)
        {
            if (!allItems.ContainsKey(info.MatchSuccPlayerName))
            {
                DGMatchPlayerUI newUi = DGMatchPlayerUI.CreateNew(fd[info.MatchSuccPlayerName] as DungeonInfo, grid.transform);
                allItems.Add(info.MatchSuccPlayerName, newUi);
            }
            else
            {
                allItems[info.MatchSuccPlayerName].SetData(fd[info.MatchSuccPlayerName] as DungeonInfo);
                allItems[info.MatchSuccPlayerName].gameObject.SetActive(true);
            }
        }

        // Once the main player's name is in MatchReadySuccList the ready button is hidden, so it
        // stays hidden on later refreshes and reopenings.
        if (GameCenter.dungeonMng.MatchReadySuccList.Count != 0 && GameCenter.dungeonMng.MatchReadySuccList.Contains(GameCenter.mainPlayerMng.MainPlayerInfo.Name))
        {
            if (readyBtn != null)
            {
                readyBtn.SetActive(false);
            }
        }
    }

}
