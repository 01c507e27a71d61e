/*
 * Keeps the local player's team state up to date from server messages and sends team requests.
 * Init registers handlers for the team-info and nearby-team packets. Each team-info packet
 * replaces the member dictionary, recomputes the leader id and the NONE/MEMBER/LEADER state, then
 * raises onTeammateUpdateEvent. Each nearby-team packet replaces nearTeamList and raises
 * OnNearTeamUpdateEvent. The C2S methods only send action packets; local state changes only when
 * the server replies.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;

/// <summary>
/// 组队：服务器下发自己队伍的成员（pt_team_info_d1a1，成员为空即没有队伍）和附近的队伍
/// （pt_near_team_list_d1a2）；邀请、申请、离队、请求附近队伍用 pt_action_int_d003 / pt_action_d002。
/// </summary>
public class TeamMng
{
	public enum TeamState
	{
		NONE,       //没有队伍
		MEMBER,     //队员
		LEADER,     //队长
	}

	/// <summary>
	/// Action codes for the action packets. Invite and join send a player id as data; leave and
	/// nearby-team send no data.
	/// </summary>
	public const int ActionInvite = 1130;
	public const int ActionJoin = 1131;
	public const int ActionOut = 1132;
	public const int ActionNearTeam = 1133;

	protected FDictionary teammatesDic = new FDictionary();
	protected TeamState teamState = TeamState.NONE;
	protected uint leaderID;

	/// <summary>附近的队伍（最近一次回包）</summary>
	public List<NearTeamInfo> nearTeamList = new List<NearTeamInfo>();

	/// <summary>自己队伍的成员有变化（含入队、离队）</summary>
	public Action onTeammateUpdateEvent;
	public Action OnNearTeamUpdateEvent;

	/// <summary>队员，键为玩家 uid，值为 TeamMenberInfo</summary>
	public FDictionary TeammatesDic { get { return teammatesDic; } }
	public TeamState CurTeamState { get { return teamState; } set { teamState = value; } }
	/// <summary>队长的 uid，没有队伍为 0</summary>
	public uint LeaderID { get { return leaderID; } }
	public bool isInTeam { get { return teamState != TeamState.NONE; } }
	public bool isLeader { get { return teamState == TeamState.LEADER; } }

	/// <summary>
	/// When a GameCenter instance already exists it is reused. It first unregisters its handlers
	/// and clears all state, so Init does not register the handlers twice.
	/// </summary>
	public static TeamMng CreateNew()
	{
		if (GameCenter.teamMng == null)
		{
			TeamMng mng = new TeamMng();
			mng.Init();
			return mng;
		}
		GameCenter.teamMng.UnRegist();
		GameCenter.teamMng.Init();
		return GameCenter.teamMng;
	}

	protected void Init()
	{
		MsgHander.Regist(0xd1a1, S2C_TeamInfo);
		MsgHander.Regist(0xd1a2, S2C_NearTeamList);
	}

	protected void UnRegist()
	{
		MsgHander.UnRegist(0xd1a1, S2C_TeamInfo);
		MsgHander.UnRegist(0xd1a2, S2C_NearTeamList);
		teammatesDic.Clear();
		nearTeamList.Clear();
		teamState = TeamState.NONE;
		leaderID = 0;
	}

	protected void S2C_TeamInfo(Pt _pt)
	{
		pt_team_info_d1a1 info = _pt as pt_team_info_d1a1;
		if (info == null) return;
		// Each packet is a full snapshot, so old members are dropped before the refill. A uid that
		// appears twice keeps its last entry.
		teammatesDic.Clear();
		for (int i = 0; i < info.team_member_list.Count; i++)
		{
			team_member_list mem = info.team_member_list[i];
			teammatesDic[mem.uid] = new TeamMenberInfo(mem);
		}
		// Without main player info, myID is 0. The player then counts as leader only if the
		// packet's leader_id is also 0.
		uint myID = GameCenter.mainPlayerMng == null || GameCenter.mainPlayerMng.MainPlayerInfo == null ? 0 : GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID;
		// An empty member list means no team, so the leader id becomes 0 and the state becomes
		// NONE whatever leader_id the packet carries.
		leaderID = teammatesDic.Count == 0 ? 0 : info.leader_id;
		if (teammatesDic.Count == 0)
			teamState = TeamState.NONE;
		else
			teamState = info.leader_id == myID ? TeamState.LEADER : TeamState.MEMBER;
		if (onTeammateUpdateEvent != null) onTeammateUpdateEvent();
	}

	protected void S2C_NearTeamList(Pt _pt)
	{
		pt_near_team_list_d1a2 info = _pt as pt_near_team_list_d1a2;
		if (info == null) return;
		nearTeamList.Clear();
		for (int i = 0; i < info.team_info.Count; i++)
			nearTeamList.Add(new NearTeamInfo(info.team_info[i]));
		if (OnNearTeamUpdateEvent != null) OnNearTeamUpdateEvent();
	}

	/// <summary>邀请玩家入队</summary>
	public void C2S_TeamInvite(ulong _playerID)
	{
		NetMsgMng.SendMsg(new pt_action_int_d003 { action = ActionInvite, data = _playerID });
	}

	/// <summary>申请加入该玩家所在的队伍</summary>
	public void C2S_TeamJoin(ulong _playerID)
	{
		NetMsgMng.SendMsg(new pt_action_int_d003 { action = ActionJoin, data = _playerID });
	}

	/// <summary>点了聊天里发布的组队消息：申请加入发布者的队伍</summary>
	public void C2S_AskReleaseTeam(ChatInfo _info)
	{
		// Ignores a null message or one with sender id 0; otherwise sends a normal join request
		// for the sender.
		if (_info == null || _info.senderID == 0) return;
		C2S_TeamJoin(_info.senderID);
	}

	public void C2S_TeamOut()
	{
		NetMsgMng.SendMsg(new pt_action_d002 { action = ActionOut });
	}

	public void C2S_NearTeam()
	{
		NetMsgMng.SendMsg(new pt_action_d002 { action = ActionNearTeam });
	}
}
