/*
 * Shows nearby teams from the team manager in fixed label and button slots and sends a join
 * request for the team in the clicked slot. Awake wires every join button to one handler, which
 * recovers the slot from the button's position in joinBtns, so teamLabs and joinBtns must be
 * parallel arrays of equal length. Refresh runs on open and on each near-team update while
 * HandEvent has the event bound.
 */
using UnityEngine;

/// <summary>
/// 快速组队（TaskTeamWnd 的加入队伍按钮打开，打开前已请求附近队伍）：每行一支附近的队伍
/// （TeamMng.nearTeamList：队长、人数、战力），点该行的申请按钮申请加入
/// </summary>
public class QuickTeamWnd : GUIBase
{
	public UILabel[] teamLabs;
	public GameObject[] joinBtns;
	public GameObject closeBtn;

	void Awake()
	{
		mutualExclusion = true;
		for (int i = 0; i < joinBtns.Length; i++)
			UIEventListener.Get(joinBtns[i]).onClick = OnClickJoin;
		if (closeBtn != null) UIEventListener.Get(closeBtn).onClick = delegate { CloseUI(); };
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		Refresh();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		if (_bind)
			GameCenter.teamMng.OnNearTeamUpdateEvent += Refresh;
		else
			GameCenter.teamMng.OnNearTeamUpdateEvent -= Refresh;
	}

	void Refresh()
	{
		for (int i = 0; i < teamLabs.Length; i++)
		{
			// Slots past the end of nearTeamList get null and are hidden; with 2 teams and 5
			// slots, slots 2 to 4 are hidden.
			NearTeamInfo team = i < GameCenter.teamMng.nearTeamList.Count ? GameCenter.teamMng.nearTeamList[i] : null;
			teamLabs[i].gameObject.SetActive(team != null);
			joinBtns[i].SetActive(team != null);
			if (team == null) continue;
			// The leader is found by matching serverInstanceID to leaderID; if none matches, the
			// name and level part of the label is left blank.
			SingleMember leader = team.memberList.Find(m => m.serverInstanceID == team.leaderID);
			teamLabs[i].text = (leader == null ? string.Empty : leader.Name + " Lv" + leader.Level) + "  " + team.memberList.Count + "/" + team.maxPlayer + "  " + team.fight;
		}
	}

	void OnClickJoin(GameObject _go)
	{
		int index = System.Array.IndexOf(joinBtns, _go);
		// The bounds check guards against a list that shrank after the last Refresh.
		if (index >= 0 && index < GameCenter.teamMng.nearTeamList.Count)
			GameCenter.teamMng.C2S_TeamJoin(GameCenter.teamMng.nearTeamList[index].leaderID);
	}
}
