/*
 * Fills one mount equipment cell. A preview EquipmentInfo is built from the config's itemID and
 * shown in an icon that is created once under uiFather and refilled afterwards. A click on the
 * cell passes that icon and the config entry to the callback. CreateNew instantiates the gear
 * prefab under a parent.
 */
using UnityEngine;
using System;

public class MountEqItem : MonoBehaviour 
{
	//装备的格子
	public UIExGrid uiFather;
	//装备名称
	public UILabel nameLab;
	//装备等级
	public UILabel levelLab;
	//装备格子Icon
	[HideInInspector]
	public ItemUI item;
	
	/// <summary>
	/// 数据赋值
	/// </summary>
	/// <param name="_ref"></param>
	/// <param name="_callback"></param>
	public void SetData(MountequipRef _ref, System.Action<ItemUI,MountequipRef> _callback)
    {
		EquipmentInfo eqInfo = new EquipmentInfo(_ref.itemID, EquipmentBelongTo.PREVIEW); 

        if (item == null)
        {
            ItemUI temp = ItemUI.CreatNew(uiFather, 1);
            temp.FillInfo(eqInfo);
            item = temp;
        }
        else
        {
            item.FillInfo(eqInfo);
        }
        // The icon's BoxCollider is turned off on every refresh, so the icon takes no touches of
        // its own.
        item.GetComponent<BoxCollider>().enabled = false;


        nameLab.text = "[b]" + eqInfo.ItemStrColor + _ref.mountequipmentName;
        // The Lv. label shows the config's quality value.
        levelLab.text = "[b]" + "Lv." + _ref.quality;

        // Assigning onClick replaces the previous handler, so only the latest entry and callback
        // are reported.
        UIEventListener.Get(gameObject).onClick = (x) =>
		{
			if (_callback != null)
			{
				_callback(item, _ref);
			}
		};
    }
    
	/// <summary>
	/// 创建
	/// </summary>
	/// <returns></returns>
	public static MountEqItem CreateNew(Transform _parent)
	{   

		  UnityEngine.Object obj =  exResources.GetResource(ResourceType.GUI, "Mount/Single_gear");
         GameObject mainObj = GameObject.Instantiate(obj) as GameObject;
		 obj = null;

		mainObj.transform.parent = _parent;
		mainObj.SetActive(true);
		mainObj.transform.localPosition = Vector3.zero;
		mainObj.transform.localScale = Vector3.one;

        // Adds the component when the prefab lacks it, so the caller always receives a
        // MountEqItem.
        MountEqItem skinInfo = mainObj.GetComponent<MountEqItem>();
		if (skinInfo == null)
		{
			skinInfo = mainObj.AddComponent<MountEqItem>();
		}
		return skinInfo;
	}
}
