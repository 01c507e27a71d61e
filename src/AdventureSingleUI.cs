/*
 * A task-bar entry that mirrors searchTreasureMng.curAdventureInfo. While enabled it listens for
 * the manager's update event, and it refreshes at once on enable. A click anywhere on the object
 * asks the manager to go to the point.
 */
using UnityEngine;

/// <summary>
/// 任务栏里的当前奇遇：进度和目的地，点了走去寻宝点（到达后打开寻宝界面）
/// </summary>
public class AdventureSingleUI : MonoBehaviour
{
	public UILabel numLab;
	public UILabel desLab;

	/// <summary>以本对象为模板在 _parent 下复制一个，名字带上序号</summary>
	public AdventureSingleUI CreateNew(Transform _parent, int _index)
	{
		// Instantiate(this) clones the whole game object that this component sits on.
		AdventureSingleUI item = Instantiate(this);
		item.name = name + "_" + _index;
		item.transform.parent = _parent;
		item.transform.localPosition = Vector3.zero;
		item.transform.localScale = Vector3.one;
		return item;
	}

	void Awake()
	{
		UIEventListener.Get(gameObject).onClick = delegate { GameCenter.searchTreasureMng.GoToPoint(); };
	}

	void OnEnable()
	{
		// This subscription pairs with the removal in OnDisable, so a disabled copy gets no
		// updates.
		GameCenter.searchTreasureMng.UpdataSearchTreasureInfoEvent += Refresh;
		Refresh();
	}

	void OnDisable()
	{
		GameCenter.searchTreasureMng.UpdataSearchTreasureInfoEvent -= Refresh;
	}

	void Refresh()
	{
		SearchTreasureInfo info = GameCenter.searchTreasureMng.curAdventureInfo;
		// With no current info, the labels keep their old text.
		if (info == null) return;
		if (numLab != null) numLab.text = info.CurAdventureNum;
		if (desLab != null) desLab.text = info.MapPointDes;
	}
}
