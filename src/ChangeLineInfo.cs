/*
 * Exposes one scene branch sent by the server as a line id and player count, casting the stored
 * message's numeric fields to int.
 */
using UnityEngine;

public class ChangeLineInfo
{
    protected st.net.NetBase.scene_branching_info serverData;
    public ChangeLineInfo(st.net.NetBase.scene_branching_info _serverData)
    {
        serverData = _serverData;
    }

    #region CSAPI
    public int LineID
    {
        get
        {
            return (int)serverData.branching_id;
        }
    }

    public int LinePlayerNum
    {
        get
        {
            return (int)serverData.people_number;
        }
    }

    #endregion
}
