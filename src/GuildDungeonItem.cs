/*
 * Draws percent, times and open state, and binds the enter button once in Awake.
 */
using UnityEngine;

/// <summary>
/// 公会副本页里的一个副本（dungeonID 为场景号，在界面上配好）：进度、挑战次数，开启时可以进入
/// </summary>
public class GuildDungeonItem : MonoBehaviour
{
	public int dungeonID;
	public UILabel percentLab;
	public UILabel timesLab;
	public GameObject openObj;
	public GameObject closeObj;
	public GameObject enterBtn;

	void Awake()
	{
		if (enterBtn != null)
			UIEventListener.Get(enterBtn).onClick = delegate { GameCenter.guildMng.C2S_RequestGuildIntoDungeon(); };
	}

	public void SetData(GuildDungeonData _data)
	{
		// A dungeon counts as open only with data and a nonzero openState. A null or 0 state shows
		// the closed object and hides the enter button.
		bool open = _data != null && _data.openState != 0;
		if (percentLab != null) percentLab.text = "[b]" + (_data == null ? 0 : _data.curPercent) + "%";
		if (timesLab != null) timesLab.text = "[b]" + (_data == null ? 0 : _data.challengeTimes);
		if (openObj != null) openObj.SetActive(open);
		if (closeObj != null) closeObj.SetActive(!open);
		if (enterBtn != null) enterBtn.SetActive(open);
	}
}
