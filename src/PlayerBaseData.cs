/*
 * Holds common player data that is filled in either from nothing, from a character-creation record
 * or from an equipment info message. Each constructor sets the same defaults first, then copies
 * message fields into its own fields and into ActorData state such as baseValueDic and
 * equipTypeList. The hotfix delegate for that constructor, if assigned, runs last.
 */
using System.Collections.Generic;
using st.net.NetBase;

public class PlayerBaseData : ActorData
{
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hitfix0_ctor;

    private static XLua.__Gen_Hotfix_Delegate5 _c__Hitfix1_ctor;

    private static XLua.__Gen_Hotfix_Delegate5 _c__Hitfix2_ctor;

    public string guildName;

    public string name;

    public int createTime;

    public CampLeaderTag campLeaderID;

    public int titleID;

    public int military;

    public int lastLoginTime;

    public int praiseNumb;

    public int achieveLev;

    public int isPassGirl;

    public bool equipInfoDirty;

    public List<item_des> item_list;

    public PlayerBaseData()
    {
        guildName = string.Empty;
        // titleID and military stay at -1 until a message provides a value.
        titleID = -1;
        military = -1;
        // Equipment details start as dirty; only the pt_usr_info_equi_d123 constructor clears the
        // flag, after it has stored item_list.
        equipInfoDirty = true;
        if (_c__Hitfix0_ctor != null)
        {
            _c__Hitfix0_ctor(this);
        }
    }

    public PlayerBaseData(create_usr_info _info)
    {
        guildName = string.Empty;
        titleID = -1;
        military = -1;
        equipInfoDirty = true;
        serverInstanceID = _info.id;
        name = _info.name;
        // Level and paragon level go into baseValueDic rather than into fields of this class.
        baseValueDic[ActorBaseTag.Level] = (int)_info.level;
        baseValueDic[ActorBaseTag.PeakLv] = (int)_info.paragon_level;
        prof = (int)_info.prof;
        camp = (int)_info.camp;
        createTime = (int)_info.create_time;
        cosmeticID = (int)_info.model_clothes;
        lastLoginTime = (int)_info.last_login_time;
        starCount = (int)_info.sum_star;
        equipTypeList.Clear();
        for (int i = 0; i < _info.equip_id_list.Count; i++)
        {
            equipTypeList.Add((int)_info.equip_id_list[i].equip_id);
        }
        if (_c__Hitfix1_ctor != null)
        {
            _c__Hitfix1_ctor(this, _info);
        }
    }

    public PlayerBaseData(pt_usr_info_equi_d123 _info)
    {
        guildName = string.Empty;
        titleID = -1;
        military = -1;
        equipInfoDirty = true;
        serverInstanceID = _info.pid;
        name = _info.name;
        prof = (int)_info.prof;
        // Replaces the -1 default set at the start of this constructor.
        titleID = (int)_info.title;
        cosmeticID = (int)_info.model_clothes;
        achieveLev = (int)_info.achieve_lev;
        camp = (int)_info.camp;
        // Military rank is written only to baseValueDic, so the military field keeps its -1
        // default.
        baseValueDic[ActorBaseTag.MilitaryLv] = (int)_info.military;
        baseValueDic[ActorBaseTag.FightValue] = (int)_info.fighting;
        equipTypeList.Clear();
        for (int i = 0; i < _info.item_list.Count; i++)
        {
            equipTypeList.Add((int)_info.item_list[i].type);
        }
        // Gems are appended to diamondDataList without clearing it first, unlike equipTypeList
        // above.
        for (int j = 0; j < _info.other_gem_list.Count; j++)
        {
            diamondDataList.Add(new DiamondServerData((int)_info.other_gem_list[j].gem_id, (int)_info.other_gem_list[j].gem_lev));
        }
        // Stores a reference to the message's own list object, so later changes to either one are
        // visible through the other.
        item_list = _info.item_list;
        equipInfoDirty = false;
        if (_c__Hitfix2_ctor != null)
        {
            _c__Hitfix2_ctor(this, _info);
        }
    }
}
