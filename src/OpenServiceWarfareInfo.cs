/*
 * Builds the reward preview for one carnival warfare record. The constructor stores the record and
 * then assigns PlayerProf, whose setter fetches the drop list for RewardID and adds a PREVIEW
 * EquipmentInfo for each entry that fits the profession. ID, Des and RewardID fall back to 0 or an
 * empty string when the record is null.
 */
using System.Collections.Generic;
using UnityEngine;

public class OpenServiceWarfareInfo
{
	protected CarnivalWarfareRef refData;
	protected List<EquipmentInfo> rewardList = new List<EquipmentInfo>();
	
	public OpenServiceWarfareInfo(CarnivalWarfareRef _refData, int _playerProf)
    {
        refData = _refData;

        PlayerProf = _playerProf;
    }

	public int PlayerProf
	{
		set
        {
			// With a null record, RewardID is 0, so the lookup uses drop id 0.
			List<DropContentRef> droplist = ConfigMng.Instance.GetDropItemListByDropId(RewardID);
			List<DropContentRef> prodroplist = null;
			if(droplist != null)
            {
				int prof = value;
				prodroplist = droplist.FindAll((DropContentRef temp) =>
				{
					return temp.profNeededList.Count > 0 && (temp.profNeededList[0] == prof || temp.profNeededList[0] == 0);
				});
            }
			else
            {
				// When no drop list exists, only an error is logged and rewardList stays as it
				// was.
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

	
	protected CarnivalWarfareRef RefData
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
            return refData == null ? 0 : refData.id;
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
}
