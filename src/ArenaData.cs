/*
 * ArenaData extends ActorData with the player's arena rank, fight value, challenge count, refresh
 * time and opponent list, copied from a pt_arena_info_d22a message.
 */
using st.net.NetBase;
using System.Collections.Generic;

public class ArenaData : ActorData
{

    #region 竞技场自身的属性

    public int rank = 0;

    public int fightValue = 0;

    public int challengeNum = 0;

    public int refreshTime = 0;

    #endregion

    public List<challenge_list> enemyList = new List<challenge_list>();


    public ArenaData() { }
    public ArenaData(pt_arena_info_d22a _info)
    {
        rank = _info.rank;

        fightValue = _info.fighting;

        challengeNum = _info.challnum;

        refreshTime = _info.reflushtime;

        for (int i = 0;i < _info.others.Count; i++)
        {
            enemyList.Add(_info.others[i]);
        }
    }
}
