/*
 * CosmeticData maps one server clothes record to an ID, active and worn flags and a level, and
 * CosmeticInfo wraps it. CosmeticInfo looks up its config entry by that ID, derives stats and
 * upgrade cost from the level, and keeps current- and next-level property lists. UpdateCosmetic
 * copies new server state in, rebuilds those lists, then raises OnChangeEvent so listeners read
 * fresh values.
 */
using System;
using System.Collections.Generic;
using st.net.NetBase;

public class CosmeticData : ActorData
{
    public int configID;
    public bool isActive;
    public bool isWear;
    public int cosmeticLv;

    public CosmeticData()
    {
    }

    public CosmeticData(item_model_clothes _info)
    {
        configID = (int)_info.type;
        // A state of 0 means inactive, any nonzero state means active, and 2 also means worn; for
        // example, state 1 is active but not worn.
        isActive = _info.state != 0;
        isWear = _info.state == 2;
        cosmeticLv = _info.lev;
    }
}

public class CosmeticInfo : ActorInfo
{
    public Action OnChangeEvent;
    protected DressConfigRef cosmeticRef;
    protected List<TitlesProp> propList;
    protected List<TitlesProp> nextPropList;

    public CosmeticInfo(CosmeticData _data)
    {
        propList = new List<TitlesProp>();
        nextPropList = new List<TitlesProp>();
        // serverData must be assigned before UpdateProp, which reads the config ID and level
        // through it.
        serverData = _data;
        UpdateProp();
    }

    protected new CosmeticData serverData
    {
        // The data lives in the inherited qt field and is cast back on each read, giving null if
        // qt holds another type.
        get { return qt as CosmeticData; }
        set { qt = value; }
    }

    public void UpdateCosmetic(item_model_clothes _data)
    {
        serverData.isActive = _data.state != 0;
        serverData.isWear = _data.state == 2;
        serverData.cosmeticLv = _data.lev;
        UpdateProp();
        if(OnChangeEvent != null)
        {
            OnChangeEvent();
        }
    }
    #region 属性
    public DressConfigRef CosmeticRef
    {
        get {
            // The config is fetched again on every read and cached in cosmeticRef, which ItemId
            // reads without refreshing.
            cosmeticRef = ConfigMng.Instance.GetCosmeticRef(serverData.configID);
            if (cosmeticRef == null)
            {
                UnityEngine.Debug.LogError("找不到ID为："+serverData.configID+"的时装数据，请检查时装表，策划配表负责：李明");
            }
            return cosmeticRef;
        }
    }
    public int ConfigID { get { return serverData == null ? 0 : serverData.configID; } }
    public int ItemId { get { return cosmeticRef == null ? 0 : cosmeticRef.dressItem; } }
    public bool IsActive { get { return serverData == null ? false : serverData.isActive; } }
    public bool IsWear { get { return serverData == null ? false : serverData.isWear; } }
    public int CurLevel { get { return serverData == null ? 0 : serverData.cosmeticLv; } }
    public int MaxLevel { get { return  CosmeticRef.maxLv; } }
    public string CosName { get { return CosmeticRef == null ? string.Empty : CosmeticRef.dressName; } }
    public string CosDes { get { return CosmeticRef == null ? string.Empty : CosmeticRef.des; } }
    public int UpCostItemId { get { return CosmeticRef == null ? 0 : CosmeticRef.upgradeItem; } }
    public int CostNum
    {
        get
        {
            if (CosmeticRef!=null)
            {
                // Cost grows linearly with level: base 10, increment 5 and level 3 give 10 + 2*5 =
                // 20.
                return CosmeticRef.baseupgradeNum+(CurLevel-1)*CosmeticRef.incUpgradeNum;
            }
            return 0;
        }
    }
    public List<TitlesProp> PropList
    {
        get
        {
            return propList;
        }
    }
    public List<TitlesProp> NextPropList
    {
        get
        {
            return nextPropList;
        }
    }
    public List<int> EquipList {get{ return CosmeticRef.dressEquip; } }
    #endregion
    protected void UpdateProp()
    {
        propList.Clear();
        nextPropList.Clear();
        // Without a config entry both lists stay empty.
        if(CosmeticRef != null)
        {
            for (int i = 0; i < CosmeticRef.baseProp.Count; i++)
            {
                TitlesProp prop=new TitlesProp();
                TitlesProp nextProp=new TitlesProp();
                prop.tag = CosmeticRef.baseProp[i].tag;
                // upgradeProp is indexed in step with baseProp. Base 100, step 20 and level 2 give
                // a current value of 120 and a next value of 140.
                prop.value = CosmeticRef.baseProp[i].value + (CurLevel - 1) * CosmeticRef.upgradeProp[i].value;
                propList.Add(prop);
                nextProp.tag = CosmeticRef.baseProp[i].tag;
                nextProp.value = CosmeticRef.baseProp[i].value + (CurLevel) * CosmeticRef.upgradeProp[i].value;
                nextPropList.Add(nextProp);
            }
        }
    }
}
