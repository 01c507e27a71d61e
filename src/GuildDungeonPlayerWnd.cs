/*
 * Lists the players in the current guild's dungeon player dictionary as rows in a grid. The list
 * is built when the window opens and rebuilt whenever the guild manager raises its dungeon-player
 * event, which HandEvent subscribes with true and removes with false. Rows are cached by player
 * uid and reused: each refresh hides every grid child, then refills and reactivates or creates
 * rows for the current entries, and finally repositions the grid.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildDungeonPlayerWnd : GUIBase 
{
    public UILabel playerNumLab;

    /// <summary>
    /// Rows are never removed from this cache, so a player who leaves the dictionary keeps a hidden
    /// row that is reused if the same uid returns.
    /// </summary>
    private Dictionary<ulong, GuildDungeonPartPlayerUI> allItems = new Dictionary<ulong, GuildDungeonPartPlayerUI>();
    public UIGrid grid;                                     //列表根节点
    public GuildDungeonPartPlayerUI playerPrefab;           //创建成员对象
    protected List<GuildNewDungeonData> selfList = new List<GuildNewDungeonData>();                //自己的副本协助列表
    protected List<GuildNewDungeonData> playerList = new List<GuildNewDungeonData>();              //成员副本协助列表

    void Awake()
    {
        mutualExclusion = true;
        layer = GUIZLayer.NORMALWINDOW;
    }

    /// <summary>
    /// 开始
    /// </summary>
    protected override void OnOpen()
    {
        base.OnOpen();
        Refresh();
    }

    /// <summary>
    /// 结束
    /// </summary>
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
        }
        else
        {
            GameCenter.guildMng.OnGetDungeonPlayerEvent -= Refresh;
        }
    }

    private void Refresh()
    {
        FDictionary memberdic = GameCenter.guildMng.MyGuildInfo.DungeonPlayerDic;

        if (playerNumLab!=null)
        {
            playerNumLab.text = GameCenter.guildMng.MyGuildInfo.DungeonPlayerDic.Count.ToString();
        }

        // Hides every child first, so only rows whose uid is in the current dictionary end up
        // visible after the loop below.
        for (int i = 0; i < grid.transform.childCount; i++)
        {
            grid.transform.GetChild(i).gameObject.SetActive(false);
        }

        foreach (GuildNewDungeonData info in memberdic.Values)
        {
            if (!allItems.ContainsKey(info.uid))
            {
                // CreateNew already activates the new row, so only its data needs filling here.
                GuildDungeonPartPlayerUI item = CreateNew(info, grid.transform);
                item.SetDataPlayer(info);
                allItems.Add(info.uid, item);
            }
            else
            {
                allItems[info.uid].SetDataPlayer(info);
                allItems[info.uid].gameObject.SetActive(true);
            }
        }           

        if (grid != null)
        {
            grid.Reposition();
        }        
    }

    public GuildDungeonPartPlayerUI CreateNew(GuildNewDungeonData _info, Transform _parent)
    {
        // The row is reset to the parent's local origin at unit scale after parenting, and
        // grid.Reposition in Refresh then lays it out.
        GuildDungeonPartPlayerUI go = Instantiate(playerPrefab);
        go.transform.parent = _parent;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.gameObject.SetActive(true);
        return go;
    }

}
