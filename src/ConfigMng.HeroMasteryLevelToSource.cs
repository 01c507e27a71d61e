/*
 * Loads configuration tables from the Config folder under the persistent data path and answers
 * lookups on them for hero mastery, enhancement, inscriptions, the square screen, level rewards,
 * the large map, monsters, mail, mounts, military rank and sources. Each Init method raises the
 * shared pendings counter, clears its table and starts an asynchronous AssetMng load. Its callback
 * lowers the counter and copies each row into the table, keyed by one field of the row. The Get
 * methods read those same tables, so they only find rows once the matching load has succeeded.
 * Some loads also build grouped, sorted dictionaries beside the flat table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using Object = UnityEngine.Object;

/// <summary>
/// 配置管理类。
/// </summary>
public partial class ConfigMng
{
    /// <summary>
    /// Returns the whole grow entry for the key. A missing key is logged and gives null, and a
    /// stored value of another type also gives null through the as cast.
    /// </summary>
    public HeroMasteryGrowRef GetHeroMasteryGrowRef(int _heroTaskID)
    {
		if(this.heroMasteryGrowRefTable.ContainsKey(_heroTaskID)==false)
		{
			Debug.LogError("heroMasteryGrowRefTable 中找不到索引为" + _heroTaskID + "的配置!");
			return null;
		}
		return this.heroMasteryGrowRefTable[_heroTaskID] as HeroMasteryGrowRef;
    }

    /// <summary>
    /// Uses the same key check as the single-argument overload, then asks the entry for the step of
    /// the given level. The result is null when the key is missing or the value is not a
    /// HeroMasteryGrowRef; otherwise it is whatever GetMasteryStepRef returns.
    /// </summary>
    public HeroMasteryGrowStepRef GetHeroMasteryGrowRef(int _id, int _lev)
    {
		if(this.heroMasteryGrowRefTable.ContainsKey(_id)==false)
		{
			Debug.LogError("heroMasteryGrowRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		HeroMasteryGrowRef data = this.heroMasteryGrowRefTable[_id] as HeroMasteryGrowRef;
		if(data!=null)
		{
			var step = data.GetMasteryStepRef(_lev);
			return step;
		}
		return null;
    }

    /// <summary>
    /// The maximum level is the number of entries in stepList, so an entry with 10 steps gives 10.
    /// A missing key is logged and gives 0.
    /// </summary>
    public int GetEntourageMasteryMaxLevel(int _id)
    {
		if(this.heroMasteryGrowRefTable.ContainsKey(_id)==false)
		{
			Debug.LogError("heroMasteryGrowRefTable 中找不到索引为" + _id + "的配置!");
			return 0;
		}
		HeroMasteryGrowRef data = this.heroMasteryGrowRefTable[_id] as HeroMasteryGrowRef;
		if (data != null)
		{
			return data.stepList.Count;
		}
		return 0;
    }

	public void InitHeroMasteryLevelRefTable()
    {
		// The counter goes up before the load starts and down in the callback whatever the result.
		// It therefore counts loads still in flight, including ones that end in failure.
		++this.pendings;
		// Cleared up front so rows from an earlier load do not linger; until the callback fills it
		// again, lookups in this table miss.
		this.heroMasteryLevelRefTable.Clear();
        // _path1 is the Config/ folder under the persistent data path; each Init method appends
        // its own file name and ConfigMng.extension to it.
        string _path1 = AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath);
        // The delegate runs when AssetMng finishes: x is the loaded table object and y the
        // outcome.
        AssetMng.instance.LoadAsset<HeroMasteryLevelRefTable>(_path1 + "MasteryLevel" + ConfigMng.extension, delegate(HeroMasteryLevelRefTable x, EResult y)
        {
            --this.pendings;
            // On failure the table stays empty. Rows are keyed by level, and a later row with the
            // same level replaces an earlier one.
            if (y == EResult.Sucess)
            {
				foreach(var info in x.infoList)
                {
					this.heroMasteryLevelRefTable[info.level] = info;
                }
			}
		});
    }

	/// <summary>
	/// Reads the row one above the given total, so a total of 4 reads the row keyed 5. A miss
	/// returns null without logging.
	/// </summary>
	public HeroMasteryLevelRef GetHeroMasteryLevelRef(int _totalLev)
	{
		if (this.heroMasteryLevelRefTable.ContainsKey(_totalLev + 1) == false)
		{
			return null;
		}
		return this.heroMasteryLevelRefTable[_totalLev + 1] as HeroMasteryLevelRef;
	}

	public FDictionary GetHeroMasteryLevelRefTable()
	{
		// Hands out the stored table field, so callers see exactly the rows the last successful
		// load put in it.
		return this.heroMasteryLevelRefTable;
	}

    /// <summary>
    /// 初始化强化参考表
    /// </summary>
	public void InitImproveRefTable()
	{
		++this.pendings;
		this.improveRefTable.Clear();
		string _path1 = AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath);
		AssetMng.instance.LoadAsset<ImproveRefTable>(_path1 + "ImproveLevelConfig" + ConfigMng.extension, delegate(ImproveRefTable x, EResult y)
		{
			--this.pendings;
			if (y == EResult.Sucess)
			{
                for (int i = 0; i < x.infoList.Count; i++)
                {
                    // Keyed by id; when ids repeat, the last row in infoList wins.
                    this.improveRefTable[x.infoList[i].id] = x.infoList[i];
                }
			}
		});
	}

	public ImproveRef GetImproveRef(int _id)
	{
		if (this.improveRefTable.ContainsKey(_id) == false)
		{
			Debug.LogError("improveRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		return this.improveRefTable[_id] as ImproveRef;
	}

    /// <summary>
    /// 初始化铭文配表
    /// </summary>
    public void InitInscriptionConfigRefTable()
    {
        ++this.pendings;
        this.inscriptionConfigRefTable.Clear();
        string _path1 = AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath);
        AssetMng.instance.LoadAsset<InscriptionConfigRefTable>(_path1 + "InscriptionConfig" + ConfigMng.extension, delegate(InscriptionConfigRefTable x, EResult y)
        {
            --this.pendings;
            if (y == EResult.Sucess)
            {
                for (int i = 0; i < x.infoList.Count; i++)
                {
                    // Keyed by id, with the last duplicate winning.
                    this.inscriptionConfigRefTable[x.infoList[i].id] = x.infoList[i];
                }
            }
        });
    }

    public FDictionary GetInscriptionConfigRefTable()
    {
        return this.inscriptionConfigRefTable;
    }

    /// <summary>
    /// 初始化铭文成长表
    /// </summary>
    public void InitInscriptionGrowRefTable()
    {
        ++this.pendings;
        // Only the flat table is cleared here. inscriptionGrowRefDic is filled by the callback and
        // is not emptied, so grow keys from an earlier load that are absent from the new file stay
        // in it.
        this.inscriptionGrowRefTable.Clear();
        string _path1 = AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath);
        AssetMng.instance.LoadAsset<InscriptionGrowRefTable>(_path1 + "InscriptionGrow" + ConfigMng.extension, delegate(InscriptionGrowRefTable x, EResult y)
        {
            --this.pendings;
            if (y == EResult.Sucess)
            {
                for (int i = 0; i < x.infoList.Count; i++)
                {
                    // Rows are grouped by grow value. Each grow keeps the stepList of the last row
                    // carrying that value, whether the key is new or already present.
                    if (this.inscriptionGrowRefDic.ContainsKey(x.infoList[i].grow))
                    {
                        this.inscriptionGrowRefDic[x.infoList[i].grow] = x.infoList[i].stepList;
                    }
                    else
                    {
                        this.inscriptionGrowRefDic.Add(x.infoList[i].grow, x.infoList[i].stepList);
                    }
                }

                // Sorting runs once after all rows are stored, so every step list is ordered by
                // level by the time the callback returns.
                SortInscriptionGrowRefDic();
            }
        });
    }

    /// <summary>
    /// 排序
    /// </summary>
    protected void SortInscriptionGrowRefDic()
    {
        // Sorts each list in place, so the lists held in the dictionary are themselves reordered;
        // nothing is copied.
        foreach (List<InscriptionGrowStepRef> subList in this.inscriptionGrowRefDic.Values)
        {
            subList.Sort(new Comparison<InscriptionGrowStepRef>(SortInscriptionGrowStepRef));
        }
    }

    /// <summary>
    /// Comparer that puts the lower level first: a lower level on the left returns a negative value
    /// and every other case returns a positive one.
    /// </summary>
    protected int SortInscriptionGrowStepRef(InscriptionGrowStepRef _e1, InscriptionGrowStepRef _e2)
    {
        if (_e1.level < _e2.level) return int.MinValue;
        else return int.MaxValue;
    }

    /// <summary>
    ///  初始化铭文职业配置表
    /// </summary>
    public void InitInscriptionClassRefTable()
    {
        ++this.pendings;
        this.inscriptionClassRefTable.Clear();
        string _path1 = AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath);
        AssetMng.instance.LoadAsset<InscriptionClassRefTable>(_path1 + "InscriptionClass" + ConfigMng.extension, delegate(InscriptionClassRefTable x, EResult y)
        {
            --this.pendings;
            if (y == EResult.Sucess)
            {
                for (int i = 0; i < x.infoList.Count; i++)
                {
                    // Each row goes into the flat table keyed by inClass and also into the group
                    // for its skillMainId. A repeated inClass keeps only the last row in the flat
                    // table, while the group list holds every row.
                    this.inscriptionClassRefTable[x.infoList[i].inClass] = x.infoList[i];
                    InitInscriptionClassRefDic(x.infoList[i]);
                }

                // Groups are sorted only after all rows are added, leaving each list ordered by
                // inClass.
                SortInscriptionClassRefDic();
            }
        });
    }

    // <summary>
    // 初始化职业表，按当前大招id
    // </summary>
    protected void InitInscriptionClassRefDic(InscriptionClassRef _ref)
    {
        // Groups rows by skillMainId. The first row for a key creates a one-element list, and
        // later rows append to it in file order until the sort reorders them.
        if(this.inscriptionClassRefDic.ContainsKey(_ref.skillMainId))
        {
            inscriptionClassRefDic[_ref.skillMainId].Add(_ref);
        }
        else
        {
            List<InscriptionClassRef> _list = new List<InscriptionClassRef>();
            _list.Add(_ref);
            inscriptionClassRefDic.Add(_ref.skillMainId, _list);
        }
    }

    // <summary>
    // 排序
    // </summary>
    protected void SortInscriptionClassRefDic()
    {
        foreach (List<InscriptionClassRef> subList in this.inscriptionClassRefDic.Values)
        {
            subList.Sort(new Comparison<InscriptionClassRef>(SortInscriptionClassRef));
        }
    }

    /// <summary>
    /// Same ordering pattern as the step comparer, here with the lower inClass first.
    /// </summary>
    protected int SortInscriptionClassRef(InscriptionClassRef _e1, InscriptionClassRef _e2)
    {
        if (_e1.inClass < _e2.inClass) return int.MinValue;
        else return int.MaxValue;
    }

    /// <summary>
    /// 初始化广场界面列表
    /// </summary>
	public void InitKingSquareRefTable()
	{
		++this.pendings;
		this.kingSquareRefTable.Clear();
		string _path1 = AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath);
		AssetMng.instance.LoadAsset<KingSquareRefTable>(_path1 + "EventConfig" + ConfigMng.extension, delegate(KingSquareRefTable x, EResult y)
		{
			--this.pendings;
			if (y == EResult.Sucess)
			{
				foreach(KingSquareRef config in x.infoList)
				{
					// Square rows are keyed by id, with the last duplicate winning.
					this.kingSquareRefTable[config.id] = config;
                }
			}
		});
	}

	public KingSquareRef GetKingSquareRef(int _id)
	{
		if (this.kingSquareRefTable.ContainsKey(_id) == false)
		{
			Debug.LogError("kingSquareRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		return this.kingSquareRefTable[_id] as KingSquareRef;
	}

	public FDictionary GetKingSquareRefTable()
	{
		return this.kingSquareRefTable;
	}

	/// <summary>
	/// 初始化等级奖励表
	/// </summary>
	public void InitLevelRewardRefTable()
	{
		++this.pendings;
		this.levelRewardTable.Clear();
		string _path1 = AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath);
		AssetMng.instance.LoadAsset<LevelRewardRefTable>(_path1 + "levelReward" + ConfigMng.extension, delegate(LevelRewardRefTable x, EResult y)
		{
			--this.pendings;
			if (y == EResult.Sucess)
			{
                for (int i = 0; i < x.infoList.Count; i++)
                {
					// Rewards are keyed by level, so GetLevelReward expects a level, not a row id.
					this.levelRewardTable[x.infoList[i].level] = x.infoList[i];
                }
			}
		});
	}

	public LevelRewardRef GetLevelReward(int _Level)
	{
		if (this.levelRewardTable.ContainsKey(_Level) == false)
		{
			Debug.LogError("levelRewardTable 中找不到索引为" + _Level + "的配置!");
			return null;
		}
		return this.levelRewardTable[_Level] as LevelRewardRef;
	}

	public FDictionary GetLevelRewardTable()
	{
		return this.levelRewardTable;
	}

    /// <summary>
    /// 初始化大地图引用表
    /// </summary>
	public void InitLargeMapRefTable()
	{
		++this.pendings;
		this.largeMapRefTable.Clear();
		string _path1 = AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath);
		AssetMng.instance.LoadAsset<BigMapRefTable>(_path1 + "bigmap" + ConfigMng.extension, delegate(BigMapRefTable x, EResult y)
		{
			--this.pendings;
			if (y == EResult.Sucess)
			{
                for (int i = 0; i < x.infoList.Count; i++)
                {
                    // Map rows are keyed by id.
                    this.largeMapRefTable[x.infoList[i].id] = x.infoList[i];
                }
			}
		});
	}

	public BigMapRef GetLargeMapRef(int _id)
	{
		if (this.largeMapRefTable.ContainsKey(_id) == false)
		{
			Debug.LogError("largeMapRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		return this.largeMapRefTable[_id] as BigMapRef;
	}

    /// <summary>
    /// Builds a fresh list on every call from the table values, in the table's enumeration order. A
    /// value that is not a BigMapRef becomes a null entry through the as cast.
    /// </summary>
    public List<BigMapRef> GetAllLargeMap()
    {
        List<BigMapRef> bigMapRefs = new List<BigMapRef>();
        foreach(var configData in this.largeMapRefTable.Values)
        {
            bigMapRefs.Add(configData as BigMapRef);
        }
        return bigMapRefs;
    }

	/// <summary>
	/// 初始化怪物数据表
	/// </summary>
	public void InitMonsterTable()
	{
		++this.pendings;
		this.monsterTable.Clear();
		string _path1 = AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath);
		AssetMng.instance.LoadAsset<MonsterRefTable>(_path1 + "MonsterConfig" + ConfigMng.extension, delegate(MonsterRefTable x, EResult y)
		{
			--this.pendings;
			if (y == EResult.Sucess)
			{
                for (int i = 0; i < x.infoList.Count; i++)
                {
                    // Monster rows are keyed by id.
                    this.monsterTable[x.infoList[i].id] = x.infoList[i];
                }
			}
		});
	}

	public MonsterRef GetMonsterRef(int _id)
	{
		if (this.monsterTable.ContainsKey(_id) == false)
		{
			Debug.LogError("monsterTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		return this.monsterTable[_id] as MonsterRef;
	}

	/// <summary>
	/// 初始化怪物分布表
	/// </summary>
	public void InitMonsterDistributionRef()
	{
		++this.pendings;
		this.monsterDistributionTable.Clear();
		// The id table and the per-scene grouping are both rebuilt from the same file, so both are
		// cleared together before the load.
		this.sceneMonsterDistributionRefTable.Clear();
		string _path1 = AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath);
		AssetMng.instance.LoadAsset<MonsterDistributionRefTable>(_path1 + "MonsterDistributionConfig" + ConfigMng.extension, delegate(MonsterDistributionRefTable x, EResult y)
		{
			--this.pendings;
			if (y == EResult.Sucess)
			{
                for (int i = 0; i < x.infoList.Count; i++)
                {
                    // First pass: index every row by id.
                    this.monsterDistributionTable[x.infoList[i].id] = x.infoList[i];
				}

                // Second pass: group rows by sceneId, adding a list the first time a scene appears
                // and appending in file order after that. For example, rows for scenes 3, 5, 3
                // give scene 3 a two-element list and scene 5 a one-element list.
                for (int i = 0; i < x.infoList.Count; i++)
                {
                    List<MonsterDistributionRef> list = null;
                    if (!this.sceneMonsterDistributionRefTable.ContainsKey(x.infoList[i].sceneId))
                    {
                        list = new List<MonsterDistributionRef>();
                        this.sceneMonsterDistributionRefTable[x.infoList[i].sceneId] = new List<MonsterDistributionRef>();
                    }
                    list = this.sceneMonsterDistributionRefTable[x.infoList[i].sceneId] as List<MonsterDistributionRef>;
                    list.Add(x.infoList[i]);
				}
			}
		});
	}

	public MonsterDistributionRef GetMonsterDistributionRef(int _id)
	{
		if (this.monsterDistributionTable.ContainsKey(_id) == false)
		{
			Debug.LogError("monsterDistributionTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		return this.monsterDistributionTable[_id] as MonsterDistributionRef;
	}

	/// <summary>
	/// An unknown scene gives a new empty list rather than null, so callers can iterate without a
	/// check. A known scene gives the stored list itself.
	/// </summary>
	public List<MonsterDistributionRef> GetMonsterDistributionRefByScene(int _sceneID)
	{
		if (this.sceneMonsterDistributionRefTable.ContainsKey(_sceneID) == false)
		{
			return new List<MonsterDistributionRef>();
		}
		return this.sceneMonsterDistributionRefTable[_sceneID] as List<MonsterDistributionRef>;
	}

	/// <summary>
	/// 初始化邮件表数据
	/// </summary>
	public void InitMailRefTable()
	{
		++this.pendings;
		this.mailTable.Clear();
		string _path1 = AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath);
		AssetMng.instance.LoadAsset<MailRefTable>(_path1 + "mail" + ConfigMng.extension, delegate(MailRefTable x, EResult y)
		{
			--this.pendings;
			if (y == EResult.Sucess)
			{
                for (int i = 0; i < x.infoList.Count; i++)
                {
                    // Mail rows are keyed by id.
                    this.mailTable[x.infoList[i].id] = x.infoList[i];
                }
			}
		});
	}

	public MailRef GetMailRef(int _id)
	{
		if (this.mailTable.ContainsKey(_id) == false)
		{
			Debug.LogError("mailTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		return this.mailTable[_id] as MailRef;
	}

    /// <summary>
    /// 初始化坐骑参考表
    /// </summary>
	public void InitMountRefTable()
	{
		++this.pendings;
		this.mountRefTable.Clear();
		string _path1 = AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath);
		AssetMng.instance.LoadAsset<MountRefTable>(_path1 + "MOUNT" + ConfigMng.extension, delegate(MountRefTable x, EResult y)
		{
			--this.pendings;
			if (y == EResult.Sucess)
			{
                for (int i = 0; i < x.infoList.Count; i++)
                {
                    // Mount rows are keyed by level, so the _id passed to GetMountRef is matched
                    // against levels.
                    this.mountRefTable[x.infoList[i].level] = x.infoList[i];
                }
			}
		});
	}

	/// <summary>
	/// Silent lookup: a missing key returns null with no log, unlike most Get methods here.
	/// </summary>
	public MountRef GetMountRef(int _id)
	{
		if (this.mountRefTable.ContainsKey(_id) == true)
		{
			MountRef tempData = this.mountRefTable[_id] as MountRef;
            return tempData;
		}
		return null;
	}

    public void InitMountEqRefTable()
	{
		++this.pendings;
		this.mountEqRefTable.Clear();
		string _path1 = AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath);
		AssetMng.instance.LoadAsset<MountequipRefTable>(_path1 + "monutequipment" + ConfigMng.extension, delegate(MountequipRefTable x, EResult y)
		{
			--this.pendings;
			if (y == EResult.Sucess)
			{
                for (int i = 0; i < x.infoList.Count; i++)
                {
					// Mount equipment rows are keyed by id.
					this.mountEqRefTable[x.infoList[i].id] = x.infoList[i];
                }
			}
		});
	}

	public MountequipRef GetMountEqRef(int _id)
	{
		if (this.mountEqRefTable.ContainsKey(_id) == true)
		{
			MountequipRef tempData = this.mountEqRefTable[_id] as MountequipRef;
            return tempData;
		}
		return null;
	}

	public FDictionary GetMountEqRefTable()
	{
		return this.mountEqRefTable;
	}

    /// <summary>
    /// 初始化坐骑幻化参考表
    /// </summary>
	public void InitMountIllusionRefTable()
	{
		++this.pendings;
		this.mountIllusionRefTable.Clear();
		string _path1 = AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath);
		AssetMng.instance.LoadAsset<MountIllusionRefTable>(_path1 + "Illusion" + ConfigMng.extension, delegate(MountIllusionRefTable x, EResult y)
		{
			--this.pendings;
			if (y == EResult.Sucess)
			{
                for (int i = 0; i < x.infoList.Count; i++)
                {
                    this.mountIllusionRefTable[x.infoList[i].id] = x.infoList[i];
                }
			}
		});
	}

	/// <summary>
	/// Silent lookup like GetMountRef: a missing id returns null without logging.
	/// </summary>
	public MountIllusionRef GetMountIllusionRef(int _id)
	{
		if (this.mountIllusionRefTable.ContainsKey(_id) == true)
		{
			MountIllusionRef tempData = this.mountIllusionRefTable[_id] as MountIllusionRef;
            return tempData;
		}
		return null;
	}

	/// <summary>
	/// Scans the table for the first entry whose illusionltem equals the item id, in key
	/// enumeration order. It returns null when nothing matches.
	/// </summary>
	public MountIllusionRef GetMountIllusionRefByItemID(int _itemId)
	{
        foreach(var key in this.mountIllusionRefTable.Keys)
        {
            MountIllusionRef tempData = this.mountIllusionRefTable[key] as MountIllusionRef;
            if (tempData.illusionltem == _itemId)
            {
                return tempData;
            }
        }
        return null;
	}

	public FDictionary GetMountIllusionRefTabel()
	{
		return this.mountIllusionRefTable;
	}

    /// <summary>
    /// 初始化军衔技能表
    /// </summary>
	public void InitMilitarySkillRefTable()
	{
		++this.pendings;
		this.militarySkillRefTable.Clear();
		string _path1 = AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath);
		AssetMng.instance.LoadAsset<MilitarySkillRefTable>(_path1 + "rankSkill" + ConfigMng.extension, delegate(MilitarySkillRefTable x, EResult y)
		{
			--this.pendings;
			if (y == EResult.Sucess)
			{
                for (int i = 0; i < x.infoList.Count; i++)
                {
                    // Rows are keyed by their position in infoList rather than by a field, so
                    // every row is kept, even rows that share a skill and level.
                    this.militarySkillRefTable[i] = x.infoList[i];
                }
			}
		});
	}

	/// <summary>
	/// Checks every row for the first one with matching skill and level. The cost grows with table
	/// size, and the result is null when nothing matches.
	/// </summary>
	public MilitarySkillRef GetMilitarySkillRef(int _id,int _Lv)
	{
        foreach(MilitarySkillRef skill in this.militarySkillRefTable.Values)
        {
            if (skill.skill == _id && skill.level == _Lv)
            {
                return skill;
            }
        }
		return null;
	}

    /// <summary>
    /// 根据当前id get 下一个军衔技能
    /// </summary>
    public MilitarySkillRef GetNexSkillID(int _id,int _skillId)
    {
        // Collects the rows whose id equals _id, in table enumeration order, then returns the
        // first whose skill is greater than _skillId. For instance, with skills 101, 102 and 103
        // in that order and _skillId 101, the result is the 102 row.
        List<MilitarySkillRef> skillList = new List<MilitarySkillRef>();
        foreach (MilitarySkillRef skill in this.militarySkillRefTable.Values)
        {
            if (skill.id == _id)
            {
                skillList.Add(skill);
            }
        }
        for (int i = 0; i < skillList.Count; i++)
        {
            if(skillList[i].skill > _skillId)
            {
                return skillList[i];
            }
        }

        // Null when no row with this id has a larger skill, including when no row has the id at
        // all.
        return null;
    }

	/// <summary>
	/// 初始化军衔的参考表
	/// </summary>
	public void InitMilitaryRefTable()
	{
		++this.pendings;
		this.militaryRefTable.Clear();
		string _path1 = AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath);
		AssetMng.instance.LoadAsset<MilitaryLevelRefTable>(_path1 + "rankLevel" + ConfigMng.extension, delegate(MilitaryLevelRefTable x, EResult y)
		{
            --this.pendings;
            if (y == EResult.Sucess)
            {
                for (int i = 0; i < x.infoList.Count; i++)
                {
                    // Rank rows are keyed by id, but GetMilitary searches by camp and level
                    // instead.
                    this.militaryRefTable[x.infoList[i].id] = x.infoList[i];
                }
            }
		});
	}

	/// <summary>
	/// Finds the first row matching both the camp and the level by scanning every key. Null when
	/// none matches.
	/// </summary>
	public MilitaryLevelRef GetMilitary(int _camp, int _militaryLv)
	{
        foreach(var key in this.militaryRefTable.Keys)
        {
            MilitaryLevelRef tempData = this.militaryRefTable[key] as MilitaryLevelRef;
            if (tempData.camp == _camp && tempData.level == _militaryLv)
            {
                return tempData;
            }
        }
		return null;
	}

	public FDictionary GetMilitaryRefTable()
	{
		return this.militaryRefTable;
	}


	/// <summary>
	/// 初始化搬砖信息查询表
	/// </summary>
	public void InitMoveSandRefTable()
	{
		++this.pendings;
		this.moveSandRefTable.Clear();
		string _path1 = AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath);
		AssetMng.instance.LoadAsset<MoveSandRefTable>(_path1 + "handing" + ConfigMng.extension, delegate(MoveSandRefTable x, EResult y)
		{
			--this.pendings;
			if (y == EResult.Sucess)
			{
                for (int i = 0; i < x.infoList.Count; i++)
                {
                    // Rows are keyed by id.
                    this.moveSandRefTable[x.infoList[i].id] = x.infoList[i];
                }
			}
		});
	}

	public MoveSandRef GetMoveSandRef(int _id)
	{
		if (this.moveSandRefTable.ContainsKey(_id) == false)
		{
			Debug.LogError("moveSandRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		return this.moveSandRefTable[_id] as MoveSandRef;
	}

	public FDictionary GetMoveSandRefTable()
	{
		return this.moveSandRefTable;
	}
	
	/// <summary>
    /// 初始化来源表数据
	/// </summary>
	public void InitSourceRefTable()
	{
		++this.pendings;
		this.sourceRefTable.Clear();
		string _path1 = AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath);
		AssetMng.instance.LoadAsset<SourceRefTable>(_path1 + "sourceConfig" + ConfigMng.extension, delegate(SourceRefTable x, EResult y)
		{
			--this.pendings;
			if (y == EResult.Sucess)
			{
                for (int i = 0; i < x.infoList.Count; i++)
                {
                    // Source rows are keyed by id, with the last duplicate winning.
                    this.sourceRefTable[x.infoList[i].id] = x.infoList[i];
                }
			}
		});
	}

	/// <summary>
	/// A missing id is logged and gives null; callers must handle that null.
	/// </summary>
	public SourceRef GetSourceRef(int _id)
	{
		if (this.sourceRefTable.ContainsKey(_id) == false)
		{
			Debug.LogError("sourceRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		return this.sourceRefTable[_id] as SourceRef;
	}
}
