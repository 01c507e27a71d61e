/*
 * Builds the reward preview for one carnival level record. The constructor stores the record and
 * then assigns PlayerProf, whose setter looks up the record's drop list and turns the entries that
 * fit the player's profession into preview EquipmentInfo items. Name and Level stay empty or zero
 * until UpdataRewardState supplies them.
 */
using System.Collections.Generic;
using UnityEngine;

public class OpenServiceInfo
{
	protected CarnivalLevelRef refData;

	protected int id;
	protected string name;
	protected int level;

	protected List<EquipmentInfo> rewardList = new List<EquipmentInfo>();

	public OpenServiceInfo(CarnivalLevelRef _refData, int _playerProf)
    {
		name = string.Empty;

        // refData must be set before PlayerProf, because the setter reads RewardID from it.
        refData = _refData;
		
        PlayerProf = _playerProf;
        
    }

	public int PlayerProf
	{
		// Appends to rewardList without clearing it, so each further set adds the matching items
		// again.
		set
        {
			List<DropContentRef> droplist = ConfigMng.Instance.GetDropItemListByDropId(RewardID);
			List<DropContentRef> prodroplist = null;
			if(droplist != null)
            {
				int prof = value;
				prodroplist = droplist.FindAll((DropContentRef temp) =>
				{
					// Keeps entries whose first required profession is the player's or 0. With
					// prof 2, lists [2] and [0] pass, while [3] and empty lists do not.
					return temp.profNeededList.Count > 0 && (temp.profNeededList[0] == prof || temp.profNeededList[0] == 0);
				});
            }
			else
            {
				Debug.LogError("掉落表中找不到：" + RewardID + " 的掉落id配置。");
            }
			if(prodroplist != null)
            {
				for (int i = 0; i < prodroplist.Count; i++)
				{
					int id = prodroplist[i].rewardItemId;
					int num = prodroplist[i].rewardNum;
					rewardList.Add(new EquipmentInfo(id, num, EquipmentBelongTo.PREVIEW));
				}
			}
			

		}
    }

	protected int iD
	{
		get
		{
            return refData == null ? 0 : refData.id;
		}

		set
		{
			id = value;
		}
	}

	protected CarnivalLevelRef RefData
	{	
		get 
		{
			return refData;
		}
	}

	public int ID
	{
		get 
		{
			return iD;
		}
	}
	public string Des
	{
		get
		{
            return refData == null ? string.Empty : refData.des;
		}
	}
	protected int RewardID
	{
		get
		{
            return refData == null ? 0 : refData.reward;
		}
	}
	public List<EquipmentInfo> RewardList 
	{
		get
		{
			return rewardList;
		}
	}

	public void UpdataRewardState(int _id, string _name, int _level)
	{
		id = _id;
		name = _name;
		level = _level;
	}
	
	public string Name
	{
		get { return name; }
	}
	
	public int Level
	{
		get { return level ; }
	}
}
