/*
 * Wraps one ranklist entry from the server together with the ranking type it belongs to, and
 * exposes its fields as ints and strings for display.
 */
using UnityEngine;

public class RankingInfo
{
    protected RankingDataType rankingDataType = RankingDataType.WorldFight;
    protected st.net.NetBase.ranklist serverRankData;

    public RankingInfo(st.net.NetBase.ranklist _serverData,RankingDataType _rankingDataType)
    {
        // A null entry only logs an error and leaves serverRankData unset, while the ranking type
        // is still stored.
        if (_serverData != null)
        {
            serverRankData = _serverData;
        }
        else
        {
            Debug.LogError("排行榜数据为空");
        }
        rankingDataType = _rankingDataType;
    }

    public RankingDataType myRankingDataType
    {
        get { return rankingDataType; }
    }
    /// <summary>
    /// Numeric server fields are cast to int on each read, so every getter reads the stored entry
    /// directly.
    /// </summary>
    public int Rank
    {
        get { return (int)serverRankData.rank; }
    }
    public ulong RankID
    {
        get { return serverRankData.uid; }
    }
    public string RankName
    {
        get { return serverRankData.name; }
    }
    public int RankProp
    {
        get { return (int)serverRankData.prof; }
    }
    public int RankCamp
    {
        get { return (int)serverRankData.camp; }
    }
    public int RankGS
    {
        get { return (int)serverRankData.fighting; }
    }
    public int RankLev
    {
        get { return (int)serverRankData.lev; }
    }
    public string RankGuild
    {
        get { return serverRankData.guild_name; }
    }
}
