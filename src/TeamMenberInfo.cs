/*
 * Holds one team member's record and calls an optional listener whenever SetBaseInfo replaces it.
 */
using System;

using UnityEngine;
using LitJson;



using st.net.NetBase;

public class TeamMenberInfo
{
    public team_member_list baseInfo;

    public Action OnBaseInfoUpdate;

	public TeamMenberInfo(team_member_list _baseInfo) 
    {
        // Construction sets the record without raising OnBaseInfoUpdate.
        baseInfo = _baseInfo;
	}

    public void SetBaseInfo(team_member_list _baseInfo)
    {
        baseInfo = _baseInfo;
        if (OnBaseInfoUpdate != null)
        {
            OnBaseInfoUpdate();
        }
    }
}
