/*
 * Wraps the server drop packet and builds a preview item from its item id and count; every other
 * value is read straight from the packet.
 */
using st.net.NetBase;
using UnityEngine;

/// <summary>
/// 场景掉落物：实例 ID、归属玩家、物品与位置
/// </summary>
public class DropItemInfo
{
	protected pt_scene_drop_item_c009 data;
	protected EquipmentInfo item;

	public DropItemInfo(pt_scene_drop_item_c009 _data)
	{
		data = _data;
		item = new EquipmentInfo((int)_data.item_id, (int)_data.item_num, EquipmentBelongTo.PREVIEW);
	}

	public ulong ServerInstanceID { get { return data.oid; } }
	public ulong OwnerID { get { return data.owner_id; } }
	public EquipmentInfo Item { get { return item; } }
	public int Quality { get { return item.Quality; } }
	/// <summary>
	/// A new vector is built on each read.
	/// </summary>
	public Vector3 Position { get { return new Vector3(data.x, data.y, data.z); } }
}
