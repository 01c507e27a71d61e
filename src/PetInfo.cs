/*
 * Combines a pet's server record (PetMngData) with its config entry (PetRef) and exposes both as
 * read-only properties for pet UI and actors. Config is looked up lazily through PetRefData, keyed
 * by serverData.prof, so a record with a new prof makes the next read fetch the matching entry.
 * ProcessServerData fills DefaultDictionary with preview equipment built from the config's model
 * list. Later server changes arrive through the Updata overloads, which swap the record or a skill
 * book, and UpdateOpcPet, which patches fields in place.
 */
using System.Collections.Generic;
using st.net.NetBase;
using UnityEngine;

//宠物数据存储类
public class PetInfo : ActorInfo
{
    /// <summary>
    /// Cached config entry; PetRefData reloads it whenever it is null or its id no longer equals
    /// serverData.prof.
    /// </summary>
    protected PetRef petRefData;
    protected List<string> buffDesList;
    List<pet_skill_books> skillList = new List<pet_skill_books>();
    /// <summary>
    /// One-based skill id of the last book change applied by Updata(List); stays -1 until such an
    /// update arrives.
    /// </summary>
    int skillIndex = -1;
    
    public PetInfo(PetMngData _data)
    {
        buffDesList = new List<string>();
        serverData = _data;
        SkillList=_data.books;
        ProcessServerData(serverData);
    }

    /// <summary>
    /// Builds a pet from config alone: a blank PetMngData gets prof set to the config id, so
    /// PetRefData keeps the passed entry instead of reloading it.
    /// </summary>
    public PetInfo(PetRef _refData)
    {
        buffDesList = new List<string>();
        petRefData = _refData;
        serverData = new PetMngData();
        serverData.prof = _refData.id;
        ProcessServerData(serverData);
    }

    /// <summary>
    /// Stores the record without calling ProcessServerData or copying the skill list.
    /// </summary>
    public PetInfo(PetMngData _data,int _id)
    {
        buffDesList = new List<string>();
        serverData = _data;
    }

    /// <summary>
    /// The 'as' cast yields null if the base holds some other ActorData type, which the null checks
    /// in the getters below guard against.
    /// </summary>
    protected new PetMngData serverData
    {
        get
        {
            return base.serverData as PetMngData;
        }
        set { base.serverData = value;}
    }

    /// <summary>
    /// Replaces the whole record and skill list; PetRefData refetches on its next read if prof
    /// changed.
    /// </summary>
    public void Updata(PetMngData _data)
    {
        serverData = _data;
        SkillList = _data.books;
    }
	/// <summary>
	/// Only the first entry is applied, its id being a one-based slot: id 3 overwrites
	/// skillList[2].book and sets SkillIndex to 3. An empty list changes nothing.
	/// </summary>
	public void Updata(List<pet_skill_books> petskills)
	{
        if (petskills.Count > 0)
        {
            skillList[(int)petskills[0].id - 1].book = petskills[0].book;
            skillIndex = (int)petskills[0].id;
        }
	}

    /// <summary>
    /// Patches only the three opc fields of the current record; every other field keeps its value.
    /// </summary>
    public void UpdateOpcPet(PetMngData _actorData)
    {
        serverData.opcActID = _actorData.opcActID;
        serverData.opcPetList = _actorData.opcPetList;
        serverData.opcPetPropList = _actorData.opcPetPropList;
    }

    /// <summary>
    /// Creates a PREVIEW EquipmentInfo for each model in the config and stores it by slot, so two
    /// models sharing a slot leave only the later one.
    /// </summary>
    protected override void ProcessServerData(ActorData _data)
    {
        List<EquipmentInfo> equipments = new List<EquipmentInfo>();
        for (int i = 0;i < PetRefData.petModelList.Count;i++)
        {
            EquipmentInfo equip = new EquipmentInfo(PetRefData.petModelList[i],EquipmentBelongTo.PREVIEW);
            DefaultDictionary[equip.Slot] = equip;
        }

        UpadateEquipments(equipments);
    }

    public PetRef PetRefData
    {
        get
        {
            if (petRefData == null || petRefData.id != serverData.prof)
            {
                petRefData = ConfigMng.Instance.GetPetRef(serverData.prof);
                return petRefData;
            }

            return petRefData;
        }
    }

    /// <summary>
    /// The PROP/VALUE pairs and Fighting fall back to 0 when there is no record.
    /// </summary>
    public int PROP1
    {
        get { return serverData == null ? 0 : serverData.prop1; }
    }

    public int VALUE1
    {
        get { return serverData == null ? 0 : serverData.value1; }
    }

    public int PROP2
    {
        get { return serverData == null ? 0 : serverData.prop2; }
    }

    public int VALUE2
    {
        get { return serverData == null ? 0 : serverData.value2; }
    }

