/*
 * Loads a series of configuration tables from asset files in the persistent-data "Config/" folder
 * into ConfigMng's in-memory tables, and offers lookups over them. Each Init method follows one
 * pattern: raise pendings, clear its table, request the file through AssetMng.instance.LoadAsset,
 * and in the callback lower pendings and, only on EResult.Success, copy each row of asset.infoList
 * into the table under a key field of the row. Lookups give real results only after the matching
 * callback has run. Until then, or if the load failed, the cleared table is empty and getters
 * return null, zero or an empty list. Some loaders also build second indexes (fly points by scene,
 * red boxes by spend, growth configs by level) or call InitData on rows before storing them.
 */
using LitJson;
using System.Collections.Generic;
using UnityEngine;

public partial class ConfigMng
{
    public void InitFlyPointRefTable()
    {
        // pendings counts loads still in flight. It goes up here before the request and comes down
        // in the callback whether the load succeeded or not, so each Init call leaves one load
        // outstanding until its callback runs.
        pendings++;

        //清除内存
        flyPointRefTable.Clear();
        // The scene index is emptied together with the id table, so a repeated init rebuilds both
        // from the new file alone.
        sceneFlyPointRefTable.Clear();

        // The path is the persistent-data Config folder plus the file name and AssetMng.extension.
        // The delegate runs when the asset load finishes, not during this call.
        AssetMng.instance.LoadAsset<FlyPointRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "FlyPointConfig" + AssetMng.extension, delegate (FlyPointRefTable asset, EResult er)
        {
            pendings--;

            // On any result other than Success nothing is stored, so both tables stay empty after
            // the Clear calls above.
            if (er == EResult.Success)
            {
                for (int i = 0; i < asset.infoList.Count; i++)
                {
                    flyPointRefTable[asset.infoList[i].id] = asset.infoList[i];
                }
                // The scene index is built from the finished id table rather than from infoList.
                // Each row left in the id table therefore lands exactly once, in the list of its
                // own scene.
                foreach (FlyPointRef r in flyPointRefTable.Values)
                {
                    List<FlyPointRef> list = null;
                    // The first row seen for a scene creates that scene's list. The list is then
                    // fetched from the index and appended to, so rows sharing a scene collect in
                    // one list. Example: rows with scenes 3, 5 and 3 leave two entries under scene
                    // 3 and one under scene 5.
                    if (!sceneFlyPointRefTable.ContainsKey(r.scene))
                    {
                        list = new System.Collections.Generic.List<FlyPointRef>();
                        sceneFlyPointRefTable[r.scene] = new List<FlyPointRef>();
                    }
                    list = sceneFlyPointRefTable[r.scene] as System.Collections.Generic.List<FlyPointRef>;
                    list.Add(r);
                }
            }
        });
    }

    //获取一个配置
    public FlyPointRef GetFlyPointRef(int _id)
    {
        // A missing id is logged as an error and yields null, so callers must check the result.
        if (!flyPointRefTable.ContainsKey(_id))
        {
            Debug.LogError("flyPointRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return flyPointRefTable[_id] as FlyPointRef;
    }

    /// <summary>
    /// A known scene returns the stored list itself, so changes made by a caller show in later
    /// calls. An unknown scene gets a new empty list on each call, never null.
    /// </summary>
    public List<FlyPointRef> GetFlyPointRefByScene(int _sceneID)
    {
        if (sceneFlyPointRefTable.ContainsKey(_sceneID))
        {
            return sceneFlyPointRefTable[_sceneID] as List<FlyPointRef>;
        }
        return new List<FlyPointRef>();
    }

    public void InitFettersRefTable()
    {
        pendings++;

        //清除内存
        fettersRefTable.Clear();

        // Filiation rows come from the "filiation" file and are keyed by id. The counter and
        // success rules match the fly-point loader.
        AssetMng.instance.LoadAsset<FiliationRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "filiation" + AssetMng.extension, delegate (FiliationRefTable asset, EResult er)
        {
            pendings--;

            if (er == EResult.Success)
            {
                for (int i = 0; i < asset.infoList.Count; i++)
                {
                    fettersRefTable[asset.infoList[i].id] = asset.infoList[i];
                }
            }
        });
    }
    public List<FiliationRef> GetFiliationListRef(int _id)
    {
        List<FiliationRef> list = new List<FiliationRef>();
        // Linear scan over every entry, keeping those whose entourageId equals _id. The result is
        // a new list, empty when nothing matches.
        foreach (var r in fettersRefTable.Keys)
        {
            FiliationRef fr = fettersRefTable[r] as FiliationRef;
            if (fr.entourageId == _id)
            {
                list.Add(fr);
            }
        }
        return list;
    }

    /// <summary>
    /// Quiet lookup: an unknown fetter id returns null without logging.
    /// </summary>
    public FiliationRef GetFiliationRef(int _fetterID)
    {
        if (fettersRefTable.ContainsKey(_fetterID))
        {
            return fettersRefTable[_fetterID] as FiliationRef;
        }
        else
        {
            return null;
        }
    }

    public void InitFettersLvRefTable()
    {
        pendings++;

        //清除内存
        fettersLvRefTable.Clear();

        AssetMng.instance.LoadAsset<FiliationLevelRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "filiationLevel" + AssetMng.extension, delegate (FiliationLevelRefTable asset, EResult er)
        {
            pendings--;

            if (er == EResult.Success)
            {
                for (int i = 0; i < asset.infoList.Count; i++)
                {
                    // InitData is called on each row before it is stored, so rows read back from
                    // the table have already been through it.
                    asset.infoList[i].InitData();
                    // This table is keyed by filiationId, not id, so GetFiliationLvRef takes a
                    // filiation id as its first argument.
                    fettersLvRefTable[asset.infoList[i].filiationId] = asset.infoList[i];
                }
            }
        });
    }

    /// <summary>
    /// Two-level lookup: the filiation id selects a level row, and that row's
    /// GetFiliationLevelStepRef picks the entry for _lv. A missing id, or a value that is not a
    /// FiliationLevelRef, gives null.
    /// </summary>
    public FiliationLevelStepRef GetFiliationLvRef(int _id, int _lv)
    {
        if (fettersLvRefTable.ContainsKey(_id))
        {
            FiliationLevelRef info = fettersLvRefTable[_id] as FiliationLevelRef;
            if (info != null)
            {
                return info.GetFiliationLevelStepRef(_lv);
            }
        }
        return null;
    }

    public void InitFortressRefTable()
    {
        pendings++;

        //清除内存
        fortressRefTable.Clear();

        // Fortress rows are read from the "welfare" file and keyed by row id.
        AssetMng.instance.LoadAsset<FortressRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "welfare" + AssetMng.extension, delegate (FortressRefTable asset, EResult er)
        {
            pendings--;

            if (er == EResult.Success)
            {
                for (int i = 0; i < asset.infoList.Count; i++)
                {
                    fortressRefTable[asset.infoList[i].id] = asset.infoList[i];
                }
            }
        });
    }


    //获取一个配置
    public FortressRef GetFortressRef(int _id)
    {
        // Unknown ids return null without logging, unlike the getters that call Debug.LogError.
        if (fortressRefTable.ContainsKey(_id))
        {
            return fortressRefTable[_id] as FortressRef;
        }
        else
        {
            return null;
        }
    }

    //获取一个表
    public FDictionary GetFortressRefTable() { return fortressRefTable; }
    public void InitGuildDungeonTeamRefTable()
    {
        pendings++;

        //清除内存
        guildDungeonTeamRefTable.Clear();

        // Guild dungeon rows are read from the "guildCopy" file and keyed by row id.
        AssetMng.instance.LoadAsset<GuildDungeonRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "guildCopy" + AssetMng.extension, delegate (GuildDungeonRefTable asset, EResult er)
        {
            pendings--;

            if (er == EResult.Success)
            {
                for (int i = 0; i < asset.infoList.Count; i++)
                {
                    guildDungeonTeamRefTable[asset.infoList[i].id] = asset.infoList[i];
                }
            }
        });
    }

    //获取一个配置
    public GuildDungeonRef GetGuildDungeonTeamRef(int _lev)
    {
        // The lookup key is the row id the loader stored under. A miss returns null without
        // logging.
        if (guildDungeonTeamRefTable.ContainsKey(_lev))
        {
            return guildDungeonTeamRefTable[_lev] as GuildDungeonRef;
        }
        else
        {
            return null;
        }
    }

    //获取一个表
    public FDictionary GetGuildDungeonTeamRefTable() { return guildDungeonTeamRefTable; }
    public void InitGuildFunctionRefTable()
    {
        pendings++;

        //清除内存
        guildFunctionRefTable.Clear();

        // Guild function rows come from "guildFunction", keyed by id.
        AssetMng.instance.LoadAsset<GuildFunctionRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "guildFunction" + AssetMng.extension, delegate (GuildFunctionRefTable asset, EResult er)
        {
            pendings--;

            if (er == EResult.Success)
            {
                for (int i = 0; i < asset.infoList.Count; i++)
                {
                    guildFunctionRefTable[asset.infoList[i].id] = asset.infoList[i];
                }
            }
        });
    }

    //获取一个配置
    public GuildFunctionRef GetGuildFunctionRef(int _lev)
    {
        // The lookup key is the row id. A miss returns null silently.
        if (guildFunctionRefTable.ContainsKey(_lev))
        {
            return guildFunctionRefTable[_lev] as GuildFunctionRef;
        }
        else
        {
            return null;
        }
    }

    //获取一个表
    public FDictionary GetGuildFunctionRefTable() { return guildFunctionRefTable; }
    public void InitGuildRankRefTable()
    {
        pendings++;

        //清除内存
        guildRankRefTable.Clear();

        // Guild ranking rows come from "guildRanking", keyed by id.
        AssetMng.instance.LoadAsset<GuildRankRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "guildRanking" + AssetMng.extension, delegate (GuildRankRefTable asset, EResult er)
        {
            pendings--;

            if (er == EResult.Success)
            {
                for (int i = 0; i < asset.infoList.Count; i++)
                {
                    guildRankRefTable[asset.infoList[i].id] = asset.infoList[i];
                }
            }
        });
    }

    //获取一个配置
    public GuildRankRef GetGuildRankRef(int _lev)
    {
        if (guildRankRefTable.ContainsKey(_lev))
        {
            return guildRankRefTable[_lev] as GuildRankRef;
        }
        else
        {
            return null;
        }
    }

    //获取一个表
    public FDictionary GetGuildRankRefTable() { return guildRankRefTable; }
    public void InitGuildRedBoxRefTable()
    {
        pendings++;

        //清除内存
        guildRedBoxRefTable.Clear();

        // Red box rows come from "guildRedBox". Each row is stored in two tables.
        AssetMng.instance.LoadAsset<GuildRedBoxRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "guildRedBox" + AssetMng.extension, delegate (GuildRedBoxRefTable asset, EResult er)
        {
            pendings--;

            if (er == EResult.Success)
            {
                for (int i = 0; i < asset.infoList.Count; i++)
                {
                    guildRedBoxRefTable[asset.infoList[i].id] = asset.infoList[i];
                    // Besides the id key, each row is indexed by its spend value, so
                    // GetGuildRedBoxDiamondRef can find a row from an amount spent.
                    guildRedBoxDiamondRefTable[asset.infoList[i].spend] = asset.infoList[i];
                }
            }
        });
    }

    //获取一个配置
    public GuildRedBoxRef GetGuildRedBoxRef(int _lev)
    {
        if (guildRedBoxRefTable.ContainsKey(_lev))
        {
            return guildRedBoxRefTable[_lev] as GuildRedBoxRef;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Looks up the spend index, not the id table. An amount with no row returns null.
    /// </summary>
    public GuildRedBoxRef GetGuildRedBoxDiamondRef(int _lev)
    {
        if (guildRedBoxDiamondRefTable.ContainsKey(_lev))
        {
            return guildRedBoxDiamondRefTable[_lev] as GuildRedBoxRef;
        }
        else
        {
            return null;
        }
    }

    //获取一个表
    public FDictionary GetGuildRedBoxRefTable() { return guildRedBoxRefTable; }
    public void InitGuildLevRefTable()
    {

        pendings++;

        //清除内存
        guildLevRefTable.Clear();

        // Guild level rows come from "guildLevel".
        AssetMng.instance.LoadAsset<GuildLevelRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "guildLevel" + AssetMng.extension, delegate (GuildLevelRefTable asset, EResult er)
        {
            pendings--;

            if (er == EResult.Success)
            {
                for (int i = 0; i < asset.infoList.Count; i++)
                {
                    // Guild level rows are keyed by their level field rather than id, so
                    // GetGuildLevelRef takes a level number.
                    guildLevRefTable[asset.infoList[i].level] = asset.infoList[i];
                }
            }
        });
    }

    //获取一个配置
    public GuildLevelRef GetGuildLevelRef(int _lev)
    {
        if (guildLevRefTable.ContainsKey(_lev))
        {
            return guildLevRefTable[_lev] as GuildLevelRef;
        }
        else
        {
            return null;
        }
    }

    //获取一个表
    public FDictionary GetGetGuildLevelTable() { return guildLevRefTable; }
    public void InitGSRewardRefTable()
    {
        pendings++;

        //清除内存
        gsRewardRefTable.Clear();

        // Rows from "gsReward" are keyed by id. GetGSRewardRef logs a miss.
        AssetMng.instance.LoadAsset<GSRewardRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "gsReward" + AssetMng.extension, delegate (GSRewardRefTable asset, EResult er)
        {
            pendings--;

            if (er == EResult.Success)
            {
                for (int i = 0; i < asset.infoList.Count; i++)
                {
                    gsRewardRefTable[asset.infoList[i].id] = asset.infoList[i];
                }
            }
        });
    }

    //获取一个配置
    public GSRewardRef GetGSRewardRef(int _id)
    {
        if (!gsRewardRefTable.ContainsKey(_id))
        {
            Debug.LogError("gsRewardRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return gsRewardRefTable[_id] as GSRewardRef;
    }

    //获取一个表
    public FDictionary GetGSRewardRefTable() { return gsRewardRefTable; }

    /// <summary>
    /// A second index of growth config rows, keyed by level and filled by InitgrowConfigDic as each
    /// row loads. The getter-only GrowConfigDic property hands out this dictionary itself.
    /// </summary>
    Dictionary<int, GrowthConfigRef> growConfigDic = new Dictionary<int, GrowthConfigRef>();
    public Dictionary<int, GrowthConfigRef> GrowConfigDic {
        get
        {
            return growConfigDic;
        }
    }
    //初始化荣耀等级表
    public void InitGrowthConfigRefTable()
    {
        pendings++;

        //清除内存
        growthConfigRefTable.Clear();

        // Growth config rows come from the "guildconfig" file.
        AssetMng.instance.LoadAsset<GrowthConfigRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "guildconfig" + AssetMng.extension, delegate (GrowthConfigRefTable asset, EResult er)
        {
            pendings--;

            if (er == EResult.Success)
            {
                for (int i = 0; i < asset.infoList.Count; i++)
                {
                    // Each row is stored by id, then its own type-to-value map is built, then it
                    // is indexed by level. All three steps act on the same row object, so the
                    // level index and the id table share rows whose growDic is already filled.
                    growthConfigRefTable[asset.infoList[i].id] = asset.infoList[i];

                    InitGrowDic(asset.infoList[i]);

                    InitgrowConfigDic(asset.infoList[i]);
                }
            }
        });
    }
    public Dictionary<int, GrowthConfigRef> gDic = new Dictionary<int, GrowthConfigRef>();
    /// <summary>
    /// Fills the row's growDic by pairing growTypeList and growValueList position by position. A
    /// null row is ignored.
    /// </summary>
    protected void InitGrowDic(GrowthConfigRef _ref)
    {
        if (_ref == null)
        {
            return;
        }

        // Only as many pairs as the shorter list holds are used, and extra entries in the longer
        // list are dropped. Example: types [A, B, A] with values [10, 20] give A=10 and B=20, and
        // the third type is skipped.
        int count = Mathf.Min(_ref.growTypeList.Count, _ref.growValueList.Count);
        int v;
        GrowthType t;

        for (int i = 0; i < count; i++)
        {
            t = _ref.growTypeList[i];
            v = _ref.growValueList[i];

            // A repeated type keeps the value from its last position. Example: types [A, B, A]
            // with values [10, 20, 30] leave A=30 and B=20.
            if (!_ref.growDic.ContainsKey(t))
            {
                _ref.growDic.Add(t, v);
            }
            else
            {
                _ref.growDic[t] = v;
            }
        }
    }

    /// <summary>
    /// Indexes the row by level. A later row with the same level replaces the earlier one in
    /// growConfigDic.
    /// </summary>
    protected void InitgrowConfigDic(GrowthConfigRef _ref)
    {
        if (_ref == null)
        {
            return;
        }
        if (growConfigDic.ContainsKey(_ref.level))
        {
            growConfigDic[_ref.level] = _ref;
        }
        else
        {
            growConfigDic.Add(_ref.level, _ref);
        }
    }


    //获取一个配置
    public GrowthConfigRef GetGrowthConfigRef(int _id)
    {
        // A missing id is logged as an error and yields null.
        if (!growthConfigRefTable.ContainsKey(_id))
        {
            Debug.LogError("growthConfigRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return growthConfigRefTable[_id] as GrowthConfigRef;
    }

    //初始化荣耀属性表
    public void InitGrowthTypeRefTable()
    {
        pendings++;

        //清除内存
        growthTypeRefTable.Clear();

        // Growth attribute rows come from the "Growth" file, keyed by id.
        AssetMng.instance.LoadAsset<GrowthTypeRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "Growth" + AssetMng.extension, delegate (GrowthTypeRefTable asset, EResult er)
        {
            pendings--;

            if (er == EResult.Success)
            {
                for (int i = 0; i < asset.infoList.Count; i++)
                {
                    growthTypeRefTable[asset.infoList[i].id] = asset.infoList[i];
                }
            }
        });
    }

    //获取一个表
    public FDictionary GetGrowthTypeRefTable() { return growthTypeRefTable; }

    //获取一个配置
    public GrowthTypeRef GetGrowthTypeRef(int _id)
    {
        if (!growthTypeRefTable.ContainsKey(_id))
        {
            Debug.LogError("growthTypeRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return growthTypeRefTable[_id] as GrowthTypeRef;
    }
    //读取英雄的挑战配置表
    public void IniHerosChallengeRefTable()
    {
        pendings++;

        //清除内存
        herosChallengeRefTable.Clear();

        // Hero challenge rows come from "herosChallenge", keyed by id. The getter below logs a
        // miss.
        AssetMng.instance.LoadAsset<HerosChallengeRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "herosChallenge" + AssetMng.extension, delegate (HerosChallengeRefTable asset, EResult er)
        {
            pendings--;

            if (er == EResult.Success)
            {
                for (int i = 0; i < asset.infoList.Count; i++)
                {
                    herosChallengeRefTable[asset.infoList[i].id] = asset.infoList[i];
                }
            }
        });
    }

    //获取一个英雄挑战配置
    public HerosChallengeRef GetHerosChallengeRef(int _id)
    {
        if (!herosChallengeRefTable.ContainsKey(_id))
        {
            Debug.LogError("herosChallengeRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return herosChallengeRefTable[_id] as HerosChallengeRef;
    }

    //获取英雄挑战配置表
    public FDictionary GetHerosChallengeRefTable()
    {
        return herosChallengeRefTable;
    }

    //初始化英雄试炼配置表
    public void InitHeroDekaronRefTable()
    {

        pendings++;

        //清除内存
        heroDekaronRefTable.Clear();

        // Trial rows come from "HeroDekaron".
        AssetMng.instance.LoadAsset<HeroDekaronRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "HeroDekaron" + AssetMng.extension, delegate (HeroDekaronRefTable asset, EResult er)
        {
            pendings--;

            if (er == EResult.Success)
            {
                for (int i = 0; i < asset.infoList.Count; i++)
                {
                    // InitData runs on each trial row before it is stored under its id.
                    asset.infoList[i].InitData();
                    heroDekaronRefTable[asset.infoList[i].id] = asset.infoList[i];
                }
            }
        });
    }
    ///读取英雄试炼配置
    public HeroDekaron GetHeroDekaron(int id)
    {
        if (!heroDekaronRefTable.ContainsKey(id))
        {
            Debug.LogError("heroDekaronRefTable 中找不到索引为" + id + "的配置!");
            return null;
        }
        return heroDekaronRefTable[id] as HeroDekaron;
    }

    ///读取英雄试炼配置
    public HeroDekaronRef GetHeroDekaronRef(int id, int level)
    {
        // Looks up the trial by id, logging a miss, then asks it for the step at level through
        // GetTrialsDiffStepRef. The result is null when the id is missing or the stored value is
        // not a HeroDekaron. Otherwise it is whatever that method returns.
        if (!heroDekaronRefTable.ContainsKey(id))
        {
            Debug.LogError("heroDekaronRefTable 中找不到索引为" + id + "的配置!");
            return null;
        }
        HeroDekaron info = heroDekaronRefTable[id] as HeroDekaron;
        if (info != null)
        {
            HeroDekaronRef step = info.GetTrialsDiffStepRef(level);
            return step;
        }
        return null;
    }

    /// <summary>
    /// The maximum level is the number of entries in the trial's stepList. A missing id is logged
    /// and gives 0.
    /// </summary>
    public int GetHeroDekaronMaxLevel(int id)
    {
        if (!heroDekaronRefTable.ContainsKey(id))
        {
            Debug.LogError("heroDekaronRefTable 中找不到索引为" + id + "的配置!");
            return 0;
        }
        HeroDekaron info = heroDekaronRefTable[id] as HeroDekaron;
        if (info != null)
        {
            return info.stepList.Count;
        }
        return 0;

    }

    /// <summary>
    /// Returns the number of trial rows in the table. This is 0 before the load completes or after
    /// a failed load.
    /// </summary>
    public int GetHeroMaxPoint()
    {
        return heroDekaronRefTable.Count;
    }

    public void InitHeroStarRewardRefTable()
    {
        pendings++;

        //清除内存
        heroStarRewardRefTable.Clear();

        // Star reward rows come from "heroStarReward", keyed by id.
        AssetMng.instance.LoadAsset<HeroStarRewardRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "heroStarReward" + AssetMng.extension, delegate (HeroStarRewardRefTable asset, EResult er)
        {
            pendings--;

            if (er == EResult.Success)
            {
                for (int i = 0; i < asset.infoList.Count; i++)
                {
                    heroStarRewardRefTable[asset.infoList[i].id] = asset.infoList[i];
                }
            }
        });
    }
    //获取一个英雄星级的奖励配置
    public HeroStarRewardRef GetHeroStarRewardRef(int _id)
    {
        if (!heroStarRewardRefTable.ContainsKey(_id))
        {
            Debug.LogError("heroStarRewardRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return heroStarRewardRefTable[_id] as HeroStarRewardRef;
    }

    //获取一个星级奖励表
    public FDictionary GetHeroStarRewardRefTable() { return heroStarRewardRefTable; }


    //初始化英雄派遣
    public void InitHeroExpeditionRefTable()
    {

        pendings++;

        //清除内存
        heroExpeditionRefTable.Clear();

        // Expedition task rows come from "expedition_task", keyed by id.
        AssetMng.instance.LoadAsset<HeroExpeditionRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "expedition_task" + AssetMng.extension, delegate (HeroExpeditionRefTable asset, EResult er)
        {
            pendings--;

            if (er == EResult.Success)
            {
                for (int i = 0; i < asset.infoList.Count; i++)
                {
                    heroExpeditionRefTable[asset.infoList[i].id] = asset.infoList[i];
                }
            }
        });
    }
    //获取英雄派遣任务配置
    public HeroExpeditionRef GetHeroTaskRef(int _heroTaskID)
    {
        // A miss returns null without logging.
        if (heroExpeditionRefTable.ContainsKey(_heroTaskID))
        {
            return heroExpeditionRefTable[_heroTaskID] as HeroExpeditionRef;
        }
        return null;
    }

    public void InitHeroMasteryRefTable()
    {

        pendings++;

        //清除内存
        heroMasteryRefTable.Clear();

        // Mastery rows come from "HeroMastery", keyed by id.
        AssetMng.instance.LoadAsset<HeroMasteryRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "HeroMastery" + AssetMng.extension, delegate (HeroMasteryRefTable asset, EResult er)
        {
            pendings--;

            if (er == EResult.Success)
            {
                for (int i = 0; i < asset.infoList.Count; i++)
                {
                    heroMasteryRefTable[asset.infoList[i].id] = asset.infoList[i];
                }
            }
        });
    }
    public HeroMasteryRef GetHeroMasteryRef(int _heroTaskID)
    {
        // The argument is matched against the mastery row id. A miss returns null silently.
        if (heroMasteryRefTable.ContainsKey(_heroTaskID))
        {
            return heroMasteryRefTable[_heroTaskID] as HeroMasteryRef;
        }
        return null;
    }

    /// <summary>
    /// Returns the table itself, not a copy, so callers see later reloads and any changes they
    /// make.
    /// </summary>
    public FDictionary GetHeroMasteryRefTable() { return heroMasteryRefTable; }

    public void InitHeroMasteryGrowRefTable()
    {

        pendings++;

        //清除内存
        heroMasteryGrowRefTable.Clear();

        // Mastery growth rows come from "MasteryGrow".
        AssetMng.instance.LoadAsset<HeroMasteryGrowRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "MasteryGrow" + AssetMng.extension, delegate (HeroMasteryGrowRefTable asset, EResult er)
        {
            pendings--;

            if (er == EResult.Success)
            {
                for (int i = 0; i < asset.infoList.Count; i++)
                {
                    // InitData runs on each row before it is stored by id, as in the
                    // filiation-level and trial loaders.
                    asset.infoList[i].InitData();
                    heroMasteryGrowRefTable[asset.infoList[i].id] = asset.infoList[i];
                }
            }
        });
    }
}
