/*
 * Holds the player's sky-ladder ranking message and exposes its numbers as properties, each of
 * which reads 0 while no message is held. Update adopts the message on the first call. After that
 * it copies the eight stats field by field into the held object, so that object stays the same
 * across updates.
 */
using st.net.NetBase;

public class ToppkData
{

    public pt_sky_ladder_info_d266 serverData;

    public int MyScore
    {
        get { return serverData != null ? serverData.score : 0; }
    }

    public int MyRank
    {
        get { return serverData != null ? serverData.rank : 0; }
    }

    public int TotalGames
    {
        get { return serverData != null ? serverData.total : 0; }
    }

    public int WinGames
    {
        get { return serverData != null ? serverData.win : 0; }
    }

    public int LoseGames
    {
        get { return serverData != null ? serverData.lose : 0; }
    }

    public int RewardTime
    {
        get { return serverData != null ? serverData.reward_time : 0; }
    }
    /// <summary>
    /// 最大积分
    /// </summary>
    public int MaxScore
    {
        get { return serverData != null ? serverData.max_score : 0; }
    }

    public int FirstReward
    {
        get { return serverData != null ? serverData.first_reward : 0; }
    }

    public ToppkData(pt_sky_ladder_info_d266 _data)
    {
        serverData = _data;
    }

    public void Update(pt_sky_ladder_info_d266 _data)
    {

        // When the constructor was given null, the first update stores _data itself rather than
        // copying it.
        if (serverData == null)
        {
            serverData = _data;
        }
        else
        {
            // Only these eight fields are copied; any other field of _data is not carried over.
            serverData.rank = _data.rank;
            serverData.score = _data.score;
            serverData.total = _data.total;
            serverData.win = _data.win;
            serverData.lose = _data.lose;
            serverData.reward_time = _data.reward_time;
            serverData.max_score = _data.max_score;
            serverData.first_reward = _data.first_reward;
        }
    }
}
