/*
 * Loads configuration tables from the persistent data path into in-memory lookups and answers
 * queries against them by key. Each Init method clears its table, raises the shared pendings
 * counter and asks AssetMng to load a typed table asset. The callback lowers pendings and, on
 * EResult.ok, copies every row of infoList into the table under one of the row's fields; a later
 * row with the same key replaces an earlier one. Get methods only see rows once the callback has
 * run, and a failed load leaves the table empty. Some tables group rows, such as skills by role,
 * and skill level rows by skill id and then by level.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;


public partial class ConfigMng 
{
	/// <summary>
	/// Clears the scene table and then requests the SceneConfig asset, built from the Config folder
	/// path plus the name plus extension; rows are keyed by id.
	/// </summary>
	public void InitSceneRefTable()
	{
		// Raised before the request and lowered in the callback whatever the result, so pendings
		// counts the loads started here that have not yet reported back.
		pendings++;
		// Cleared first so that a reload drops rows from the previous load; the table stays empty
		// until the callback runs, and stays empty if the load fails.
		sceneRefTable.Clear();
		AssetMng.instance.LoadAsset<SceneRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "SceneConfig" + extension,
			(_res,_result)=>{
				pendings--;
				// On any result other than ok the rows are skipped, but pendings has already been
				// lowered, so a failed load still counts as finished.
				if(_result == EResult.ok)
				{
					for(int i=0;i<_res.infoList.Count;i++)
					{
                        // Indexer assignment rather than Add, so a repeated id does not throw and
                        // the row later in infoList wins.
                        sceneRefTable[_res.infoList[i].id] = _res.infoList[i];
					}
				}
			}
		);
    }
    /// <summary>
    /// A missing id logs an error and returns null, and the as cast also gives null if the stored
    /// object is not a SceneRef, so callers must check for null.
    /// </summary>
    public SceneRef GetSceneRef(int _id)
    {
        if (!this.sceneRefTable.ContainsKey(_id))
        {
            Debug.LogError("sceneRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return sceneRefTable[_id] as SceneRef;
    }

    /// <summary>
    /// Same pattern as the scene table, reading SceneNPCConfig into sceneNPCRefTable keyed by id.
    /// </summary>
    public void InitSceneNPCRefTable()
    {
        pendings++;
        sceneNPCRefTable.Clear();
        AssetMng.instance.LoadAsset<SceneNPCRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "SceneNPCConfig" + extension,
            (_res, _result) =>
            {
                pendings--;
                if (_result == EResult.ok)
                {
                    for (int i = 0; i < _res.infoList.Count; i++)
                    {
                        sceneNPCRefTable[_res.infoList[i].id] = _res.infoList[i];
                    }
                }
            }
        );
    }
    public SceneNPCRef GetSceneNPCRef(int _id)
    {
        if (!this.sceneNPCRefTable.ContainsKey(_id))
        {
            Debug.LogError("sceneNPCRefTable 中找不到场景索引为" + _id + "的配置!");
            return null;
        }
        return sceneNPCRefTable[_id] as SceneNPCRef;
    }

    /// <summary>
    /// Hands out the live table rather than a copy, so any change made through it is seen by every
    /// later lookup.
    /// </summary>
    public FDictionary GetSceneNPCRefTable { get { return sceneNPCRefTable; } }

    /// <summary>
    /// Reads the SceneItem asset into sceneItemRefTable keyed by id, using the same clear, count
    /// and fill steps.
    /// </summary>
    public void InitSceneItemRefTable()
    {
        pendings++;
        sceneItemRefTable.Clear();
        AssetMng.instance.LoadAsset<SceneItemRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "SceneItem" + extension,
            (_res, _result) =>
            {
                pendings--;
                if (_result == EResult.ok)
                {
                    for (int i = 0; i < _res.infoList.Count; i++)
                    {
                        sceneItemRefTable[_res.infoList[i].id] = _res.infoList[i];
                    }
                }
            }
        );
    }
    public SceneItemRef GetSceneItemRef(int _id)
    {
        if (!this.sceneItemRefTable.ContainsKey(_id))
        {
            Debug.LogError("sceneItemRefTable 中找不到场景索引为" + _id + "的配置!");
            return null;
        }
        return sceneItemRefTable[_id] as SceneItemRef;
    }
    

    /// <summary>
    /// Reads SceneItemDisConfig into sceneItemDisRefTable keyed by id.
    /// </summary>
    public void InitSceneItemDisRefTable()
    {
        pendings++;
        sceneItemDisRefTable.Clear();
        AssetMng.instance.LoadAsset<SceneItemDisRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "SceneItemDisConfig" + extension,
            (_res, _result) =>
            {
                pendings--;
                if (_result == EResult.ok)
                {
                    for (int i = 0; i < _res.infoList.Count; i++)
                    {
                        sceneItemDisRefTable[_res.infoList[i].id] = _res.infoList[i];
                    }
                }
            }
        );
    }
    public SceneItemDisRef GetSceneItemDisRef(int _id)
    {
        if (!this.sceneItemDisRefTable.ContainsKey(_id))
        {
            Debug.LogError("sceneItemDisRefTable 中找不到场景索引为" + _id + "的配置!");
            return null;
        }
        return sceneItemDisRefTable[_id] as SceneItemDisRef;
    }
   

	/// <summary>
	/// Fills two tables from one file: skillMainRefTable maps skillId to the row, and
	/// skillProfRefTable maps each skillRole to the list of its skills in file order.
	/// </summary>
	public void InitSkillMainRefTable()
	{
		pendings++;
		skillMainRefTable.Clear();
		// Both tables are cleared together because both are rebuilt from the same rows; clearing
		// only one would leave role lists holding skills from an earlier load.
		skillProfRefTable.Clear();
		AssetMng.instance.LoadAsset<SkillMainConfigRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "skillMainConfig" + extension,
			(_res,_result)=>{
				pendings--;
				if(_result == EResult.ok)
				{
					foreach(SkillMainConfigRef _temp in _res.infoList)
                    {
                        // A repeated skillId replaces the row here but is appended again to its
                        // role list below, so the list can hold both rows while this lookup keeps
                        // only the last.
                        skillMainRefTable[_temp.skillId] = _temp;
                        // 把技能加入到职业技能列表
                        if (!skillProfRefTable.ContainsKey(_temp.skillRole))
                        {
                            // Created on the first skill seen for a role; for example, rows with
                            // roles 1, 1 and 2 give two lists, of sizes 2 and 1.
                            skillProfRefTable[_temp.skillRole] = new List<SkillMainConfigRef>();
                        }
                        List<SkillMainConfigRef> _profLists = skillProfRefTable[_temp.skillRole] as List<SkillMainConfigRef>;
                        _profLists.Add(_temp);
                    }
				}
			}
		);
    }
    public SkillMainConfigRef GetSkillMainConfigRef(int _id)
    {
        if (!this.skillMainRefTable.ContainsKey(_id))
        {
            Debug.LogError("skillMainRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return skillMainRefTable[_id] as SkillMainConfigRef;
    }

    /// <summary>
    /// Returns the stored list itself, so a caller that adds or removes entries changes the table;
    /// a role with no skills gives null rather than an empty list, and no error is logged.
    /// </summary>
    public List<SkillMainConfigRef> GetProfSkillList(int _prof)
    {
        if(skillProfRefTable.ContainsKey(_prof))
        {
            return skillProfRefTable[_prof] as List<SkillMainConfigRef>;
        }
        return null;
    }

    public void InitSkillPerformanceRefTable()
    {
        pendings++;
        skillPerformanceRefTable.Clear();
        // Keyed by skillId rather than id, so performance rows are looked up with the same number
        // as the main skill row.
        AssetMng.instance.LoadAsset<SkillPerformanceRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "skillPerformanceConfig" + extension,
            (_res,_result)=>{
                pendings--;
                if(_result == EResult.ok)
                {
                    for(int i=0;i<_res.infoList.Count;i++)
                    {
                        skillPerformanceRefTable[_res.infoList[i].skillId] = _res.infoList[i];
                    }
                }
            }
        );
    }
    public SkillPerformanceRef GetSkillPerformanceRef(int _id)
    {
        if (!this.skillPerformanceRefTable.ContainsKey(_id))
        {
            Debug.LogError("skillPerformanceRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return skillPerformanceRefTable[_id] as SkillPerformanceRef;
    }

    /// <summary>
    /// Keys each rune row two ways: skillRuneRefTable by runeId and skillRuneRefDic by
    /// performanceID.
    /// </summary>
    public void InitSkillRuneRefTable()
    {
        pendings++;
        skillRuneRefTable.Clear();
        AssetMng.instance.LoadAsset<SkillRuneRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "skillRuneConfig" + extension,
            (_res, _result) =>
            {
                pendings--;
                if (_result == EResult.ok)
                {
                    for (int i = 0; i < _res.infoList.Count; i++)
                    {
                        skillRuneRefTable[_res.infoList[i].runeId] = _res.infoList[i];
                        // Added on first sight and overwritten afterwards, so when several runes
                        // share a performanceID, the one last in infoList is what
                        // GetSkillRuneRefAlongPerformanceID returns.
                        if (!skillRuneRefDic.ContainsKey(_res.infoList[i].performanceID))
                        {
                            skillRuneRefDic.Add(_res.infoList[i].performanceID, _res.infoList[i]);
                        }
                        else
                        {
                            skillRuneRefDic[_res.infoList[i].performanceID] = _res.infoList[i];
                        }
                    }
                }
            }
        );
    }

    /// <summary>
    /// Reads skillRuneRefDic and returns the value with no cast; a missing performance id logs an
    /// error and returns null.
    /// </summary>
    public SkillRuneRef GetSkillRuneRefAlongPerformanceID(int _performanceID)
    {
        if (!skillRuneRefDic.ContainsKey(_performanceID))
        {
            Debug.LogError("skillRuneRefDic 中找不到索引为" + _performanceID + "的配置!");
            return null;
        }
        return skillRuneRefDic[_performanceID];
    }
    public SkillRuneRef GetSkillRuneRef(int _id)
    {
        if (!skillRuneRefTable.ContainsKey(_id))
        {
            Debug.LogError("skillRuneRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return skillRuneRefTable[_id] as SkillRuneRef;
    }

    #region 技能等级信息
    /// <summary>
    /// Builds a two-level table in which skillId maps to an FDictionary that maps skillLv to the
    /// row; for example, rows (7,1), (7,2) and (9,1) give an inner table for skill 7 with levels 1
    /// and 2, and one for skill 9 with level 1.
    /// </summary>
    public void InitSkillMainLvRefTable()
    {
        pendings++;
        skillMainLvRefTable.Clear();
        AssetMng.instance.LoadAsset<SkillMainLvRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "skillMainLvlConfig" + extension,
            (_res, _result) =>
            {
                pendings--;
                if (_result == EResult.ok)
                {
                    foreach(SkillMainLvRef _skillMainLv in _res.infoList)
                    {
                        if(!skillMainLvRefTable.ContainsKey(_skillMainLv.skillId))
                        {
                            skillMainLvRefTable[_skillMainLv.skillId] = new FDictionary();
                        }
                        FDictionary _dic = skillMainLvRefTable[_skillMainLv.skillId] as FDictionary;
                        // A repeated pair of skill id and level replaces the earlier row.
                        _dic[_skillMainLv.skillLv] = _skillMainLv;
                    }
                }
            }
        );
    }

    /// <summary>
    /// Only the skill id is checked with ContainsKey; the level is read straight from the inner
    /// table and passed through the as cast, so what comes back for an absent level rests on
    /// FDictionary's indexer.
    /// </summary>
    public SkillMainLvRef GetSkillMainLvRef(int _id,int _lv)
    {
        if (!skillMainLvRefTable.ContainsKey(_id))
        {
            Debug.LogError("skillMainLvRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        FDictionary _dic = skillMainLvRefTable[_id] as FDictionary;
        // The error below is reached only when the stored value is not an FDictionary, not when
        // the level is missing.
        if(_dic != null)
        {
            return _dic[_lv] as SkillMainLvRef;
        }

        Debug.LogError("skillLvDataRefTable 中找不到索引为" + _id + " , " + _lv +"的配置!");
        return null;
    }
    #endregion

    #region 星级信息
    public void InitStarLevelRefTable()
    {
        pendings++;
        starLevelRefTable.Clear();
        AssetMng.instance.LoadAsset<StarLevelRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "starLevelConfig" + extension,
            (_res, _result) =>
            {
                pendings--;
                if (_result == EResult.ok)
                {
                    foreach (StarLevelRef _temp in _res.infoList)
                    {
                        // Keyed by starNum, so callers pass a star count rather than a row id.
                        starLevelRefTable[_temp.starNum] = _temp;
                    }
                }
            }
        );
    }

    public StarLevelRef GetStarLevelRef(int _id)
    {
        if (!starLevelRefTable.ContainsKey(_id))
        {
            Debug.LogError("starLevelRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return starLevelRefTable[_id] as StarLevelRef;
    }
    #endregion

    #region 技能BUFF ##

    public void InitSkillBuffRefTable()
    {
        pendings++;
        skillBuffRefTable.Clear();
        // Reads buffConfig into skillBuffRefTable keyed by id.
        AssetMng.instance.LoadAsset<SkillBuffRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "buffConfig" + extension,
            (_res, _result) =>
            {
                pendings--;
                if (_result == EResult.ok)
                {
                    for (int i = 0; i < _res.infoList.Count; i++)
                    {
                        skillBuffRefTable[_res.infoList[i].id] = _res.infoList[i];
                    }
                }
            }
        );
    }
    public SkillBuffRef GetSkillBuffRef(int _id)
    {
        if (!this.skillBuffRefTable.ContainsKey(_id))
        {
            Debug.LogError("SkillBuffRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return skillBuffRefTable[_id] as SkillBuffRef;
    }
    #endregion

    #region 技能等级信息 ##

    /// <summary>
    /// Builds the same nested layout as the skill main level table, skillId to skillLv to row, from
    /// skillLevelDataConfig.
    /// </summary>
    public void InitSkillLvDataRefTable()
    {
        pendings++;
        skillLvDataRefTable.Clear();
        AssetMng.instance.LoadAsset<SkillLvDataRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "skillLevelDataConfig" + extension,
            (_res, _result) =>
            {
                pendings--;
                if (_result == EResult.ok)
                {
                    foreach(SkillLvDataRef _temp in _res.infoList)
                    {
                        if(!skillLvDataRefTable.ContainsKey(_temp.skillId))
                        {
                            skillLvDataRefTable[_temp.skillId] = new FDictionary();
                        }
                        FDictionary _dic = skillLvDataRefTable[_temp.skillId] as FDictionary;
                        _dic[_temp.skillLv] = _temp;
                    }
                }
            }
        );
    }

    #region 技能接口
    /// <summary>
    /// Follows the same rules as GetSkillMainLvRef: an unknown skill logs an error and returns
    /// null, and the level is read without a presence check.
    /// </summary>
    public SkillLvDataRef GetSkillLvDataRef(int _skillID, int _level)
    {
        if (!skillLvDataRefTable.ContainsKey(_skillID))
        {
            Debug.LogError("skillLvDataRefTable 中找不到索引为" + _skillID + "的配置!");
            return null;
        }

        FDictionary _dic = skillLvDataRefTable[_skillID] as FDictionary;
        if (_dic != null)
        {
            return _dic[_level] as SkillLvDataRef;
        }

        Debug.LogError("skillLvDataRefTable 中找不到索引为" + _skillID + " , " + _level + "的配置!");
        return null;
    }
    #endregion
    #endregion

    public void InitStoreCellRefTable()
	{
        pendings++;
        storeCellRefTable.Clear();
		AssetMng.instance.LoadAsset<StoreCellRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "storeCells" + extension,
			(_res,_result)=>{
				pendings--;
				if(_result == EResult.ok)
				{
					for(int i=0;i<_res.infoList.Count;i++)
					{
                        storeCellRefTable[_res.infoList[i].id] = _res.infoList[i];
					}
				}
			}
		);
    }

    /// <summary>
    /// A missing id returns null without logging, unlike the getters that report to the console.
    /// </summary>
    public StoreCellRef GetStoreCellRef(int _id)
    {
        if (this.storeCellRefTable.ContainsKey(_id))
        {
            StoreCellRef _ref = storeCellRefTable[_id] as StoreCellRef;
            return _ref;
        }
        return null;
    }
    /// <summary>
    /// Reads storeConfig rows into mallRefTable, which GetMallRef reads back.
    /// </summary>
    public void InitMallRefTable()
    {
        pendings++;
        mallRefTable.Clear();
        AssetMng.instance.LoadAsset<StoreRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "storeConfig" + extension,
            (_res, _result) =>
            {
                pendings--;
                if (_result == EResult.ok)
                {
                    for (int i = 0; i < _res.infoList.Count; i++)
                    {
                        mallRefTable[_res.infoList[i].id] = _res.infoList[i];
                    }
                }
            }
        );
    }

    /// <summary>
    /// A missing id returns null silently.
    /// </summary>
    public StoreRef GetMallRef(int _id)
    {
        if (mallRefTable.ContainsKey(_id))
        {
            StoreRef _ref = mallRefTable[_id] as StoreRef;
            return _ref;
        }
        return null;
    }

    #region 错误码

    /// <summary>
    /// Reads ErrorCodeConfig into serverMSGRefTable keyed by id.
    /// </summary>
    public void InitServerMSGRefTable()
    {
        pendings++;
        serverMSGRefTable.Clear();
        AssetMng.instance.LoadAsset<ServerMSGRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "ErrorCodeConfig" + extension,
            (_res, _result) =>
            {
                pendings--;
                if (_result == EResult.ok)
                {
                    for (int i = 0; i < _res.infoList.Count; i++)
                    {
                        serverMSGRefTable[_res.infoList[i].id] = _res.infoList[i];
                    }
                }
            }
        );
    }

    public ServerMSGRef GetServerMSGRef(int _id)
    {
        if (!this.serverMSGRefTable.ContainsKey(_id))
        {
            Debug.LogError("ServerMSGRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return serverMSGRefTable[_id] as ServerMSGRef;
    }

    #endregion

    #region 签到
    public void InitSignsRefTable()
    {
        pendings++;
        signsRefTable.Clear();
        AssetMng.instance.LoadAsset<SignsRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "signs" + extension,
           (_res, _result) =>
           {
               pendings--;
               if (_result == EResult.ok)
               {
                   for (int i = 0; i < _res.infoList.Count; i++)
                   {
                       signsRefTable[_res.infoList[i].id] = _res.infoList[i];
                   }
               }
           }
       );
    }

    /// <summary>
    /// Returns the live signs table, not a copy.
    /// </summary>
    public FDictionary GetDailyCheckTable()
    {
        return signsRefTable;
    }

    public SignsRef GetDailyCheckRef(int _id)
    {
        if (!this.signsRefTable.ContainsKey(_id))
        {
            Debug.LogError("signsRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return signsRefTable[_id] as SignsRef;
    }

    /// <summary>
    /// Reads signsrewards into dailyCheckStageRefTable, which the two DailyCheckStage getters below
    /// read.
    /// </summary>
    public void InitSignsRewardsRefTable()
    {
        pendings++;
        dailyCheckStageRefTable.Clear();
        AssetMng.instance.LoadAsset<SignsRewardsRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "signsrewards" + extension,
           (_res, _result) =>
           {
               pendings--;
               if (_result == EResult.ok)
               {
                   for (int i = 0; i < _res.infoList.Count; i++)
                   {
                       dailyCheckStageRefTable[_res.infoList[i].id] = _res.infoList[i];
                   }
               }
           }
       );
    }

    /// <summary>
    /// Returns the live table, not a copy.
    /// </summary>
    public FDictionary GetDailyCheckStageRewardTable()
    {
        return dailyCheckStageRefTable;
    }

    public SignsRewardsRef GetDailyCheckStageRewardRef(int _id)
    {
        if (!this.dailyCheckStageRefTable.ContainsKey(_id))
        {
            Debug.LogError("dailyCheckStageRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return dailyCheckStageRefTable[_id] as SignsRewardsRef;
    }
    #endregion

    #region 剧情奖励
    public void InitStoryRewardRefTable()
    {
        pendings++;
        storyRewardRefTable.Clear();
        AssetMng.instance.LoadAsset<StoryRewardRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "storyReward" + extension,
           (_res, _result) =>
           {
               pendings--;
               if (_result == EResult.ok)
               {
                   for (int i = 0; i < _res.infoList.Count; i++)
                   {
                       storyRewardRefTable[_res.infoList[i].id] = _res.infoList[i];
                   }
               }
           }
       );
    }

    /// <summary>
    /// Reads storyRewardRefTable and returns null silently for a missing id.
    /// </summary>
    public StoryRewardRef GetChapterRef(int _id)
    {
        if (this.storyRewardRefTable.ContainsKey(_id))
        {
            StoryRewardRef _ref = storyRewardRefTable[_id] as StoryRewardRef;
            return _ref;
        }
        return null;
    }

    /// <summary>
    /// Counts distinct ids, since rows with the same id merged into one entry while loading; the
    /// count is zero until the load callback has run.
    /// </summary>
    public int GetChapterRefTableCount()
    {
        return storyRewardRefTable.Count;
    }

    #endregion

    #region 系统开启
    public void InitSysOpenRefTable()
    {
        pendings++;
        sysOpenRefTable.Clear();
        AssetMng.instance.LoadAsset<SysOpenRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "sysOpen" + extension,
            (_res, _result) =>
            {
                pendings--;
                if (_result == EResult.ok)
                {
                    foreach(SysOpenRef _temp in _res.infoList)
                    {
                        sysOpenRefTable[_temp.id] = _temp;
                    }
                }
            }
        );
    }
    public SysOpenRef GetSysOpenRef(int _id)
    {
        if (!sysOpenRefTable.ContainsKey(_id))
        {
            Debug.LogError("sysOpenRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }

        return sysOpenRefTable[_id] as SysOpenRef;
    }

    #region 系统开启 - 暂时接口
    /// <summary>
    /// Scans every row with no early exit, so when several rows share a sysId the last one met in
    /// enumeration order is returned; null if none match.
    /// </summary>
    public SysOpenRef GetSysOpenRefBySysID(int sysID)
    {
        SysOpenRef _sysOpenRef = null;
        foreach (object _object in sysOpenRefTable.Values)
        {
            if ((_object as SysOpenRef).sysId == sysID)
            {
                _sysOpenRef = (_object as SysOpenRef);
            }
        }
        return _sysOpenRef;
    }

    /// <summary>
    /// Builds a new list on each call holding the table's row objects in enumeration order;
    /// changing the list does not change the table.
    /// </summary>
    public List<SysOpenRef> SysOpenList()
    {
        List<SysOpenRef> _sysOpenRefList = new List<SysOpenRef>();

        foreach (object _object in sysOpenRefTable.Values)
        {
            _sysOpenRefList.Add(_object as SysOpenRef);
        }
        return _sysOpenRefList;
    }

    /// <summary>
    /// Probes keys 1 through Count and collects step from each row whose openTask equals _taskStep,
    /// so only ids in that range are seen; with ids 1, 2 and 5, keys 1, 2 and 3 are checked and row
    /// 5 is never considered.
    /// </summary>
    public List<int> GetTaskOpenSystemType(int _taskStep)
    {
        List<int> _systemTypeList = new List<int>();
        for (int i = 0; i < sysOpenRefTable.Count; i++)
        {
            // Gaps in the id range are skipped by this test instead of being read.
            if (sysOpenRefTable.ContainsKey(i+1))
            {
                SysOpenRef _sysOpenRef = sysOpenRefTable[i+1] as SysOpenRef;
                if (_sysOpenRef.openTask == _taskStep)
                {
                    _systemTypeList.Add(_sysOpenRef.step);
                }
            }
        }
        return _systemTypeList;
    }
    #endregion
    #endregion

    #region 套装
    /// <summary>
    /// Reads suitConfig into suitRefTable keyed by id.
    /// </summary>
    public void InitSuitRefTable()
    {
        pendings++;
        suitRefTable.Clear();
        AssetMng.instance.LoadAsset<SuitConfigRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "suitConfig" + extension,
            (_res,_result)=>{
                pendings--;
                if(_result == EResult.ok)
                {
                    foreach(SuitConfigRef _temp in _res.infoList)
                    {
                        suitRefTable[_temp.id] = _temp;
                    }
                }
            }
        );
    }

    public SuitConfigRef GetSuitRef(int _id)
    {
        if (!this.suitRefTable.ContainsKey(_id))
        {
            Debug.LogError("suitRefTable 中找不到索引为" + _id + "的配置!");
            return null;
        }
        return suitRefTable[_id] as SuitConfigRef;
    }
    #endregion

    #region 羁绊
    /// <summary>
    /// Reads soulLinkConfig into soulLinkRefTable keyed by id; the table is empty until the
    /// callback runs with an ok result.
    /// </summary>
    public void InitSoulLinkRefTable()
    {
        pendings++;
        soulLinkRefTable.Clear();
        AssetMng.instance.LoadAsset<SoulLinkRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "soulLinkConfig" + extension,
            (_res, _result) =>
            {
                pendings--;
                if (_result == EResult.ok)
                {
                    for (int i = 0; i < _res.infoList.Count; i++)
                    {
                        soulLinkRefTable[_res.infoList[i].id] = _res.infoList[i];
                    }
                }
            }
        );
    }
    #endregion
}
