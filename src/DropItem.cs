/*
 * Spawns a scene object for a dropped item, named and identified by the server instance id and
 * placed at the drop's position.
 */
using UnityEngine;

/// <summary>
/// 场景中的掉落物对象
/// </summary>
public class DropItem : InteractiveObject
{
	protected DropItemInfo info;

	public DropItemInfo Info
	{
		get { return info; }
	}

	public static DropItem Create(DropItemInfo _info)
	{
		GameObject obj = new GameObject("DropItem[" + _info.ServerInstanceID + "]");
		DropItem item = obj.AddComponent<DropItem>();
		item.info = _info;
		item.typeID = ObjectType.DropItem;
		item.id = (uint)_info.ServerInstanceID;
		obj.transform.position = _info.Position;
		return item;
	}
}
