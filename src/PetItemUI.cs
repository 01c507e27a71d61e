/*
 * Fills one entry of a pet list from a PetInfo: owned or in-use pets get normal colours and a red
 * point when food is available and the pet is not full, while locked pets are grayed and offer an
 * unlock button when the unlock item is in the bag. It also starts the limit-time timer, wires the
 * click handlers and registers a UIInstanceCtrl for prof 1.
 */
using st.net.NetBase;
using UnityEngine;
using XLua;

[LuaCallCSharp]
public class PetItemUI : MonoBehaviour
{
    public UILabel nameLab;
    public UITimer time;
    public UISpriteEx iconSpr;
    public UISpriteEx active;
    public GameObject isUsing;
    public GameObject petObj;
    public GameObject redPoint;
    public GameObject canGetThisPet;

    public void SetRedPointSingle()
    {
    }

    public void SetData(PetInfo info, UIEventListener.VoidDelegate _callback)
    {
        // The timer starts hidden and is shown below only for a nonzero LimitTime, hiding itself
        // again on timeout.
        time.gameObject.SetActive(false);
        if (info.IsActive || info.IsUsing)
        {
            canGetThisPet.gameObject.SetActive(false);
            active.IsGray = UISpriteEx.ColorGray.normal;
            iconSpr.IsGray = UISpriteEx.ColorGray.normal;
            if (GameCenter.petMng.HaveFood && info.IsFull == false)
            {
                redPoint.SetActive(true);
            }
            else
            {
                redPoint.SetActive(false);
            }
        }
        else
        {
            // Locked pet: the unlock button shows when the unlock item is in the bag;
            // otherwise canGetThisPet is hidden.
            if (GameCenter.inventoryMng.GetNumberByType(info.ItemID) != 0)
            {
                canGetThisPet.gameObject.SetActive(true);
            }
            else
            {
                canGetThisPet.gameObject.SetActive(false);
            }

            active.IsGray = UISpriteEx.ColorGray.Gray;
            iconSpr.IsGray = UISpriteEx.ColorGray.Gray;
            redPoint.SetActive(false);
        }

        isUsing.SetActive(info.IsUsing);
        EquipmentRef equipRef = ConfigMng.Instance.GetEquipmentRef(info.PetRefData.petItemId);
        this.nameLab.text = info.Name;
        iconSpr.spriteName = equipRef.item_res;

        if (info.LimitTime != 0)
        {
            time.gameObject.SetActive(true);
            time.StartTimer(info.LimitTime);
            time.onTimeOut = (x) =>
            {
                time.gameObject.SetActive(false);
            };
        }

        // Assigning with = replaces any unlock handler left from an earlier call, so the item
        // requested is this info's.
        UIEventListener.Get(canGetThisPet.gameObject).onClick = (x) =>
        {
            GameCenter.petMng.C2S_UseToGetPet(info.ItemID);
        };

        // Removing before adding keeps the same callback from stacking when a reused item is set
        // again; the callback gets the pet from parameter.
        UIEventListener.Get(petObj).onClick -= _callback;
        UIEventListener.Get(petObj).onClick += _callback;
        UIEventListener.Get(petObj).parameter = info;

        if(info != null)
        {
            UIInstanceCtrl ctrl = this.gameObject.GetComponent<UIInstanceCtrl>();
            if (ctrl == null)
            {
                ctrl = this.gameObject.AddComponent<UIInstanceCtrl>();
            }
        
            if (ctrl == null)
            {
                return;
            }
            // Prof 1 gets instanceID 79 and is added to the manager; every other prof gets 0 and
            // is not added.
            if(info.Prof == 1)
            {
                ctrl.instanceID = 79;
            }
            else
            {
                ctrl.instanceID = 0;
            }
            if (ctrl.instanceID == 79) ctrl.AddToMng();
        }
    }
}
