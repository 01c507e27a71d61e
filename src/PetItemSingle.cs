/*
 * Fills one pet row from a pet config entry and the previewed player's pet info: name, an icon
 * taken from the equipment config for the pet's item id, gray frame and icon when the player does
 * not own that pet, and an active marker when it is the acting pet. A null config entry leaves the
 * row unchanged.
 */
using UnityEngine;

public class PetItemSingle : MonoBehaviour
{
    [SerializeField]
    public UISpriteEx frame;

    [SerializeField]
    public UISpriteEx icon;

    [SerializeField]
    public GameObject hasActing;

    [SerializeField]
    public UILabel petName;

    protected bool havePet;

    protected bool isThisPet;

    public void FillInfo(PetRef _refData, PetInfo _info)
    {
        if (_refData != null)
        {
            // Flags are reset on every fill because rows are reused across refreshes.
            havePet = false;
            isThisPet = false;
            if(null != petName)
                petName.text = _refData.petName;
            if(null != icon)
            {
                EquipmentRef cRef = ConfigMng.Instance.GetEquipmentRef(_refData.petItemId);
                if (cRef != null)
                {
                    icon.spriteName = cRef.item_res;
                }
            }

            // The pet counts as owned when any entry in the player's list has a pet_id equal to
            // this config id.
            for (int i = 0; i < _info.OpcPetList.Count; i++)
            {
                if (_info.OpcPetList[i].pet_id == _refData.id)
                {
                    havePet = true;
                }
            }

            if (null != frame)
            {
                if (havePet)
                    frame.IsGray = UISpriteEx.ColorGray.normal;
                else
                    frame.IsGray = UISpriteEx.ColorGray.Gray;
            }

            if (null != icon)
            {
                if (havePet)
                    icon.IsGray = UISpriteEx.ColorGray.normal;
                else
                    icon.IsGray = UISpriteEx.ColorGray.Gray;
            }
                
            // The active marker depends only on OpcActID, not on ownership.
            if (_info.OpcActID == _refData.id)
                isThisPet = true;
            if (null != hasActing)
                hasActing.SetActive(isThisPet);
        }
    }
}
