/*
 * Shows the mount tab for the player being previewed: a grid of mount illusion rows, plus the
 * current mount's three properties and its equipment bonuses summed per property. HandEvent
 * subscribes Refresh to the preview manager's OnGotCurAskOpcInfo event on bind and unsubscribes on
 * unbind. Each Refresh re-reads CurOpcMountInfo from the preview manager. When the mount id is
 * nonzero it fills the grid and then calls RefProp; otherwise it hides the grid and the property
 * block and shows noMount. Rows are cached in allItems, so later refreshes refill existing rows
 * instead of creating new ones.
 */
using UnityEngine;

public class OpcMountSub : SubWnd
{
    public UIGrid grid;
    public MountItemSingle mount;
    /// <summary>
    /// Row cache keyed by illusion config id, plus key 0 for one row filled with null; entries are
    /// created once and refilled on every Refresh.
    /// </summary>
    System.Collections.Generic.Dictionary<int, MountItemSingle> allItems = new System.Collections.Generic.Dictionary<int, MountItemSingle>();

    public GameObject noMount;
    public GameObject wholePropObj;
    public UILabel mountLev;
    public UILabel[] propName = new UILabel[3];
    public UILabel[] upAddProp = new UILabel[3];
    public UILabel[] equipProp = new UILabel[3];

    /// <summary>
    /// Per property tag, the sum of the first property value of each equipped mount equipment;
    /// RefProp clears it before rebuilding it.
    /// </summary>
    System.Collections.Generic.Dictionary<ActorPropertyTag, int> equipPropDic = new System.Collections.Generic.Dictionary<ActorPropertyTag, int>();

    protected MountInfo CurOpcMountInfo;

    void Awake()
    {
        // Only a first read; Refresh overwrites this field before it is used.
        CurOpcMountInfo = GameCenter.previewManager.CurOpcMountInfo;
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);

