/*
 * Mount skin-change sub window. On open, and whenever the mount info raises OnChange, ShowSkinList
 * refills a fixed array of MountChangeItem cells, where slot 0 is the base mount and other slots
 * match illusion ids. It then clicks the cell of the current change id and sums the gs of owned
 * skins. Cell clicks go to ShowModel, which records the selection and previews the chosen mount on
 * modelTexture. OnClose detaches the preview camera's target texture and clears the preview model.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class MountChangeWnd : SubWnd
{
    public UITable uiFather;
	public UILabel gsLab;
    /// <summary>
    /// Cells are indexed by illusion id. An illusion whose id falls outside the array, or whose
    /// slot is empty, gets no cell.
    /// </summary>
    public MountChangeItem[] prefab=new MountChangeItem[6];
    public UITexture modelTexture;
	public UILabel nameLab;
	public TweenScale[] tweenScale;

	protected ItemUI itemUI;
	protected MountInfo curMountInfo;
	Dictionary<int, MountChangeItem> allItems = new Dictionary<int, MountChangeItem>();
	protected EquipmentInfo curSelectEq;
	protected int changeId;

	protected int gs = 0;

	private void Awake()
	{
		if (uiFather == null)
		{
			Debug.LogError("uiFather 预制引用为空");
		}
		if (modelTexture == null)
		{
			Debug.LogError("modelTexture 预制引用为空");
		}
		if (nameLab == null)
		{
			Debug.LogError("nameLab 预制引用为空");
		}
		// Captured once here; event binding and every later refresh use this reference.
		curMountInfo = GameCenter.mountMng.CurMountInfo;
    }
    protected override void OnOpen()
    {
		 
		base.OnOpen();
        //显示Mount的换装界面数据
        ShowSkinList();
		 
	}

	protected override void OnClose()
	{
        base.OnClose();
		if (modelTexture != null)
		{
			if(GameCenter.cameraMng != null && GameCenter.cameraMng.previewCamera != null)
			{
				GameCenter.cameraMng.previewCamera.targetTexture = null;
			}
			modelTexture.mainTexture = null;
		}


		GameCenter.previewManager.ClearModel();
	}

	protected override void HandEvent(bool _bind)
	{
		base.HandEvent(_bind);
		
		if (_bind)
		{
			// Subscribed on bind and removed on unbind, so mount changes refresh the list only
			// while the window is bound.
			if (curMountInfo != null)
			{
				curMountInfo.OnChange += ShowSkinList;

			}
		}
		else
		{
			if (curMountInfo != null)
			{
				curMountInfo.OnChange -= ShowSkinList;

			}
		}

	}

	/// <summary>
	/// Removing a handler that is no longer attached has no effect in C#, so this can safely follow
	/// HandEvent's unbind.
	/// </summary>
	private void OnDisable()
	{
		if (curMountInfo != null)
		{
			curMountInfo.OnChange -= ShowSkinList;
		}
	}

	//显示坐骑换装数据
	private void ShowSkinList()
	{
		if (uiFather != null)
		{
			if (!allItems.ContainsKey(0))
			{
				prefab[0].SetData(null, ShowModel);
				allItems.Add(0, prefab[0]);
			}
			else
			{
				allItems[0].SetData(null, ShowModel);
			}

			FDictionary fd = ConfigMng.Instance.GetMountIllusionRefTabel();
            if(fd == null)
            {
				Debug.LogError("获取坐骑幻化数据异常，李华");
            }
            else
            {
				foreach (MountIllusionRef data in fd.Values)
				{
					if (!allItems.ContainsKey(data.id))
					{
						if (data.id < prefab.Length && prefab[data.id] != null)
						{
							prefab[data.id].SetData(data, ShowModel);
							allItems.Add(data.id, prefab[data.id]);
						}
						
					}
					else
					{
						allItems[data.id].SetData(data, ShowModel);
					}
				}

				if (allItems.ContainsKey(curMountInfo.CurChangeID))
				{
					// SendMessage calls OnClick on the cell's components, which reaches the
					// UIEventListener handler that SetData bound and so runs ShowModel for the
					// current skin.
					allItems[curMountInfo.CurChangeID].SendMessage("OnClick", allItems[curMountInfo.CurChangeID]);
				}
				uiFather.Reposition();
            }
		}

		//计算坐骑的总体战力显示
		gs = 0;
		for (int i = 0; i < curMountInfo.SkinChangeList.Count; i++)
		{
			MountIllusionRef mountRef = ConfigMng.Instance.GetMountIllusionRef((int)curMountInfo.SkinChangeList[i].type);
			if (mountRef != null)
			{
				gs += mountRef.gs;
			}
		}
		//总体战力显示
		if (gsLab != null)
		{
			gsLab.text = gs.ToString();
		}
	}
   
	//模型的显示
	private void ShowModel(EquipmentInfo _eqInfo, bool _haveThisSkin)
	{

		// This is a reference comparison. Each refresh builds new EquipmentInfo objects, so repeat
		// clicks on the same cell are skipped until the next refresh.
		if (curSelectEq == _eqInfo)
		{
			return;
		}

		curSelectEq = _eqInfo;
		if (nameLab != null)
		{
			nameLab.text = "[b]" + curSelectEq.ItemName;
		}

		MountIllusionRef changeMountIllusionRef = null;
        if (curMountInfo != null && curSelectEq != null)
        {
			// The base mount item maps to change id 0; any other item is looked up as an illusion
			// by its item id.
			if(curSelectEq.EID == curMountInfo.ItemID)
			{
				changeId = 0;
			}
			else
			{ 
				changeMountIllusionRef = ConfigMng.Instance.GetMountIllusionRefByItemID(curSelectEq.EID);
				changeId = changeMountIllusionRef.id;
			}
 			// The preview mount is built from the selected item together with the current mount's
 			// equipment dictionary and the main player info.
 			MountInfo changeMountInfo = new MountInfo(curSelectEq.EID, curMountInfo.EqDic, GameCenter.mainPlayerMng.MainPlayerInfo);
            if(modelTexture != null)
            {
                GameCenter.previewManager.TryPreviewMount(changeMountInfo, modelTexture, ActorAnimFSM.EventType.Idle);

            }

		}
	}

    /// <summary>
    /// 点击切换刷新大小
    /// </summary>
    public void OnClickRefrshScale(UIToggle _toggle, TweenScale _TweenScale)
    {
        for (int i = 0; i < tweenScale.Length; i++)
        {
            if(!System.Object.Equals(_TweenScale.gameObject, tweenScale[i].gameObject))
            {
                if(tweenScale[i].transform.localScale.y == 1 )
                {
                    tweenScale[i].Toggle();
                }
            }else 
            {
                _TweenScale.Toggle();
            }
        }
    }
}
