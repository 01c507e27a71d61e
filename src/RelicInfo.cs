/*
 * Wraps one relic's server state (lost_list) and derives display and rule values from config rows
 * looked up through ConfigMng by relic id, level or repair level. Server packets reach the Update
 * overloads, which overwrite level, fragment count or repair level and notify listeners through
 * OnCanGetStateUpdate and OnUpRelicUpdate; the repair packet notifies neither. Check properties
 * such as CanGet, RelicCanUp, RelicCanFix and ItemNumEnoughUp combine those fields with inventory
 * counts, player resources and gold. Unless a cache field is set, each getter asks ConfigMng again
 * on every read.
 */
using UnityEngine;
using System.Collections.Generic;
using st.net.NetBase;

public class RelicInfo {
    protected lost_list serverData;
    protected uint serverRelicNum;
    protected RelicRef refData;
    protected RelicExpRef refNumDate;//只用于升级
    private RelicRecoveredRef recoveredData;
    private RelicRecoverLvRef recoverLvData;

    public RelicInfo(lost_list _serverData) {
        serverData = _serverData;
    }

    /// <summary>
    /// Builds a lost_list from an item-info packet with only level and type id copied. The
    /// remaining fields stay as the new lost_list object has them.
    /// </summary>
    public RelicInfo(lost_item_info _info) {
        serverData = new lost_list();
        serverData.lev = _info.lost_item_lev;
        serverData.lost_id = _info.lost_item_type;
    }


    /// <summary>
    /// Returns refData when it is set, otherwise the row for lost_id. A missing row logs an error
    /// and returns null, which the getters below that test RefDate == null turn into -1, 0, an
    /// empty string or null.
    /// </summary>
    protected RelicRef RefDate {
        get {
            if (refData == null) {
                if (ConfigMng.Instance.GetRelicRef((int)serverData.lost_id) == null) {
                    Debug.LogError("遗物配置表有问题");
                    return null;
                }
                else {
                    return ConfigMng.Instance.GetRelicRef((int)serverData.lost_id);
                }
            }
            else {
                return refData;
            }
        }
    }

    public RelicExpRef RefNumDate {
        get {
            if (refNumDate == null) {
                // Levels of 0 or below are clamped to 1, so a relic at lev 0 reads the level-1
                // upgrade row.
                return ConfigMng.Instance.GetRelicItemNumRef((int)serverData.lev <= 0 ? 1 : (int)serverData.lev);
            }
            else {
                return refNumDate;
            }
        }
    }

    public RelicRecoveredRef RecoveredData {
        get {
            if (recoveredData == null) {
                return ConfigMng.Instance.GetRecoveredRef((int)serverData.lost_id);
            }
            else {
                return recoveredData;
            }
        }
    }

    public RelicRecoverLvRef RecoverLvData {
        get {
            if (recoverLvData == null) {
                return ConfigMng.Instance.GetRecoverLvRef((int)serverData.lost_id);
            }
            else {
                return recoverLvData;
            }
        }
    }

    public System.Action<bool> OnCanGetStateUpdate;
    public System.Action OnUpRelicUpdate;
    /// <summary>
    /// Handles a claim packet. can_get is set to 1 and OnCanGetStateUpdate receives true before
    /// level and fragments change. OnUpRelicUpdate fires after them, so only that listener sees the
    /// new values.
    /// </summary>
    public void Update(pt_lost_item_get_d01a _data) {
        serverData.can_get = 1;
        if (OnCanGetStateUpdate != null) {
            OnCanGetStateUpdate(serverData.can_get == 1);
        }
        serverData.lev = _data.lev;
        serverData.debris_num = _data.debris_num;

        if (OnUpRelicUpdate != null) {
            OnUpRelicUpdate();
        }
    }

    public void Update(pt_lost_item_lev_d01b _data) {       
        serverData.lev = _data.lev;
        serverData.debris_num = _data.debris_num;
        if (OnUpRelicUpdate != null) {
            OnUpRelicUpdate();
        }
    }

    /// <summary>
    /// Changes repair level and fragments but raises no event, so listeners must refresh on their
    /// own.
    /// </summary>
    public void Update(pt_lost_item_recover_d263 data) {
        serverData.recover_lev = data.recover_lev;
        serverData.debris_num = data.debris_num;
    }

    /// <summary>
    /// Deducts the claim cost from the local fragment count. debris_num is a uint, so in an
    /// unchecked context a smaller count wraps around instead of going negative.
    /// </summary>
    public void UpdateGotNum() {
        serverData.debris_num = serverData.debris_num - (uint)RefDate.needed_item_num;
    }

