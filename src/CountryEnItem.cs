/*
 * Fills one row of an entourage-scroll donation list and builds rows from a prefab. SetData looks
 * up the employ config by the scroll id, then the monster config by that entry's monsterId. It
 * fills name, description, icon, donation progress and the number of employment items the player
 * holds, then wires the donate button. CreateNew instantiates the row prefab under a parent,
 * resets its transform and makes sure the component is present.
 */
using st.net.NetBase;
using UnityEngine;

public class CountryEnItem : MonoBehaviour
{
    public UILabel nameLab;
    public UILabel desLab;
    public UISprite headIcon;
    public UISlider slider;
    public UILabel sliderNum;
    public UILabel leftNum;
    public UIButton donateBtn;
    public GameObject hasCalled;

    public void SetData(present_entourage_scrolls _data)
    {
        EmployRef employRef = ConfigMng.Instance.GetEmployRef((int)_data.id);
        MonsterRef monsterRef = ConfigMng.Instance.GetMonsterRef(employRef.monsterId);
        // Built only to supply the item name for the not-enough-items message.
        EquipmentInfo eqInfo = new EquipmentInfo(employRef.employmentItem, EquipmentBelongTo.PREVIEW);
        nameLab.text = "[b]" + monsterRef.name;
        desLab.text = "[b]" + monsterRef.des;
        headIcon.spriteName = monsterRef.res;
        // The float cast keeps the fraction: 3 of 10 gives 0.3 rather than 0.
        slider.value = (int)_data.num / (float)_data.max_num;
        sliderNum.text = "[b]" + _data.num + "/" + _data.max_num;
        leftNum.text = "[b]" + GameCenter.inventoryMng.GetNumberByID(employRef.employmentItem);
        // A stat of 0 shows the donate button and 1 shows the called mark; any other value hides
        // both.
        donateBtn.gameObject.SetActive(_data.stat == 0);
        hasCalled.SetActive(_data.stat == 1);
        // Assigning replaces any handler from an earlier SetData on this row. The item count is
        // checked again at click time, since the inventory may change after the row is drawn.
        UIEventListener.Get(donateBtn.gameObject).onClick = delegate(GameObject x)
        {
            if (GameCenter.inventoryMng.GetNumberByID(employRef.employmentItem) < 1)
            {
                // With no employment item held, the player sees message 12 naming the item, and no
                // donate request is sent.
                GameCenter.messageMng.AddClientMsg(12, eqInfo.ItemName);
                return;
            }          
            GameCenter.campMng.C2S_AskDonate((int)_data.id);
        };
    }

    public static CountryEnItem CreateNew(Transform _parent)
    {
        GameObject go = null;

        Object itemobj = exResources.GetResource(ResourceType.GUI, "FortGameplay/Single_fhire");
        go = Instantiate(itemobj) as GameObject;
        // After parenting, local position and scale are reset, so the row sits at the parent's
        // origin at unit scale whatever the prefab's own transform.
        go.transform.parent = _parent;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.SetActive(true);
        itemobj = null;

        CountryEnItem item = go.GetComponent<CountryEnItem>();
        if (null == item)
        {
            item = go.AddComponent<CountryEnItem>();
        }
        return item;
    }
}
