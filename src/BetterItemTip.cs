/*
 * Shows a popup for a newly obtained item and acts on it when a countdown runs out. FillNewItem
 * stores the item and restarts the countdown. It fills the item display and shows how much power
 * the item would add over whatever occupies the same equipment slot. Update lowers curTime every
 * frame. At zero it closes the popup for BEAUTY_PAGE items and otherwise uses the item, the same
 * way the use button does. While the popup is enabled, backpack updates refresh the displayed
 * stack. The use button waits 0.1 s before using the item, then closes the popup unless
 * JugeIsHaveRewardBox reports true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BetterItemTip : MonoBehaviour
{
    public ItemUI curShowItem;
    public UILabel countdown;

#region 战力
    public UILabel fightPromote;

#endregion

    public GameObject useItem;

    /// <summary>
    /// Countdown length in seconds; Update subtracts Time.deltaTime from curTime, so this is
    /// measured in real time.
    /// </summary>
    public int downTime = 5;

    private EquipmentInfo curEquipInfo;

    /// <summary>
    /// Seconds left before the automatic action; Update, FillNewItem and CloseTip all read and
    /// write it.
    /// </summary>
    private float curTime = 0;

    void Awake()
    {
        if (useItem != null)
        {
            UIEventListener.Get(useItem).onClick = UseItemQuickDelay;
        }
        curTime = downTime;
    }

    void OnEnable()
    {
        // Removing before adding leaves exactly one subscription even if OnEnable runs twice
        // without OnDisable in between.
        GameCenter.inventoryMng.OnBackpackUpdate -= RefreshItemnNum;
        GameCenter.inventoryMng.OnBackpackUpdate += RefreshItemnNum;
    }

    void OnDisable()
    {
        GameCenter.inventoryMng.OnBackpackUpdate -= RefreshItemnNum;
    }

    public void FillNewItem(EquipmentInfo info)
    {
        curEquipInfo = info;

        if (curTime > 0)
        {
            StopAllCoroutines();
        }

        // Every new item gets the full countdown, even if the previous one was partway through.
        curTime = downTime;
        Debug.LogWarning("excute");
        if (curShowItem != null)
        {
            curShowItem.FillInfo(curEquipInfo);
            curShowItem.ShowTooltip = false;
            curShowItem.ShowName();
        }

        if (fightPromote != null)
        {
            int value = 0;
            EquipmentInfo equipmentInfo = null;
            // With an item already in that slot, the gain is InheritOther against it; with the
            // slot empty, it is the new item's whole GS. For example, GS 120 in an empty slot
            // shows "120", while a gain of 0 or less hides the label.
            if (GameCenter.inventoryMng.EquipDictionary.ContainsKey(curEquipInfo.Slot))
            {
                equipmentInfo = GameCenter.inventoryMng.EquipDictionary[curEquipInfo.Slot];
                value = curEquipInfo.InheritOther(equipmentInfo);
            }
            else
            {
                value = curEquipInfo.GS;
            }

            if (value > 0)
            {
                fightPromote.gameObject.SetActive(true);
                fightPromote.text = value.ToString();
            }
            else
            {
                fightPromote.gameObject.SetActive(false);
                fightPromote.text = string.Empty;
            }
        }

        // Items of these three families are closed right after filling, so the countdown never
        // acts on them.
        if (curEquipInfo.Family == EquipmentFamily.NAMECARD || curEquipInfo.Family == EquipmentFamily.CAMPCALLED || curEquipInfo.Family == EquipmentFamily.GUILDCALLED)
        {
            CloseThis();
        }
    }

    protected void UseItemQuickDelay(GameObject _obj)
    {
        // Invoke looks the method up by name, so renaming UseItemQuick breaks the button.
        Invoke("UseItemQuick", 0.1f);
    }

    protected void UseItemQuick()
    {
        // A single item, or a stack that can't be batch used, goes through TryToUse; a larger
        // stack with CanUseBatch is used all at once.
        if (curEquipInfo.StackCurCount <= 1)
        {
            InventoryUtility.TryToUse(curEquipInfo);
        }
        else
        {
            if (curEquipInfo.CanUseBatch)
            {
                InventoryUtility.TryUseBatch(curEquipInfo);
            }
            else
            {
                InventoryUtility.TryToUse(curEquipInfo);
            }
        }

        bool isHave = GameCenter.inventoryMng.JugeIsHaveRewardBox();

        if (isHave == false)
        {
            CloseThis();

        }
    }


    /// <summary>
    /// Counts down in whole one-second steps: with downTime 5 it shows 5, 4, 3, 2, 1 and then acts.
    /// It runs only if something starts it with StartCoroutine, and FillNewItem's StopAllCoroutines
    /// ends it.
    /// </summary>
    protected IEnumerator CloseTip()
    {
        while (curTime > 0)
        {
            Debug.LogError("123");
            if (countdown != null)
            {
                countdown.text = curTime.ToString();
            }
            else 
            {
                Debug.LogError("null");
            }
            yield return new WaitForSeconds(1);
            --curTime;
        }

        // Unlike Update, this closes without using the item when the slot is already occupied.
        if (GameCenter.inventoryMng.EquipDictionary.ContainsKey(curEquipInfo.Slot) || curEquipInfo.OldSort == (int)ItemOldSort.BEAUTY_PAGE)
        {
            CloseThis();
        }
        else
        {
            UseItemQuick();
        }
    }


    void Update()
    {
        
        if (curTime > 0)
        {
            if (countdown != null)
            {
                // The cast truncates, so 4.7 seconds left shows "4".
                countdown.text = ((int)curTime).ToString();
            }
            else
            {
                Debug.LogError("null");
            }
            curTime -= Time.deltaTime;
        }
        else
        {
            if (curEquipInfo.OldSort == (int)ItemOldSort.BEAUTY_PAGE)
            {
                CloseThis();
            }
            else
            {
                UseItemQuick();
            }
            
        }
    }

    /// <summary>
    /// Closes the popup once the shown item is no longer in the bag, for example after it has been
    /// used elsewhere.
    /// </summary>
    public void CheckItemHadUse()
    {
        if (!GameCenter.inventoryMng.IsEquipInBag(curEquipInfo))
        {
            CloseThis();
        }
    }

    protected void RefreshItemnNum()
    {
        if (curShowItem != null && curEquipInfo != null)
        {
            EquipmentInfo item = null;
            // Looked up by InstanceID, so the display follows the same stack; if the stack is gone
            // or empty, the last shown state stays.
            item = GameCenter.inventoryMng.BackPackDictionary.ContainsKey(curEquipInfo.InstanceID) ?  GameCenter.inventoryMng.BackPackDictionary[curEquipInfo.InstanceID] : null;

            if (item != null && item.StackCurCount > 0)
            {
                curShowItem.FillInfo(item);
                curShowItem.ShowTooltip = false;
                curShowItem.ShowName();
            }
        }
    }

    public void CloseThis()
    {
        gameObject.SetActive(false);
    }

    public void ClickCloseThis()
    {
        // Delayed by the same 0.1 s as the use button.
        Invoke("DelayCloseThis", 0.1f);
    }

    private void DelayCloseThis()
    {
        gameObject.SetActive(false);
    }
}
