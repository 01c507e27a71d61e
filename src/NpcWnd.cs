using UnityEngine;

/// <summary>
/// NPC 对话内容（NPCDialogueWnd 的子界面）：名字、头像与对话文字
/// </summary>
public class NpcWnd : SubWnd
{
	public UILabel npcName;
	public UISprite npcIcon;
	public UILabel talk;
	protected NPCInfo curTarget;

	public NPCInfo CurTarget
	{
		get { return curTarget; }
		set { curTarget = value; }
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		Refresh();
	}

	protected void Refresh()
	{
		if (curTarget == null) return;
		if (npcName != null) npcName.text = curTarget.Name;
		if (npcIcon != null) npcIcon.spriteName = curTarget.IconName;
		if (talk != null) talk.text = curTarget.Talk;
	}
}
