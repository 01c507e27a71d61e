/*
 * Shows the pet tab for the player being previewed: a grid of every configured pet, marked as
 * owned or active, and four property rows that compare the player's current values with the summed
 * maximums of the pets they own. HandEvent binds Refresh to OnGotCurAskOpcInfo and also calls it
 * right away on bind. Refresh does nothing when the preview manager has no pet info. It shows
 * noPet when the pet list is empty, and otherwise creates or refills cached rows and calls
 * RefProp. RefProp reads the curOpcPetInfo that Refresh has just stored, so it must run after it.
 */
using st.net.NetBase;
using UnityEngine;

public class OpcPetSub : SubWnd
{
    public UIGrid grid;
    public PetItemSingle pet;
    /// <summary>
    /// Row cache keyed by pet config id; a row is created on first sight and only refilled
    /// afterwards.
    /// </summary>
    System.Collections.Generic.Dictionary<int, PetItemSingle> allItems = new System.Collections.Generic.Dictionary<int, PetItemSingle>();

    public GameObject noPet;
    public GameObject wholePropObj;
    public UILabel[] propName = new UILabel[4];
    public UILabel[] valueLab = new UILabel[4];
    public UIProgressBar[] progerssBar = new UIProgressBar[4];

    /// <summary>
    /// 当前的 属性Tag 对 总值
    /// </summary>
    System.Collections.Generic.Dictionary<ActorPropertyTag, int> petPropDic = new System.Collections.Generic.Dictionary<ActorPropertyTag, int>();

    protected PetInfo curOpcPetInfo;

    void Awake()
    {
        
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        if (_bind)
        {
            GameCenter.previewManager.OnGotCurAskOpcInfo += Refresh;
            // Called without a data check; Refresh itself returns without changes when the pet
            // info is null.
            Refresh();
        }
        else
        {
            GameCenter.previewManager.OnGotCurAskOpcInfo -= Refresh;
        }
    }

    void Refresh()
    {
        curOpcPetInfo = GameCenter.previewManager.CurOpcPetInfo;
        // With no pet info, the grid, labels and bars keep whatever they showed before.
        if (null != curOpcPetInfo)
        {
            if (curOpcPetInfo.OpcPetList.Count != 0)
            {
                if (grid != null)
                    grid.gameObject.SetActive(true);
                if(wholePropObj != null)
                    wholePropObj.SetActive(true);
                if (noPet != null)
                    noPet.SetActive(false);

                var tmpPetRefDic = ConfigMng.Instance.GetPetRefTabel();
                if (null != tmpPetRefDic)
                {
                    foreach (PetRef _Ref in tmpPetRefDic.Values)
                    {
                        if (!allItems.ContainsKey(_Ref.id))
                        {
                            var tmpSkillItem = CreateNew(grid.transform);
                            // Each row receives the whole PetInfo so it can check ownership and
                            // the acting pet by itself.
                            tmpSkillItem.FillInfo(_Ref, curOpcPetInfo);
                            allItems[_Ref.id] = tmpSkillItem;
                        }
                        else
                        {
                            allItems[_Ref.id].FillInfo(_Ref, curOpcPetInfo);
                        }
                    }
                }
                if (grid != null)
                    grid.Reposition();

                RefProp();
            }
            else
            {
                if (grid != null)
                    grid.gameObject.SetActive(false);
                if (wholePropObj != null)
                    wholePropObj.SetActive(false);
                if (noPet != null)
                    noPet.SetActive(true);
            }
        }

       
    }

