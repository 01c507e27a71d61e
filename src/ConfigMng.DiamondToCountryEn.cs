/*
 * Loads a set of game configuration tables from files under the persistent data Config folder and
 * serves lookups on them. Each Init method adds one to the shared pendings counter, clears its
 * tables and asks AssetMng to load one file. The load callback takes one off pendings whatever the
 * result, and on success fills the tables row by row, keyed by a column of that row. The Get
 * methods then read those tables. Lookups made before a callback has run, or after a failed load,
 * find an empty table and return null.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class ConfigMng
{
    //本身钻石
    private FDictionary diamondRefTable = new FDictionary();
    /// <summary>
    /// Groups diamond rows by diamondPosition: each key holds a List&lt;DiamondRef&gt; in file
    /// order, so rows id 1 and id 2 that both have position 2 give the list [1, 2] under key 2.
    /// </summary>
    private FDictionary diamondLevRefTable = new FDictionary();
    public void InitDiamondRefTable()
    {
        // Counts one more outstanding load; the callback's matching decrement brings pendings
        // back, so code that watches it can tell when every table has finished.
        pendings ++ ;
        //单纯用来清除的
        diamondRefTable.Clear();
        diamondLevRefTable.Clear();
        // The path is the persistent Config folder plus the file name plus the class's extension
        // field; the delegate receives the parsed table and a result code.
        AssetMng.instance.LoadAsset<DiamondRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "diamond" + extension, delegate (DiamondRefTable x, EResult y)
        {
            // Decremented before checking the result, so a failed load still releases its pending
            // count and just leaves both tables empty.
            pendings -- ;
            if (y == EResult.Success)
            {
                for (int i = 0; i != x.infoList.Count; ++i)
                {
                    diamondRefTable[x.infoList[i].id] = x.infoList[i];
                    List<DiamondRef> arr;
                    // The first row seen for a position creates its list, and every row, that one
                    // included, is then appended to it.
                    if (!diamondLevRefTable.ContainsKey(x.infoList[i].diamondPosition))
                    {
                        diamondLevRefTable[x.infoList[i].diamondPosition] = new List<DiamondRef>();
                    }
                    arr = diamondLevRefTable[x.infoList[i].diamondPosition] as List<DiamondRef>;
                    arr.Add(x.infoList[i]);

                }
            }
        });            
    }
        
    public DiamondRef GetDiamondRef(int _id)
    {        
        // A missing id logs an error and returns null; callers must null-check.
        if (!diamondRefTable.ContainsKey(_id))
        {
            Debug.LogError("diamondRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return diamondRefTable[_id] as DiamondRef;
    }

    /// <summary>
    /// Returns the same list the loader appends to, not a copy, or null with no log when no row had
    /// that position.
    /// </summary>
    public List<DiamondRef> GetLevDiamondList(int _pos)
    {        
        if (diamondLevRefTable.ContainsKey(_pos))
        {
            return diamondLevRefTable[_pos] as List<DiamondRef>;
        }
        return null;
    }

    //钻石强化等级
    private FDictionary diamondExpRefTable = new FDictionary();
    public void InitDiamondExpRefTable()
    {
        // Follows the same pending-count, clear, load and fill pattern as the diamond tables.
        pendings ++ ;
        //单纯用来清除的
        diamondExpRefTable.Clear();
        AssetMng.instance.LoadAsset<DiamondExpRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "diamondExp" + extension, delegate (DiamondExpRefTable x, EResult y)
        {
            pendings -- ;
            if (y == EResult.Success)
            {
                for (int i = 0; i != x.infoList.Count; ++i)
                {
                    // Keyed by diamondLv rather than an id column, so lookups take a strengthening
                    // level.
                    diamondExpRefTable[x.infoList[i].diamondLv] = x.infoList[i];
                }
            }
        });            
    }
        
    public DiamondExpRef GetDiamondExpRef(int _lv)
    {        
        if (!diamondExpRefTable.ContainsKey(_lv))
        {
            Debug.LogError("diamondExpRefTable 中找不到索引为" + _lv + "的配置!");
            return null;
        }
        return diamondExpRefTable[_lv] as DiamondExpRef;
    }

    //普通大章节的
    private FDictionary dungenChapterRefTable = new FDictionary();
    public void InitDungenChapterRefTable()
    {  
        // Chapter rows are keyed by their id column.
        pendings ++ ;
        //单纯用来清除的
        dungenChapterRefTable.Clear();
        AssetMng.instance.LoadAsset<DungeonChapterRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "dungenChapter" + extension, delegate (DungeonChapterRefTable x, EResult y)
        {
            pendings --; 
            if (y == EResult.Success)
            {
                for (int i = 0; i != x.infoList.Count; ++i)
                {
                    dungenChapterRefTable[x.infoList[i].id] = x.infoList[i];
                }
            }
        });            
    }
        
    public DungeonChapter GetDungeonChapterRef(int _id)
    {        
        if (!dungenChapterRefTable.ContainsKey(_id))
        {
            Debug.LogError("dungenChapterRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return dungenChapterRefTable[_id] as DungeonChapter;
    }

    /// <summary>
    /// Linear scan returning the first chapter whose idList contains the given group id; with no
    /// match it returns null without logging.
    /// </summary>
    public DungeonChapter GetDungeonChapter(int _dunGroupId)
    {
        foreach(DungeonChapter ref0 in dungenChapterRefTable.Values)
        {
            if (ref0.idList.Contains(_dunGroupId))
            {
                return ref0;
            }
        }
        return null;
    }

    /// <summary>
    /// Hands out the live table the Init method fills, so a later Init clears what callers already
    /// hold.
    /// </summary>
    public FDictionary GetDungeonChapterRefTable()
    {
        return dungenChapterRefTable;
    }

    // type Dungeon dif 
    public FDictionary GetDungenChapterDiff(int _diff)
    {
        // Builds a new dictionary on each call holding only chapters whose diff equals the
        // argument, keyed by chapter id; an unmatched difficulty gives an empty dictionary, never
        // null.
        FDictionary dict = new FDictionary();
        foreach(DungeonChapter ref0 in dungenChapterRefTable.Values)
        {
            if (ref0.diff == _diff)
            {
                dict[ref0.id] = ref0;
            }
        }
        return dict;
    }

    //普通本的奖励
    private FDictionary dungenRewardRefTable = new FDictionary();
    public void InitDungenRewardRefTable()
    {        
        // Reward rows are keyed by id; the split helper below relies on those id values.
        pendings ++ ;
        //单纯用来清除的
        dungenRewardRefTable.Clear();
        AssetMng.instance.LoadAsset<DungenrewardRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "dungenreward" + extension, delegate (DungenrewardRefTable x, EResult y)
        {
            pendings --; 
            if (y == EResult.Success)
            {
                for (int i = 0; i != x.infoList.Count; ++i)
                {
                    dungenRewardRefTable[x.infoList[i].id] = x.infoList[i];
                }
            }
        });            
    }
        
    public DungenrewardRef GetDungenrewardRef(int _id)
    {        
        if (!dungenRewardRefTable.ContainsKey(_id))
        {
            Debug.LogError("dungenRewardRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return dungenRewardRefTable[_id] as DungenrewardRef;
    }

    //needitem 显示在上1-3  IsNeed为true
    public List<DungenrewardRef> GetDungenreward(bool _isNeed)
    {
        // Splits rewards by id: with _isNeed true it keeps ids 1 to 3, otherwise ids above 3. For
        // ids 1 to 5, true gives 1, 2, 3 and false gives 4, 5, in the order the table yields its
        // values.
        List<DungenrewardRef> ret0 = new List<DungenrewardRef>();
        foreach(DungenrewardRef ref0 in dungenRewardRefTable.Values)
        {
            if (_isNeed)
            {
                if (ref0.id <= 3)
                {
                    ret0.Add(ref0);
                }
            }
            else
            {
                if (ref0.id > 3)
                {
                    ret0.Add(ref0);
                }
            }
        }
        return ret0;
    }


    /// <summary>
    /// 关卡组配置表！ 这个应该是最重要了！
    /// </summary>
    private FDictionary dungeonGroupRefTable = new FDictionary();
    /// <summary>
    /// Second index of the same group rows, keyed by normalLev instead of id.
    /// </summary>
    private FDictionary dungeonGroupTable = new FDictionary();
    public void InitDungeonGroupRefTable()
    {
        pendings ++ ;
        //单纯用来清除的
        dungeonGroupRefTable.Clear();
        AssetMng.instance.LoadAsset<DungeonGroupRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "dungenGroupConfig" + extension, delegate (DungeonGroupRefTable x, EResult y)
        {
            pendings --;
            if (y == EResult.Success)
            {
                for (int i = 0; i != x.infoList.Count; ++i)
                {
                    dungeonGroupRefTable[x.infoList[i].id] = x.infoList[i];
                    // Each row is stored twice, once under its id and once under its normalLev, so
                    // a group can be found from either value.
                    dungeonGroupTable[x.infoList[i].normalLev] = x.infoList[i];
                }
            }
        });
    }

    public DungeonGroupRef GetDungeonGroupRef(int _id)
    {
        if (!dungeonGroupRefTable.ContainsKey(_id))
        {
            Debug.LogError("dungeonGroupRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }        
        return dungeonGroupRefTable[_id] as DungeonGroupRef;
    }

    /// <summary>
    /// Finds a group by its normalLev value; a miss logs an error and returns null.
    /// </summary>
    public DungeonGroupRef GetDungeonGroupRefFormNormal(int _normalLev)
    {
        if (!dungeonGroupTable.ContainsKey(_normalLev))
        {
            Debug.LogError("dungeonGroupTable 中找不到索引为" + _normalLev + "的配置!");
            return null;
        }
        return dungeonGroupTable[_normalLev] as DungeonGroupRef;
    }

    /// <summary>
    /// Returns the live id-keyed group table, not a copy.
    /// </summary>
    public FDictionary GetDungeonGroupRefTable()
    {
        return dungeonGroupRefTable;
    }


    /// <summary>
    /// 故事线剧情配置
    /// </summary>
    private FDictionary storyDungeonRefTable = new FDictionary();
    public void InitStoryDungeonRefTable()
    {
        // Story rows are keyed by id and share the pending counter with the other tables.
        pendings ++;
        storyDungeonRefTable.Clear();
        AssetMng.instance.LoadAsset<StoryDungeonRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "storyConfig" + extension, delegate (StoryDungeonRefTable x, EResult y)
        {
            pendings--;
            if (y == EResult.Success)
            {
                for (int i = 0; i != x.infoList.Count; ++i)
                {
                    storyDungeonRefTable[x.infoList[i].id] = x.infoList[i];
                }
            }
        });
    }

    public StoryDungeonRef GetStoryDungeonRef(int _id)
    {
        if (!storyDungeonRefTable.ContainsKey(_id))
        {
            Debug.LogError("storyDungeonRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return storyDungeonRefTable[_id] as StoryDungeonRef;
    }

    /// <summary>
    /// Returns the live story table the loader fills.
    /// </summary>
    public FDictionary GetStoryDungeonRefTable()
    {
        return storyDungeonRefTable;
    }

    /// <summary>
    /// dungeonRef 地城的配置表
    /// </summary>
    private FDictionary dungeonRefTable = new FDictionary();
    /// <summary>
    /// Second index of dungeon rows, keyed by the dungeonScene column.
    /// </summary>
    private FDictionary dungeonSceneTypeTable = new FDictionary();
    public void InitDungeonRefTable()
    {

        pendings ++ ;
        //单纯用来清除的
        dungeonRefTable.Clear();
        // Both dungeon indexes are cleared before the load so neither keeps rows from an earlier
        // call.
        dungeonSceneTypeTable.Clear();
        AssetMng.instance.LoadAsset<DungeonRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "dungenConfig" + extension, delegate (DungeonRefTable x, EResult y)
        {
            pendings --; 
            if (y == EResult.Success)
            {
                for (int i = 0; i != x.infoList.Count; ++i)
                {
                    dungeonRefTable[x.infoList[i].id] = x.infoList[i];
                    // Each dungeon row is reachable by its id and by its scene value.
                    dungeonSceneTypeTable[x.infoList[i].dungeonScene] = x.infoList[i];
                }
            }
        });
    }

    public DungeonRef GetDungeonRef(int _id)
    {
        if (!dungeonRefTable.ContainsKey(_id))
        {
            Debug.LogError("dungeonRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return dungeonRefTable[_id] as DungeonRef;
    }

    /// <summary>
    /// Looks a dungeon up by scene value; a miss logs an error and returns null.
    /// </summary>
    public DungeonRef GetDungeonSceneTypeRef(int _sceneID)
    {
        if (!dungeonSceneTypeTable.ContainsKey(_sceneID))
        {
            Debug.LogError("dungeonSceneTypeTable 中找不到索引为" + _sceneID + "的配置!");
            return null;
        }
        return dungeonSceneTypeTable[_sceneID] as DungeonRef;
    }

    //---------------------------------------------------------------------------------

    //碎片合成的表
    private FDictionary debrisRefTable = new FDictionary();
    public void InitDebrisRefTable()
    {
        pendings ++ ;
        //单纯用来清除的
        debrisRefTable.Clear();
        AssetMng.instance.LoadAsset<DebrisRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "debrisConfig" + extension, delegate (DebrisRefTable x, EResult y)
        {
            pendings --; 
            if (y == EResult.Success)
            {
                for (int i = 0; i != x.infoList.Count; ++i)
                {
                    // Debris rows are keyed by debrisId, but neither lookup below uses that key;
                    // both scan the values instead.
                    debrisRefTable[x.infoList[i].debrisId] = x.infoList[i];
                }
            }
        });
    }

    /// <summary>
    /// Despite taking an id, this matches the debrisItemId column of each row and returns the first
    /// match, or null.
    /// </summary>
    public DebrisRef GetDebrisRefById(int _id)
    {
        foreach (object key in debrisRefTable.Keys)
        {
            DebrisRef info = debrisRefTable[key] as DebrisRef;
            if (info.debrisItemId == _id)
            {
                return info;
            }
        }
        return null;
    }

    /// <summary>
    /// Scans for the first row whose targetItemId equals the argument; null with no log when none
    /// matches.
    /// </summary>
    public DebrisRef GetDebrisRefByItemId(int _itemID)
    {
        foreach (object key in debrisRefTable.Keys)
        {
            DebrisRef info = debrisRefTable[key] as DebrisRef;
            if (info.targetItemId == _itemID)
            {
                return info;
            }
        }
        return null;
    }
    //公会捐赠
    private FDictionary guildDonateRefTable = new FDictionary();

    public void InitGuildDonateRefTable()
    {
        // Donation rows are keyed by id.
        pendings ++ ;
        //单纯用来清除的
        guildDonateRefTable.Clear();
        AssetMng.instance.LoadAsset<DonationRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "Donation" + extension, delegate (DonationRefTable x, EResult y)
        {
            pendings --;
            if (y == EResult.Success)
            {
                for (int i = 0; i != x.infoList.Count; ++i)
                {
                    guildDonateRefTable[x.infoList[i].id] = x.infoList[i];
                }
            }
        });
    }

    /// <summary>
    /// Unlike most lookups here, a miss returns null silently without logging.
    /// </summary>
    public DonationRef GetDonationRef(int _id)
    {
        if (guildDonateRefTable.ContainsKey(_id))
        {
            return guildDonateRefTable[_id] as DonationRef;
        }
        return null;
    }

    //掉落内容ref

    FDictionary dropContentRefTable = new FDictionary();

    public void InitGuildDropContentRefTable()
    {
        // Drop content rows are keyed by their own id, while callers look them up by dropContentId
        // below.
        pendings ++ ;
        //单纯用来清除的
        dropContentRefTable.Clear();
        AssetMng.instance.LoadAsset<DropContentRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "DropContentConfig" + extension, delegate (DropContentRefTable x, EResult y)
        {
            pendings --; 
            if (y == EResult.Success)
            {
                for (int i = 0; i != x.infoList.Count; ++i)
                {
                    dropContentRefTable[x.infoList[i].id] = x.infoList[i];
                }
            }
        });
    }

    /// <summary>
    /// Collects every row whose dropContentId equals the argument, so one drop id can yield several
    /// entries; an unknown id gives an empty list, never null.
    /// </summary>
    public List<DropContentRef> GetDropItemListByDropId(int _dropId)
    {
        List<DropContentRef> retList = new List<DropContentRef>();
        foreach (object key in dropContentRefTable.Keys)
        {
            DropContentRef info = dropContentRefTable[key] as DropContentRef;
            if (info.dropContentId == _dropId)
            {
                retList.Add(info);
            }
        }
        return retList;
    }

    //----------------------抽卡--------------------------
    //抽卡表
    private FDictionary drawRefTable = new FDictionary();
    public void InitDrawRefTable()
    {
        // Draw rows are keyed by id.
        pendings ++ ;
        //单纯用来清除的
        drawRefTable.Clear();
        AssetMng.instance.LoadAsset<DrawRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "draw" + extension, delegate (DrawRefTable x, EResult y)
        {
            pendings --; 
            if (y == EResult.Success){
                for (int i = 0; i != x.infoList.Count; ++i){
                     drawRefTable[x.infoList[i].id] = x.infoList[i];
                }
            }
        });
    }
        
    public DrawRef GetDrawRef(int _id)
    {
        if (!drawRefTable.ContainsKey(_id))
        {
            Debug.LogError("drawRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return drawRefTable[_id] as DrawRef;
    }

    /// <summary>
    /// Returns the live draw table, cleared and refilled by InitDrawRefTable.
    /// </summary>
    public FDictionary GetDrawRefTable()
    {
        return drawRefTable;
    }

    //----------------------飞镖活动相关Ref---------------------
    private FDictionary dartRefTable = new FDictionary();
    public void InitDartRefTable()
    {
        // Dart activity rows are loaded from their own file and keyed by id.
        pendings ++ ;
        //单纯用来清除的
        dartRefTable.Clear();
        AssetMng.instance.LoadAsset<DartRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "Dartactivities" + extension, delegate (DartRefTable x, EResult y)
        {
            pendings --; 
            if (y == EResult.Success){
                for (int i = 0; i != x.infoList.Count; ++i){
                     dartRefTable[x.infoList[i].id] = x.infoList[i];
                }
            }
        });
    }

    /// <summary>
    /// Returns the live dart table, not a copy.
    /// </summary>
    public FDictionary GetDartRefTable()
    {
        return dartRefTable;
    }
        
    /// <summary>
    /// On a miss this logs through GameSys rather than Debug, then returns null.
    /// </summary>
    public DartRef GetDartRef(int _id)
    {
        if (!dartRefTable.ContainsKey(_id)){
            GameSys.LogError("drawRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return dartRefTable[_id] as DartRef;
    }
    //----------------------随从--------------------------
    //随从表
    private FDictionary entourageRefTable = new FDictionary();
    public void InitEntourageRefTable()
    {
        // Entourage rows are keyed by id.
        pendings ++ ;
        //单纯用来清除的
        entourageRefTable.Clear();
        AssetMng.instance.LoadAsset<EntourageRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "Entourage" + extension, delegate (EntourageRefTable x, EResult y)
        {
            pendings --;
            if (y == EResult.Success)
            {
                for (int i = 0; i != x.infoList.Count; ++i)
                {
                    entourageRefTable[x.infoList[i].id] = x.infoList[i];
                }
            }
        });
    }

    /// <summary>
    /// Returns null without logging when the id is absent.
    /// </summary>
    public EntourageRef GetEntourageRef(int _id)
    {
        if (entourageRefTable.ContainsKey(_id))
        {
           EntourageRef data = entourageRefTable[_id] as EntourageRef;
            return data;
        }
        return null;

    }

    /// <summary>
    /// Scans for the first entourage whose needSoulId equals the argument; null when none matches.
    /// </summary>
    public EntourageRef GetEntourageRefBySoulId(int _soulId)
    {
        foreach (EntourageRef info in entourageRefTable.Values)
        {
            if (info.needSoulId == _soulId)
            {
                return info;
            }
        }
        return null;
    }
    //随从等级对应信息表
    private FDictionary entourageExpRefTable = new FDictionary();
    public void InitEntourageExpRefTable()
    {
        // Level rows are keyed by their level column, so lookups take a level, not an id.
        pendings ++ ;
        //单纯用来清除的
        entourageExpRefTable.Clear();
        AssetMng.instance.LoadAsset<EntourageExpRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "EntourageExp" + extension, delegate (EntourageExpRefTable x, EResult y)
        {
            pendings --;
            if (y == EResult.Success)
            {
                for (int i = 0; i != x.infoList.Count; ++i)
                {
                    entourageExpRefTable[x.infoList[i].level] = x.infoList[i];
                }
            }
        });
    }
    /// <summary>
    /// Missing levels return null silently.
    /// </summary>
    public EntourageExpRef GetEntourageExpRef(int _lv)
    {
        if (entourageExpRefTable.ContainsKey(_lv))
        {
            EntourageExpRef data = entourageExpRefTable[_lv] as EntourageExpRef;
            return data;
        }
        return null;

    }

    //随从对白程序用表读数据
    private FDictionary entourageTalkRefTable = new FDictionary();
    public void InitEntourageTalkRefTable()
    {
        // Talk rows are keyed by id and prepared as they load.
        pendings ++ ;
        //单纯用来清除的
        entourageTalkRefTable.Clear();
        AssetMng.instance.LoadAsset<EntourageTalkRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "EntourageTalk" + extension, delegate (EntourageTalkRefTable x, EResult y)
        {
            pendings --;
            if (y == EResult.Success)
            {
                for (int i = 0; i != x.infoList.Count; ++i)
                {
                    // InitData runs on each row before it is stored, so every row in the table has
                    // been through it before GetEntourageTalkStepRef asks it for a step.
                    x.infoList[i].InitData();
                    entourageTalkRefTable[x.infoList[i].id] = x.infoList[i];
                }
            }
        });
    }
    /// <summary>
    /// Two-stage lookup: finds the talk row by id, then asks that row for the step of the given
    /// type; a missing id gives null.
    /// </summary>
    public EntourageTalkStepRef GetEntourageTalkStepRef(int _id , EntourageTalkType _type)
    {
        if (entourageTalkRefTable.ContainsKey(_id))
        {
            EntourageTalkRef data = entourageTalkRefTable[_id] as EntourageTalkRef;
            // The as cast yields null when the stored value is not an EntourageTalkRef, which is
            // also returned as null.
            if (data != null)
            {
                return data.GetEntourageTalkStepRef(_type);
            }
            else
            {
                return null;
            }
        }
        return null;
    }
    #region 物品配置表操作
    /// <summary>
    /// 装备相关表，可用来组合其他装备类型的
    /// </summary>
    private FDictionary equipmentRefTable = new FDictionary();
    /// <summary>
    /// 用来 资源对应关系的
    /// </summary>
    private FDictionary resIDRefTable = new FDictionary();
    public void InitEquipmentRefTable()
    {
        // One file fills two tables: items by id and items by server resource id.
        pendings ++ ;
        //单纯用来清除的
        equipmentRefTable.Clear();
        resIDRefTable.Clear();
        AssetMng.instance.LoadAsset<EquipmentRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "ItemConfig" + extension, delegate (EquipmentRefTable x, EResult y)
        {
            pendings --; 
            if (y == EResult.Success){
                for (int i = 0; i != x.infoList.Count; ++i){
                     equipmentRefTable[x.infoList[i].id] = x.infoList[i];
                    //和服务器的资源关联
                    if (!resIDRefTable.ContainsKey(x.infoList[i].serverResId) && x.infoList[i].serverResId != 0)
                    {
                        resIDRefTable[x.infoList[i].serverResId] = x.infoList[i];
                    }
                    
                }
            }
        });
    }
        
    /// <summary>
    /// A missing item id logs an error and returns null.
    /// </summary>
    public EquipmentRef GetEquipmentRef(int _id)
    {
        if (!equipmentRefTable.ContainsKey(_id))
        {
            Debug.LogError("equipmentRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return equipmentRefTable[_id] as EquipmentRef;
    }


    //通过资源Id找道具
    public EquipmentRef GetEquipByResIDRef(int _resID)
    {
        // Resource ids with no row, including 0 since it is never stored, return null without
        // logging.
        if(!resIDRefTable.ContainsKey(_resID))
        {
            return null;
        }
        return resIDRefTable[_resID] as EquipmentRef;
    }
    #endregion

    //御魂升级消耗表
    FDictionary equipImpRewardRefTable = new FDictionary();
    public void InitEquipImpRewardRefTable()
    {
        // Upgrade cost rows are keyed by id.
        pendings ++ ;
        //单纯用来清除的
        equipImpRewardRefTable.Clear();
        AssetMng.instance.LoadAsset<EquipImpRewardRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) +  "equipImpReward" + extension, delegate (EquipImpRewardRefTable x, EResult y)
        {
            pendings --; 
            if (y == EResult.Success){
                for (int i = 0; i != x.infoList.Count; ++i){
                     equipImpRewardRefTable[x.infoList[i].id] = x.infoList[i];
                }
            }
        });
    }
        
    public EquipImpRewardRef GetEquipImpRewardRef(int _id)
    {
        if (!equipImpRewardRefTable.ContainsKey(_id))
        {
            Debug.LogError("equipImpRewardRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return equipImpRewardRefTable[_id] as EquipImpRewardRef;
    }

    /// <summary>
    /// Returns the live upgrade cost table, cleared by each InitEquipImpRewardRefTable call.
    /// </summary>
    public FDictionary GetEquipImpRewardRefTable()
    {
        return equipImpRewardRefTable;
    }

    //---------------------征召配置表-----------------------
    private FDictionary countryEnRefTable = new FDictionary();
    public void InitCountryEnRefTable()
    {
        // Loads the employ file into a table keyed by id, under the same pending-count pattern.
        pendings ++ ;
        //单纯用来清除的
        countryEnRefTable.Clear();
        AssetMng.instance.LoadAsset<EmployRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "employ" + extension, delegate (EmployRefTable x, EResult y)
        {
            pendings --;
            if (y == EResult.Success)
            {
                for (int i = 0; i != x.infoList.Count; ++i)
                {
                    countryEnRefTable[x.infoList[i].id] = x.infoList[i];
                }
            }
        });
    }

    /// <summary>
    /// Returns the employ row for the id, or null with no log when it is absent.
    /// </summary>
    public EmployRef GetEmployRef(int _id)
    {
        if (countryEnRefTable.ContainsKey(_id))
        {
            EmployRef data = countryEnRefTable[_id] as EmployRef;
            return data;
        }
        return null;

    }

}
