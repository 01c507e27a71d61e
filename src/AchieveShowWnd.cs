/*
 * A tip-layer popup that treats achievementMng.curShowInfoList as a queue, reading and removing
 * only entry 0, so the list must already hold an entry when the window opens.
 */
using UnityEngine;

/// <summary>
/// 成就达成弹框：显示 achievementMng.curShowInfoList 排在最前的可领奖成就，领奖或关闭后显示下一个，没有了就关闭
/// </summary>
public class AchieveShowWnd : GUIBase
{
	public UILabel nameLab;
	public UILabel desLab;
	public GameObject getBtn;
	public GameObject closeBtn;

	void Awake()
	{
		mutualExclusion = false;
		layer = GUIZLayer.TIP;
		UIEventListener.Get(getBtn).onClick = delegate
		{
			// The request is sent before ShowNext removes entry 0, because after the removal index
			// 0 would refer to the next achievement.
			GameCenter.achievementMng.C2S_GetAchieveReward((ulong)GameCenter.achievementMng.curShowInfoList[0].achievementRef.id);
			ShowNext();
		};
		// Closing skips the reward request but still moves on to the next entry.
		UIEventListener.Get(closeBtn).onClick = delegate { ShowNext(); };
	}

	protected override void OnOpen()
	{
		base.OnOpen();
		Show();
	}

	void ShowNext()
	{
		GameCenter.achievementMng.curShowInfoList.RemoveAt(0);
		if (GameCenter.achievementMng.curShowInfoList.Count == 0) GameCenter.uIMng.ReleaseGUI(GUIType.ACHIEVESHOW);
		else Show();
	}

	void Show()
	{
		AchievementRef achieve = GameCenter.achievementMng.curShowInfoList[0].achievementRef;
		nameLab.text = achieve.name;
		desLab.text = achieve.des;
	}
}
