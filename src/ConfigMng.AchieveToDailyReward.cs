/*
 * Loads configuration tables from files under the persistent data path into keyed dictionaries and
 * answers lookups against them. Every Init method follows one pattern: it raises the shared
 * pendings count, empties its table, and starts an asynchronous load. The load's callback lowers
 * the count and, on success, stores each parsed row under its key. Getters read those tables
 * afterwards: most log an error and return null for a missing key, a few return null without
 * logging, and several scan all rows for the first match on some other field. A table has rows
 * only after its Init has been called and its callback has run, so lookups made earlier find
 * nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public partial class ConfigMng
{
    //===========================================================
    //about 成就类型
    //===========================================================
    public void InitAchieveTypeRefTable()
    {
        // Counting the load before it starts keeps pendings above zero until the callback below
        // has run, whatever the outcome of the load.
        pendings++;
        // Emptying the table first means a second call drops the old rows, and lookups made while
        // the load is in flight find nothing and return null.
        achieveTypeRefTable.Clear();
        // The path is the Config folder resolved against the persistent data path, then the
        // table's file name, then the shared extension field. The callback receives the parsed
        // table and a result code.
        AssetMng.instance.LoadAsset<AchieveTypeRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "achieveType" + extension,
            delegate(AchieveTypeRefTable _result, EResult _eResult)
            {
                // The count is lowered before the result check, so a failed load still counts as
                // finished and leaves the table empty instead of holding the count up.
                --pendings;

                // Only a Success result fills the table; any other code leaves it as cleared
                // above.
                if (_eResult == EResult.Success)
                {
                    // The parsed list is walked by index; an empty list leaves the table empty
                    // without any error.
                    for (int i = 0; i < _result.infoList.Count; i++)
                    {
                        // Rows are stored through indexer assignment keyed by id, so a repeated id
                        // keeps the last row in the list instead of throwing.
                        achieveTypeRefTable[_result.infoList[i].id] = _result.infoList[i];
                    }
                }
            }, false, null, null);
    }

    /// <summary>
    /// 获取人物成就
    /// </summary>
    /// <param name="_id">成就类型的Id</param>
    /// <returns>成就的REF</returns>
    public AchieveTypeRef GetAchieveTypeRef(int _id)
    {
        // Ids of zero or below return null without logging; only a positive id that is absent
        // produces the error message.
        if (_id > 0)
        {
            if (achieveTypeRefTable.ContainsKey(_id))
            {
                // The table holds plain objects, so the row is cast back with as, which yields
                // null rather than an exception if the stored object is of another type.
                return achieveTypeRefTable[_id] as AchieveTypeRef;
            }
            else
            {
                // The message names the table and the missing id; the caller still receives null
                // and must check for it.
                UnityEngine.Debug.LogError("achieveTypeRefTable 中找不到索引为" + _id + "的配置!");
                return null;
            }
        }
        else
        {
            return null;
        }
    }
    //===========================================================
    //about 冒险
    //===========================================================
    public void InitAdventureRefTable()
    {
        pendings++;
        adventureRefTable.Clear();
        AssetMng.instance.LoadAsset<AdventureRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "adventure" + extension,
          delegate (AdventureRefTable _result, EResult _eResult)
          {
              --pendings;
              if (_eResult == EResult.Success)
              {
                  for (int i = 0; i < _result.infoList.Count; i++)
                  {
                      adventureRefTable[_result.infoList[i].id] = _result.infoList[i];
                  }
              }
          }, false, null, null);
    }
    /// <summary>
    /// Counts the loaded adventure rows. This is zero before the load callback has run or after a
    /// failed load.
    /// </summary>
    public int GetAdventureRefTableLenth()
    {
        return adventureRefTable.Count;
    }
    public FDictionary GetAdventureRefTable()
    {
        // Returns the live table, not a copy, so changes made by a caller affect later lookups,
        // and a later InitAdventureRefTable clears what the caller holds.
        return adventureRefTable;
    }

    public AdventureRef GetAdventureRef(int _id)
    {
        // Unlike GetAchieveTypeRef, there is no guard on the id's sign here; any missing key logs
        // an error.
        if (adventureRefTable.ContainsKey(_id))
        {
            return adventureRefTable[_id] as AdventureRef;
        }
        else
        {
            UnityEngine.Debug.LogError("adventureRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
    }
    //===========================================================
    //about 竞技场
    //===========================================================
    public void InitArenaRewardRefTable()
    {
        pendings++;
        arenaRewardRefTable.Clear();
        AssetMng.instance.LoadAsset<ArenaRewardRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "arenaReward" + extension,
            delegate(ArenaRewardRefTable _result, EResult _eResult)
            {
                --pendings;

                if (_eResult == EResult.Success)
                {
                    for (int i = 0; i < _result.infoList.Count; i++)
                    {
                        arenaRewardRefTable[_result.infoList[i].id] = _result.infoList[i];
                    }
                }
            }, false, null, null);
    }

    /// <summary>
    /// 获取竞技场奖励
    /// </summary>
    /// <param name="_rank">等级</param>
    /// <returns>竞技场奖励</returns>
    public ArenaRewardRef GetArenaRewardRef(int _rank)
    {
        // Rows are scanned in whatever order the table enumerates its values, and the first row
        // whose range holds the rank is returned.
        ICollection tmpList = arenaRewardRefTable.Values;

        foreach (object value in tmpList)
        {
            ArenaRewardRef tmpRef = value as ArenaRewardRef;

            // A row's range runs from rankLeveEleven inclusive to rankLeveTwelve exclusive. A rank
            // above the upper bound skips the row, and a rank below the lower bound or equal to
            // the upper bound matches neither branch, so the loop also moves on. For example, with
            // rows [1,10) and [10,50), rank 10 passes over the first row because 10 is not below
            // 10, and it returns the second.
            if (_rank > tmpRef.rankLeveTwelve)
            {
                continue;
            }
            else if (_rank >= tmpRef.rankLeveEleven && _rank < tmpRef.rankLeveTwelve)
            {
                return tmpRef;
            }
        }

        // Null when no row's range contains the rank, including when the table is empty.
        return null;
    }
    //===========================================================
    //about 活跃类型
    //===========================================================
    public void InitActivereMinderRefTable()
    {
        pendings++;
        activereMinderRefTable.Clear();
        AssetMng.instance.LoadAsset<ActivereMinderRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "Activereminder" + extension,
          delegate(ActivereMinderRefTable _result, EResult _eResult)
          {
              --pendings;
              if (_eResult == EResult.Success)
              {
                  for (int i = 0; i < _result.infoList.Count; i++)
                  {
                      activereMinderRefTable[_result.infoList[i].id] = _result.infoList[i];
                  }
              }
          }, false, null, null);
    }
    /// <summary>
    /// 获取活跃类型
    /// </summary>
    /// <param name="_id">索引</param>
    public ActivereMinderRef GetActivereMinderRef(int _id)
    {
        if (!activereMinderRefTable.ContainsKey(_id))
        {
            UnityEngine.Debug.LogError("activereMinderRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }

        // This line runs only when the key exists, so a null result here can come only from the as
        // cast.
        return activereMinderRefTable[_id] as ActivereMinderRef;
    }

    /// <summary>
    /// 获取所有的LIST
    /// </summary>
    public FDictionary GetActivereMinderRefTable()
    {
        return activereMinderRefTable;
    }
    //===========================================================
    //about 冒险商店
    //===========================================================
    public void InitAdventureStoreRefTable()
    {
        pendings++;
        adventureStoreRefTable.Clear();
        AssetMng.instance.LoadAsset<AdventureStoreRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "adventureStore" + extension,
          delegate (AdventureStoreRefTable _result, EResult _eResult)
          {
              --pendings;
              if (_eResult == EResult.Success)
              {
                  for (int i = 0; i < _result.infoList.Count; i++)
                  {

                      // Store rows are keyed by itemid rather than id, so GetAdventureStoreRef
                      // expects an item id.
                      adventureStoreRefTable[_result.infoList[i].itemid] = _result.infoList[i];
                  }
              }
          }, false, null, null);
    }
    /// <summary>
    /// 获取冒险商店的数据
    /// </summary>
    /// <param name="itemid">索引</param>
    public AdventureStoreRef GetAdventureStoreRef(int itemid)
    {
        if (!adventureStoreRefTable.ContainsKey(itemid))
        {
            UnityEngine.Debug.LogError("adventureStoreRefTable 中找不到索引为" + itemid + "的配置!");
            return null;
        }

        return adventureStoreRefTable[itemid] as AdventureStoreRef;
    }

    /// <summary>
    /// 获取所有的列表
    /// </summary>
    public FDictionary GetAdventureStoreRefTable()
    {
        return adventureStoreRefTable;
    }
    //===========================================================
    //about 战场
    //===========================================================
    public void InitBattleFieldRefTable()
    {
        pendings++;
        battleFieldRefTable.Clear();
        // The BattleField file feeds both the id lookup and the scene lookup below.
        AssetMng.instance.LoadAsset<BattleFieldRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "BattleField" + extension,
          delegate (BattleFieldRefTable _result, EResult _eResult)
          {
              --pendings;
              if (_eResult == EResult.Success)
              {
                  for (int i = 0; i < _result.infoList.Count; i++)
                  {
                      battleFieldRefTable[_result.infoList[i].id] = _result.infoList[i];
                  }
              }
          }, false, null, null);
    }

    /// <summary>
    /// 获取战场类表
    /// </summary>
    /// <param name="_id">索引</param>
    public BattleFieldRef GetBattleFieldRef(int _id)
    {
        if (!battleFieldRefTable.ContainsKey(_id))
        {
            UnityEngine.Debug.LogError("battleFieldRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }

        return battleFieldRefTable[_id] as BattleFieldRef;
    }

    /// <summary>
    /// Does a linear scan in enumeration order. If several rows share a warScence value, the first
    /// one met is returned; the result is null when none match.
    /// </summary>
    public BattleFieldRef GetBattleRefBySceneId(int _sceneID)
    {
        ICollection tmpList = battleFieldRefTable.Values;

        foreach (object value in tmpList)
        {
            BattleFieldRef tmpRef = value as BattleFieldRef;

            if (tmpRef.warScence == _sceneID)
            {
                return tmpRef;
            }
        }

        return null;
    }
    public FDictionary GetBattleFieldRefTable()
    {
        return battleFieldRefTable;
    }
    //===========================================================
    //about 购买金币的几倍
    //===========================================================
    public void InitBuyGoldRefTable()
    {
        pendings++;
        buyGoldRefTable.Clear();
        AssetMng.instance.LoadAsset<BuyGoldRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "buyGold" + extension,
          delegate(BuyGoldRefTable _result, EResult _eResult)
          {
              --pendings;

              if (_eResult == EResult.Success)
              {
                  for (int i = 0; i < _result.infoList.Count; i++)
                  {
                      buyGoldRefTable[_result.infoList[i].id] = _result.infoList[i];
                  }
              }
          }, false, null, null);
    }
    /// <summary>
    /// 获取某一次的数据
    /// </summary>
    /// <param name="_id">索引</param>
    public BuyGoldRef GetBuyGoldRef(int _id)
    {
        if (!buyGoldRefTable.ContainsKey(_id))
        {
            UnityEngine.Debug.LogError("buyGoldRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }

        return buyGoldRefTable[_id] as BuyGoldRef;
    }

    //===========================================================
    //about 私人首领
    //===========================================================
    public void InitPrivateBossRefTable()
    {
        pendings++;
        privateBossRefTable.Clear();
        // The private boss section loads BossDekaronRefTable rows from the bossdekaron file into
        // privateBossRefTable, keyed by id.
        AssetMng.instance.LoadAsset<BossDekaronRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "bossdekaron" + extension,
          delegate (BossDekaronRefTable _result, EResult _eResult)
          {
              --pendings;
              if (_eResult == EResult.Success)
              {
                  for (int i = 0; i < _result.infoList.Count; i++)
                  {
                      privateBossRefTable[_result.infoList[i].id] = _result.infoList[i];
                  }
              }
          }, false, null, null);
    }

    /// <summary>
    /// Returns the live boss table keyed by id; GetPrivateBossRef below depends on those ids
    /// running from 1 through Count.
    /// </summary>
    public FDictionary GetPrivateBoss()
    {
        return privateBossRefTable;
    }

    public BossDekaronRef GetPrivateBossRef(int _itemId)
    {

        // Reads keys 1 through Count in order instead of enumerating the values, so it relies on
        // rows being numbered from 1 with no gaps. With three rows it checks keys 1, 2 and 3 and
        // returns the first whose needitem equals the item id.
        for (int i = 0; i < privateBossRefTable.Count; i++)
        {
            BossDekaronRef bossRef = privateBossRefTable[i + 1] as BossDekaronRef;
            if (bossRef.needitem == _itemId)
            {
                return bossRef;
            }
        }
        // Null when no row needs that item.
        return null;
    }
    //===========================================================
    //about 幸运轮盘
    //===========================================================
    public void InitBigLuckWheelRefTable()
    {
        pendings++;
        bigLuckWheelRefTable.Clear();
        AssetMng.instance.LoadAsset<BigLuckWheelRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "luckWheel" + extension,
          delegate(BigLuckWheelRefTable _result, EResult _eResult)
          {
              --pendings;

              if (_eResult == EResult.Success)
              {
                  for (int i = 0; i < _result.infoList.Count; i++)
                  {
                      bigLuckWheelRefTable[_result.infoList[i].id] = _result.infoList[i];
                  }
              }
          }, false, null, null);
    }

    /// <summary>
    /// 获取某一次的数据
    /// </summary>
    /// <param name="_id">索引</param>
    public BigLuckWheelRef GetBigLuckWheelRef(int _id)
    {
        if (!bigLuckWheelRefTable.ContainsKey(_id))
        {
            UnityEngine.Debug.LogError("bigLuckWheelRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }

        return bigLuckWheelRefTable[_id] as BigLuckWheelRef;
    }

    /// <summary>
    /// 获取大转盘
    /// </summary>
    /// <param name="_type">轮盘类型</param>
    /// <returns>按id排序的转盘列表</returns>
    public List<BigLuckWheelRef> GetBigLuckWheelRefListByType(PlayCircleType _type)
    {
        // A new list is built on each call, so callers may sort or change it without touching the
        // table.
        List<BigLuckWheelRef> tmpList = new List<BigLuckWheelRef>();
        // Values of the untyped table are enumerated as objects and cast back one row at a time.
        ICollection numbers = bigLuckWheelRefTable.Values;

        foreach (object num in numbers)
        {
            BigLuckWheelRef tmpRef = num as BigLuckWheelRef;

            // The enum is compared through its integer value, so wheelType in the data must hold
            // the enum's numeric value for a row to match.
            if (tmpRef.wheelType == (int)_type)
            {
                tmpList.Add(tmpRef);
            }
        }
        // Sorting by id gives the result a fixed order that does not depend on the table's
        // enumeration order.
        tmpList.Sort(BigLuckWheelRefSort);
        return tmpList;
    }


    /// <summary>
    /// Comparison used by List.Sort above: it returns the first id minus the second, which is
    /// negative when the first is smaller, so the list comes out ascending. For ids 7 and 3 the
    /// result is 4, which places 3 first.
    /// </summary>
    protected int BigLuckWheelRefSort(BigLuckWheelRef _e1, BigLuckWheelRef _e2)
    {
        return _e1.id - _e2.id;
    }
    //===========================================================
    //about 国家
    //===========================================================
    public void InitCampRefTable()
    {
        pendings++;
        campRefTable.Clear();
        AssetMng.instance.LoadAsset<CampRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "CampConfig" + extension,
          delegate(CampRefTable _result, EResult _eResult)
          {
              --pendings;
              if (_eResult == EResult.Success)
              {
                  for (int i = 0; i < _result.infoList.Count; i++)
                  {
                      // Camp rows are keyed by campId, which is the value GetCampRef takes as its
                      // argument.
                      campRefTable[_result.infoList[i].campId] = _result.infoList[i];
                  }
              }
          }, false, null, null);
    }
    /// <summary>
    /// 获取国家配置表
    /// </summary>
    /// <param name="_id">国家索引</param>
    public CampRef GetCampRef(int _id)
    {
        if (!campRefTable.ContainsKey(_id))
        {
            UnityEngine.Debug.LogError("campRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }

        return campRefTable[_id] as CampRef;
    }
    //===========================================================
    //about 创建初始设置
    //===========================================================
    public void InitCreateSettingRefTable()
    {
        pendings++;
        createSettingRefTable.Clear();
        AssetMng.instance.LoadAsset<CreateSettingRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "createSetting" + extension,
          delegate(CreateSettingRefTable _result, EResult _eResult)
          {
              --pendings;

              if (_eResult == EResult.Success)
              {
                  // This loader walks the rows with a typed foreach instead of an index, but keys
                  // them by id in the same way.
                  foreach (CreateSettingRef item in _result.infoList)
                  {
                      createSettingRefTable[item.id] = item;
                  }
              }
          }, false, null, null);
    }
    /// <summary>
    /// 获取相应ID的初始设置
    /// </summary>
    /// <param name="_id">索引</param>
    public CreateSettingRef GetCreateSettingRef(int _id)
    {

        if (!createSettingRefTable.ContainsKey(_id))
        {
            UnityEngine.Debug.LogError("createSettingRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }

        return createSettingRefTable[_id] as CreateSettingRef;
    }
    //===========================================================
    //about 英雄时装
    //===========================================================
    public void InitCosmeticRefTable()
    {
        pendings++;
        cosmeticRefTable.Clear();
        AssetMng.instance.LoadAsset<DressConfigRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "dressConfig" + extension,
          delegate(DressConfigRefTable _result, EResult _eResult)
          {
              --pendings;

              if (_eResult == EResult.Success)
              {
                  for (int i = 0; i < _result.infoList.Count; i++)
                  {
                      cosmeticRefTable[_result.infoList[i].id] = _result.infoList[i];
                  }
              }
          }, false, null, null);
    }


    public DressConfigRef GetCosmeticRef(int _id)
    {
        // A missing id returns null here without logging, unlike most getters in this class.
        if (cosmeticRefTable.ContainsKey(_id))
        {
            return cosmeticRefTable[_id] as DressConfigRef;
        }

        return null;
    }

    /// <summary>
    /// 根据道具id获取时装
    /// </summary>
    /// <param name="_itemID">道具id</param>
    public DressConfigRef GetCosmeticRefByItemID(int _itemID)
    {
        // Finds the dress by the item that grants it. The first row in enumeration order whose
        // dressItem matches is returned, and null when none do.
        ICollection tmpList = cosmeticRefTable.Values;

        foreach (object value in tmpList)
        {
            DressConfigRef tmpRef = value as DressConfigRef;

            if (tmpRef.dressItem == _itemID)
            {
                return tmpRef;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the live dress table, which is keyed by row id rather than by dressItem.
    /// </summary>
    public FDictionary GetCosmeticRefTable()
    {
        return cosmeticRefTable;
    }
    //===========================================================
    //about 国家活动
    //===========================================================
    public void InitCampActRefTable()
    {
        pendings++;
        campActRefTable.Clear();
        AssetMng.instance.LoadAsset<CampActivityRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "campactivity" + extension,
          delegate(CampActivityRefTable _result, EResult _eResult)
          {
              --pendings;

              if (_eResult == EResult.Success)
              {
                  for (int i = 0; i < _result.infoList.Count; i++)
                  {
                      campActRefTable[_result.infoList[i].id] = _result.infoList[i];
                  }
              }
          }, false, null, null);
    }

    /// <summary>
    /// 获取国家活动
    /// </summary>
    /// <param name="_camp">国家</param>
    public List<CampActivityRef> GetCampActRefList(int _camp)
    {
        // Collects every activity for the camp in enumeration order, unsorted. The list is empty,
        // not null, when no row matches.
        List<CampActivityRef> tmpList = new List<CampActivityRef>();
        ICollection numbers = campActRefTable.Values;

        foreach (object num in numbers)
        {
            CampActivityRef tmpRef = num as CampActivityRef;

            if (tmpRef.campId == _camp)
            {
                tmpList.Add(tmpRef);
            }
        }

        return tmpList;
    }

    /// <summary>
    /// 获取全部国家活动
    /// </summary>
    public FDictionary GetCampActRefTable()
    {
        return campActRefTable;
    }
    //===========================================================
    //about 狂欢节关卡
    //===========================================================
    public void InitCarnivalLevelRefTable()
    {
        pendings++;
        carnivalLevelRefTable.Clear();
        AssetMng.instance.LoadAsset<CarnivalLevelRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "Carnival_Level" + extension,
          delegate(CarnivalLevelRefTable _result, EResult _eResult)
          {
              --pendings;

              if (_eResult == EResult.Success)
              {
                  for (int i = 0; i < _result.infoList.Count; i++)
                  {
                      carnivalLevelRefTable[_result.infoList[i].id] = _result.infoList[i];
                  }
              }
          }, false, null, null);
    }
    /// <summary>
    /// 获取狂欢节关卡数据
    /// </summary>
    /// <param name="_id">索引</param>
    public CarnivalLevelRef GetCarnivalLevelRef(int _id)
    {
        if (!carnivalLevelRefTable.ContainsKey(_id))
        {
            UnityEngine.Debug.LogError("carnivalLevelRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }

        return carnivalLevelRefTable[_id] as CarnivalLevelRef;
    }

    /// <summary>
    /// 获取所有的狂欢节关卡LIST
    /// </summary>
    public FDictionary GetCarnivalLevelRefTable()
    {
        return carnivalLevelRefTable;
    }
    //===========================================================
    //about 狂欢节战斗
    //===========================================================
    public void InitCarnivalWarfareRefTable()
    {
        pendings++;
        carnivalWarfareRefTable.Clear();
        AssetMng.instance.LoadAsset<CarnivalWarfareRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "Carnival_Warfare" + extension,
          delegate(CarnivalWarfareRefTable _result, EResult _eResult)
          {
              --pendings;

              if (_eResult == EResult.Success)
              {
                  for (int i = 0; i < _result.infoList.Count; i++)
                  {
                      carnivalWarfareRefTable[_result.infoList[i].id] = _result.infoList[i];
                  }
              }
          }, false, null, null);
    }
    /// <summary>
    /// 获取狂欢节数据
    /// </summary>
    /// <param name="_id">关卡id</param>
    public CarnivalWarfareRef GetCarnivalWarfareRef(int _id)
    {
        if (!carnivalWarfareRefTable.ContainsKey(_id))
        {
            UnityEngine.Debug.LogError("carnivalWarfareRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }

        return carnivalWarfareRefTable[_id] as CarnivalWarfareRef;
    }

    /// <summary>
    /// 获取整个狂欢节的关卡
    /// </summary>
    public FDictionary GetCarnivalWarfareRefTable()
    {
        return carnivalWarfareRefTable;
    }
    //===========================================================
    //about 狂欢节英雄兑换
    //===========================================================
    public void InitCarnivalHeroRefTable()
    {
        pendings++;
        carnivalHeroRefTable.Clear();
        AssetMng.instance.LoadAsset<CarnivalHeroRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "Carnival_Hero" + extension,
          delegate(CarnivalHeroRefTable _result, EResult _eResult)
          {
              --pendings;

              if (_eResult == EResult.Success)
              {
                  for (int i = 0; i < _result.infoList.Count; i++)
                  {
                      carnivalHeroRefTable[_result.infoList[i].id] = _result.infoList[i];
                  }
              }
          }, false, null, null);
    }
    /// <summary>
    /// 获取狂欢节兑换英雄的条件
    /// </summary>
    /// <param name="_id">英雄id</param>
    public CarnivalHeroRef GetCarnivalHeroRef(int _id)
    {
        if (!carnivalHeroRefTable.ContainsKey(_id))
        {
            UnityEngine.Debug.LogError("carnivalHeroRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }

        return carnivalHeroRefTable[_id] as CarnivalHeroRef;
    }

    /// <summary>
    /// 获取整个狂欢节兑换英雄列表
    /// </summary>
    public FDictionary GetCarnivalHeroRefTable()
    {
        return carnivalHeroRefTable;
    }
    //===========================================================
    //about 狂欢节资源兑换
    //===========================================================
    public void InitCarnivalGsRefTable()
    {
        pendings++;
        carnivalGsRefTable.Clear();
        AssetMng.instance.LoadAsset<CarnivalGsRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "Carnival_Gs" + extension,
          delegate(CarnivalGsRefTable _result, EResult _eResult)
          {
              --pendings;

              if (_eResult == EResult.Success)
              {
                  for (int i = 0; i < _result.infoList.Count; i++)
                  {
                      carnivalGsRefTable[_result.infoList[i].id] = _result.infoList[i];
                  }
              }
          }, false, null, null);
    }
    /// <summary>
    /// 获取资源兑换
    /// </summary>
    /// <param name="_id">索引</param>
    public CarnivalGsRef GetCarnivalGsRef(int _id)
    {
        if (!carnivalGsRefTable.ContainsKey(_id))
        {
            UnityEngine.Debug.LogError("carnivalGsRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }

        return carnivalGsRefTable[_id] as CarnivalGsRef;
    }


    /// <summary>
    /// 兑换整个资源列表
    /// </summary>
    public FDictionary GetCarnivalGsRefTable()
    {
        return carnivalGsRefTable;
    }
    //===========================================================
    //about 试衣间
    //=========================================================
    public void InitFittingRoom()
    {
        pendings++;
        dressSuitTable.Clear();
        AssetMng.instance.LoadAsset<DressSuitRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "dressSuit" + extension,
          delegate(DressSuitRefTable _result, EResult _eResult)
          {
              --pendings;

              if (_eResult == EResult.Success)
              {
                  for (int i = 0; i < _result.infoList.Count; i++)
                  {
                      dressSuitTable[_result.infoList[i].id] = _result.infoList[i];
                  }
              }
          }, false, null, null);
    }
    /// <summary>
    /// 根据id获取套装
    /// </summary>
    /// <param name="_id">索引</param>
    public DressSuitRef GetSuitIDData(int _id)
    {
        // A missing suit id returns null without logging, as GetCosmeticRef does.
        if (dressSuitTable.ContainsKey(_id))
        {
            return dressSuitTable[_id] as DressSuitRef;
        }
        return null;
    }

    /// <summary>
    /// Returns the live suit table keyed by id; it is empty until InitFittingRoom's load has
    /// succeeded.
    /// </summary>
    public FDictionary GetAllFittingData()
    {
        return dressSuitTable;
    }
    //===========================================================
    //about 每日奖励
    //===========================================================
    public void InitDailyRewardRefTable()
    {
        pendings++;
        dailyRewardRefTable.Clear();
        // Loads the dailyReward file. A failed load leaves the table empty, so later day lookups
        // log errors.
        AssetMng.instance.LoadAsset<DailyRewardRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "dailyReward" + extension,
          delegate(DailyRewardRefTable _result, EResult _eResult)
          {
              --pendings;

              if (_eResult == EResult.Success)
              {
                  for (int i = 0; i < _result.infoList.Count; i++)
                  {
                      // Daily rewards are keyed by their day field, so GetDailyRewardRef takes a
                      // day number rather than a row id; two rows with the same day keep only the
                      // later one.
                      dailyRewardRefTable[_result.infoList[i].day] = _result.infoList[i];
                  }
              }
          }, false, null, null);
    }
    /// <summary>
    /// 获取每日奖励数据
    /// </summary>
    /// <param name="_day">天数</param>
    public DailyRewardRef GetDailyRewardRef(int _day)
    {
        if (!dailyRewardRefTable.ContainsKey(_day))
        {
            UnityEngine.Debug.LogError("dailyRewardRefTable 中找不到索引为" + _day + "的配置!");
            return null;
        }
        return dailyRewardRefTable[_day] as DailyRewardRef;
    }

    /// <summary>
    /// Returns the live table keyed by day; a reload clears it in place.
    /// </summary>
    public FDictionary GetDailyRewardRefTable()
    {
        return dailyRewardRefTable;
    }
}
