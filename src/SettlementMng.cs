/*
 * Receives end-of-battle results from the server and stores them for the settlement window to
 * read. CreateNew reuses an existing GameCenter instance as SearchTreasureMng does: it unregisters
 * it, which empties the item dictionary, then registers it again. The dungeon handler opens the
 * settlement window and works out the dungeon type from the current scene. It records win or loss,
 * coins, experience, damage, totals and merged item counts, then raises OnDungeonSettlementUpdate.
 * The arena handler switches to the same window, sets the type to ARENA and fills the rank and
 * both fighters' details before raising OnArenaSettlementUpdate.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;
using XLua;

public class SettlementMng
{
    /// <summary>
    /// Set by whichever settlement handler ran last; if the scene has no dungeon config, it keeps
    /// the previous battle's value.
    /// </summary>
    protected DungeonsType dungeonsType;
    protected SettlementResult dgResult;
    /// <summary>
    /// Set to true by the handlers here only on a win; nothing in this class sets it back to false.
    /// </summary>
    protected bool needStongWnd;//是否需要播放开始战斗动画
    /// <summary>
    /// Maps item id to total count for the last dungeon settlement; cleared at the start of each
    /// dungeon result and by UnRegist.
    /// </summary>
    protected Dictionary<int, int> dungeonSettlementDic = new Dictionary<int, int>();

    public Action OnDungeonSettlementUpdate;
    public Action OnDungeonFailUpdate;

    #region 副本结算
    protected int dgSettlementCoin;
    protected int dgSettlementExp;
    protected int dgSettlementDamage;
    #endregion

    #region 试炼结算
    public Action OnTrialSettlementUpdate;

    /// <summary>
    /// Filled from the dungeon message's total coin and experience fields.
    /// </summary>
    protected int trialSettlementCoin;
    protected int trialSettlementExp;


    #endregion

    #region 竞技场结算
    /// <summary>
    /// Arena fields are written only by S2C_GotArenaSettlement and keep their values between
    /// results.
    /// </summary>
    protected int agoRank;
    protected int newRank;
    protected int diamond;
    protected int rankUp;

    protected int selfProf;
    protected int selfLev;
    protected string selfName;
    protected int selfFight;

    protected int challedProf;
    protected int challedLev;
    protected string challedName;
    protected int challedFight;

    public Action OnArenaSettlementUpdate;
    #endregion

    /// <summary>
    /// Starts at 1 and is replaced only in climb-tower dungeons whose scene has a boxing-club
    /// entry; otherwise the last value stays.
    /// </summary>
    protected int boxShutNum = 1 ;

    #region 属性
    public DungeonsType DungeonsType
    {
        get
        {
            return dungeonsType;
        }
        set
        {
            dungeonsType = value;
        }
    }

    public SettlementResult DGResult
    {
        get
        {
            return dgResult;
        }
        set
        {
            dgResult = value;
        }
    }

    public bool NeedStongWnd
    {
        get
        {
            return needStongWnd;
        }
        set
        {
            needStongWnd = value;
        }
    }

    /// <summary>
    /// Returns the live dictionary, so callers see later clears and additions and can also change
    /// its contents.
    /// </summary>
    public Dictionary<int, int> DungeonSettlementDic
    {
        get
        {
            return dungeonSettlementDic;
        }
    }

    public int DGSettlementCoin
    {
        get
        {
            return dgSettlementCoin;
        }
        set
        {
            dgSettlementCoin = value;
        }
    }
    public int DGSettlementExp
    {
        get
        {
            return dgSettlementExp;
        }
        set
        {
            dgSettlementExp = value;
        }
    }
    public int DGSettlementDamage
    {
        get
        {
            return dgSettlementDamage;
        }
        set
        {
            dgSettlementDamage = value;
        }
    }

    public int TrialSettlementCoin
    {
        get
        {
            return trialSettlementCoin;
        }
        set
        {
            trialSettlementCoin = value;
        }
    }
    public int TrialSettlementExp
    {
        get
        {
            return trialSettlementExp;
        }
        set
        {
            trialSettlementExp = value;
        }
    }

    public int AgoRank
    {
        get
        {
            return agoRank;
        }
        set
        {
            agoRank = value;
        }
    }
    public int NewRank
    {
        get
        {
            return newRank;
        }
        set
        {
            newRank = value;
        }
    }
    public int Diamond
    {
        get
        {
            return diamond;
        }
        set
        {
            diamond = value;
        }
    }
    public int RankUp
    {
        get
        {
            return rankUp;
        }
        set
        {
            rankUp = value;
        }
    }
    public int SelfProf
    {
        get
        {
            return selfProf;
        }
        set
        {
            selfProf = value;
        }
    }
    public int SelfLev
    {
        get
        {
            return selfLev;
        }
        set
        {
            selfLev = value;
        }
    }
    public string SelfName
    {
        get
        {
            return selfName;
        }
        set
        {
            selfName = value;
        }
    }
    public int SelfFight
    {
        get
        {
            return selfFight;
        }
        set
        {
            selfFight = value;
        }
    }

    public int ChalledProf
    {
        get
        {
            return challedProf;
        }
        set
        {
            challedProf = value;
        }
    }
    public int ChalledLev
    {
        get
        {
            return challedLev;
        }
        set
        {
            challedLev = value;
        }
    }
    public string ChalledName
    {
        get
        {
            return challedName;
        }
        set
        {
            challedName = value;
        }
    }
    public int ChalledFight
    {
        get
        {
            return challedFight;
        }
        set
        {
            challedFight = value;
        }
    }

    public int BoxShutNum
    {
        get
        {
            return boxShutNum;
        }
        set { boxShutNum = value; }
    }
    #endregion

    public static SettlementMng CreateNew()
    {
        if (GameCenter.settlementMng == null)
        {
            SettlementMng ret = new SettlementMng();
            ret.Init();
            return ret;
        }
        else
        {
            GameCenter.settlementMng.UnRegist();
            GameCenter.settlementMng.Init();
            return GameCenter.settlementMng;
        }
    }

    /// <summary>
    /// Registers both handlers; UnRegist must remove the same pair before Init runs again.
    /// </summary>
    protected void Init()
    {
        MsgHander.Regist(53774, S2C_GotDGSettlement);

        MsgHander.Regist(53806, S2C_GotArenaSettlement);
    }

    protected void UnRegist()
    {
        MsgHander.UnRegist(53774, S2C_GotDGSettlement);

        MsgHander.UnRegist(53806, S2C_GotArenaSettlement);

        dungeonSettlementDic.Clear();
    }

    protected void S2C_GotDGSettlement(Pt _info)
    {
        pt_copy_win_d20e data = _info as pt_copy_win_d20e;

        // Cleared first so items from an earlier battle never mix into this result.
        dungeonSettlementDic.Clear();

        // The window is generated before the fields below are updated; OnDungeonSettlementUpdate
        // is raised once they are.
        GameCenter.uIMng.GenGUI(GUIType.DUNGEONSETTLEMENT, true);

        // Looks up the dungeon config by the player's current scene id; when none is found, an
        // error is logged and DungeonsType keeps its earlier value.
        DungeonRef curRef = ConfigMng.Instance.GetDungeonSceneTypeRef(GameCenter.mainPlayerMng.MainPlayerInfo.SceneID);
        if (curRef != null)
            DungeonsType = curRef.dungeonsType;
        else
            UnityEngine.Debug.LogError("副本表中找不到id为：" + GameCenter.mainPlayerMng.MainPlayerInfo.SceneID + " 的场景配置");

        // Climb-tower results also store the scene's boxing-club entry id as BoxShutNum.
        if (DungeonsType == DungeonsType.CLIMBTOWER)
        {
            BoxingClubRef boxRef = ConfigMng.Instance.GetBoxingClubSceneRef(GameCenter.mainPlayerMng.MainPlayerInfo.SceneID);
            if (boxRef != null)
                BoxShutNum = boxRef.id;
        }
        // Cast straight from the message's win-or-lose field to SettlementResult.
        DGResult = (SettlementResult)data.winorlose;

        if (DGResult == SettlementResult.Win)
        {
            NeedStongWnd = true;
        }

        if (data != null)
        {
            DGSettlementCoin = data.coin;
            DGSettlementExp = data.exp;
            DGSettlementDamage = data.damage;

            TrialSettlementCoin = data.totalcoin;
            TrialSettlementExp = data.totalexp;

            // Duplicate ids are summed: items (5, 2) and (5, 3) leave one entry with id 5 and
            // count 5.
            int len = data.items.Count;
            if (len > 0)
            {
                for (int i = 0; i < len; i++)
                {
                    item_list data_item = data.items[i];
                    if (!dungeonSettlementDic.ContainsKey((int)data_item.item_id))
                        dungeonSettlementDic.Add((int)data_item.item_id, (int)data_item.item_num);
                    else
                        dungeonSettlementDic[(int)data_item.item_id] += (int)data_item.item_num;
                }
            }

            // Raised only when the message is a pt_copy_win_d20e, after every field and the
            // dictionary are filled.
            if (OnDungeonSettlementUpdate != null)
                OnDungeonSettlementUpdate();
        }
    }

    protected void S2C_GotArenaSettlement(Pt _info)
    {
        pt_arena_result_d22e data = _info as pt_arena_result_d22e;

        // Arena results reuse the dungeon settlement window, told apart by DungeonsType being
        // ARENA.
        GameCenter.uIMng.SwitchToUI(GUIType.DUNGEONSETTLEMENT, GUIType.NONE);
        DungeonsType = DungeonsType.ARENA;

        if (data != null)
        {
            DGResult = (SettlementResult)data.result;

            if (DGResult == SettlementResult.Win)
            {
                NeedStongWnd = true;
            }

            // AgoRank takes curr_rank and NewRank takes to_rank; RankUp and Diamond are copied as
            // sent.
            AgoRank = (int)data.curr_rank;
            NewRank = (int)data.to_rank;
            Diamond = (int)data.diamond;
            RankUp = (int)data.up_rank;

            // The message carries both sides: prof, lev, name and fighting for one fighter, and
            // the challed_ fields for the other.
            SelfProf = (int)data.prof;
            SelfLev = (int)data.lev;
            SelfName = data.name;
            SelfFight = (int)data.fighting;

            ChalledProf = (int)data.challed_prof;
            ChalledLev = (int)data.challed_lev;
            ChalledName = data.challed_name;
            ChalledFight = (int)data.challed_fighting;

            // Raised only after all rank and fighter fields are written, and only when the message
            // is a pt_arena_result_d22e.
            if (OnArenaSettlementUpdate != null)
                OnArenaSettlementUpdate();
        }
    }
}
