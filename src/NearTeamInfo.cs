/*
 * Converts a team_info network message into a client-side team record: its scalar fields are
 * copied (the id and fighting values cast to int), and each member_info is wrapped in a
 * SingleMember.
 */
using st.net.NetBase;
using System.Collections.Generic;

public class NearTeamInfo
{
    public int teamID;
    public ulong leaderID;
    public int maxPlayer;
    public int fight;
    public int teamCamp;
    public List<SingleMember> memberList;
    public NearTeamInfo(team_info _info)
    {
        teamID = (int)_info.tid;
        leaderID = _info.leader_id;
        maxPlayer = _info.max_plys;
        fight = (int)_info.fighting;
        teamCamp = _info.camp;
        memberList = new List<SingleMember>();
        // Members keep the message's order, so index i in memberList matches index i in the
        // message's member list.
        for (int i = 0; i < _info.members.Count; i++)
        {
            SingleMember singleMemberInfo = new SingleMember(_info.members[i]);
            memberList.Add(singleMemberInfo);
        }
    }
}

public class SingleMember
{
    public ulong serverInstanceID;
    public int Level;
    public string Name;
    public SingleMember(member_info _info)
    {
        serverInstanceID = _info.id;
        Level = _info.lev;
        Name = _info.name;
    }
}
