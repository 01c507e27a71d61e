/*
 * Wraps one companion's data for the client: an EntourageMngData record held in the inherited data
 * slot, plus lookups into the companion's static config, which is chosen by the record's prof id.
 * Each constructor and Update overload copies fields from a different network message into that
 * record, and several of them stamp camp and owner from the main player. Most getters read the
 * config through the cached EntourageRef and fall back to a fixed default when no config is found.
 * The star, skill and awake change handlers fire the OnStateUpdata, OnSkillChangeEvent and
 * OnAwakeUpdate callbacks, and the star-up popup is opened from the full info update.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;
using UnityEngine;

public class EntourageInfo : ActorInfo
{
    /// <summary>
    /// Upper bound used by CanUpStar and CurStarValue; MaxStar returns its own literal 6 rather
    /// than this constant.
    /// </summary>
    public const int MAXSTARNUM = 6;

    protected bool hasAwake=false;
    public bool HasAwake {
        get {
            return this.hasAwake; 
        }
        // Listeners are notified only when the value actually changes, so setting the same value
        // twice fires once.
        set { 
            if (this.hasAwake != value)
            {
                this.hasAwake = value;
                if (OnAwakeUpdate != null)
                {
                    OnAwakeUpdate(this.hasAwake);
                }
            }
        }
    }

    public Action<bool> OnAwakeUpdate;

    protected EntourageRef entourageRef;

    public Action OnStateUpdata;

    public Action OnSkillChangeEvent;

    /// <summary>
    /// Reused buffer that SkillList clears and refills on every read, so a list a caller keeps from
    /// an earlier read changes under it.
    /// </summary>
    protected List<SkillMainConfigRef> skillList = new List<SkillMainConfigRef>();

    protected List<EquipmentInfo> eqList = new List<EquipmentInfo>();

    /// <summary>
    /// Scratch dictionary that PropList fills from config when the server has sent no property
    /// values.
    /// </summary>
    protected Dictionary<ActorPropertyTag, int> oriPropList = new Dictionary<ActorPropertyTag, int>();

    /// <summary>
    /// The `as` cast yields null if the inherited data slot holds some other record type.
    /// </summary>
    protected EntourageMngData serverData{
        get {
            return data as EntourageMngData; 
        }
        set {
            data = value;
        }
    }

    /// <summary>
    /// Takes the server record as given and stamps the main player's camp, instance id and name as
    /// the owner before building the display equipment.
    /// </summary>
    public EntourageInfo(EntourageMngData _data) {
        serverData = _data;
        serverData.camp = GameCenter.mainPlayerMng.MainPlayerInfo.Camp;
        serverData.ownerID = GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID;
        serverData.ownerName = GameCenter.mainPlayerMng.MainPlayerInfo.Name;
        ProcessEquipment();
    }

    /// <summary>
    /// Config-only instance: just prof and camp are set, so owner fields keep the record's
    /// defaults.
    /// </summary>
    public EntourageInfo(EntourageRef _data) {
        serverData = new EntourageMngData();
        serverData.prof = _data.id;
        serverData.camp = GameCenter.mainPlayerMng.MainPlayerInfo.Camp;
        ProcessEquipment();
    }

    /// <summary>
    /// Built from a scene spawn message, so owner id and name come from the message rather than
    /// from the main player.
    /// </summary>
    public EntourageInfo(scene_entourage _data, bool _isInFight){
        serverData = new EntourageMngData();
        serverData.serverInstanceID = _data.eid;//实例id
        serverData.prof = (int)_data.type;
        serverData.curStarNum = (int)_data.star;
        serverData.isInFight = _isInFight;
        serverData.camp = (int)_data.camp;
        serverData.startPosX = _data.x;
        serverData.startPosY = _data.y;
        serverData.startPosZ = _data.z;
        serverData.dir = (int)_data.dir;

        serverData.ownerID = _data.owner;
        serverData.ownerName = _data.owner_name;

        serverData.propertyValueDic[ActorPropertyTag.HPLIMIT] = (int)_data.max_hp;
        serverData.propertyValueDic[ActorPropertyTag.MPLIMIT] = (int)_data.max_mp;
        serverData.baseValueDic[ActorBaseTag.CurHP] = (int)_data.hp;
        serverData.baseValueDic[ActorBaseTag.CurMP] = (int)_data.mp;
        serverData.baseValueDic[ActorBaseTag.Level] = (int)_data.level;
        ProcessEquipment();
    }

    /// <summary>
    /// List entries carry summary data only, and list only owned companions. estate 2 marks the
    /// companion in use, and no equipment is prepared for display.
    /// </summary>
    public EntourageInfo(entourage_info_list _data){
        serverData = new EntourageMngData();

        serverData.prof = (int)_data.etype;
        serverData.isUsing = _data.estate == 2;
        serverData.curStarNum = (int)_data.estar;
        serverData.fightValue = (int)_data.egs;
        serverData.masteryTotalLev = (int)_data.masteryLev;
        serverData.isActive = true;

        serverData.baseValueDic[ActorBaseTag.Level] = (int)_data.lev;
    }

    /// <summary>
    /// Replaces the whole record, so skills, equipment, fetters and mastery from earlier messages
    /// are dropped, and unlike the constructor it neither rebuilds equipment nor fires any
    /// callback.
    /// </summary>
    public void Update(scene_entourage _data)
    {
        serverData = new EntourageMngData();

        serverData.serverInstanceID = _data.eid;//实例id
        serverData.prof = (int)_data.type;
        serverData.camp = (int)_data.camp;
        serverData.curStarNum = (int)_data.star;
        serverData.baseValueDic[ActorBaseTag.Level] = (int)_data.level;
        serverData.startPosX = _data.x;
        serverData.startPosY = _data.y;
        serverData.startPosZ = _data.z;
        serverData.dir = (int)_data.dir;

        serverData.ownerID = _data.owner;
        serverData.ownerName = _data.owner_name;

        serverData.propertyValueDic[ActorPropertyTag.HPLIMIT] = (int)_data.max_hp;
        serverData.propertyValueDic[ActorPropertyTag.MPLIMIT] = (int)_data.max_mp;
        serverData.baseValueDic[ActorBaseTag.CurHP] = (int)_data.hp;
        serverData.baseValueDic[ActorBaseTag.CurMP] = (int)_data.mp;
    }

    /// <summary>
    /// Only the star count changes; no popup is shown here, unlike the full info update.
    /// </summary>
    public void UpdateStar(pt_entourage_star_d167 _info) {
        this.serverData.curStarNum = (int)_info.star;
        if (this.OnStateUpdata != null) {
            this.OnStateUpdata();
        }
       
    }

    public void Update(pt_entourage_info_d011 _entourageMngData)
    {
        // The skill comparison has to run before serverData.Update below, which would overwrite
        // the old levels. Only skills already known locally count, so a newly listed skill does
        // not set show.
        bool show = false;
        for (int i = 0; i < _entourageMngData.skill_list.Count; i++) {
            if (serverData.skillDic.ContainsKey((int)_entourageMngData.skill_list[i].skillId)) {
                uint lv = serverData.skillDic[(int)_entourageMngData.skill_list[i].skillId].skillLev;
                if (lv != _entourageMngData.skill_list[i].skillLev) {
                    show = true;
                }
            }        
        }

        EntourageRef entourageRef = ConfigMng.Instance.GetEntourageRef((int)_entourageMngData.eType);
        if (entourageRef == null)
        {
            Debug.LogError("找不到id为：" + _entourageMngData.eType + "的佣兵配置，策划：王芳");
        }
        else
        {
            List<ProperSinger> propList = new List<ProperSinger>();
            // The popup needs the old star count and old property values, so it is built before
            // the record is updated. For example a companion at 2 stars receiving eStar 3 shows 2
            // to 3 with each config property's current and incoming value.
            if (_entourageMngData.eStar != serverData.curStarNum)
            {
                for (int i = 0; i < entourageRef.propList.Count; i++)
                {
                    ProperSinger singger = new ProperSinger();
                    singger.tag = entourageRef.propList[i].tag;
                    int beforeVal;
                    // A tag missing locally leaves beforeVal at 0, and a tag missing from
                    // property_list leaves after unset.
                    serverData.propertyValueDic.TryGetValue(entourageRef.propList[i].tag, out beforeVal);
                    singger.before = beforeVal;
                    for (int j = 0; j < _entourageMngData.property_list.Count; j++)
                    {
                        if (_entourageMngData.property_list[j].propertyId == (int)entourageRef.propList[i].tag)
                        {
                            singger.after = (int)_entourageMngData.property_list[j].propertyVal;
                        }
                    }

                    propList.Add(singger);
                }

                GameCenter.uIMng.SwitchToUI(GUIType.STARUP, GUIType.ENTOURAGE_MAIN);
                StarUpUI starUpUI = GameCenter.uIMng.GetGui<StarUpUI>(string.Empty);
                if (starUpUI != null)
                {
                    starUpUI.ShowStarUpWnd(propList, serverData.curStarNum, (int)_entourageMngData.eStar, true);
                }
            }
        }

        serverData.Update(_entourageMngData);
        // Dropping out of use always clears the awake flag, which notifies listeners if it was
        // set.
        if (!serverData.isUsing)
        {
            HasAwake = false;
        }
        // Camp and owner are written again after serverData.Update so they always reflect the main
        // player.
        serverData.camp = GameCenter.mainPlayerMng.MainPlayerInfo.Camp;
        serverData.ownerID = GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID;

        if (show)
        {
            if (OnSkillChangeEvent != null)
            {
                OnSkillChangeEvent();
            }
        }

        if (this.OnStateUpdata != null) {
            this.OnStateUpdata();
        }        
    }
    /// <summary>
    /// Copies only exp, soul count, active and using flags and level from the given record, then
    /// rebuilds display equipment; other fields are left as they were.
    /// </summary>
    public void UpDateAll(EntourageMngData _entourageMngData) {
        this.serverData.baseValueDic[ActorBaseTag.Exp] = _entourageMngData.baseValueDic[ActorBaseTag.Exp];

        this.serverData.curSoulNum = _entourageMngData.curSoulNum;

        serverData.isActive = _entourageMngData.isActive;
        serverData.isUsing = _entourageMngData.isUsing;
        serverData.camp = GameCenter.mainPlayerMng.MainPlayerInfo.Camp;
        serverData.ownerID = GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID;

        serverData.baseValueDic[ActorBaseTag.Level] = _entourageMngData.baseValueDic[ActorBaseTag.Level];

        ProcessEquipment();
    }

    public void Update(pt_entourage_create_d01f _awake)
    {
        serverData.serverInstanceID = _awake.oid;
        serverData.camp = GameCenter.mainPlayerMng.MainPlayerInfo.Camp;
        serverData.ownerID = GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID;
        // The setter already fires on a change. This extra call sends a false notification even
        // when the flag was already false, and when it falls from true listeners hear false twice.
        HasAwake = _awake.played_state != 0;

        if (!HasAwake && OnAwakeUpdate != null)
        {
            OnAwakeUpdate(HasAwake);
        }
    }

    /// <summary>
    /// Fires the inherited base-value callback so level displays refresh.
    /// </summary>
    public void UpdateLevel(int _level)
    {
        serverData.baseValueDic[ActorBaseTag.Level] = _level;
        if (OnBaseUpdate != null)
        {
            OnBaseUpdate(ActorBaseTag.Level, _level, false);
        }
    }

    public void Update(bool _isUsing)
    {
        serverData.isUsing = _isUsing;
        serverData.camp = GameCenter.mainPlayerMng.MainPlayerInfo.Camp;
        serverData.ownerID = GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID;
        if (!_isUsing)
        {
            HasAwake = false;
        }
    }
    /// <summary>
    /// Refills current HP to the HP limit; the limit must already be in the property table.
    /// </summary>
    public void SetDefaultHp() {
        serverData.baseValueDic[ActorBaseTag.CurHP] = serverData.propertyValueDic[ActorPropertyTag.HPLIMIT];
    }

    /// <summary>
    /// Merges mastery entries by id: level 0 removes an entry and a new id at level 0 is ignored,
    /// otherwise the entry is added or replaced. For example an incoming list of id 5 at level 0
    /// and id 7 at level 2 deletes 5 and stores 7. Also sets prof, which makes EntourageRef reload.
    /// </summary>
    public void UpDateMastery(entourage_mastery_info _info) {
        this.serverData.prof = (int)_info.entourage_type;
        for (int i = 0; i < _info.entourage_mastery_list.Count; i++) {
            if (!this.serverData.entourageMasteryDic.ContainsKey((int)_info.entourage_mastery_list[i].mastery_id))
            {
                if (_info.entourage_mastery_list[i].mastery_lev != 0) {
                    this.serverData.entourageMasteryDic.Add((int)_info.entourage_mastery_list[i].mastery_id, _info.entourage_mastery_list[i]);
                }              
            }else
            {
                if (_info.entourage_mastery_list[i].mastery_lev == 0)
                {
                    this.serverData.entourageMasteryDic.Remove((int)_info.entourage_mastery_list[i].mastery_id);
                }
                else {
                    this.serverData.entourageMasteryDic[(int)_info.entourage_mastery_list[i].mastery_id] = _info.entourage_mastery_list[i];
                }
            }
        }

    }

    /// <summary>
    /// Cached config, reloaded whenever prof no longer matches the cached id. Returns null after
    /// logging when no config exists, and most getters below fall back to defaults in that case.
    /// </summary>
    public EntourageRef EntourageRef
    {
        get
        {
            if (this.entourageRef == null || this.entourageRef.id != this.serverData.prof)
            {
                this.entourageRef = ConfigMng.Instance.GetEntourageRef(this.serverData.prof);
                if (this.entourageRef == null) {
                    Debug.LogError("找不到id为：" + serverData.prof + "的佣兵数据，策划：张伟");
                }
            }
            return this.entourageRef;
        }
    }

    public int ConfigID {
        get {
            return this.serverData.prof; }
    }

    /// <summary>
    /// Reads the same config field as NeedSoulId.
    /// </summary>
    public int itemId
    {
        get {
            return this.EntourageRef == null ? 0 : this.EntourageRef.needSoulId; }
    }

    public int IndexID{
        get {
            return this.EntourageRef == null ? 0 : this.EntourageRef.indexId; 
        }
    }

    public int LeftTime {
        get {
            return this.serverData.leftTime;
        }
    }

    public string HeadIcon
    {
        get {
            return this.EntourageRef == null ? string.Empty : this.EntourageRef.headIcon; }
    }

    /// <summary>
    /// Maps a type code of 1 to 3 to an icon name; any other code gives an empty string. Uses no
    /// instance state.
    /// </summary>
    public string EntourageType(int _type) {
        switch (_type)
        {
            case 1:
                return "Icon_combat";
            case 2:
                return "Icon_assassin";
            case 3:
                return "Icon_help";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Rebuilds from config on every read, skipping ids with no skill config after logging them.
    /// With no config the previous contents are returned unchanged.
    /// </summary>
    public List<SkillMainConfigRef> SkillList
    {
        get
        {
            if (this.EntourageRef != null)
            {
                skillList.Clear();
                for (int i = 0; i < this.EntourageRef.skillList.Count; i++)
                {
                    SkillMainConfigRef skillMainRef = ConfigMng.Instance.GetSkillMainConfigRef(this.EntourageRef.skillList[i]);
                    if (skillMainRef == null)
                    {
                        Debug.LogError("找不到技能ID为：" + this.EntourageRef.skillList[i] + "的技能配置，策划：张伟");
                    }
                    else
                    {
                        skillList.Add(skillMainRef);
                    }
                }
            }
            return skillList;
        }
    }

    public int NormalSkillID
    {
        get {
            return this.EntourageRef == null ? 0 : this.EntourageRef.normalSkill; 
        }
    }

    public Dictionary<int, skill_list> SkillDic
    {
        get {
            return serverData == null ? null : serverData.skillDic; 
        }
    }

    /// <summary>
    /// Creates fresh preview EquipmentInfo objects on every read, so callers should not compare
    /// items across reads by reference.
    /// </summary>
    public List<EquipmentInfo> EqList
    {
        get
        {
            if (this.EntourageRef != null)
            {
                eqList.Clear();
                for (int i = 0; i < this.EntourageRef.equipList.Count; i++)
                {
                    EquipmentInfo item = new EquipmentInfo(this.EntourageRef.equipList[i], EquipmentBelongTo.PREVIEW);
                    eqList.Add(item);
                }
            }
            return eqList;
        }
    }

    public ulong OwnerInstanceID {
        get {
            return serverData.ownerID; 
        }
    }

    public string OwnerName {
        get {
            return serverData.ownerName; }
    }
    public float NameHeight
    {
        get {
            return this.EntourageRef == null ? 2f : this.EntourageRef.nameHeigiht; 
        }
    }

    public Vector3 PreviewPosition
    {
        get {
            return this.EntourageRef == null ? Vector3.zero : this.EntourageRef.previewPostion;
        }
    }

    public Vector3 PreviewRotation
    {
        get {
            return this.EntourageRef == null ? Vector3.zero : this.EntourageRef.previewRotation; }
    }

    public Dictionary<int, equip_list> EqDic
    {
        get {
            return serverData.eqDic; }
    }

    public float StaticSpeed
    {
        get {
            return  this.EntourageRef == null ? 1f : this.EntourageRef.basemoveSpd; }
    }

    /// <summary>
    /// Falls back to 5 when config is missing, while PaceSpeed reads the same field but falls back
    /// to 0.
    /// </summary>
    public override float AnimationMoveSpeedBase
    {
        get {
            return this.EntourageRef == null ? 5f : this.EntourageRef.paceSpeed; }
    }

    public float ModelScale
    {
        get {
            return this.EntourageRef == null ? 1f : this.EntourageRef.modelScale; }
    }

    /// <summary>
    /// Also guards a config whose pet name is null, so callers always get a non-null string.
    /// </summary>
    public string Name
    {
        get {
            return this.EntourageRef == null || this.EntourageRef.petname == null ? string.Empty : this.EntourageRef.petname; }
    }

    public string EntourageDes
    {
        get {
            return this.EntourageRef == null ? string.Empty : this.EntourageRef.petintro; }
    }

    public string Assetname
    {
        get {
            return this.EntourageRef == null ? string.Empty : this.EntourageRef.res_name; 
        }
    }

    public int CurStarNum
    {
        get {
            return this.serverData.curStarNum; }
    }
    /// <summary>
    /// Colour comes from the quality of the soul item's equipment config, and is white when either
    /// config is missing.
    /// </summary>
    public Color ItemColor {
        get {
            if (EntourageRef == null)
            {
                return Color.white;
            }
            EquipmentRef equipmentRef = ConfigMng.Instance.GetEquipmentRef(this.NeedSoulId);
            if (equipmentRef == null)
            {
                return Color.white;
            }
            return EquipmentInfo.GetQualityColor(equipmentRef.quality);
        }
    }

    /// <summary>
    /// Fraction of the maximum, for example 3 stars gives 3 / 6 = 0.5.
    /// </summary>
    public float CurStarValue
    {
        get {
            return (float)this.CurStarNum / MAXSTARNUM;
        }
    }

    /// <summary>
    /// Active companions show the server's fight value; others show the config preview value.
    /// </summary>
    public int FightValue
    {
        get {
            return this.IsActive ? this.serverData.fightValue : (this.EntourageRef == null ? 0 : this.EntourageRef.showGs);
        }
    }

    public int MasteryTotalLev
    {
        get {
            return this.serverData.masteryTotalLev; 
        }
    }

    public int NeedSoulId
    {
        get {
            return this.EntourageRef == null ? 0 : this.EntourageRef.needSoulId; 
        }
    }

    public int NeedSoulNum
    {
        get {
            return this.EntourageRef == null ? 0 : this.EntourageRef.needSoulNum; }
    }

    /// <summary>
    /// Maps the current star count 1 to 8 onto constant ids 4 to 11 and returns that constant's
    /// value. For example 3 stars reads id 6. Any other star count looks up id 0.
    /// </summary>
    public int StarUpNeedSoulNum
    {
        get {
            int needsoul = 0;
            switch (this.CurStarNum)
            {
                case 1:
                    needsoul = 4;
                    break;
                case 2:
                    needsoul = 5;
                    break;
                case 3:
                    needsoul = 6;
                    break;
                case 4:
                    needsoul = 7;
                    break;
                case 5:
                    needsoul = 8;
                    break;
                case 6:
                    needsoul = 9;
                    break;
                case 7:
                    needsoul = 10;
                    break;
                case 8:
                    needsoul = 11;
                    break;
                default:
                    break;
            }

            ParaConfigRef paraConfigRef = ConfigMng.Instance.GetParaRef(needsoul);
            if (paraConfigRef == null)
            {
                Debug.LogError("找不到id为：" + needsoul + "的常量配置，策划：张伟");
                return 0;
            }
            else
            {
                return (int)paraConfigRef.val;
            }
        }
    }

    /// <summary>
    /// Stars 1 to 6 map to consecutive constant ids 823 to 828, and the icon name is that
    /// constant's description. Any other count looks up id 0 and gives an empty string if no such
    /// constant exists.
    /// </summary>
    public string StarIcon {
        get {
            int starId = 0;
            switch (CurStarNum)
            {
                case 1:
                    starId = 823;
                    break;
                case 2:
                    starId = 824;
                    break;
                case 3:
                    starId = 825;
                    break;
                case 4:
                    starId = 826;
                    break;
                case 5:
                    starId = 827;
                    break;
                case 6:
                    starId = 828;
                    break;
                default:
                    break;
            }

            ParaConfigRef paraConfigRef = ConfigMng.Instance.GetParaRef(starId);
            if (paraConfigRef == null)
            {
                Debug.LogError("找不到id为：" + starId + "的常量配置，策划：张伟");
                return string.Empty;
            }
            else
            {
                return paraConfigRef.des;
            }
        }
    }

    public string TitleSupply
    {
        get {
            ParaConfigRef paraConfigRef= ConfigMng.Instance.GetParaRef(820);
            if (paraConfigRef == null)
            {
                Debug.LogError("找不到id为：820的常量配置，策划：张伟");
                return string.Empty;
            }
            else
            {
                return paraConfigRef.des;
            }
        }
    }

    /// <summary>
    /// The soul item id is turned into a preview item so its resource id can be cast to
    /// ActorBaseTag and read from the main player's resources.
    /// </summary>
    public int CurSoulNum
    {
        get {
            EquipmentInfo equipmentCof = new EquipmentInfo(NeedSoulId, EquipmentBelongTo.PREVIEW);
            if (equipmentCof != null)
            {
                return GameCenter.mainPlayerMng.MainPlayerInfo.GetIDToResource((ActorBaseTag)equipmentCof.ServerResID);
            }
            return 0;
        }
    }

    public string PicName
    {
        get {
            return this.EntourageRef == null ? string.Empty : this.EntourageRef.pic; 
        }
    }

    public int CurExp
    {
        get {
            return this.serverData.baseValueDic[ActorBaseTag.Exp]; 
        }
    }

    /// <summary>
    /// Reads the exp needed at the current level. A missing row returns 0, and it is logged only
    /// when the level is not 0.
    /// </summary>
    public int NextLvExp
    {
        get
        {
            EntourageExpRef entourageExpRef = ConfigMng.Instance.GetEntourageExpRef(this.serverData.baseValueDic[ActorBaseTag.Level]);

            if (entourageExpRef == null && this.serverData.baseValueDic[ActorBaseTag.Level] != 0)
            {
                Debug.LogError("找不到等级为："+this.serverData.baseValueDic[ActorBaseTag.Level] + "的佣兵等级配置，请检查佣兵等级表，策划：王芳");
            }
            return entourageExpRef == null? 0: entourageExpRef.exp;       
        }
    }

    /// <summary>
    /// A companion's level is capped by the main player's level, the same bound CanLvUp checks.
    /// </summary>
    public int MaxLevel
    {
        get {
            return GameCenter.mainPlayerMng.MainPlayerInfo.Level; 
        }
    }

    public int MaxStar
    {
        get {
            return 6; 
        }
    }

    public int CurLevel
    {
        get {
            return this.serverData.baseValueDic[ActorBaseTag.Level]; 
        }
    }

    public float PaceSpeed
    {
        get {
            return this.EntourageRef == null? 0:this.EntourageRef.paceSpeed;
        }
    }

    /// <summary>
    /// Reports false whenever config is missing, whatever the server flag says.
    /// </summary>
    public bool IsUsing
    {
        get {
            return this.EntourageRef == null ? false: this.serverData.isUsing;
        }
    }
    public bool IsActive
    {
        get {
            return this.EntourageRef == null ? false : this.serverData.isActive;
        }
    }
    /// <summary>
    /// Strictly below the main player's level, so a companion at the player's level cannot level
    /// up.
    /// </summary>
    public bool CanLvUp
    {
        get {
            return this.serverData.baseValueDic[ActorBaseTag.Level] < GameCenter.mainPlayerMng.MainPlayerInfo.Level ? true : false;
        }
    }

    /// <summary>
    /// True only for an active companion under 6 stars holding at least the soul count the current
    /// star requires.
    /// </summary>
    public bool CanUpStar
    {
        get {
            return this.IsActive ? this.serverData.curStarNum < MAXSTARNUM ? this.CurSoulNum >= this.StarUpNeedSoulNum : false : false;
        }
    }

    /// <summary>
    /// Only for companions not yet active, comparing owned souls with the config's unlock cost.
    /// </summary>
    public bool CanGet {
        get {
            return this.IsActive ? false : this.CurSoulNum >= this.NeedSoulNum; }
    }

    /// <summary>
    /// Counts a skill only when the server lists it at a level above 0, that level is below the
    /// config limit, and the companion level and player gold meet the next level's learn
    /// requirements. The loop stops at the first such skill.
    /// </summary>
    public bool CanUpSkill {
        get
        {
            int num = 0;
            for (int i = 0; i < this.SkillList.Count; i++)
            {
                if (this.SkillDic.ContainsKey(this.SkillList[i].skillId)) {
                    if (this.SkillDic[this.SkillList[i].skillId].skillLev == 0) {
                        continue;
                    }
                    SkillMainLvRef skillMainLvRef = ConfigMng.Instance.GetSkillMainLvRef((int)this.SkillDic[this.SkillList[i].skillId].skillId, (int)this.SkillDic[this.SkillList[i].skillId].skillLev + 1);
                    if (this.SkillList[i].skillLevelLimit > (long)((ulong)this.SkillDic[this.SkillList[i].skillId].skillLev)) {
                        if (this.CurLevel >= skillMainLvRef.learnLv && GameCenter.mainPlayerMng.MainPlayerInfo.GoldCount >= skillMainLvRef.learnCoin) {
                            num++;
                            break;
                        }
                    }
                }
            }
            return num != 0;
        }

    }


    /// <summary>
    /// A fetter qualifies only when its target companion is owned, a step config exists for the
    /// fetter's current level, the step names an item type above 0 with enough of that item in the
    /// inventory, and the target meets the step's level and star requirements.
    /// </summary>
    public bool FettersCanLvUp {
        get
        {
            int canUpNum = 0;
            if (FettersDic.Count != 0) {
                foreach (var item in FettersDic.Keys) {
                    FiliationRef filiationRef = ConfigMng.Instance.GetFiliationRef(item);
                    EntourageInfo preInfo = GameCenter.entourageMng.GetEntourageInfoById(filiationRef.targetEntourageId);
                    if (preInfo != null) {
                        FiliationLevelStepRef filiationLevelStepRef = ConfigMng.Instance.GetFiliationLvRef(filiationRef.id, (int)FettersDic[item].fetter_lev);

                        if (filiationLevelStepRef != null) {
                            bool hasItem = filiationLevelStepRef.upgradeItemType > 0 ? GameCenter.inventoryMng.GetNumberByID(filiationLevelStepRef.upgradeItemType) >= filiationLevelStepRef.itemNum : false;
                            if (preInfo.CurLevel >= filiationLevelStepRef.requireTargetLevel && preInfo.CurStarNum >= filiationLevelStepRef.requireTargetStarNum && hasItem) {
                                canUpNum++;
                            }
                        }
                    
                    }
                }
            }

            if (canUpNum > 0) {
                return true;
            }
            return false;

        }

    }

    public bool HasFixed {
        get {
            return this.serverData.hasFixed; 
        }
    }

    /// <summary>
    /// Without server values the config's propList tags are paired by index with showPropList grow
    /// values, so showPropList must be at least as long. Otherwise the server's own dictionary is
    /// returned directly.
    /// </summary>
    public Dictionary<ActorPropertyTag, int> PropList{
        get
        {
            this.oriPropList.Clear();
            if (this.serverData.propertyValueDic.Count==0)
            {
                for (int i = 0; i < this.EntourageRef.propList.Count; i++)
                {
                    this.oriPropList[this.EntourageRef.propList[i].tag] = this.EntourageRef.showPropList[i].growsValue;
                }

                return this.oriPropList;
            }
            else
            {
                return this.serverData.propertyValueDic;
            }
        }
    }

    /// <summary>
    /// These range getters all fall back to 5 when config is missing.
    /// </summary>
    public float FollowRange
    {
        get {
            return this.EntourageRef == null ? 5f : this.EntourageRef.followRange; 
        }
    }

    public float StopFollowRange
    {
        get {
            return this.EntourageRef == null ? 5f : this.EntourageRef.stopRange; 
        }
    }

    public float TeleportRange
    {
        get {
            return this.EntourageRef == null ? 5f : this.EntourageRef.teleportRange; 
        }
    }

    public float PveAtkRange
    {
        get {
            return this.EntourageRef == null ? 5f : this.EntourageRef.pveAtkRange; 
        }
    }

    public float PveMasterAtkRange
    {
        get {
            return this.EntourageRef == null ? 5f : this.EntourageRef.pveMasterAtkRange; 
        }
    }

    public float PveReturnRange
    {
        get {
            return this.EntourageRef == null ? 5f : this.EntourageRef.pveReturnRange; 
        }
    }

    public float PvpAttackRange
    {
        get {
            return this.EntourageRef == null ? 5f : this.EntourageRef.pvpAttackRange; 
        }
    }

    public float PvpMasterAtkRange
    {
        get {
            return this.EntourageRef == null ? 5f : this.EntourageRef.pvpMasterAtkRange; 
        }
    }

    public float PvpDefenseRange
    {
        get {
            return this.EntourageRef == null ? 5f : this.EntourageRef.pvpDefenseRange; 
        }
    }

    public Dictionary<int, entourage_fetter_info> FettersDic
    {
        get {
            return this.serverData.fettersDic; }
    }

    public Dictionary<int, entourage_mastery_list> EntoutageMasteryDic
    {
        get
        {
            return this.serverData.entourageMasteryDic;
        }
    }

    /// <summary>
    /// Fills the inherited display dictionary with config model items keyed by slot; a later item
    /// in the same slot replaces an earlier one. Does nothing without config.
    /// </summary>
    protected void ProcessEquipment()
    {
        if (this.EntourageRef == null)
        {
            return;
        }

        for (int i = 0; i < this.EntourageRef.modelList.Count; i++)
        {
            EquipmentInfo item = new EquipmentInfo(this.EntourageRef.modelList[i], EquipmentBelongTo.EQUIP);
            this.curShowDictionary[item.Slot] = item;
        }
    }
}
