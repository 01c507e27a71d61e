/*
 * Copies each gamble record from a pt_ret_gamble_record_e12a reply, in order, into a new list held
 * by this actor data object.
 */
using System.Collections.Generic;

public class PlayCircleData : ActorData
{
    public List<st.net.NetBase.gamble_record> playCheckRecordList;

    public PlayCircleData(pt_ret_gamble_record_e12a _info)
    {
        playCheckRecordList = new List<st.net.NetBase.gamble_record>();
        playCheckRecordList.Clear();
        for (int i = 0; i < _info.gamble_records.Count; i++)
        {
            playCheckRecordList.Add(_info.gamble_records[i]);
        }
    }
}
