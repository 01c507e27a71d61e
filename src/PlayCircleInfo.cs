/*
 * Wraps a PlayCircleData as the actor's server data; Update swaps in another data object's record
 * list by reference, and PlayCheckRecordList reads that list back.
 */
using System.Collections.Generic;

public class PlayCircleInfo : ActorInfo
{
    public PlayCircleInfo(PlayCircleData _actorData)
    {
        serverData = _actorData;
    }
    protected PlayCircleData serverData
    {
        get { return serverActorData as PlayCircleData; }
        set { serverActorData = value; }
    }

    public void Update(PlayCircleData _actorData)
    {
        serverData.playCheckRecordList = _actorData.playCheckRecordList;
    }

    public List<st.net.NetBase.gamble_record> PlayCheckRecordList
    {
        get { return serverData.playCheckRecordList; }
    }
}