        if (_bind)
        {
            GameCenter.previewManager.OnGotCurAskOpcInfo += Refresh;
            // Refreshes at once only when mount data is already there; otherwise the first event
            // fills the tab.
            if (GameCenter.previewManager.CurOpcMountInfo != null) Refresh();
        }
        else
        {
            GameCenter.previewManager.OnGotCurAskOpcInfo -= Refresh;
        }

    }

    void Refresh()
    {
        CurOpcMountInfo = GameCenter.previewManager.CurOpcMountInfo;
        // A mount id of 0 takes the empty branch, which shows noMount instead of the grid and
        // properties.
        if (CurOpcMountInfo.OpcMountID != 0)
        {
            if (grid != null)
                grid.gameObject.SetActive(true);
            if(wholePropObj != null)
                wholePropObj.SetActive(true);
            if (noMount != null)
                noMount.SetActive(false);

            // The key-0 row is filled with null, not with a config entry, and it is created or
            // refilled before the illusion rows.
            if (!allItems.ContainsKey(0))
            {
                var tmpItem = CreateNew(grid.transform);
                tmpItem.FillInfo(null);
                allItems[0] = tmpItem;
            }
            else
            {
                allItems[0].FillInfo(null);
            }
            var tmpMountRefDic = ConfigMng.Instance.GetMountIllusionRefTabel();
            if (null == tmpMountRefDic)
            {
                // Without the illusion table only the key-0 row is refreshed, but the properties
                // below are still filled.
                Debug.LogError("获取坐骑幻化数据异常，张三");
            }
            else
            {
                foreach (MountIllusionRef _Ref in tmpMountRefDic.Values)
                {
                    if (!allItems.ContainsKey(_Ref.id))
                    {
                        var tmpSkillItem = CreateNew(grid.transform);
                        tmpSkillItem.FillInfo(_Ref);
                        allItems[_Ref.id] = tmpSkillItem;
                    }
                    else
                    {
                        allItems[_Ref.id].FillInfo(_Ref);
                    }
                }
            }
            // Repositions after every row is created or refilled, so newly parented rows are laid
            // out too.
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
            if (noMount != null)
                noMount.SetActive(true);
        }

       
    }

    void RefProp()
    {
        if (mountLev != null)
            mountLev.text = CurOpcMountInfo.OpcMountID + "";


        // These defaults stay in place when the mount config is not found, so an ATK equipment
        // bonus would then land in the first label.
        ActorPropertyTag addPropTag_1 = ActorPropertyTag.ATK;
        ActorPropertyTag addPropTag_2 = ActorPropertyTag.ATK;
        ActorPropertyTag addPropTag_3 = ActorPropertyTag.ATK;

        var curMountRef = ConfigMng.Instance.GetMountRef(CurOpcMountInfo.OpcMountID);
        if (curMountRef != null)
        {
            // Drops the first property entry whose tag is 0, so it is neither labelled nor taken
            // as one of the three tags below.
            curMountRef.propList.Remove(curMountRef.propList.Find(temp => temp.tag == 0));

            // Labels are filled only up to the array lengths, and null slots are skipped.
            for (int n = 0; n < curMountRef.propList.Count; n++)
            {
                if (n < propName.Length && propName[n] != null)
                    propName[n].text = ConfigMng.Instance.GetAttributeTypeName(curMountRef.propList[n].tag);
                if (n < upAddProp.Length && upAddProp[n] != null)
                    upAddProp[n].text = curMountRef.propList[n].value.ToString();
            }

            // Needs at least three entries left after the removal; positions 0 to 2 map to
            // equipProp labels 0 to 2.
            addPropTag_1 = curMountRef.propList[0].tag;
            addPropTag_2 = curMountRef.propList[1].tag;
            addPropTag_3 = curMountRef.propList[2].tag;
        }

        int addValue = 0;
        equipPropDic.Clear();
        // Only the first property of each equipment counts, and equal tags add up: two pieces
        // giving the same tag 5 and 3 store 8, shown as "8%".
        for (int m = 0; m < CurOpcMountInfo.OpcMountEquioList.Count; m++)
        {
            var equipRef = ConfigMng.Instance.GetMountEqRef((int)CurOpcMountInfo.OpcMountEquioList[m].equip_id);
            if (equipRef != null)
            {
                if (!equipPropDic.ContainsKey(equipRef.mountequipPropList[0].tag))
                {
                    addValue = equipRef.mountequipPropList[0].value;
                    equipPropDic.Add(equipRef.mountequipPropList[0].tag, addValue);
                }
                else
                {
                    addValue = equipRef.mountequipPropList[0].value;
                    equipPropDic[equipRef.mountequipPropList[0].tag] += addValue;
                }
            }
        }

        // A tag that matches none of the three mount tags is not shown, and a label whose tag got
        // no equipment bonus shows 0%.
        for (int k = 0; k < equipProp.Length; k++)
        {
            if (equipProp[k] != null)
                equipProp[k].text = "0%";
        }
        // The else-if chain means a tag equal to two of the mount tags fills only the earlier
        // label.
        foreach (ActorPropertyTag item in equipPropDic.Keys)
        {
            if (addPropTag_1 == item)
            {
                if (equipProp[0] != null)
                    equipProp[0].text = equipPropDic[item] + "%";
            }
            else if (addPropTag_2 == item)
            {
                if (equipProp[1] != null)
                    equipProp[1].text = equipPropDic[item] + "%";
            }
            else if (addPropTag_3 == item)
            {
                if (equipProp[2] != null)
                    equipProp[2].text = equipPropDic[item] + "%";
            }
        }
    }

    /// <summary>
    /// Clones the row template, parents it under the given transform, resets its local position and
    /// scale, and activates it in case the template is inactive.
    /// </summary>
    public MountItemSingle CreateNew(Transform _parent)
    {
        var item = Instantiate(mount);
        item.transform.parent = _parent;
        item.transform.localPosition = Vector3.zero;
        item.transform.localScale = Vector3.one;

        item.gameObject.SetActive(true);
        return item;
    }
}