    void RefProp()
    {
        int proValue = 0;
        // Names are written for each property entry, up to as many name labels as exist.
        for (int i = 0; i < curOpcPetInfo.OpcPetPropList.Count; i++)
        {
            proValue = (int)curOpcPetInfo.OpcPetPropList[i].property_id;
            if (i < propName.Length && propName[i] != null)
                propName[i].text = ConfigMng.Instance.GetAttributeTypeName((ActorPropertyTag)proValue);
        }

        // Needs at least four property entries; positions 0 to 3 map to rows 0 to 3 for both tag
        // and current value.
        int tag_1 = (int)curOpcPetInfo.OpcPetPropList[0].property_id;
        int tag_2 = (int)curOpcPetInfo.OpcPetPropList[1].property_id;
        int tag_3 = (int)curOpcPetInfo.OpcPetPropList[2].property_id;
        int tag_4 = (int)curOpcPetInfo.OpcPetPropList[3].property_id;

        int curProValue_1 = (int)curOpcPetInfo.OpcPetPropList[0].property_val;
        int curProValue_2 = (int)curOpcPetInfo.OpcPetPropList[1].property_val;
        int curProValue_3 = (int)curOpcPetInfo.OpcPetPropList[2].property_val;
        int curProValue_4 = (int)curOpcPetInfo.OpcPetPropList[3].property_val;

        int addValue_1 = 0;
        int addValue_2 = 0;
        int addValue_3 = 0;
        int addValue_4 = 0;
        petPropDic.Clear();
        // Each owned pet's config adds its four maximum values under their property tags, summed
        // across pets: two pets giving ATK maxima of 50 and 30 leave ATK at 80.
        for (int m = 0; m < curOpcPetInfo.OpcPetList.Count; m++)
        {
            var thingsRef = ConfigMng.Instance.GetPetThingsRef((int)curOpcPetInfo.OpcPetList[m].pet_id);
            if (thingsRef != null)
            {
                if (!petPropDic.ContainsKey(thingsRef.propertyOne))
                {
                    addValue_1 = thingsRef.maxvalOne;
                    petPropDic.Add(thingsRef.propertyOne, addValue_1);
                }
                else
                {
                    addValue_1 = thingsRef.maxvalOne;
                    petPropDic[thingsRef.propertyOne] += addValue_1;
                }

                if (!petPropDic.ContainsKey(thingsRef.propertyTwo))
                {
                    addValue_2 = thingsRef.maxvalTwo;
                    petPropDic.Add(thingsRef.propertyTwo, addValue_2);
                }
                else
                {
                    addValue_2 = thingsRef.maxvalTwo;
                    petPropDic[thingsRef.propertyTwo] += addValue_2;
                }

                if (!petPropDic.ContainsKey(thingsRef.propertyThree))
                {
                    addValue_3 = thingsRef.maxvalThree;
                    petPropDic.Add(thingsRef.propertyThree, addValue_3);
                }
                else
                {
                    addValue_3 = thingsRef.maxvalThree;
                    petPropDic[thingsRef.propertyThree] += addValue_3;
                }

                if (!petPropDic.ContainsKey(thingsRef.propertyFour))
                {
                    addValue_4 = thingsRef.maxvalFour;
                    petPropDic.Add(thingsRef.propertyFour, addValue_4);
                }
                else
                {
                    addValue_4 = thingsRef.maxvalFour;
                    petPropDic[thingsRef.propertyFour] += addValue_4;
                }
            }
        }

        // A row whose tag got no entry keeps its previous text and bar value, because nothing
        // resets them here. With the else-if chain, a tag equal to more than one row tag fills
        // only the first of them.
        foreach (ActorPropertyTag item in petPropDic.Keys)
        {
            if (tag_1 == (int)item)
            {
                if (valueLab[0] != null)
                    valueLab[0].text = curProValue_1 + "/" + petPropDic[item];
                if (progerssBar[0] != null)
                    progerssBar[0].value = curProValue_1 / (float)petPropDic[item];
            }
            else if (tag_2 == (int)item)
            {
                if (valueLab[1] != null)
                    valueLab[1].text = curProValue_2 + "/" + petPropDic[item];
                if (progerssBar[1] != null)
                    progerssBar[1].value = curProValue_2 / (float)petPropDic[item];
            }
            else if (tag_3 == (int)item)
            {
                if (valueLab[2] != null)
                    valueLab[2].text = curProValue_3 + "/" + petPropDic[item];
                if (progerssBar[2] != null)
                    progerssBar[2].value = curProValue_3 / (float)petPropDic[item];
            }
            else if (tag_4 == (int)item)
            {
                if (valueLab[3] != null)
                    valueLab[3].text = curProValue_4 + "/" + petPropDic[item];
                if (progerssBar[3] != null)
                    progerssBar[3].value = curProValue_4 / (float)petPropDic[item];
            }
        }
    }

    /// <summary>
    /// Clones the row template under the given parent with zero local position and unit scale, then
    /// activates it.
    /// </summary>
    public PetItemSingle CreateNew(Transform _parent)
    {
        var item = Instantiate(pet);
        item.transform.parent = _parent;
        item.transform.localPosition = Vector3.zero;
        item.transform.localScale = Vector3.one;

        item.gameObject.SetActive(true);
        return item;
    }
}
