/*
 * Drives one row in the private boss list. SetData fills in the boss name, head icon, required
 * item icon and a held/1 count, and wires the call button. Pressing the button while holding none
 * of the item shows client message 12 with the item name. Otherwise it sends the call-boss request
 * and disables the button collider for half a second. CreateNew instantiates the row prefab under
 * a parent.
 */
using UnityEngine;

public class PrivateBossItem : MonoBehaviour {

    public UILabel nameLab;
    public UILabel numLab;
    public UISprite headIcon;
    public UISprite costIcon;
    public UIButton callBtn;

    public void SetData(BossDekaronRef _data)
    {
        EquipmentInfo eq = new EquipmentInfo(_data.needitem, EquipmentBelongTo.PREVIEW);
        // The count is read once here and captured by the click handler; a fresh count needs
        // another SetData call, which replaces the handler because onClick is assigned rather than
        // added to.
        int eqNum = GameCenter.inventoryMng.GetNumberByType(eq.EID); //1 是需求物品数量
        if (eq != null)
        {
            nameLab.text = "[b]" + _data.name;
            headIcon.spriteName = _data.icon;
            costIcon.spriteName = eq.IconName;
            numLab.text = "[b]" + eqNum + "/1";
        }

        UIEventListener.Get(callBtn.gameObject).onClick = (GameObject x) =>
        {
            if(eqNum <1)
            {
                GameCenter.messageMng.AddClientMsg(12, new string[] { eq.ItemName});
            }
            else
            {
                GameCenter.inventoryMng.C2S_CallBoss(_data.id);
                ForbidContinueClick();
            }
           
        };
    }

    void ForbidContinueClick()
    {
        BoxCollider bc = callBtn.GetComponent<BoxCollider>();
        if (bc != null)
        {
            bc.enabled = false;
            // Invoke finds the method by name, so the string must match delay exactly.
            Invoke("delay",0.5f);
        }
    }

    void delay()
    {
         BoxCollider bc = callBtn.GetComponent<BoxCollider>();
        if (bc != null)
        {
            bc.enabled = true;
        }
    }

    public static PrivateBossItem CreateNew(Transform _parent)
    {
        GameObject template = null;
        UnityEngine.Object res = exResources.GetResource(ResourceType.GUI, "Mission_pane/Single_Privacyboss");
        template = UnityEngine.Object.Instantiate(res) as GameObject;
        res = null;
        template.transform.parent = _parent;

        template.SetActive(true);
        template.transform.localPosition = Vector3.zero;
        template.transform.localScale = Vector3.one;
        // Adds the component if the prefab lacks it, so callers always get a PrivateBossItem back.
        PrivateBossItem mpbi = template.GetComponent<PrivateBossItem>();
        if(mpbi == null)
        {
            mpbi = template.AddComponent<PrivateBossItem>();
        }
        return mpbi;
    }
}
