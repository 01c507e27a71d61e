/*
 * Shows one mount skin entry, which is either a configured illusion or, when given null, the base
 * mount. Owned and in-use states come from comparing the current mount's skin list and
 * changeMountItemID, and they drive the use button, the in-use mark and the not-owned mark.
 * Property rows and the item icon are created on first use and refilled on later calls. Both the
 * cell and the use button pass this refresh's item and owned flag to the caller's callback.
 * CreateNew instantiates the row prefab under a parent, and CreateMountChangePropItem clones the
 * property template.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class MountChangeItem : MonoBehaviour
{
	public UIExGrid uiFather;
	public UILabel nameLab;
	public UIButton useBtn;
	public GameObject notGetObj;
	public GameObject usingObj;
	//皮肤战力
	public UILabel gsLab;
	public UIGrid propGrid;
	public MountChangePropItem mountChangePropItem;
	/// <summary>
	/// Rows are keyed by index into propertyList and kept across SetData calls, so a refresh reuses
	/// them instead of creating new ones.
	/// </summary>
	private Dictionary<int, MountChangePropItem> propItems = new Dictionary<int, MountChangePropItem>();
	protected ItemUI item;


	/// <summary>
	/// Read from the mount manager on every access, so it follows whatever CurMountInfo currently
	/// is.
	/// </summary>
	protected MountInfo curMountInfo
	{
		get
		{
			return GameCenter.mountMng.CurMountInfo;
		}
	}
	/// <summary>
	/// 数据赋值
	/// </summary>
	/// <param name="_refData"></param>
	/// <param name="_callback"></param>
	public void SetData(MountIllusionRef _refData, Action<EquipmentInfo, bool> _callback)
    {
        EquipmentInfo eq = null;
		bool haveThisSkin = false;
        if (_refData != null)
		{
			eq = new EquipmentInfo(_refData.illusionltem, EquipmentBelongTo.PREVIEW);
			nameLab.text = "[b]" + eq.ItemStrColor + _refData.illusionName;

			// The skin counts as owned when any entry in the skin list has a type equal to this
			// illusion's id; the scan continues after a match.
			for (int i = 0; i < curMountInfo.SkinChangeList.Count; i++)
			{
				if (curMountInfo.SkinChangeList[i].type == _refData.id)
				{
					haveThisSkin = true;
				}
			}

			// For an owned skin, the use button shows when another item is in use, and usingObj
			// shows when this item is the one in use.
			useBtn.gameObject.SetActive(haveThisSkin && eq.EID != curMountInfo.changeMountItemID);
			usingObj.SetActive(haveThisSkin && eq.EID == curMountInfo.changeMountItemID);

			if (gsLab != null)
			{
				gsLab.text = _refData.gs.ToString();
			}

			for (int i = 0; i < _refData.propertyList.Count; i++)
            {
				// A missing index creates and fills a new row; an existing row is refilled and
				// made visible again.
				if (!propItems.ContainsKey(i))
				{
					MountChangePropItem mountItem = CreateMountChangePropItem(_refData.propertyList[i], propGrid.transform);
                    mountItem.SetData(_refData.propertyList[i].tag,_refData.propertyList[i].growsValue);
					propItems.Add(i, mountItem);
				}
				else
				{
					propItems[i].SetData(_refData.propertyList[i].tag, _refData.propertyList[i].growsValue);
					propItems[i].gameObject.SetActive(true);
				}
			}
            if(propGrid != null)
            {
                propGrid.Reposition();
            }
		}
		else 
		{
			// A null entry stands for the base mount, which always counts as owned and is in use
			// when changeMountItemID is 0.
			eq = new EquipmentInfo(curMountInfo.ItemID, EquipmentBelongTo.PREVIEW);
			haveThisSkin = true;

			useBtn.gameObject.SetActive(curMountInfo.changeMountItemID != 0);
			usingObj.SetActive(curMountInfo.changeMountItemID == 0);

			// The base mount's name is read from mount config entry 1.
			nameLab.text = "[b]" + eq.ItemStrColor + ConfigMng.Instance.GetMountRef(1).mountName;
		}


		notGetObj.SetActive(!haveThisSkin);

		// The icon is created once under uiFather, and later calls only refill it.
		if (item == null)
		{
			ItemUI temp = ItemUI.CreatNew(uiFather, 1);
			temp.FillInfo(eq);
			item = temp;
		}
		else
		{
			item.FillInfo(eq);
		}

		// Both handlers capture this call's eq and haveThisSkin, so they report the state computed
		// on this refresh.
		UIEventListener.Get(this.gameObject).onClick = (x) =>
		{
			if (_callback != null)
			{
				_callback(eq, haveThisSkin);
			}
		};

		UIEventListener.Get(useBtn.gameObject).onClick = (x) =>
		{
			// Requests the change with id 0 for the base mount or the illusion id otherwise, then
			// notifies the callback the same way a cell click does.
			GameCenter.mountMng.C2S_ChangeMount(_refData == null ? 0 : _refData.id);
			if (_callback != null)
			{
				_callback(eq, haveThisSkin);
			}
		};
    }
    
	/// <summary>
	/// 创建
	/// </summary>
	/// <returns></returns>
	public static MountChangeItem CreateNew(Transform _parent)
	{ 
		UnityEngine.Object obj = exResources.GetResource(ResourceType.GUI, "Mount/Single_transmogrify");

         GameObject mainObj = GameObject.Instantiate(obj) as GameObject;
		 obj = null;
		mainObj.transform.parent = _parent;
		mainObj.SetActive(true);
		mainObj.transform.localPosition = Vector3.zero;
		mainObj.transform.localScale = Vector3.one;

		// Adds the component when the prefab lacks it, so the caller always gets a MountChangeItem
		// back.
		MountChangeItem heroInfo = mainObj.GetComponent<MountChangeItem>();
		if (heroInfo == null)
		{
			heroInfo = mainObj.AddComponent<MountChangeItem>();
		}
		return heroInfo;
	}

    /// <summary>
    /// _list is not read; the clone is only parented, reset and shown, and the caller fills it.
    /// </summary>
    public MountChangePropItem CreateMountChangePropItem(EntourageProp _list, Transform _parent)
    {
        //实例化Prefab
        MountChangePropItem mainObj = GameObject.Instantiate(mountChangePropItem);
        //Transform初始化 坐标归零

        mainObj.transform.parent = _parent;
        mainObj.transform.localPosition = Vector3.zero;
        mainObj.transform.localScale = Vector3.one;
        //GameObject可见性设置
        mainObj.gameObject.SetActive(true);
        return mainObj;
    }
}