    public int PROP3
    {
        get { return serverData == null ? 0 : serverData.prop3; }
    }

    public int VALUE3
    {
        get { return serverData == null ? 0 : serverData.value3; }
    }

    public int PROP4
    {
        get { return serverData == null ? 0 : serverData.prop4; }
    }

    public int VALUE4
    {
        get { return serverData == null ? 0 : serverData.value4; }
    }

    public int Fighting
    {
        get { return serverData == null ? 0 : serverData.fighting; }
    }

    /// <summary>
    /// True once any one of the four values reaches its configured maximum; with maxvalOne 100,
    /// VALUE1 at 100 makes it full even if the other three are below their caps.
    /// </summary>
    public bool IsFull
    {
        get
        {
            return !(VALUE1 < ConfigMng.Instance.GetPetThingsRef(Prof).maxvalOne
                && VALUE2 < ConfigMng.Instance.GetPetThingsRef(Prof).maxvalTwo
                && VALUE3 < ConfigMng.Instance.GetPetThingsRef(Prof).maxvalThree
                && VALUE4 < ConfigMng.Instance.GetPetThingsRef(Prof).maxvalFour);
        }
    }

    public int ItemID
    {
        get { return PetRefData == null ? 0 : PetRefData.petItemId; }
    }

    public ulong OwnerInstanceID
    {
        get { return serverData == null ? 0 : serverData.ownerInstanceID; }
    }

    public string Name
    {
        get { return PetRefData == null ? string.Empty : PetRefData.petName; }
    }

    /// <summary>
    /// Returns the same list each time, cleared and refilled with the two buff descriptions, or
    /// left empty without config, so a list kept by a caller changes on the next read.
    /// </summary>
    public List<string> BuffDesList
    {
        get
        {
            buffDesList.Clear();
            if (PetRefData != null)
            {
                buffDesList.Add(PetRefData.buffOneDes);
                buffDesList.Add(PetRefData.buffTwoDes);
            }
            
            return buffDesList;
        }
    }

    public string PetDes
    {
        get { return PetRefData == null ? string.Empty : PetRefData.petDes; }
    }

    public int LimitTime
    {
        get { return PetRefData == null ? 0 : serverData.limitTime; }
    }
    
    public bool IsActive
    {
        get { return serverData.isActive; }
    }

    public bool IsUsing
    {
        get { return serverData.isUsing; }
    }

    public bool HasChange
    {
        get { return serverData.hasChange; }
    }
    public float StaticSpeed
    {
        get { return PetRefData == null ? 0 : PetRefData.baseMoveSpd; }
    }
    public string Assetname
    {
        get { return PetRefData == null ? string.Empty : PetRefData.petBone; }
    }
    public string RandomIdleName
    {
        get { return PetRefData == null ? string.Empty : PetRefData.funAction; }
    }
    /// <summary>
    /// Without config, follow range defaults to 5, pickup range to 15 and idle interval to 5.
    /// </summary>
    public float FlowDistance
    {
        get { return PetRefData == null ? 5f : PetRefData.followRange; }
    }

    public float PickUpDistance
    {
        get { return PetRefData == null ? 15f : PetRefData.collectRange; }
    }

    public float RandomIdleTime
    {
        get { return PetRefData == null ? 5f : PetRefData.idleTimes; }
    }

    public override float AnimationMoveSpeedBase
    {
        get { return PetRefData == null ? base.AnimationMoveSpeedBase : PetRefData.paceSpeed; }
                
    }

    /// <summary>
    /// Without config the preview falls back to zero position and rotation and scale 1.
    /// </summary>
    public Vector3 PreviewPosition
    {
        get
        {
            if (PetRefData != null)
            {
                return PetRefData.previewPostion;
            }
            return Vector3.zero;
        }
    }

    public float PreviewScale
    {
        get
        {
            if (PetRefData != null)
            {
                return PetRefData.previewScale;
            }
            return 1f;
        }
    }

    public Vector3 PreviewRotation
    {
        get
        {
            if (PetRefData != null)
            {
                return PetRefData.previewRotation;
            }
            return Vector3.zero;
        }
    }
    public int OpcActID
    {
        get
        {
            return serverData.opcActID;
        }
    }

    public List<other_pet_list> OpcPetList
    {
        get
        {
            return serverData.opcPetList;
        }
    }

    public List<pet_property_list> OpcPetPropList
    {
        get
        {
            return serverData.opcPetPropList;
        }
    }
    public List<pet_skill_books> SkillList
    {
        get
        {
            return skillList;
        }
        private set
        {
            skillList = value;
        }
    }
    public int SkillIndex
    {
        get
        {
            return skillIndex;
        }
    }

    public int ConfigID
    {
        get
        {
            return serverData.configID;
        }
    }
}
