/*
 * Recycling sub-panel that shows up to eight items from the inventory manager's recycle dictionary
 * and the experience they return. Opening subscribes to the manager's selection and clean events,
 * empties the dictionary and puts the bag into recycle mode; closing unsubscribes. The recycle
 * button sends the request and then raises the clean event, which clears the dictionary, plays a
 * per-slot effect and redraws the slots.
 */
using System.Collections.Generic;
using UnityEngine;

public class RecycleSubWnd : SubWnd
{
    //-------------------------------------------------------------------------	
    //-------------------------------------------------------------------------	
    //							public
    //-------------------------------------------------------------------------
    
    public ItemUI[] items;

    public GameObject ReturnItem;
    public UILabel returnExp;
    public UIButton recycleBut;
    public GameObject Effect;
    public UIButton quickRecycleBut;

	//-------------------------------------------------------------------------	
	//-------------------------------------------------------------------------	
	//							private
	//-------------------------------------------------------------------------

    //-------------------------------------------------------------------------
    //							Monobehaviour function
    //------------------------------------------------------------------------- 
    

    public RecycleSubWnd()
    {
        // Fixes the slot count at eight; RefreshItem refuses to draw when the dictionary holds
        // more entries than this.
        items = new ItemUI[8];
    }

    void Start()
    {
        if (recycleBut != null)
        {
            UIEventListener.Get(recycleBut.gameObject).onClick = OnClickRecycleBut;
        }

        if (quickRecycleBut != null)
        {
            UIEventListener.Get(quickRecycleBut.gameObject).onClick = OnClickQuickRec;
        }
    }
    protected override void OnOpen()
    {
        base.OnOpen();
        GameCenter.inventoryMng.OnSelectRecycle += RefreshItem;
        GameCenter.inventoryMng.CleanRecycle += CleanItem;
        GameCenter.inventoryMng.recycleDictionary.Clear();
        GameCenter.inventoryMng.CurBagFunType = BagFunType.Recycle;

        RefreshItem();
    }
    protected override void OnClose()
    {
        base.OnClose();
        GameCenter.inventoryMng.CleanRecycle -= CleanItem;
        GameCenter.inventoryMng.OnSelectRecycle -= RefreshItem;
    }
    /// <summary>
    /// Also empties the dictionary and blanks the slots whenever the panel is disabled, separately
    /// from OnClose.
    /// </summary>
    void OnDisable()
    {
        GameCenter.inventoryMng.recycleDictionary.Clear();
        RefreshItem();
    }

    /// <summary>
    /// 清空待回收的物品
    /// </summary>
    public void CleanItem()
    {
        GameCenter.inventoryMng.recycleDictionary.Clear();
        // The effect runs before the redraw because PlayEff picks slots by IsEmtpy, and the slots
        // still hold the cleared items until RefreshItem empties them.
        PlayEff();
        RefreshItem();
    }

    /// <summary>
    /// 刷新回收区
    /// </summary>
    void RefreshItem()
    {
        List<EquipmentInfo> tempList = new List<EquipmentInfo>();
        int exp = 0;
        foreach (EquipmentInfo eq in GameCenter.inventoryMng.recycleDictionary.Values)
        {
            EquipmentInfo tmpInfo = new EquipmentInfo(eq.EID, EquipmentBelongTo.PREVIEW);
            tmpInfo = eq;
            tempList.Add(tmpInfo);
            if (tmpInfo.ActionType == EquipActionType.add_dress)
            { }
            else
            {
                // Items whose ActionType is add_dress are listed but add nothing. Others add Price
                // times stack count, so prices 5×3 and 2×1 give exp 17, shown below as 170.
                exp += tmpInfo.Price * tmpInfo.StackCurCount;
            }
        }
        if (tempList.Count > items.Length)
        {
            // More than eight entries aborts the whole refresh, leaving the slots and the
            // experience label as they were.
            Debug.LogError("回收物品过多！");
            return;
        }
        for (int i = 0; i < tempList.Count; ++i)
        {
            if (items[i] != null)
            {
                items[i].FillInfo(tempList[i]);
                items[i].isrecycle = true;
                items[i].ShowTooltip = false;
            }
        }
        // Slots past the last entry are blanked, so items removed since the previous refresh
        // disappear.
        for (int i = tempList.Count; i < items.Length; ++i)
        {
            items[i].FillInfo(null);
        }


        if (GameCenter.inventoryMng.recycleDictionary.Count > 0)
        {
            if (ReturnItem != null)
            {
                ReturnItem.SetActive(true);
            }
            if (returnExp != null)
            {
                returnExp.text = (exp * 10).ToString();
            }
        }
        else
            if(ReturnItem!=null)
        {
            ReturnItem.SetActive(false);
        }
    }

    void PlayEff()
    {
        foreach(ItemUI i in items)
        {
            if(i!=null)
                if (i.IsEmtpy)
                {

                }
                else
                {
                    // Each filled slot gets its own copy of Effect, parented to it at its origin
                    // and keeping Effect's own local scale.
                    GameObject tmpEff = GameObject.Instantiate(Effect);
                    tmpEff.transform.parent = i.transform;
                    tmpEff.transform.localPosition = Vector3.zero;
                    tmpEff.transform.localScale = Effect.transform.localScale;
                    tmpEff.SetActive(true);
                }
        }
    }

    void OnClickRecycleBut(GameObject obj)
    {
        if (GameCenter.inventoryMng.recycleDictionary.Count > 0)
        {
            // The clean event is raised right after the request is sent. While this panel is open
            // it invokes CleanItem, clearing the dictionary without waiting for any reply.
            GameCenter.inventoryMng.C2S_Recycle();
            if (GameCenter.inventoryMng.CleanRecycle != null)
            {
                GameCenter.inventoryMng.CleanRecycle();
            }
        }
    }

    void OnClickQuickRec(GameObject obj)
    {
        // Quick recycling is delegated entirely to whatever subscribers the manager's
        // OnQuickRecycle holds.
        if (GameCenter.inventoryMng.OnQuickRecycle != null)
        {
            GameCenter.inventoryMng.OnQuickRecycle();
        }
    }
}
