/*
 * Shows one building's level and exp in bold. Missing data shows 0.
 */
using UnityEngine;

/// <summary>
/// 公会建筑界面里的一座建筑（buildingID 在界面上配好）：等级和经验
/// </summary>
public class GuildBuildingItem : MonoBehaviour
{
	public int buildingID;
	public UILabel levLab;
	public UILabel expLab;

	public void SetData(GuildBuildingData _data)
	{
		if (levLab != null) levLab.text = "[b]" + (_data == null ? 0 : _data.buildingLv);
		if (expLab != null) expLab.text = "[b]" + (_data == null ? 0 : _data.exp);
	}
}
