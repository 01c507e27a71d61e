/*
 * Holds one monster's state taken from a server scene_monster message. The constructor fills a new
 * instance, and Update overwrites the same fields on an existing one. Max HP goes into the
 * property dictionary, while current HP and level go into the base dictionary.
 */
using UnityEngine;

//怪物数据
public class MonsterData : ActorData
{
    //怪物所在场景ID
    public int sceneID;
    //创怪主角ID
    public ulong ownerID;
    //怪主人ID
    public ulong masterID;
    //怪名称
    public string serverMonsterName;
    /// <summary>
    /// Copies every field of the message, casting type, direction, camp, HP and level to int.
    /// </summary>
    public MonsterData(st.net.NetBase.scene_monster _info)
    {
        serverInstanceID = _info.mid;
        prof = (int)_info.type;
        startPosX = _info.x;
        startPosY = _info.y;
        startPosZ = _info.z;
        dir = (int)_info.dir;
        camp = (int)_info.camp;
        ownerID = _info.ownerID;
        masterID = _info.master;
        serverMonsterName = _info.name;
        propertyValueDic[ActorPropertyTag.HPLIMIT] = (int)_info.max_hp;
        baseValueDic[ActorBaseTag.CurHP] = (int)_info.hp;
        baseValueDic[ActorBaseTag.Level] = (int)_info.level;
    }

    public MonsterData()
    {
    }

    /// <summary>
    /// Refreshes an existing instance in place with the same mapping as the constructor.
    /// </summary>
    public void Update(st.net.NetBase.scene_monster _info)
    {
        serverInstanceID = _info.mid;
        baseValueDic[ActorBaseTag.Level] = (int)_info.level;
        prof = (int)_info.type;
        startPosX = _info.x;
        startPosY = _info.y;
        startPosZ = _info.z;
        dir = (int)_info.dir;
        camp = (int)_info.camp;
        ownerID = _info.ownerID;
        masterID = _info.master;
        serverMonsterName = _info.name;

        //修改属性
        propertyValueDic[ActorPropertyTag.HPLIMIT] = (int)_info.max_hp;
        baseValueDic[ActorBaseTag.CurHP] = (int)_info.hp;
    } 
}
