/*
 * Window listing the guild members who joined the current guild dungeon call, with start, disband
 * and call buttons. Awake asks the server for dungeon info and wires the buttons. Refresh rebuilds
 * the list when the window opens and whenever the guild manager raises its dungeon-player or
 * new-dungeon event, which HandEvent binds and unbinds. Rows are cached per player uid and reused
 * across refreshes. Each button first checks that the local player is CallPlayerID; otherwise it
 * shows client message 435.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuildDungeonApplyWnd : GUIBase
{
    public UILabel dungeonName;
    public UILabel playerNumLab;

    public GameObject startBtn;
    public GameObject disbangBtn;
    public GameObject calledBtn;

    /// <summary>
    /// Row cache keyed by player uid. Entries are never removed, so a player who drops out keeps a
    /// hidden row that is shown again if they return.
    /// </summary>
    private Dictionary<ulong, GuildDungeonPartPlayerUI> allItems = new Dictionary<ulong, GuildDungeonPartPlayerUI>();
    public UIGrid grid;
    public GuildDungeonPartPlayerUI playerPrefab;

    protected List<GuildNewDungeonData> selfList = new List<GuildNewDungeonData>();
    protected List<GuildNewDungeonData> playerList = new List<GuildNewDungeonData>();

    private void Awake()
    {
        mutualExclusion = true;
        layer = GUIZLayer.NORMALWINDOW;
        GameCenter.guildMng.C2S_RequestGuildDungeonInfo();

        if (startBtn != null)
            UIEventListener.Get(startBtn.gameObject).onClick = ClickStart;

        if (disbangBtn != null)
            UIEventListener.Get(disbangBtn.gameObject).onClick = ClickDisband;

        if (calledBtn != null)
            UIEventListener.Get(calledBtn.gameObject).onClick = ClickCall;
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
            GameCenter.guildMng.OnGetDungeonPlayerEvent += Refresh;
            GameCenter.guildMng.OnGetNewDungeonEvent += Refresh;
        }
        else
        {
            GameCenter.guildMng.OnGetDungeonPlayerEvent -= Refresh;
            GameCenter.guildMng.OnGetNewDungeonEvent -= Refresh;
        }
    }

    private void ClickStart(GameObject _obj)
    {
        // A start click does nothing while already in a dungeon scene, where Refresh also hides
        // the start button.
        if (GameCenter.curGameStage.SceneType == SceneType.DUNGEONS)
            return;

        if (GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID == GameCenter.guildMng.CallPlayerID)
        {
            GameCenter.guildMng.C2S_RequestGuildIntoDungeon();
        }
        else
        {
            GameCenter.messageMng.AddClientMsg(435);
        }
    }

    private void ClickDisband(GameObject _obj)
    {
        if (GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID == GameCenter.guildMng.CallPlayerID)
        {
            GameCenter.guildMng.C2S_RequestDisbandGuildCall();
            // The window closes right after the disband request is sent, without waiting for a
            // server reply.
            GameCenter.uIMng.ReleaseGUI(GUIType.GUILDDUNGEONAPPLY);
        }
        else
        {
            GameCenter.messageMng.AddClientMsg(435);
        }
    }

    private void ClickCall(GameObject _obj)
    {
        if (GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID == GameCenter.guildMng.CallPlayerID)
        {
            // Copies the selected dungeon into SelectDungeonIndexID before opening the call
            // window; a zero selection leaves the earlier value in place.
            if (GameCenter.guildMng.SelectIndexID != 0)
                GameCenter.guildMng.SelectDungeonIndexID = GameCenter.guildMng.SelectIndexID;

            GameCenter.uIMng.GenGUI(GUIType.GUILDCALL, true);
        }
        else
        {
            GameCenter.messageMng.AddClientMsg(435);
        }
    }

    private void Refresh()
    {
        GuildDungeonRef guildDungeonRef = ConfigMng.Instance.GetGuildDungeonTeamRef(GameCenter.guildMng.SelectIndexID);
        if (guildDungeonRef != null)
        {
            dungeonName.text = guildDungeonRef.teamCopyName;
        }

        FDictionary rendDic = GameCenter.guildMng.MyGuildInfo.DungeonPlayerDic;

        if (playerNumLab != null)
        {
            playerNumLab.text = GameCenter.guildMng.MyGuildInfo.DungeonPlayerDic.Count.ToString();
        }

        // Every grid child is hidden first, and the loop below re-enables only players still in
        // DungeonPlayerDic, so stale rows stay hidden.
        for (int i = 0; i < grid.transform.childCount; i++)
        {
            grid.transform.GetChild(i).gameObject.SetActive(false);
        }

        foreach (GuildNewDungeonData info in rendDic.Values)
        {
            if (!allItems.ContainsKey(info.uid))
            {
                GuildDungeonPartPlayerUI item = CreateNew(info, grid.transform);
                item.SetDataApply(info);

                allItems.Add(info.uid, item);
            }
            else
            {
                allItems[info.uid].SetDataApply(info);
                allItems[info.uid].gameObject.SetActive(true);
            }
        }

        if (grid != null)
        {
            // Reposition runs after all rows are shown or hidden, so the layout matches the final
            // set.
            grid.Reposition();
        }

        if (GameCenter.curGameStage.SceneType == SceneType.DUNGEONS)
        {
            if (startBtn != null)
                startBtn.SetActive(false);
        }
        else
        {
            if (startBtn != null)
                startBtn.SetActive(true);
        }
    }

    /// <summary>
    /// Instantiates a row under the parent with zero local position and unit scale. _info is not
    /// read here; the caller fills the row with SetDataApply.
    /// </summary>
    public GuildDungeonPartPlayerUI CreateNew(GuildNewDungeonData _info, Transform _parent)
    {
        GuildDungeonPartPlayerUI item = Instantiate(playerPrefab);
        item.transform.parent = _parent;
        item.transform.localPosition = Vector3.zero;
        item.transform.localScale = Vector3.one;
        item.gameObject.SetActive(true);

        return item;
    }
}
