/*
 * Holds a teammate's map-position message and calls OnPositionUpdate only when an update brings a
 * different x or z coordinate.
 */
using System;
using st.net.NetBase;

public class TeamMapInfo
{
    // 队友动态数据
    protected atlas_team_list serverData;

    public float PosX { get { return serverData.teammate_x; } }
    public float PosZ { get { return serverData.teammate_z; } }

    // 观察者模式进行数据更新
    public Action OnPositionUpdate;

    public TeamMapInfo(atlas_team_list _data)
    {
        serverData = _data;
    }

    public void Update(atlas_team_list _data)
    {
        // Only the two coordinates are copied into the held message, and an unchanged position
        // raises no callback.
        if (serverData.teammate_x != _data.teammate_x ||
            serverData.teammate_z != _data.teammate_z)
        {
            serverData.teammate_x = _data.teammate_x;
            serverData.teammate_z = _data.teammate_z;

            if (OnPositionUpdate != null)
                OnPositionUpdate();
        }
    }
}
