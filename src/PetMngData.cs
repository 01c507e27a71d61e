/*
 * Holds one pet's state as actor data, built by one of several constructors for different server
 * messages. The pet_info constructor copies config id, state flags, remaining time, four attribute
 * pairs, fighting power and skill books. The pet_list constructor records only type, owner and
 * instance id with both flags set. The pt_usr_info_pet_d177 constructor fills only the preview act
 * id and the two other-pet lists. Every constructor starts by creating the three lists.
 */
using UnityEngine;
using System.Collections.Generic;
using st.net.NetBase;

public class PetMngData : ActorData
{
    //是否已召唤
    public bool isActive;

    //是否已使用
    public bool isUsing;

    //是否变化
    public bool hasChange;

    //剩余时间
    public int limitTime;

    //拥有者
    public ulong ownerInstanceID;

    //属性1
    public int prop1;
    public int value1;

    //属性2
    public int prop2;
    public int value2;

    //属性3
    public int prop3;
    public int value3;

    //属性4
    public int prop4;
    public int value4;

    //战斗力
    public int fighting;

    //Config表ID
    public int configID;

    //技能书列表
    public List<pet_skill_books> books;

    //动态预览的actID
    public int opcActID;

    /// <summary>
    /// Filled only by the pt_usr_info_pet_d177 constructor; it stays empty in the others.
    /// </summary>
    public List<other_pet_list> opcPetList;

    /// <summary>
    /// Also filled only by the pt_usr_info_pet_d177 constructor.
    /// </summary>
    public List<pet_property_list> opcPetPropList;

	public PetMngData()
	{
		books = new List<pet_skill_books>();
        opcPetList = new List<other_pet_list>();
        opcPetPropList = new List<pet_property_list>();
	}

    //初始化
    public PetMngData(pet_info pet_info)
    {
		books = new List<pet_skill_books>();
	 	opcPetList = new List<other_pet_list>();
        opcPetPropList = new List<pet_property_list>();
    	// prof and configID both take the config id from the message.
    	prof = (int)pet_info.config_id;		
		configID = (int)pet_info.config_id;

        // State 1 means active and 2 means in use; any other value leaves both false, and this
        // constructor never sets both true.
        isActive = pet_info.state==1 ? true : false;
        isUsing = pet_info.state==2 ? true : false;

        limitTime = (int)pet_info.time_len;

        hasChange = true;

        // The owner comes from the local main player, not from the message.
        ownerInstanceID = GameCenter.mainPlayerMng.MainPlayerInfo.ServerInstanceID;

        prop1 = (int)pet_info.prop1;
        prop2 = (int)pet_info.prop2;
        prop3 = (int)pet_info.prop3;
        prop4 = (int)pet_info.prop4;

        value1 = (int)pet_info.value1;
        value2 = (int)pet_info.value2;
        value3 = (int)pet_info.value3;
        value4 = (int)pet_info.value4;

        fighting = (int)pet_info.fighting;

        // books is replaced by the message's list, so the empty list created above is dropped and
        // both refer to one list.
        books = pet_info.books;
    }

    //更新
    public PetMngData(pet_list pet_info)
    {
		books = new List<pet_skill_books>();
		opcPetList = new List<other_pet_list>();
        opcPetPropList = new List<pet_property_list>();
        prof = (int)pet_info.pet_type;

        // This message carries no state, so the pet is marked both active and in use.
        isActive = true;
        isUsing = true;

        hasChange = true;

        ownerInstanceID = pet_info.uid;
        serverInstanceID = pet_info.pet_id;
    }

    //初始化
    public PetMngData(pt_usr_info_pet_d177 _info)
    {
        books = new List<pet_skill_books>();
        opcPetList = new List<other_pet_list>();
        opcPetPropList = new List<pet_property_list>();

        // use_pet becomes the preview act id; both message lists are copied element by element
        // into this object's own lists.
        opcActID = (int)_info.use_pet;

        for (int i = 0; i < _info.other_pet_list.Count; i++)
        {
            opcPetList.Add(_info.other_pet_list[i]);
        }

        for (int i = 0; i < _info.pet_property_list.Count; i++)
        {
            opcPetPropList.Add(_info.pet_property_list[i]);
        }
    }
}
