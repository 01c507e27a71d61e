/*
 * Shows the player's own teammates in a fixed row of member slots, with a leave-team button and a
 * close button. Refresh fills the slots from TeamMng's teammate dictionary when the window opens.
 * It runs again whenever TeamMng raises onTeammateUpdateEvent, which HandEvent subscribes on bind
 * and unsubscribes on unbind.
 */
using UnityEngine;

/// <summary>
/// 队伍（点 TaskTeamWnd 队伍栏里的队员打开）：自己队伍的队员（TeamMng.TeammatesDic），可离开队伍
/// </summary>
public class TeamMateWnd : GUIBase
{
	public TeamMemberListSingle[] members;
	public GameObject leaveBtn;
	public GameObject closeBtn;

	void Awake()
	{
		mutualExclusion = true;
		if (leaveBtn != null) UIEventListener.Get(leaveBtn).onClick = delegate { GameCenter.teamMng.C2S_TeamOut(); };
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
			GameCenter.teamMng.onTeammateUpdateEvent += Refresh;
		else
			GameCenter.teamMng.onTeammateUpdateEvent -= Refresh;
	}

	void Refresh()
	{
		int i = 0;
		foreach (TeamMenberInfo info in GameCenter.teamMng.TeammatesDic.Values)
		{
			// Stops once every slot is filled, so teammates beyond members.Length are not shown.
			if (i >= members.Length) break;
			members[i].gameObject.SetActive(true);
			members[i++].SetInfo(info);
		}
		// Continues from the first unused slot and hides the rest. For example, 2 teammates and 5
		// slots leave slots 2 to 4 hidden.
		for (; i < members.Length; i++)
			members[i].gameObject.SetActive(false);
		// The leave button shows only while TeamMng reports a team, so it hides when the member
		// list comes back empty.
		if (leaveBtn != null) leaveBtn.SetActive(GameCenter.teamMng.isInTeam);
	}
}
