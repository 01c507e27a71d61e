/*
 * Preview mount built from an item ID. configID starts from the current mount, or 1 if there is
 * none. An illusion item sets curChangeId and keeps that configID. Any other item looks up the
 * mount level whose itemID matches. The given equipment is copied in and its bone effects are
 * merged, while the owner is only assigned.
 */
using System.Collections.Generic;

public partial class MountInfo
{
    /// <summary>
    /// 预览用坐骑：按道具ID找到幻化形象或基础坐骑，带上给定的装备，不向所属者登记
    /// </summary>
    /// <param name="_itemID">坐骑道具或幻化道具ID</param>
    /// <param name="_eqDic">要显示的装备（通常是当前坐骑的装备）</param>
    /// <param name="_owner">所属者</param>
    public MountInfo(int _itemID, Dictionary<MountEqPosition, MountequipRef> _eqDic, PlayerBaseInfo _owner)
        : this(new MountData())
    {
        ownerInfo = _owner;
        MountInfo cur = GameCenter.mountMng == null ? null : GameCenter.mountMng.CurMountInfo;
        serverData.configID = cur == null ? 1 : cur.ConfigID;
        MountIllusionRef illusion = ConfigMng.Instance.GetMountIllusionRefByItemID(_itemID);
        if (illusion != null)
        {
            serverData.curChangeId = illusion.id;
        }
        else
        {
            // Only levels 1 to 100 are scanned and the first match wins; with no match, configID
            // keeps its default.
            for (int lv = 1; lv <= 100; lv++)
            {
                MountRef mountRef = ConfigMng.Instance.GetMountRef(lv);
                if (mountRef != null && mountRef.itemID == _itemID)
                {
                    serverData.configID = lv;
                    break;
                }
            }
        }
        previewItem = new EquipmentInfo(_itemID, 1, EquipmentBelongTo.PREVIEW);
        if (_eqDic != null)
        {
            foreach (KeyValuePair<MountEqPosition, MountequipRef> pair in _eqDic)
            {
                // Entries are copied even when their config is null; such entries only skip the
                // effect merge.
                eqDic[pair.Key] = pair.Value;
                EquipmentRef equipmentRef = pair.Value == null ? null : ConfigMng.Instance.GetEquipmentRef(pair.Value.itemID);
                if (equipmentRef == null) continue;
                for (int i = 0; i < equipmentRef.boneEffectList.Count; i++)
                {
                    // An effect listed by two pieces of equipment is added once.
                    if (!boneEffectList.Contains(equipmentRef.boneEffectList[i])) boneEffectList.Add(equipmentRef.boneEffectList[i]);
                }
            }
        }
    }
}
