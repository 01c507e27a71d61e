/*
 * Builds the data for another player from one of two server messages and copies their fields onto
 * the shared PlayerBaseData state. The parameterless PlayerBaseData constructor runs first, so its
 * defaults are already in place when either body overwrites fields. These defaults are an empty
 * guild name, titleID and military of -1, and a dirty equipment flag. Each constructor calls its
 * own hotfix delegate, if one is assigned, only after all fields are set.
 */
using st.net.NetBase;

public class OtherPlayerData : PlayerBaseData
{
    private static XLua.__Gen_Hotfix_Delegate5 _c__Hitfix0_ctor;

    private static XLua.__Gen_Hotfix_Delegate5 _c__Hitfix1_ctor;

    public int sceneID;

    public int teamID;

    public bool isCampModel;

    public int leaderID;

    public OtherPlayerData(scene_ply _info)
    {
        // A scene_ply always produces true here; only the camp_model_list constructor can make it
        // false.
        isCampModel = true;
        serverInstanceID = _info.pid;
        name = _info.name;
        campLeaderID = (CampLeaderTag)_info.camp_leader;
        guildName = _info.guildName;
        cosmeticID = (int)_info.model_clothes;
        isPassGirl = (int)_info.belle_approve;
        baseValueDic[ActorBaseTag.Level] = (int)_info.level;
        prof = (int)_info.prof;
        startPosX = _info.x;
        startPosY = _info.y;
        startPosZ = _info.z;
        dir = (int)_info.dir;
        camp = (int)_info.camp;
        teamID = (int)_info.team_id;
        titleID = (int)_info.title;
        leaderID = (int)_info.team_leader;
        // The HP limit goes into propertyValueDic, while current HP and the other values go into
        // baseValueDic.
        propertyValueDic[ActorPropertyTag.HPLIMIT] = (int)_info.max_hp;
        baseValueDic[ActorBaseTag.CurHP] = (int)_info.hp;
        baseValueDic[ActorBaseTag.MilitaryLv] = (int)_info.military;
        baseValueDic[ActorBaseTag.PeakLv] = (int)_info.paragon_level;
        baseValueDic[ActorBaseTag.FightValue] = (int)_info.fighting;
        baseValueDic[ActorBaseTag.VipLevel] = (int)_info.vip_lev;
        if (_c__Hitfix0_ctor != null)
        {
            _c__Hitfix0_ctor(this, _info);
        }
    }

    public OtherPlayerData(camp_model_list _info)
    {
        isCampModel = true;
        serverInstanceID = _info.pid;
        name = _info.name;
        prof = (int)_info.prof;
        startPosX = _info.x;
        startPosY = _info.y;
        startPosZ = _info.z;
        dir = (int)_info.dir;
        camp = (int)_info.camp;
        cosmeticID = (int)_info.model_clothes;
        // Overwrites the true set at the top of this constructor; any non-zero is_camp_model
        // counts as true.
        isCampModel = (_info.is_camp_model != 0);
        // Cleared first so that equipTypeList holds exactly this message's equipment ids, in
        // message order.
        equipTypeList.Clear();
        for (int i = 0; i < _info.equips.Count; i++)
        {
            equipTypeList.Add((int)_info.equips[i].id);
        }
        if (_c__Hitfix1_ctor != null)
        {
            _c__Hitfix1_ctor(this, _info);
        }
    }
}
