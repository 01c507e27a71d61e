/*
 * Loads game configuration tables from config files under the persistent data path into keyed
 * dictionaries on the shared ConfigMng, and offers lookups over them. Each Init method raises the
 * shared pendings counter, clears its target dictionary and asks AssetMng to load a table asset.
 * The callback lowers pendings whether or not the load succeeded, and on success copies each row
 * into the dictionary under a key field, so a later row with the same key overwrites an earlier
 * one. Getters read only what a finished callback has filled and return null, often with an error
 * log, for unknown keys. Font helpers read a character set text and check strings against it.
 */
using System;
using UnityEngine;

public partial class ConfigMng
{
	#region -------------------------------冲塔排行榜配置-------------------------------
	/// <summary>
	/// 初始化冲塔排行榜配置，建议在游戏初始化的时候调用
	/// </summary>
	public void InitToppkRankRewardRefTable()
	{
		// The counter goes up before the load request, so the decrement in the callback keeps it
		// balanced even if the callback runs straight away.
		pendings++;
		// Clearing first means a reload drops rows from the previous load; if the new load fails,
		// the table stays empty.
		toppkRankRewardRefTable.Clear();
		AssetMng.instance.LoadAsset<HighLadderRankRewardRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "highLadderRankReward" + extension,
				( x, y ) => {
					// Decremented on every result, including failure, so a file that fails to load
					// does not leave pendings raised.
					pendings--;
					if (y == EResult.SUCCESS)
					{
						for (int i = 0; i < x.infoList.Count; i++)
						{
							// Rows are keyed by id; if two rows share an id, the later row
							// replaces the earlier one.
							toppkRankRewardRefTable[x.infoList[i].id] = x.infoList[i];
						}
					}
				});
	}
	/// <summary>
	/// 获得冲塔排行榜配置，如果没有，那么返回null
	/// </summary>
	/// <param name="_id">索引</param>
	public HighLadderRankRewardRef GetToppkRankRewardRef( int _id )
	{
		// A missing id gives a logged error and null; this also happens when the load has not
		// finished or has failed.
		if (!toppkRankRewardRefTable.ContainsKey(_id))
		{
			GameSys.LogError("toppkRankRewardRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}

		// The as cast yields null instead of throwing if the stored value has another type.
		return toppkRankRewardRefTable[_id] as HighLadderRankRewardRef;
	}
	/// <summary>
	/// 获取冲塔排名表
	/// </summary>
	/// <returns></returns>
	public FDictionary GetToppkRankRewardRefTable()
	{
		// Returns the live dictionary, not a copy, so changes a caller makes show up in every
		// later lookup.
		return toppkRankRewardRefTable;
	}
	#endregion

	#region -------------------------------冲塔奖励配置-------------------------------
	/// <summary>
	/// 初始化冲塔奖励配置，建议在游戏初始化的时候调用
	/// </summary>
	public void InitToppkScoreRewardRefTable()
	{
		// Same load pattern as the rank table: count up, clear, load, then fill by id in the
		// callback.
		pendings++;
		toppkScoreRewardRefTable.Clear();
		AssetMng.instance.LoadAsset<HighLadderRewardRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "highLadderReward" + extension,
				( x, y ) => {
					pendings--;
					if (y == EResult.SUCCESS)
					{
						for (int i = 0; i < x.infoList.Count; i++)
						{
							toppkScoreRewardRefTable[x.infoList[i].id] = x.infoList[i];
						}
					}
				});
	}
	/// <summary>
	/// 获得冲塔奖励配置，如果没有，那么返回null
	/// </summary>
	/// <param name="_id">索引</param>
	public HighLadderRewardRef GetToppkScoreRewardRef( int _id )
	{
		if (!toppkScoreRewardRefTable.ContainsKey(_id))
		{
			GameSys.LogError("HighLadderRewardRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}

		return toppkScoreRewardRefTable[_id] as HighLadderRewardRef;
	}
    /// <summary>
    /// 获取某种类型的冲塔奖励
    /// </summary>
    /// <param name="_type">奖励类型，对应HighLadderRewardRef.type</param>
    /// <returns></returns>
    public FDictionary GetToppkScoreRewardRefTable( int _type )
    {
        // A new dictionary is built on every call, so the result is a filtered snapshot; for
        // example rows with types 1, 2, 1 and _type 1 give two entries keyed by their ids.
        FDictionary _dic = new FDictionary();
        // The foreach casts each stored value to HighLadderRewardRef; the null check skips null
        // entries.
        foreach (HighLadderRewardRef _ref in toppkScoreRewardRefTable.Values)
        {
            if(_ref != null && _ref.type == _type)
            {
                _dic[_ref.id] = _ref;
            }
        }
        return _dic;
    }
	#endregion

	#region  -------------------------------坐骑配置读取-------------------------------
	/// <summary>
	/// 坐骑配置读取
	/// </summary>
	public void InitTruckRefTable()
	{
		// Loads the truck asset into truckRefTable keyed by id, with the same pendings and clear
		// steps as the other Init methods.
		pendings++;
		truckRefTable.Clear();
		AssetMng.instance.LoadAsset<TruckRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "truck" + extension,
				( x, y ) => {
					pendings--;
					if (y == EResult.SUCCESS)
					{
						for (int i = 0; i < x.infoList.Count; i++)
						{
							truckRefTable[x.infoList[i].id] = x.infoList[i];
						}
					}
				});
	}
	/// <summary>
	/// 获取坐骑配置
	/// </summary>
	/// <returns></returns>
	public FDictionary GetTruckRefTable()
	{
		// Returns the shared table itself, so callers see rows only after the load callback has
		// filled it.
		return truckRefTable;
	}
	/// <summary>
	/// 坐骑索引查询
	/// </summary>
	/// <param name="_id"></param>
	/// <returns></returns>
	public TruckRef GetTruckRef(int _id)
	{
		// Unknown ids log an error and return null.
		if (!truckRefTable.ContainsKey(_id))
		{
			GameSys.LogError("drawRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		return truckRefTable[_id] as TruckRef;
	}
	#endregion

	#region -------------------------------UI关系配置-------------------------------
	/// <summary>
	/// 初始化UI关系配置，建议在游戏初始化的时候调用
	/// </summary>
	public void InitUILevelConfigRefTable()
	{
		// Fills two tables from one asset: uiLevelConfigRefTable keyed by each row's levelOneUI,
		// and subTypeBelongTable that maps sub UI types back to that levelOneUI.
		pendings++;
		uiLevelConfigRefTable.Clear();
		AssetMng.instance.LoadAsset<UILevelConfigRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "UILevelConfig" + extension,
				( x, y ) => {
					pendings--;
					if (y == EResult.SUCCESS)
					{
						for (int i = 0; i < x.infoList.Count; i++)
						{
							// Rows are keyed by levelOneUI, so two rows with the same levelOneUI
							// leave only the later one.
							UILevelConfigRef _tempRef = x.infoList[i];
							//二级UI
							uiLevelConfigRefTable[_tempRef.levelOneUI] = _tempRef;
							//三级UI，用于界面查询级别归属
							if(_tempRef.levelTwoUIGroup.Count > 0){
								for(int j = 0 ; j < _tempRef.levelTwoUIGroup.Count; j ++){
									// For example a row with levelOneUI A and levelTwoUIGroup [s1,
									// s2] stores s1 → A and s2 → A; a sub type listed in two rows
									// belongs to the later row.
									subTypeBelongTable[_tempRef.levelTwoUIGroup[j]] = _tempRef.levelOneUI;
								}
							}
						}
					}
				});
	}

	/// <summary>
	/// 获得UI关系配置，如果没有，那么返回null
	/// </summary>
	/// <param name="_type">索引</param>
	public UILevelConfigRef GetUILevelConfigRef( GUIType _type )
	{
		// Missing types are logged with Debug.LogError and give null.
		if (!uiLevelConfigRefTable.ContainsKey(_type))
		{
			Debug.LogError("uiLevelConfigRefTable 中找不到场景索引为" + _type + "的配置!");
			return null;
		}

		return uiLevelConfigRefTable[_type] as UILevelConfigRef;
	}

    /// <summary>
    /// 查询三级GUIType对应的二级UIType
    /// </summary>
    /// <param name="_subType"></param>
    /// <returns></returns>
    public GUIType GetSubGUITypeBelong( SubGUIType _subType )
    {
		// An unknown sub type gives GUIType.NONE with no log, because an enum return cannot be
		// null.
		if(subTypeBelongTable.ContainsKey( _subType ))
			return (GUIType)subTypeBelongTable[_subType];

        return GUIType.NONE;
    }
	#endregion

	#region -------------------------------UI文本替换-------------------------------
	/// <summary>
	/// 初始化UI标签配置，建议在游戏初始化的时候调用
	/// </summary>
	public void InitUILabelTranslationRefTable()
	{
		// Loads the UI text asset into uiLabelTranslationRefTable keyed by each row's des string,
		// not by a numeric id.
		pendings++;
		uiLabelTranslationRefTable.Clear();
		AssetMng.instance.LoadAsset<UILabelTranslationRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "UIText" + extension,
				( x, y ) => {
					pendings--;
					if (y == EResult.SUCCESS)
					{
						for (int i = 0; i < x.infoList.Count; i++)
						{
							// The key is the des text itself, so lookups must pass that exact
							// string, with the same case.
							uiLabelTranslationRefTable[x.infoList[i].des] = x.infoList[i];
						}
					}
				});
	}

	/// <summary>
	/// 获得UI标签配置，如果没有，那么返回null
	/// </summary>
	/// <param name="_des">索引</param>
	public UILabelTranslationProp GetUILabelTranslationRef( string _des )
	{
		// A missing entry returns null with no error log, unlike most getters in this class.
		if( !uiLabelTranslationRefTable.ContainsKey(_des) )
		{
			return null;
		}

		return uiLabelTranslationRefTable[_des] as UILabelTranslationProp;
	}
	#endregion

	#region -------------------------------使用上下限配置-------------------------------
	/// <summary>
	/// 初始化道具使用上下限配置，建议在游戏初始化的时候调用
	/// </summary>
	public void InitUseLimitRefTable()
	{
		// Loads useLimitGroup rows into useLimitRefTable keyed by id.
		pendings++;
		useLimitRefTable.Clear();
		AssetMng.instance.LoadAsset<UseLimitRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "useLimitGroup" + extension,
				( x, y ) => {
					pendings--;
					if (y == EResult.SUCCESS)
					{
						for (int i = 0; i < x.infoList.Count; i++)
						{
							useLimitRefTable[x.infoList[i].id] = x.infoList[i];
						}
					}
				});
	}

	/// <summary>
	/// 获得道具使用上下限配置 ，如果没有，那么返回null
	/// </summary>
	/// <param name="_id">索引</param>
	public UseLimitRef GetUseLimitRef( int _id )
	{
		// Unknown ids are logged and give null.
		if (!useLimitRefTable.ContainsKey(_id))
		{
			Debug.LogError("useLimitRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}

		return useLimitRefTable[_id] as UseLimitRef;
	}
	#endregion

	#region -------------------------------野外BOSS配置-------------------------------
	/// <summary>
	/// 初始化野外BOSS配置，建议在游戏初始化的时候调用
	/// </summary>
	public void InitWildBossRefTable()
	{
		// Builds two indexes over the same rows, one keyed by id and one by bossId; both tables
		// are cleared before loading.
		pendings++;
		wildBossRefTable.Clear();
		wildBossIDTable.Clear();
		AssetMng.instance.LoadAsset<BossWildRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "boss" + extension,
				( x, y ) => {
					pendings--;
					if (y == EResult.SUCCESS)
					{
						for (int i = 0; i < x.infoList.Count; i++)
						{
							wildBossRefTable[x.infoList[i].id] = x.infoList[i];
							// The same row object goes into both tables, so either lookup returns
							// the same instance.
							wildBossIDTable[x.infoList[i].bossId] = x.infoList[i];
						}
					}
				});
	}

	/// <summary>
	/// 获得野外BOSS配置 ，如果没有，那么返回null
	/// </summary>
	/// <param name="_id">索引</param>
	public BossWildRef GetWildBossRef( int _id )
	{
		if (!wildBossRefTable.ContainsKey(_id))
		{
			Debug.LogError("wildBossRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}

		return wildBossRefTable[_id] as BossWildRef;
	}

	/// <summary>
	/// 获得野外BOSS配置 ，如果没有，那么返回null
	/// </summary>
	public BossWildRef GetWildBossByBossIDRef( int _bossid )
	{
		// Looks up by bossId in the second index; the log text names wildBossRefTable even though
		// wildBossIDTable is searched.
		if (!wildBossIDTable.ContainsKey(_bossid))
		{
			Debug.LogError("wildBossRefTable 中找不到索引为" + _bossid + "的配置!");
			return null;
		}

		return wildBossIDTable[_bossid] as BossWildRef;
	}

	/// <summary>
	/// 获得野外BOSS配置总表
	/// </summary>
	public FDictionary GetWildBossRefTable()
	{
		// Returns the id-keyed table, not the bossId-keyed one.
		return wildBossRefTable;
	}
	#endregion

	#region -------------------------------战斗帮助配置-------------------------------
	/// <summary>
	/// 初始化战斗帮助配置，建议在游戏初始化的时候调用
	/// </summary>
	public void InitWarFightGuideRefTable()
	{
		// Loads warHelp rows into warFightGuideRefTable keyed by id.
		pendings++;
		warFightGuideRefTable.Clear();
		AssetMng.instance.LoadAsset<WarFightHelpRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "warHelp" + extension,
				( x, y ) => {
					pendings--;
					if (y == EResult.SUCCESS)
					{
						for (int i = 0; i < x.infoList.Count; i++)
						{
							warFightGuideRefTable[x.infoList[i].id] = x.infoList[i];
						}
					}
				});
	}

	/// <summary>
	/// 获得战斗帮助配置 ，如果没有，那么返回null
	/// </summary>
	/// <param name="_id">索引</param>
	public WarFightHelpRef GetWarFightRef( int _id )
	{
		// This getter logs nothing and returns null both for a missing id and for a stored value
		// that is not a WarFightHelpRef.
		if (!warFightGuideRefTable.ContainsKey(_id))
		{
			return null;
		}
		WarFightHelpRef _ret = warFightGuideRefTable[_id] as WarFightHelpRef;
		if (_ret == null)
		{
			return null;
		}
		return _ret;
	}

	/// <summary>
	/// 找到战斗帮助配置表
	/// </summary>
	/// <returns></returns>
	public FDictionary GetWarFightRefTabel()
	{
		return warFightGuideRefTable;
	}
	#endregion

	#region ---------------------专精系统-------------------------------
	/// <summary>
	/// Loads masteryConfig rows into masteryRefTable keyed by id, using the same pendings and clear
	/// steps as the other loaders.
	/// </summary>
	public void InitMasteryRefTable()
	{
		pendings++;
		masteryRefTable.Clear();
		AssetMng.instance.LoadAsset<MasteryConfigRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "masteryConfig" + extension,
				( x, y ) => {
					pendings--;
					if (y == EResult.SUCCESS)
					{
						for (int i = 0; i < x.infoList.Count; i++)
						{
							masteryRefTable[x.infoList[i].id] = x.infoList[i];
						}
					}
				});
	}

	/// <summary>
	/// 跟据索引获得专精配置 ，如果没有，那么返回null
	/// </summary>
	/// <param name="_id">索引</param>
	public MasteryConfigRef GetMasteryRef( int _id )
	{
		if (!masteryRefTable.ContainsKey(_id))
		{
			Debug.LogError("masteryRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}

		return masteryRefTable[_id] as MasteryConfigRef;
	}
	/// <summary>
	/// Returns the live mastery table, not a copy.
	/// </summary>
	public FDictionary GetMasteryRefTable()
	{
		return masteryRefTable;
	}
	#endregion
	#region ---------------专精升阶系统-------------------
	/// <summary>
	/// Loads masteryExpConfig rows and runs InitData on each row before storing it.
	/// </summary>
	public void InitMasteryExpRefTable()
	{
		pendings++;
		masteryExpRefTable.Clear();
		AssetMng.instance.LoadAsset<MasteryExpRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "masteryExpConfig" + extension,
				( x, y ) => {
					pendings--;
					if (y == EResult.SUCCESS)
					{
						for (int i = 0; i < x.infoList.Count; i++)
						{
							// InitData runs once per row on each successful load, before any
							// getter can reach the row through the table.
							x.infoList[i].InitData();
							masteryExpRefTable[x.infoList[i].id] = x.infoList[i];
						}
					}
				});
	}

	/// <summary>
	/// 跟据索引获得专精配置 ，如果没有，那么返回null
	/// </summary>
	/// <param name="_id">索引</param>
	public MasteryStepRef GetMasteryExpRef( int _id, int _leve )
	{
		// A missing group id is logged and gives null.
		if (!masteryExpRefTable.ContainsKey(_id))
		{
			Debug.LogError("masteryRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}

		// The step asked for is _leve + 1, so _leve 2 requests step 3 from GetMasteryStepRef; a
		// null or wrongly typed entry gives null.
		MasteryExpRef _ret = masteryExpRefTable[_id] as MasteryExpRef;
		if (_ret != null)
			return _ret.GetMasteryStepRef(_leve + 1);

		return null;
    }
    /// <summary>
    /// 获得专精组最大级别
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public int GetMasteryMaxLevel(int _id)
	{
		// A missing group id is logged and gives 0 as the maximum level.
		if (!masteryExpRefTable.ContainsKey(_id))
		{
			Debug.LogError("masteryRefTable 中找不到索引为" + _id + "的配置!");
			return 0;
		}

		MasteryExpRef _ret = masteryExpRefTable[_id] as MasteryExpRef;
		// The maximum level is the number of entries in stepList, so a group with 5 steps gives 5.
		if( _ret != null )
			return _ret.stepList.Count;
		return 0;
	}
	#endregion

	#region ---------------------字符集系统-----------------------
	/// <summary>
	/// 初始化字符集
	/// </summary>
	public void InitFontArray()
	{
		// Reads the font text through exResources and keeps its whole text in fontArray as one
		// string for the character checks below.
		TextAsset _text = exResources.GetResource(ResourceType.FONT, "MSYH_LTT/Font_txt") as TextAsset;
		if (_text != null)
		{
			fontArray = _text.text;
			_text = null;
		}
		else
		{
			// On failure fontArray keeps whatever value it had before, and only an error is
			// logged.
			Debug.LogError( "字符集加载出错!可能导致命名异常!" );
		}
	}
	/// <summary>
	/// 处理一个字符串，如果在字符集中，返回原字符串；
	/// 如果不在字符集中则被&#x25A0;符号替换。
	/// 返回处理过的字符串。
	/// </summary>
	/// <param name="_str"></param>
	/// <returns></returns>
	public string ContainsChar( string _str )
	{
		// Replace swaps every occurrence of the missing character for one "■", which keeps the
		// string length, so _length and the indexes stay valid. For example "aXbX" with X missing
		// becomes "a■b■" at index 1, and index 3 then checks "■" itself.
		int _length = _str.Length;
		for( int i = 0; i < _length; i++ )
		{
			// Each check is a substring search over fontArray, so the cost grows with the string
			// length times the size of the character set.
			if( !fontArray.Contains(_str[i].ToString()) )
			{
				_str = _str.Replace( _str[i].ToString(), "■" );
			}
		}
		return _str;
	}
	/// <summary>
	/// 判断一个字符串是否全部在字符集中。
	/// 是返回true;否则返回false。
	/// </summary>
	/// <param name="_str"></param>
	/// <returns></returns>
	public bool ContainsAllChar( string _str )
	{
		// Scans from the end and stops at the first character not in the set; an empty string
		// returns true.
		int i = _str.Length;
		while( i > 0 )
		{
			i--;
			if( !fontArray.Contains( _str[i].ToString() ) )
			{
				return false;
			}
		}
		return true;
	}
	/// <summary>
	/// Single character overload of the same membership test.
	/// </summary>
	public bool ContainsChar( char _str )
	{
		return fontArray.Contains( _str.ToString() );
	}

	#endregion

	#region -------------------------------拳击馆配置-------------------------------
	/// <summary>
	/// 初始化拳击馆配置
	/// </summary>
	public void InitBoxingClubRefTable()
	{
		// Builds an id index and a sceneId index over the Boxingconfig rows; only
		// boxingClubRefTable is cleared before the load.
		pendings++;
		boxingClubRefTable.Clear();
		AssetMng.instance.LoadAsset<BoxingClubRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "Boxingconfig" + extension,
				( x, y ) => {
					pendings--;
					if (y == EResult.SUCCESS)
					{
						for (int i = 0; i < x.infoList.Count; i++)
						{
							boxingClubRefTable[x.infoList[i].id] = x.infoList[i];
							// Rows that share a sceneId leave the later row in the scene index.
							boxingClubRefSceneTable[x.infoList[i].sceneId] = x.infoList[i];
						}
					}
				});
	}
	/// <summary>
	/// 获取拳击馆配置总表
	/// </summary>
	/// <returns></returns>
	public FDictionary GetBoxingClubRefTable()
	{
		return boxingClubRefTable;
	}
	/// <summary>
	/// 根据索引获取拳击馆配置
	/// </summary>
	/// <param name="_id"></param>
	/// <returns></returns>
	public BoxingClubRef GetBoxingClubRef( int _id )
	{
		// Unknown ids are logged and give null.
		if (!boxingClubRefTable.ContainsKey(_id))
		{
			Debug.LogError("boxingClubRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		return boxingClubRefTable[_id] as BoxingClubRef;
	}
	/// <summary>
	/// 根据场景id获取拳击馆配置
	/// </summary>
	/// <param name="_sceneid"></param>
	/// <returns></returns>
	public BoxingClubRef GetBoxingClubSceneRef( int _sceneid )
	{
		// Unknown scene ids are logged and give null.
		if (!boxingClubRefSceneTable.ContainsKey(_sceneid))
		{
			Debug.LogError("boxingClubRefSceneTable 中找不到_sceneid索引为" + _sceneid + "的配置!");
			return null;
		}
		return boxingClubRefSceneTable[_sceneid] as BoxingClubRef;
	}
	#endregion

	#region -------------------------------深渊之匣配置-------------------------------
	/// <summary>
	/// 初始化深渊之匣配置配置
	/// </summary>
	public void InitAbyssBoxRefTable()
	{
		// Like the boxing club loader, this keeps both an id index and a sceneId index, and clears
		// both before loading.
		pendings++;
		abyssBoxRefTable.Clear();
		abyssBoxRefSceneTable.Clear();
		AssetMng.instance.LoadAsset<AbyssBoxRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "abyssboxconfig" + extension,
				( x, y ) => {
					pendings--;
					if (y == EResult.SUCCESS)
					{
						for (int i = 0; i < x.infoList.Count; i++)
						{
							abyssBoxRefTable[x.infoList[i].id] = x.infoList[i];
							abyssBoxRefSceneTable[x.infoList[i].sceneId] = x.infoList[i];
						}
					}
				});
	}
	/// <summary>
	/// 获取深渊之匣配置总表
	/// </summary>
	/// <returns></returns>
	public FDictionary GetAbyssBoxRefTable()
	{
		// Returns the live id-keyed table.
		return abyssBoxRefTable;
	}
	/// <summary>
	/// 根据索引获取深渊之匣配置
	/// </summary>
	/// <param name="_id"></param>
	/// <returns></returns>
	public AbyssBoxRef GetAbyssBoxRefTable( int _id )
	{
		// This overload returns one row by id and logs nothing when the id is missing.
		if (!abyssBoxRefTable.ContainsKey(_id))
		{
			return null;
		}
		return abyssBoxRefTable[_id] as AbyssBoxRef;
	}
	/// <summary>
	/// 根据场景id获取深渊之匣配置
	/// </summary>
	/// <param name="_id"></param>
	/// <returns></returns>
	public AbyssBoxRef GetAbyssBoxRefBySceneID( int _id )
	{
		// Looks up by scene id; a missing scene gives null without a log.
		if (!abyssBoxRefSceneTable.ContainsKey(_id))
		{
			return null;
		}
		return abyssBoxRefSceneTable[_id] as AbyssBoxRef;
	}
	#endregion

    #region InitConfigTable
    //箭头配置表
    private void OnArrowRefTableLoaded(ArrowRefTable x, EResult y)
    {
        // Named callback with the same shape as the inline ones: it lowers pendings on every
        // result and fills only on success. It does not clear arrowRefTable, so any clearing must
        // happen before the load request.
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // Rows are keyed by arrowId, not by a row id.
                arrowRefTable[x.infoList[i].arrowId] = x.infoList[i];
            }
        }
    }

    //深渊配置表
    private void OnAbyssConfigRefTableLoaded(AbyssConfigRefTable x, EResult y)
    {
        // Lowers pendings, then fills abyssConfigRefTable by id on success.
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                abyssConfigRefTable[x.infoList[i].id] = x.infoList[i];
            }
        }
    }

    //系统找回配置表
    private void OnSystemRetrieveRefTableLoaded(SystemRetrieveRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // SystemRetrieve rows are stored in SFBConfigRefTable keyed by id.
                SFBConfigRefTable[x.infoList[i].id] = x.infoList[i];
            }
        }
    }

    //宠物配置表
    private void OnPetsPropertyRefTableLoaded(PetsPropertyRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // Pet property rows are stored in PETTHINGS keyed by id.
                PETTHINGS[x.infoList[i].id] = x.infoList[i];
            }
        }
    }

    //宠物成长元件义表
    private void OnPetGrowItemRefTableLoaded(PetGorwItemRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // Rows are stored in PETMETIRIS keyed by id.
                PETMETIRIS[x.infoList[i].id] = x.infoList[i];
            }
        }
    }

    /// <summary>
    /// 初始化角色属性配置表
    /// </summary>
    private void OnAttributeTypeRefTableLoaded(AttributeTypeRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // The int id is cast to ActorPropertyTag; the cast succeeds even for values that
                // are not defined members of the enum.
                attributeTypeRefTable[(ActorPropertyTag)x.infoList[i].id] = x.infoList[i];
            }
        }
    }

    /// <summary>
    /// 初始化活动表
    /// </summary>
    private void OnActivitiesRefTableLoaded(ActivitiesRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // Activity rows are keyed by id.
                activitiesRefTable[x.infoList[i].id] = x.infoList[i];
            }
        }
    }

    private void OnActRewardsRefTableLoaded(ActRewardsRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // ActRewards rows are stored in activeStageRewardRefTable keyed by id.
                activeStageRewardRefTable[x.infoList[i].id] = x.infoList[i];
            }
        }
    }

    private void OnAuthorityRefTableLoaded(AuthorityRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // Authority rows are stored in guildPowerRefTable keyed by id.
                guildPowerRefTable[x.infoList[i].id] = x.infoList[i];
            }
        }
    }

    private void OnArcheologyPointRefTableLoaded(ArcheologyPointRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // Archeology point rows are keyed by id.
                archeologyPointRefTable[x.infoList[i].id] = x.infoList[i];
            }
        }
    }

    private void OnArcheologyEnemyRefTableLoaded(ArcheologyEnemyRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // Archeology enemy rows are keyed by id.
                archeologyEnemyRefTable[x.infoList[i].id] = x.infoList[i];
            }
        }
    }

    #region Achievement
    private void OnAchievementRefTableLoaded(AchievementRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // Achievement rows are keyed by id.
                achievementRefTable[x.infoList[i].id] = x.infoList[i];
            }
        }
    }

    private void OnAchieveLevelRefTableLoaded(AchieveLevelRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // Achievement level rows are keyed by their level value, so lookups take a level
                // rather than an id.
                achieveLevelRefTable[x.infoList[i].level] = x.infoList[i];
            }
        }
    }

    private void OnAchieveTypeRefTableLoaded(AchieveTypeRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // Achievement type rows are keyed by id.
                achieveTypeRefTable[x.infoList[i].id] = x.infoList[i];
            }
        }
    }

    #endregion

    private void OnAdventureRefTableLoaded(AdventureRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // Adventure rows are keyed by id.
                adventureRefTable[x.infoList[i].id] = x.infoList[i];
            }
        }
    }

    private void OnArenaRewardRefTableLoaded(ArenaRewardRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // Arena reward rows are keyed by id.
                arenaRewardRefTable[x.infoList[i].id] = x.infoList[i];
            }
        }
    }

    private void OnActivereMinderRefTableLoaded(ActivereMinderRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // Reminder rows are keyed by id.
                activereMinderRefTable[x.infoList[i].id] = x.infoList[i];
            }
        }
    }

    private void OnAdventureStoreRefTableLoaded(AdventureStoreRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // Store rows are keyed by itemid, so one item can have only one row; a later row
                // for the same item replaces the earlier one.
                adventureStoreRefTable[x.infoList[i].itemid] = x.infoList[i];
            }
        }
    }

    private void OnBattleFieldRefTableLoaded(BattleFieldRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // Battlefield rows are keyed by id.
                battleFieldRefTable[x.infoList[i].id] = x.infoList[i];
            }
        }
    }

    private void OnBuyGoldRefTableLoaded(BuyGoldRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // Gold purchase rows are keyed by id.
                buyGoldRefTable[x.infoList[i].id] = x.infoList[i];
            }
        }
    }

    private void OnBossDekaronRefTableLoaded(BossDekaronRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // BossDekaron rows are stored in privateBossRefTable keyed by id.
                privateBossRefTable[x.infoList[i].id] = x.infoList[i];
            }
        }
    }

    private void OnBigLuckWheelRefTableLoaded(BigLuckWheelRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // Lucky wheel rows are keyed by id.
                bigLuckWheelRefTable[x.infoList[i].id] = x.infoList[i];
            }
        }
    }

    /// <summary>
    /// 初始化阵营配置。
    /// </summary>
    private void OnCampRefTableLoaded(CampRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            for (int i = 0; i < x.infoList.Count; i++)
            {
                // Camp rows are keyed by campId.
                campRefTable[x.infoList[i].campId] = x.infoList[i];
            }
        }
    }

    /// <summary>
    /// 初始化创建计费点。
    /// </summary>
    private void OnCreateSettingRefTableLoaded(CreateSettingRefTable x, EResult y)
    {
        pendings--;
        if (y == EResult.SUCCESS)
        {
            // Uses foreach instead of an index loop; each row is still stored by id, and a later
            // duplicate id replaces the earlier row.
            foreach (CreateSettingRef _ref in x.infoList)
            {
                createSettingRefTable[_ref.id] = _ref;
            }
        }
    }
    #endregion
}