    public int ID {
        get {
            return (int)serverData.lost_id;
        }
    }

    public bool ServerHasGot {
        get {
            return serverData.can_get == 1;
        }
    }

    /// <summary>
    /// Returns false once the server has marked the relic claimed. Otherwise it compares fragments
    /// with needed_item_num: 30 fragments against a need of 30 is enough.
    /// </summary>
    public bool CanGet {
        get {
            if (ServerHasGot) {
                return false;
            }
            else {
                return serverData.debris_num >= RefDate.needed_item_num;
            }
        }
    }

    public int CurFixLv {
        get {
            return (int)serverData.recover_lev;
        }
    }

    public int MaxFixLv {
        get {
            return RecoveredData.remaxLv;
        }
    }

    public int OpenLv {
        get {
            return RecoveredData.openLv;
        }
    }

    public string Describe {
        get {
            return RecoveredData.text;
        }
    }

    /// <summary>
    /// Repair costs come from the row for the next repair level. At CurFixLv 2, item, count and
    /// fragment needs are all read from row 3.
    /// </summary>
    public int FixItemID {
        get {
            return ConfigMng.Instance.GetRecoverLvRef(CurFixLv + 1).recoverId;
        }
    }

    public int FixItemNum {
        get {
            return ConfigMng.Instance.GetRecoverLvRef(CurFixLv + 1).recoverNum;
        }
    }

    public int FixChipID {
        get {
            return ConfigMng.Instance.GetRecoveredRef((int)serverData.lost_id).itemId;
        }
    }

    public int FixChipNum {
        get {
            return ConfigMng.Instance.GetRecoverLvRef(CurFixLv + 1).itemNum;
        }
    }

    /// <summary>
    /// The bonus is 0 when nothing is repaired or the maximum is reached. With MaxFixLv 5, levels 1
    /// to 4 read their own row, while levels 0 and 5 give 0.
    /// </summary>
    public int Protrty {
        get {
            return (CurFixLv <= 0 || CurFixLv >= MaxFixLv) ? 0 : ConfigMng.Instance.GetRecoverLvRef(CurFixLv).proup;
        }
    }

    /// <summary>
    /// While CurFixLv is at most MaxFixLv - 2, the row for CurFixLv + 1 is read, otherwise the
    /// max-level row. With MaxFixLv 5, level 3 reads row 4, and levels 4 and 5 both read row 5.
    /// </summary>
    public int NextProtrty {
        get {
            return CurFixLv <= MaxFixLv - 2 ? ConfigMng.Instance.GetRecoverLvRef(CurFixLv + 1).proup : ConfigMng.Instance.GetRecoverLvRef(MaxFixLv).proup;
        }
    }

    /// <summary>
    /// Uses the same row choice as NextProtrty, applied to price.
    /// </summary>
    public int GoldNum {
        get {
            return CurFixLv <= MaxFixLv - 2 ? ConfigMng.Instance.GetRecoverLvRef(CurFixLv + 1).price : ConfigMng.Instance.GetRecoverLvRef(MaxFixLv).price;
        }
    }

    public string RelicIconName {
        get {
            return RefDate.icon;
        }
    }

    public int ServerRelicNum {
        get {
            return (int)serverRelicNum;
        }
    }

    public int ServerLv {
        get {
            return (int)serverData.lev;
        }
    }

    public int ServerDebrisNum {
        get {
            return (int)serverData.debris_num;
        }
    }

    /// <summary>
    /// Each mention of RefDate may query ConfigMng again, so one read here can look up the row
    /// twice.
    /// </summary>
    public int ItemID {
        get {
            return RefDate == null ? -1 : RefDate.item_id;
        }
    }

    public int RelicSkillID {
        get {
            return RefDate == null ? -1 : RefDate.skill;
        }
    }

    public int NeedNum {
        get {
            return RefDate == null ? 0 : RefDate.needed_item_num;
        }
    }

    public int UpNeedNum {
        get {
            return RefNumDate == null ? 0 : RefNumDate.itemNum;
        }
    }

    public int MaxLev {
        get {
            return RefDate == null ? 0 : RefDate.maxLev;
        }
    }

    public string Description {
        get {
            return RefDate == null ? string.Empty : RefDate.intro;
        }
    }

    public string Name {
        get {
            return RefDate == null ? string.Empty : RefDate.name;
        }
    }

    public string RelicPic {
        get {
            return RefDate == null ? string.Empty : RefDate.relicPic;
        }
    }

