/*
 * Drives a sub-window that lists the costumes configured for the main player's profession and
 * shows the selected one's stats, upgrade cost and wear state. Opening asks the fashion manager
 * for all costume data. When the get event fires, RefreshItem builds or reuses one FashionItem per
 * matching config entry, keyed by a running index, and clicking an item calls Show with that
 * entry. Show resolves the config and the owned record, and RefreshData then fills the labels and
 * toggles the panels from them. The upgrade, wear and take-off handlers only send requests, and
 * the UI updates when the manager's events call back.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class FashionWnd : SubWnd
{
    #region 引用
    public UILabel fashionName;
    public UILabel condition;

    public UILabel propLab;
    public UILabel nextPropLab;

    /// <summary>
    /// Indexed by property position in RefreshData, so a costume's property count must not exceed
    /// this array's length.
    /// </summary>
    public GameObject[] arrow = new GameObject[4];

    public GameObject hasGotObj;
    public GameObject takeon;
    public GameObject takeoff;

    public GameObject noGotObj;
    public GameObject upgradeObj;

    public ItemUI costItem;
    public UILabel costName;
    public UILabel costNum;

    public UILabel charName;
    public UILabel fightValue;

    /// <summary>
    /// Owned-state record of the selected costume, taken from the fashion manager's dictionary;
    /// when it is null, RefreshData treats the costume as not owned and previews it from config
    /// instead.
    /// </summary>
    protected FashionInfo curInfo;

    public UIGrid parent;

    public UIExGrid ItemUIFather;
    #endregion
    //存储FashionItem数据字典
    private Dictionary<int, FashionItem> allItem = new Dictionary<int, FashionItem>();
    //存储FashionItem数据表
    private List<FashionItem> list = new List<FashionItem>();
    /// <summary>
    /// Set in Awake and cleared after the first RefreshItem pass, so only that first build of the
    /// list auto-selects entry 0 from there.
    /// </summary>
    protected bool firstOpen;

    /// <summary>
    /// Config entry of the selected costume, set by Show and read by RefreshData.
    /// </summary>
    protected DressConfigRef curFashion;

    /// <summary>
    /// Cosmetic config table cached by RefreshItem; ClickWear also reads it by config ID.
    /// </summary>
    private FDictionary dic;

    #region 重写
    /// <summary>
    /// Logs each unassigned inspector reference but carries on, which is why much of the later code
    /// null-checks these references.
    /// </summary>
    void Awake()
    {
        if (fashionName == null)
        { Debug.LogError("fashionName未指定"); }
        if (condition == null)
        { Debug.LogError("condition未指定"); }
        if (propLab == null)
        { Debug.LogError("propLab未指定"); }
        if (nextPropLab == null)
        { Debug.LogError("nextPropLab未指定"); }
        if (arrow == null)
        { Debug.LogError("arrow未指定"); }
        if (hasGotObj == null)
        { Debug.LogError("hasGotObj未指定"); }
        if (takeon == null)
        { Debug.LogError("takeon未指定"); }
        if (takeoff == null)
        { Debug.LogError("takeoff未指定"); }
        if (noGotObj == null)
        { Debug.LogError("noGotObj未指定"); }
        if (upgradeObj == null)
        { Debug.LogError("upgradeObj未指定"); }
        if (costName == null)
        { Debug.LogError("costName未指定"); }
        if (costNum == null)
        { Debug.LogError("costNum未指定"); }
        if (costItem == null)
        { Debug.LogError("costItem未指定"); }
        if (charName == null)
        { Debug.LogError("charName未指定"); }
        if (fightValue == null)
        { Debug.LogError("fightValue未指定"); }
        if (parent == null)
        { Debug.LogError("parent未指定"); }
        if (ItemUIFather == null)
        { Debug.LogError("ItemUIFather未指定"); }
        firstOpen = true;
    }
    /// <summary>
    /// Requests every costume from the server, then re-selects the first item and raises the
    /// preview event if the list was built on an earlier open; on the very first open allItem is
    /// still empty, so selection waits for RefreshItem.
    /// </summary>
    protected override void OnOpen()
    {
        base.OnOpen();
        GameCenter.fashionMng.C2S_AskAllCosmetic();
        if (allItem.ContainsKey(0))
        {
            // Simulates a click on the first item; DontRequireReceiver keeps this silent if no
            // component on it handles OnClick.
            allItem[0].SendMessage("OnClick", allItem[0], SendMessageOptions.DontRequireReceiver);
            int configId = allItem[0].configID;
            if (GameCenter.fashionMng.OnPreviewFashionEvent != null)
            {
                GameCenter.fashionMng.OnPreviewFashionEvent(configId);
            }
        }
    }
    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
        if (GameCenter.fashionMng != null)
        {
            if (_bind)
            {
                GameCenter.fashionMng.OnGetFashionEvent += RefreshItem;
                GameCenter.fashionMng.OnChangeFashionEvent += RefreshData;
                // The costume's change event can be bound only if a costume is already selected;
                // otherwise Show subscribes it later.
                if (curInfo != null)
                {
                    curInfo.OnFashionChangeEvent += RefreshData;
                }
            }
            else
            {
                GameCenter.fashionMng.OnGetFashionEvent -= RefreshItem;
                GameCenter.fashionMng.OnChangeFashionEvent -= RefreshData;
                if (curInfo != null)
                {
                    curInfo.OnFashionChangeEvent -= RefreshData;
                }
            }
        }
        else
        {
            Debug.LogError("时装管理未初始化成功");
        }
    }
    /// <summary>
    /// Drops the get-event handler and the selected costume's change handler when the window object
    /// is disabled.
    /// </summary>
    void OnDisable()
    {
        GameCenter.fashionMng.OnGetFashionEvent -= RefreshItem;
        if (curInfo != null)
        {
            curInfo.OnFashionChangeEvent -= RefreshData;
        }
    }
    #endregion
    #region 自己写的函数
    //刷新信息
    void RefreshData()
    {
        // Rebuilds the detail panel from curFashion and curInfo: the name with level, the
        // description, which panels and buttons show, and two parallel columns of current and
        // next-level property values.
        if (GameCenter.mainPlayerMng != null)
        {
            charName.text = GameCenter.mainPlayerMng.MainPlayerInfo.Name;
        }

        StringBuilder prop = new StringBuilder();
        StringBuilder nextProp = new StringBuilder();

        if (curFashion != null)
        {
            if (fashionName != null)
            {
                if (curInfo != null)
                {
                    fashionName.text = "[b]" + curFashion.dressName + " Lv." + curInfo.CurLev;
                }
                else
                {
                    fashionName.text = "[b]" + curFashion.dressName;
                }
            } if (condition != null)
            {
                condition.text = "[b]" + curFashion.des;
            }
        }
        // Not owned: the config is previewed, with the next column showing base plus upgrade value
        // per property. For example, base 100 with upgrade 20 shows 100 and 120. upgradeProp must
        // have at least as many entries as baseProp.
        if (curInfo == null)
        {
            if (hasGotObj != null)
            {
                hasGotObj.SetActive(false);
            }
            if (noGotObj != null)
            {
                noGotObj.SetActive(true);
            }
            if (curFashion != null)
            {
                for (int i = 0; i < curFashion.baseProp.Count; i++)
                {
                    if (arrow[i] != null)
                    {
                        arrow[i].SetActive(true);
                    }
                    string name = ConfigMng.Instance.GetAttributeTypeName(curFashion.baseProp[i].tag);
                    // An unknown tag is only logged; the row is still added, with an empty name
                    // before its value.
                    if (name == string.Empty)
                    {
                        Debug.LogError("找不到Tag为:" + curFashion.baseProp[i].tag);
                    }
                    int value = curFashion.baseProp[i].value;
                    prop.AppendLine(name + "[00ff00]" + value + "[-]");
                    nextProp.AppendLine("[00ff00]" + (curFashion.baseProp[i].value + curFashion.upgradeProp[i].value) + "[-]");
                }
            }
        }
        else
        {
            // Owned and active: the owned panel shows, and the upgrade panel shows only while
            // CurLev is below 25, so level 24 shows it and level 25 hides it.
            if (curInfo.IsActive)
            {
                if (noGotObj != null)
                {
                    noGotObj.SetActive(false);

                }
                if (hasGotObj != null)
                {
                    hasGotObj.SetActive(true);
                }
                if (upgradeObj != null)
                {
                    upgradeObj.SetActive(curInfo.CurLev < 25);
                }
            }

            // Runs after the block above, so when the record exists but the config lookup failed,
            // or the record is inactive, the not-owned look wins.
            if (curFashion == null || !curInfo.IsActive)
            {
                if (noGotObj != null)
                {
                    noGotObj.SetActive(true);
                }
                if (hasGotObj != null)
                {
                    hasGotObj.SetActive(false);
                }
                if (upgradeObj != null)
                {
                    upgradeObj.SetActive(false);
                }
            }
            // Exactly one of the wear and take-off buttons is visible, chosen by the record's
            // isWear flag.
            if (takeon != null && takeoff != null)
            {
                if (curInfo.isWear)
                {
                    takeon.SetActive(false);
                    takeoff.SetActive(true);
                }
                else
                {
                    takeon.SetActive(true);
                    takeoff.SetActive(false);
                }
            }

            // Owned stats come from the record itself, and Prop and NextProp are read at the same
            // index, so NextProp needs at least as many entries as Prop.
            for (int i = 0; i < curInfo.Prop.Count; i++)
            {
                if (arrow[i] != null)
                {
                    arrow[i].SetActive(true);
                }
                string name = ConfigMng.Instance.GetAttributeTypeName(curInfo.Prop[i].tag);
                int value = curInfo.Prop[i].value;
                prop.AppendLine(name + "[00ff00]" + value + "[-]");
                nextProp.AppendLine("[00ff00]" + curInfo.NextProp[i].value + "[-]");
            }

            // Builds a preview item for the upgrade material so its icon and name can be shown in
            // the cost slot.
            EquipmentInfo upgradeCost = new EquipmentInfo(curInfo.UpgradeCostItemID, EquipmentBelongTo.PREVIEW);
            if (ItemUIFather != null)
            {
                if (upgradeCost == null)
                {
                    Debug.LogError("获取装备数据失败!");
                }
                if (upgradeCost != null)
                {
                    // The cost slot is created under ItemUIFather the first time it is needed and
                    // then refilled for later selections.
                    if (costItem == null)
                    {
                        ItemUI item = ItemUI.CreatNew(ItemUIFather, 1, null);
                        if (item != null)
                        {
                            item.FillInfo(upgradeCost);
                            costItem = item;
                        }
                    }
                    else
                    {
                        costItem.FillInfo(upgradeCost);
                    }
                    if (costName != null)
                    {
                        costName.text = "[b]" + upgradeCost.ItemName;
                    }
                    if (costNum != null)
                    {
                        // Shows the owned count over the required count, for example 3/5 when
                        // three of the five needed items are in the inventory.
                        costNum.text = "[b]" + GameCenter.inventoryMng.GetNumberByType(upgradeCost.EID) + "/" + curInfo.CostNumber;
                    }
                }
            }

        }
        // Each property was added with AppendLine, so every property sits on its own line in both
        // labels.
        if (propLab != null)
        {
            propLab.text = "[b]" + prop.ToString();
        }
        if (nextPropLab != null)
        {
            nextPropLab.text = "[b]" + nextProp.ToString();
        }
    }

    //刷新时装item
    void RefreshItem()
    {
        // Maps each config entry whose prof matches the main player's to slot index 0, 1, 2 and so
        // on, in dictionary enumeration order. Existing slots are refilled and missing ones are
        // instantiated under the grid. Slots beyond the current count are left as they are.
        dic = ConfigMng.Instance.GetCosmeticRefTable();

        if (dic == null)
        {
            Debug.LogError("获取时装数据失败，请检查时装数据的初始化");
        }
        else
        {
            int idx = 0;

            foreach (int key in dic.Keys)
            {
                DressConfigRef a = dic[key] as DressConfigRef;
                if (a.prof != GameCenter.mainPlayerMng.MainPlayerInfo.Prof)
                {
                    continue;
                }
                if (!allItem.ContainsKey(idx))
                {
                    FashionItem newItem = FashionItem.CreateNew(parent.transform);
                    newItem.SetData(a, Show);
                    allItem[idx] = newItem;
                    list.Add(newItem);
                }
                else
                {
                    allItem[idx].SetData(a, Show);
                }
                idx++;
            }

            // Lays out the grid again after items may have been added.
            parent.Reposition();
        }
        // On the first pass the first slot is clicked, which runs Show and fills the detail panel.
        if (firstOpen)
        {
            if (allItem.Count > 0)
            {
                allItem[0].SendMessage("OnClick", allItem[0], SendMessageOptions.DontRequireReceiver);
            }
            firstOpen = false;
        }
    }

    //显示详情
    protected void Show(DressConfigRef info)
    {
        // Resolves the config and owned record by the entry's id, then subscribes to the record's
        // change event so an upgrade or state change reruns RefreshData.
        curFashion = ConfigMng.Instance.GetCosmeticRef(info.id);
        curInfo = GameCenter.fashionMng.FashionDic[info.id] as FashionInfo;
        if (curInfo != null)
        {
            curInfo.OnFashionChangeEvent += RefreshData;
        }

        // Hides every arrow before RefreshData turns one back on per listed property.
        if (arrow != null)
        {
            foreach (var item in arrow)
            {
                item.SetActive(false);
            }
        }
        RefreshData();

        if (GameCenter.fashionMng.OnPreviewFashionEvent != null)
        {
            GameCenter.fashionMng.OnPreviewFashionEvent(info.id);
        }


    }

    //排序
    void Sort()
    {

    }

    //点击升级
    public void ClickUpgrade(GameObject go)
    {
        if (curInfo == null)
        {
            Debug.LogError("当前引用数据：curInfo 为空");
            return;
        }
        // The upgrade request is sent only when the inventory holds at least CostNumber of the
        // material; otherwise a client message names the missing material.
        int num = GameCenter.inventoryMng.GetNumberByType(curInfo.UpgradeCostItemID);
        if (num < curInfo.CostNumber)
        {
            GameCenter.messageMng.AddClientMsg(12, new string[] { new EquipmentInfo(curInfo.UpgradeCostItemID, EquipmentBelongTo.PREVIEW).ItemName });
            return;
        }

        GameCenter.fashionMng.C2S_AskUpgrade(curInfo.ConfigID);
    }

    //点击穿戴
    public void ClickWear(GameObject go)
    {
        if (curInfo == null)
        {
            Debug.LogError("当前引用数据：curInfo 为空");
            return;
        }
        // Only sends the wear request; the buttons switch when the manager's change event calls
        // RefreshData.
        GameCenter.fashionMng.C2S_AskWear(curInfo.ConfigID);
        if (allItem.Count > 0)
        {
            DressConfigRef fashion = dic[curInfo.ConfigID] as DressConfigRef;
        }
    }

    //点击取出
    public void ClickTakeOff(GameObject go)
    {
        if (curInfo == null)
        {
            Debug.LogError("当前引用数据：curInfo 为空");
            return;
        }
        // Only sends the take-off request; the panel updates through the same change events as
        // wearing.
        GameCenter.fashionMng.C2S_AskTakeOff(curInfo.ConfigID);
    }
    #endregion
}
