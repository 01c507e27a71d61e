/// <summary>
/// 角色基本数值信息
/// </summary>
public class MainPlayerData : PlayerBaseData
{
    /// <summary>
    /// Not set by the constructor, so it stays 0 until assigned elsewhere.
    /// </summary>
    public int sceneID = 0;
    public int guideID = 0;

    /// <summary>
    /// Copies one packet into the base-class fields and into the two dictionaries, casting each
    /// numeric field to int.
    /// </summary>
    public MainPlayerData(pt_usr_info_b102 _info)
    {
        serverInstanceID = _info.id;
        name = _info.name;
        prof = (int)_info.prof;
        camp = (int)_info.camp;
        createTime = (int)_info.create_time;
        guildName = _info.guild_name;
        guideID = (int)_info.guide_code;
        cosmeticID = (int)_info.model_clothes;
        starCount = (int)_info.sum_star;
        campLeaderID = (CampLeaderTag)_info.camp_leader;
        isPassGirl = (int)_info.belle_approve;

        // Indexer assignment adds or overwrites, so each tag ends up holding exactly one value.
        propertyValueDic[ActorPropertyTag.AGI] = (int)_info.agi;
        propertyValueDic[ActorPropertyTag.ATK] = (int)_info.atk;
        propertyValueDic[ActorPropertyTag.BLOCKDMGDOWNRATE] = (int)_info.blockDownRate;
        propertyValueDic[ActorPropertyTag.BLOCKRATE] = (int)_info.blockRate;
        propertyValueDic[ActorPropertyTag.CRI] = (int)_info.cri;
        propertyValueDic[ActorPropertyTag.CRIDMG] = (int)_info.criDmg;
        propertyValueDic[ActorPropertyTag.DEF] = (int)_info.def;
        propertyValueDic[ActorPropertyTag.DEFIGNORE] = (int)_info.defIgnore;
        propertyValueDic[ActorPropertyTag.DMGDOWNRATE] = (int)_info.dmgDownRate;
        propertyValueDic[ActorPropertyTag.DMGRATE] = (int)_info.dmgRate;
        propertyValueDic[ActorPropertyTag.DOD] = (int)_info.dod;
        propertyValueDic[ActorPropertyTag.HIT] = (int)_info.hit;
        propertyValueDic[ActorPropertyTag.HPLIMIT] = (int)_info.limit_hp;
        // The INT tag is filled from the packet field wis.
        propertyValueDic[ActorPropertyTag.INT] = (int)_info.wis;
        propertyValueDic[ActorPropertyTag.LONGSUFFERING] = (int)_info.longSuffering;
        propertyValueDic[ActorPropertyTag.MOVESPD] = (int)_info.moveSpd;
        propertyValueDic[ActorPropertyTag.MPLIMIT] = (int)_info.limit_mp;
        propertyValueDic[ActorPropertyTag.REALDMG] = (int)_info.realDmg;
        propertyValueDic[ActorPropertyTag.SPI] = (int)_info.spi;
        propertyValueDic[ActorPropertyTag.STA] = (int)_info.sta;
        propertyValueDic[ActorPropertyTag.STIFLE] = (int)_info.stifle;
        propertyValueDic[ActorPropertyTag.STR] = (int)_info.str;
        propertyValueDic[ActorPropertyTag.TOUGH] = (int)_info.tough;
        propertyValueDic[ActorPropertyTag.CD] = (int)_info.cd;

        baseValueDic[ActorBaseTag.Level] = (int)_info.level;
        baseValueDic[ActorBaseTag.CurHP] = (int)_info.cur_hp;
        // Coin comes from gold, Diamond from money, and BindDiamond (below) from binding_coin.
        baseValueDic[ActorBaseTag.Coin] = (int)_info.gold;
        baseValueDic[ActorBaseTag.Diamond] = (int)_info.money;
        baseValueDic[ActorBaseTag.CurMP] = (int)_info.cur_mp;
        baseValueDic[ActorBaseTag.Exp] = (int)_info.exp;
        baseValueDic[ActorBaseTag.FightValue] = (int)_info.fighting;
        baseValueDic[ActorBaseTag.BindDiamond] = (int)_info.binding_coin;
        baseValueDic[ActorBaseTag.Hornor] = (int)_info.honor;
        baseValueDic[ActorBaseTag.MilitaryLv] = (int)_info.military_lev;
        baseValueDic[ActorBaseTag.PeakLv] = (int)_info.paragon_level;
        baseValueDic[ActorBaseTag.VipLevel] = (int)_info.vip_lev;
        baseValueDic[ActorBaseTag.VipExp] = (int)_info.vip_exp;
        baseValueDic[ActorBaseTag.Tird] = (int)_info.fatigue;
        baseValueDic[ActorBaseTag.Emblem] = (int)_info.justice;

        //装备外观
        for (int i = 0; i < _info.equip_id_list.Count; i++)
        {
            // Appends to equipTypeList without clearing it, in packet order.
            equipTypeList.Add((int)_info.equip_id_list[i].equip_id);
        }

        //资源数值
        for (int i = 0; i < _info.resource_list.Count; i++)
        {
            var _resource = _info.resource_list[i];
            // Runs after the fixed assignments, so a resource type equal to an earlier tag, such
            // as Level, overwrites it. A type repeated in the list keeps its last value, and an
            // unlisted number becomes a new key.
            baseValueDic[(ActorBaseTag)_resource.resource_type] = (int)_resource.resource_val;
        }
    }
}