    public List<RelicProp> PropList {
        get {
            return RefDate == null ? null : RefDate.propList;
        }
    }

    public int GS {
        get {
            return RefDate == null ? 0 : RefDate.gs;
        }
    }
    //是否已达到最高等级
    public bool LvEnoughMax{
        // When the relic row is missing, MaxLev is 0, so this returns true for any level of 0 or
        // above.
        get{
            if(ServerLv < MaxLev ){               
               return false;
            }else{
               return true;
            }
        }
    }
    public List<RelicProp> actProp{
        get{
            return RefDate.actPropup;
        }
    }

   public int actGs{
        get{
          return RefDate.actpropgs;
        }
    }
    //修复判定
    public bool RelicCanFix {
        // Requires the relic level to reach OpenLv, the repair level to be below its maximum, and
        // enough fragments, repair items and gold for the next repair level. The repair item is
        // counted through the EID of a preview EquipmentInfo built from FixItemID.
        get {
            if (ServerLv >= OpenLv && CurFixLv < MaxFixLv) {
                if ((ServerDebrisNum >= FixChipNum && FixItemNum <= GameCenter.inventoryMng.GetNumberByType(new EquipmentInfo(FixItemID, EquipmentBelongTo.PREVIEW).EID)) && GoldNum <= GameCenter.curMainPlayer.actorInfo.GoldCount) {
                    return true;
                }
                else {
                    return false;
                }
            }
            else {
                return false;
            }
        }
    }
    //升级数量判定
    public bool RelicCanUp {
        // Compares fragments only with the upgrade row for the current level; ItemNumEnoughUp
        // checks held items separately.
        get {
            if (ServerLv < MaxLev) {
                if (ServerDebrisNum >= UpNeedNum) {
                    return true;
                }
                else {
                    return false;
                }
            }
            else {
                return false;
            }
        }
    }
    public bool ItemNumEnoughUp {
        // An item whose equipment row has a nonzero serverResId is counted as a player resource
        // via GetIDToResource, and any other item is counted from the inventory. A missing row,
        // missing player info or negative inventory count logs an error and gives false. The count
        // is then compared with UpNeedNum.
        get {
            if (ConfigMng.Instance.GetEquipmentRef(ItemID) == null) {
                Debug.LogError("装备配置表有问题，找甲某！");
                return false;
            }
            else {
                int _countNum;
                if (ConfigMng.Instance.GetEquipmentRef(ItemID).serverResId != 0) {
                    if (GameCenter.mainPlayerMng.MainPlayerInfo == null) {
                        Debug.LogError("管理类数据有问题，找乙某！");
                        return false;
                    }
                    _countNum = GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource((ActorBaseTag)ConfigMng.Instance.GetEquipmentRef(ItemID).serverResId);
                }
                else {
                    if (GameCenter.inventoryMng.GetNumberByType(ItemID) < 0) {
                        Debug.LogError("背包配置表有问题，找甲某！");
                        return false;
                    }
                    _countNum = GameCenter.inventoryMng.GetNumberByType(ItemID);
                }
                if (_countNum >= UpNeedNum) {
                    return true;
                }
                else {
                    return false;
                }
            }
           
        }
    }

    public bool ClientCanGet
    {
        // Counts items the same way as ItemNumEnoughUp but compares against needed_item_num. A
        // relic the server has already marked claimed returns false with no lookup.
        get
        {
            bool _canGet = false;

            if (!ServerHasGot)
            {
                if (ConfigMng.Instance.GetEquipmentRef(ItemID) == null)
                {
                    Debug.LogError("装备配置表有问题，找甲某！");
                    return false;
                }
                else
                {
                    int _countNum;
                    if (ConfigMng.Instance.GetEquipmentRef(ItemID).serverResId != 0)
                    {
                        if (GameCenter.mainPlayerMng.MainPlayerInfo == null)
                        {
                            Debug.LogError("管理类数据有问题，找乙某！");
                            return false;
                        }
                        _countNum = GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource((ActorBaseTag)ConfigMng.Instance.GetEquipmentRef(ItemID).serverResId);
                    }
                    else
                    {
                        if (GameCenter.inventoryMng.GetNumberByType(ItemID) < 0)
                        {
                            Debug.LogError("背包配置表有问题，找甲某！");
                            return false;
                        }
                        _countNum = GameCenter.inventoryMng.GetNumberByType(ItemID);
                    }
                    if (_countNum >= RefDate.needed_item_num)
                    {
                        _canGet = true;
                    }
                    else
                    {
                        _canGet = false;
                    }
                    
                }
            }
            return _canGet;
        }
    }
}
