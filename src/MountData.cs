/*
 * Builds mount data objects from three server messages: full ride info (e111), a ride-info
 * broadcast (e114) and a mount preview (d176). The parameterless constructor leaves every field at
 * its default. The e111 and e114 constructors read the six equipment slot values and copy them
 * into eqQualityList in one fixed order, so index 0 is saddle and index 5 is foot. Of the
 * constructors shown, only the e111 one sets hasInit, serverInstanceID, level, exp, fighting value
 * and the skin list. The preview constructor fills only the opc fields and curChangeId.
 */
using UnityEngine;
using System.Collections.Generic;
using st.net.NetBase;

public class MountData : ActorData
{
    public int configID; // 坐骑值
    public int curChangeId; // 当前使用的形象ID
    public bool isRiding = false;
    public bool hasInit = false;
    public int fightValue;  //战斗力
    /// <summary>
    /// Filled only by the e111 constructor, with one entry per skin in the order the message lists
    /// them.
    /// </summary>
    public List<r_skin> skinChangeList = new List<r_skin>(); //皮肤列表
    /// <summary>
    /// Holds the same six values as the slot fields, in the order saddle, horseShoe, head, armor,
    /// reins, foot.
    /// </summary>
    public List<int> eqQualityList = new List<int>(); // 装备品质

    public int saddle; //马鞍
    public int horseShoe; //马蹄
    public int head;//马头套
    public int armor; //装甲
    public int reins;//缰绳
    public int foot;//马脚

    public int opcMountID; // 预览坐骑ID
    public List<illusion_list> opcSkinChangeList = new List<illusion_list>(); // 预览坐骑皮肤七幻化装备列表

    public List<mount_equip_list> opcMountEquioList = new List<mount_equip_list>();//预览坐骑装备列表


    /// <summary>
    /// 坐骑信息返回
    /// </summary>
    /// <param name="_info"></param>
    public MountData(pt_ret_ride_info_e111 _info)
	{
        configID = (int)_info.ride_type;
		serverInstanceID = _info.ride_id;
        // The Level entry stores ride_type, the same value as configID, not a separate level
        // field.
        baseValueDic[ActorBaseTag.Level] = (int)_info.ride_type;
        baseValueDic[ActorBaseTag.Exp] = (int)_info.exp;
        // A ride_state of 1 means the mount is ridden; any other value gives false.
        isRiding = _info.ride_state == 1;
        fightValue = (int)_info.fighting;
        curChangeId = (int)_info.currskin;

        for (int i = 0; i < _info.skin.Count; i++)
        {
            skinChangeList.Add(_info.skin[i]);
        }

        saddle = (int)_info.eq1;
        horseShoe = (int)_info.eq2;
        head = (int)_info.eq3;
        armor = (int)_info.eq4;
        reins = (int)_info.eq5;
        foot = (int)_info.eq6;

        eqQualityList.Add(saddle);
        eqQualityList.Add(horseShoe);
        eqQualityList.Add(head);
        eqQualityList.Add(armor);
        eqQualityList.Add(reins);
        eqQualityList.Add(foot);

        // This is the only place hasInit becomes true, so objects built from the broadcast or
        // preview constructors keep it false.
        hasInit = true;
    }

    // 坐骑属性变化广播
    public MountData(pt_broadcast_ride_info_e114 _msg)
    {
        // The broadcast carries no instance ID, exp, fighting value or skins, so those fields stay
        // at their defaults.
        configID = (int)_msg.ride_type;
        saddle = (int)_msg.eq1;
        horseShoe = (int)_msg.eq2;
        head = (int)_msg.eq3;
        armor = (int)_msg.eq4;
        reins = (int)_msg.eq5;
        foot = (int)_msg.eq6;

        eqQualityList.Add(saddle);
        eqQualityList.Add(horseShoe);
        eqQualityList.Add(head);
        eqQualityList.Add(armor);
        eqQualityList.Add(reins);
        eqQualityList.Add(foot);

        curChangeId = (int)_msg.currskin;
        isRiding = _msg.ride_state == 1;
    }

    /// <summary>
    /// 预览坐骑
    /// </summary>
    /// <param name="_info"></param>
    public MountData(pt_usr_info_mount_d176 _info)
    {
        // Preview data goes into opcMountID, and configID stays 0.
        opcMountID = (int)_info.mount_id;
        curChangeId = (int)_info.illusion_id;

        for (int i = 0; i < _info.illusion.Count; i++)
        {
            opcSkinChangeList.Add(_info.illusion[i]);
        }

        for (int i = 0; i < _info.equip.Count; i++)
        {
            opcMountEquioList.Add(_info.equip[i]);
        }
    }

    public MountData()
    {

    }
}
