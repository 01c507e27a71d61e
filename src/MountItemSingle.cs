/*
 * One illusion cell for another player's mount, read from previewManager.CurOpcMountInfo. A null
 * config means the base mount, which counts as owned. An illusion counts as owned when it appears
 * in the skin change list. The in-use mark needs both ownership and a match with the current
 * change ID.
 */
using UnityEngine;

/// <summary>
/// 查看他人坐骑时的一个幻化形象：名称、图标、是否拥有、是否正在使用。空配置表示基础坐骑
/// </summary>
public class MountItemSingle : MonoBehaviour
{
	public UIExGrid uiFather;
	public UILabel nameLab;
	public GameObject notGetObj;
	public GameObject usingObj;
	protected ItemUI item;

	public void FillInfo(MountIllusionRef _refData)
	{
		MountInfo opcInfo = GameCenter.previewManager.CurOpcMountInfo;
		EquipmentInfo eq = null;
		bool have = true;
		bool use = false;
		if (_refData != null)
		{
			eq = new EquipmentInfo(_refData.illusionltem, EquipmentBelongTo.PREVIEW);
			nameLab.text = "[b]" + eq.ItemStrColor + _refData.illusionName;
			have = false;
			if (opcInfo != null)
			{
				for (int i = 0; i < opcInfo.OpcSkinChangeList.Count; i++)
				{
					// Owned if any entry in the skin change list has this illusion's ID.
					if (opcInfo.OpcSkinChangeList[i].illusion_id == _refData.id) have = true;
				}
				use = opcInfo.CurChangeID == _refData.id;
			}
		}
		else
		{
			// With no info or a mount ID of 0, the level 1 mount is shown.
			MountRef mountRef = ConfigMng.Instance.GetMountRef(opcInfo == null || opcInfo.OpcMountID == 0 ? 1 : opcInfo.OpcMountID);
			eq = new EquipmentInfo(mountRef == null ? 0 : mountRef.itemID, EquipmentBelongTo.PREVIEW);
			nameLab.text = "[b]" + eq.ItemStrColor + (mountRef == null ? string.Empty : mountRef.mountName);
			// The base mount is in use when no illusion is active or there is no info.
			use = opcInfo == null || opcInfo.CurChangeID == 0;
		}
		if (notGetObj != null) notGetObj.SetActive(!have);
		if (usingObj != null) usingObj.SetActive(have && use);
		// The icon is created on the first fill and reused after that.
		if (item == null)
		{
			item = ItemUI.CreatNew(uiFather, 1);
		}
		item.FillInfo(eq);
	}
}
