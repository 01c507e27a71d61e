/*
 * Loads a series of configuration tables from files in the Config folder of the persistent data
 * path and answers lookups against them by id, star count, task type, days or score. Each Init
 * method clears its containers, increments pendings, and asks AssetMng to load a typed table. The
 * callback decrements pendings whatever the result, and only on success copies each row into an
 * FDictionary keyed by one of its fields, or into a list. Lookups return null (0 for counts and
 * NPC ids) when a key is missing, and most of them log an error first. Rows sharing a key
 * overwrite earlier rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// 配置管理类。
/// </summary>
public partial class ConfigMng {
	
	/// <summary>
	/// 获取附魂配置。
	/// </summary>
	/// <returns>The soul link ref.</returns>
	/// <param name="_id">Identifier.</param>
	public SoulLinkRef GetSoulLinkRef( int _id ) {
		// A missing id gives null without logging, unlike most lookups below.
		if ( soulLinkRefTable.ContainsKey( _id ) ) {
			return soulLinkRefTable[ _id ] as SoulLinkRef;
		}
		
		return null;
	}
	
	/// <summary>
	/// 获取附魂配置表。
	/// </summary>
	public FDictionary GetSoulLinkRefTable() {
		// Returns the stored table object itself, so a change made through it is seen by every
		// other reader.
		return soulLinkRefTable;
	}
	
	/// <summary>
	/// 初始化星属性配置表。
	/// </summary>
	public void InitStarPropertyRefTable() {
		// pendings rises here and falls in the callback even when loading fails, so across all
		// Init methods it counts loads not yet answered. Clearing the table and list first makes a
		// repeated call replace the old contents instead of adding to them.
		pendings ++;
		starPropertyRefTable.Clear();
		starPropertyRefList.Clear();
		
		// The path is the Config/ folder under the persistent data path, then the file name, then
		// the shared extension field.
		AssetMng.instance.LoadAsset<StarPropertyRefTable>( AssetMng.GetPathWithoutExtension( "Config/", AssetPathType.PersistentDataPath ) + "starProperty" + extension,
			( StarPropertyRefTable x, EResult y ) => {
				pendings --;
				
				if ( y == EResult.SUCCESSED ) {
					for(int ii = 0; ii < x.infoList.Count; ii++) {
						// The table is keyed by starNum, so a later row with the same star count
						// replaces the earlier one there, while the list keeps both rows.
						starPropertyRefTable[x.infoList[ii].starNum] = x.infoList[ii];
						starPropertyRefList.Add(x.infoList[ii]);
					}
				}			
			}
		);
		
		// Sorts the list ascending by starNum with SortRef; the two tier searches below scan the
		// whole list, so their results do not depend on this order.
		starPropertyRefList.Sort(SortRef);
	}
	
	/// <summary>
	/// 查找星属性配置。
	/// </summary>
	/// <returns>星属性配置。</returns>
	/// <param name="_star">星数。</param>
	public StarPropertyRef GetStarPropertyRef(int _star) {
		// Logs and returns null for a star count that is not an exact key; callers wanting the
		// tier at or below a count go through GetCurStarNumLv first.
		if (starPropertyRefTable.ContainsKey (_star)) {
			return starPropertyRefTable[_star] as StarPropertyRef;
		} else {
			Debug.LogError ("starPropertyRefTable 中找不到索引为" + _star + "的配置!");
			return null;		
		}
	}
	
	/// <summary>
	/// 获取星级增加的属性。
	/// </summary>
	/// <param name="_starNum">星数。</param>
	public string GetStarAttri( int _starNum ) {
		// The count is first rounded down to a configured tier, so any count between two tiers
		// reports the bonuses of the lower one; a result of 0 means no tier is reached and the
		// method returns the empty string.
		int curStarNum = GetCurStarNumLv(_starNum);
		string strAttri = string.Empty;
		
		if (curStarNum > 0) {
			StarPropertyRef curStarPropertyRef = GetStarPropertyRef(curStarNum);
			// curStarNum comes from starPropertyRefList, which is filled in the same loop as the
			// table, so the lookup finds a row.
			for(int ii = 0;ii < curStarPropertyRef.propList.Count; ii++) {
				string key = Instance.GetAttributeTypeRef(curStarPropertyRef.propList[ii].tag).stats;
				string value = curStarPropertyRef.propList[ii].growsValue.ToString();

				// Each bonus becomes one line of the attribute's stats text, a plus sign and
				// growsValue, ending in a newline; two bonuses yield two such lines.
				strAttri = strAttri + key + "+" + value + "\n";
			}
		}
		
		return strAttri;
	}
	
	/// <summary>
	/// 通过星数获取当前的星星等级。
	/// </summary>
	/// <param name="_starNum">星数。</param>
	public int GetCurStarNumLv( int _starNum ) {
		// Stays 0 when no tier's starNum is at or below the given count.
		int starLv = 0;
		
		for (int ii = 0; ii < starPropertyRefList.Count; ii ++) {
			// Keeps the largest starNum not above _starNum, in any list order, because starLv only
			// ever grows. With tiers 3, 6 and 9, a count of 7 gives 6, a count of 9 gives 9 and a
			// count of 2 gives 0.
			if (_starNum >= starPropertyRefList[ii].starNum && starLv <= starPropertyRefList[ii].starNum) {
				starLv = starPropertyRefList[ii].starNum;
			}
		}
		
		return starLv;
	}
	
	/// <summary>
	/// 获取下一级星级的属性信息。
	/// </summary>
	/// <returns>下一级属性配置信息。</returns>
	/// <param name="_curStarNum">当前的星数。</param>
	public StarPropertyRef GetNextStartRef(int _curStarNum) {
		StarPropertyRef nextStarPropRef 	= null;
			
		// 0 marks "no candidate yet", so the first starNum above the current count is taken
		// unconditionally.
		int nextStarNum 					= 0;
			
		for (int ii = 0; ii < starPropertyRefList.Count; ii ++) {
			if (_curStarNum < starPropertyRefList[ii].starNum) {
				// Keeps the smallest starNum strictly above _curStarNum. With tiers 3, 6 and 9, a
				// current count of 6 gives 9 and a count of 4 gives 6.
				if (nextStarNum >= starPropertyRefList[ii].starNum || nextStarNum == 0) {
					nextStarNum = starPropertyRefList[ii].starNum;
				}
			}
		}
		
		// When no tier lies above the current count, nextStarNum stays 0 and the method returns
		// null, which is the case at the top tier.
		if (nextStarNum > 0 && _curStarNum != nextStarNum) {
			nextStarPropRef = GetStarPropertyRef(nextStarNum);
		}
			
		return nextStarPropRef;
	}

	protected int SortRef(StarPropertyRef _ref1, StarPropertyRef _ref2) {
		// Negative, zero or positive as _ref1 has fewer, equal or more stars, giving ascending
		// order.
		return _ref1.starNum - _ref2.starNum;
	}

	/// <summary>
	/// 初始化任务配置表。
	/// </summary>
	public void InitTaskConfigTable() {
		// Four containers are rebuilt from one file: the tasks by id, the kill-monster steps, the
		// first steps grouped by NPC, and one first step per task type.
		pendings ++;
		taskConfigTable.Clear();
		dailyTaskRefList.Clear();
		startTaskDic.Clear();
		startTaskDicByType.Clear();
		
		AssetMng.instance.LoadAsset<TaskConfigRefTable>( AssetMng.GetPathWithoutExtension( "Config/", AssetPathType.PersistentDataPath ) + "TaskConfig" + extension,
			( TaskConfigRefTable x, EResult y ) => {
				pendings --;
				if (y == EResult.SUCCESSED) {
					for(int ii = 0; ii < x.infoList.Count; ii++) {
						// InitData runs before stepList and GetTaskStepRef are read below.
						x.infoList[ii].InitData();
						taskConfigTable[x.infoList[ii].task] = x.infoList[ii];
						for (int jj = 0; jj < x.infoList[ii].stepList.Count; jj ++) {
							//存放日常任务表
							if (x.infoList[ii].stepList[jj].sort == TaskType.KillMonster) {
								// Every step whose sort is KillMonster is indexed by its own task
								// id, whichever task row holds it.
								dailyTaskRefList[x.infoList[ii].stepList[jj].task] = x.infoList[ii].stepList[jj];
							}
						}
							
						// Step 1 is taken as the step that starts a task; a task without it is
						// left out of both start-task containers.
						TaskStepRef ts = x.infoList[ii].GetTaskStepRef(1);
						if (ts != null) {
							int npcId = ts.takeFromNpc.npcID;
							TaskType taskType = ts.sort;
			
							//按npc缓存可接任务列表
							if (!startTaskDic.ContainsKey(npcId)) {
								// Each NPC gets one list, created the first time a task starting
								// at that NPC is met; later tasks append to it in file order.
								startTaskDic[npcId] = new List<TaskStepRef>();
							}
								
							List<TaskStepRef> tsrList = startTaskDic[npcId] as List<TaskStepRef>;
			
							if (!startTaskDicByType.ContainsKey(npcId)) {
								startTaskDicByType[taskType] = new List<TaskStepRef>();
							}
							
							// This overwrites whatever the type key held, so after loading each
							// task type maps to the first step of the last task of that type in
							// file order.
							startTaskDicByType[taskType] = ts;
								
							tsrList.Add(ts);
						}
					}
				}
			}
		);
	}
	
	/// <summary>
	/// 获取对应ID的任务配置表信息。
	/// </summary>
	/// <returns>任务配置表。</returns>
	/// <param name="_task">任务ID。</param>
	public TaskConfigRef GetTaskConfigRef(int _task) {
		// Logs and returns null for an unknown task id.
		if (!taskConfigTable.ContainsKey (_task)) {
			Debug.LogError ("taskConfigTable 中找不到索引为" + _task + "的配置!");
			return null;			
		} 
		
		return taskConfigTable[_task] as TaskConfigRef;
	}
	
	/// <summary>
	/// 获取对应任务和步骤ID的任务配置信息。
	/// </summary>
	/// <returns>步骤配置信息。</returns>
	/// <param name="_task">任务ID。</param>
	/// <param name="_step">步骤ID。</param>
	public TaskStepRef GetTaskStepRef(int _task, int _step) {
		if (!taskConfigTable.ContainsKey (_task)) {
			Debug.LogError ("taskConfigTable 中找不到索引为" + _task + "的配置!");
			return null;			
		} 

		TaskConfigRef taskConfigRef = taskConfigTable[_task] as TaskConfigRef;
		
		// The as-cast gives null when the stored entry is not a TaskConfigRef, so this guards the
		// call below.
		if ( taskConfigRef == null ) {
			return null;
		}
		
		// Step resolution is left to the task's own GetTaskStepRef.
		return taskConfigRef.GetTaskStepRef( _step );
	}
	
	/// <summary>
	/// 获取一个NPC上的可接任务列表。
	/// </summary>
	/// <returns>任务列表。</returns>
	/// <param name="_npcID">NPCID。</param>
	public List<TaskStepRef> GetStartTaskListFromNPC(int _npcID) {
		if (!startTaskDic.ContainsKey(_npcID)) {
			return null;				
		}
		
		// Returns the cached list itself, not a copy, so adding to or removing from it changes
		// what later callers get for this NPC.
		return startTaskDic[_npcID] as List<TaskStepRef>;
	}
	
	/// <summary>
	/// 根据任务类型获得接取NPCID
	/// </summary>
	public int TaskNpcID(TaskType _type) {
		TaskStepRef stepRef = null;
		if (!startTaskDicByType.ContainsKey (_type)) {
			return 0;
		}
		stepRef = startTaskDicByType [_type] as TaskStepRef;
		// 0 means either no task starts with this type or the stored value is not a TaskStepRef.
		return stepRef != null ? stepRef.takeFromNpc.npcID : 0;
	}
	
	/// <summary>
	/// 获取日常任务列表。
	/// </summary>
	/// <returns>日常任务列表。</returns>
	public FDictionary GetDailyTaskRefList() {
		// Returns the live kill-monster step table filled by InitTaskConfigTable.
		return dailyTaskRefList;
	}
	
	/// <summary>
	/// 初始化陷阶表。
	/// </summary>
	public void InitTrapRefTable() {
		pendings ++;
		trapRefTable.Clear();
		
		AssetMng.instance.LoadAsset<TrapRefTable>( AssetMng.GetPathWithoutExtension( "Config/", AssetPathType.PersistentDataPath ) + "TrapConfig" + extension,
			( TrapRefTable x, EResult y ) => {
				pendings --;
				
				if ( y == EResult.SUCCESSED ) {
					for(int ii = 0; ii < x.infoList.Count; ii++) {
						// Trap rows are keyed by trapId.
						trapRefTable[x.infoList[ii].trapId] = x.infoList[ii];
					}
				}
			}
		);
	}
	
	/// <summary>
	/// 获取陷阶信息。
	/// </summary>
	/// <returns>陷阶信息。</returns>
	/// <param name="_id">陷阶ID。</param>
	public TrapRef GetTrapRef(int _id) {
		if (!trapRefTable.ContainsKey (_id)) {
			Debug.LogError ("trapRefTable 中找不到索引为" + _id + "的配置!");
			return null;			
		} 
		
		return trapRefTable[_id] as TrapRef;
	}
	
	/// <summary>
	/// 初始化称号表。
	/// </summary>
	public void InitTitleRefTable() {
		pendings ++;
		titleRefTable.Clear();
		
		AssetMng.instance.LoadAsset<TitlesRefTable>( AssetMng.GetPathWithoutExtension( "Config/", AssetPathType.PersistentDataPath ) + "titles" + extension,
			( TitlesRefTable x, EResult y ) => {
				pendings --;
				
				if ( y == EResult.SUCCESSED ) {
					for(int ii = 0; ii < x.infoList.Count; ii++) {
						// Title rows are keyed by id.
						titleRefTable[x.infoList[ii].id] = x.infoList[ii];
					}
				}
			}
		);
	}
	
	/// <summary>
	/// 获取对应ID的称号配置信息。
	/// </summary>
	/// <returns>称号配置表。</returns>
	/// <param name="_id">称号ID</param>
	public TitlesRef GetTitlesRef(int _id) {
		if (!titleRefTable.ContainsKey (_id)) {
			Debug.LogError ("titleRefTable 中找不到索引为" + _id + "的配置!");
			return null;			
		} 
		
		// Null after an error log when the id is unknown.
		return titleRefTable[_id] as TitlesRef;
	}
	
	/// <summary>
	/// 获得称号表列表
	/// </summary>
	public List<TitlesRef> TitlesList() {
		List<TitlesRef> titlesList = new List<TitlesRef>();
		
		// A new list is built on every call, in the table's enumeration order; an entry that is
		// not a TitlesRef becomes null in it.
		foreach (var titles in titleRefTable.Values) {
			titlesList.Add(titles as TitlesRef);
		}
	    
		return titlesList;
	}

	/// <summary>
	/// 初始化帮会技能经验表。
	/// </summary>
	public void InitGuildTecExpRefTable() {
		pendings ++;
		guildTecExpRefTable.Clear();
		
		AssetMng.instance.LoadAsset<TechnologyExpRefTable>( AssetMng.GetPathWithoutExtension( "Config/", AssetPathType.PersistentDataPath ) + "technologyExp" + extension,
			( TechnologyExpRefTable x, EResult y ) => {
				pendings --;
				
				if ( y == EResult.SUCCESSED ) {
					for(int ii = 0; ii < x.infoList.Count; ii++) {
						// InitData runs on each row before it is stored, so GetMasteryStepRef
						// later works on prepared data.
						x.infoList[ii].InitData();
						guildTecExpRefTable[ x.infoList[ ii ].technologyId ] = x.infoList[ ii ];
					}
				}
			}
		);
	}
	
	/// <summary>
	/// 获取帮会技能经验。
	/// </summary>
	/// <returns>技能升级奖励信息。</returns>
	/// <param name="_id">帮会技能ID。</param>
	/// <param name="_lev">等级。</param>
	public TechnologyStepRef GetTechnologyExpRef( int _id, int _lev ) {
		if ( !guildTecExpRefTable.ContainsKey( _id ) ) {
			Debug.LogError( "没有找到配置为" + _id + "的配置！" );
			return null;
		}
		
		TechnologyExpRef technologyExpRef = guildTecExpRefTable [_id] as TechnologyExpRef;
		
		if (technologyExpRef != null) {
			// The level is resolved inside the technology row, so an id that exists can still give
			// null for an unconfigured level.
			return technologyExpRef.GetMasteryStepRef( _lev );
		}
		
		return null;
	}
	
	/// <summary>
	/// 初始化帮会技能配置表。
	/// </summary>
	public void InitGuildTecRefTable() {
		pendings ++;
		guildTecRefTable.Clear();
		
		AssetMng.instance.LoadAsset<TechnologyRefTable>( AssetMng.GetPathWithoutExtension( "Config/", AssetPathType.PersistentDataPath ) + "technology" + extension,
			( TechnologyRefTable x, EResult y ) => {
				pendings --;
				
				if ( y == EResult.SUCCESSED ) {
					for(int ii = 0; ii < x.infoList.Count; ii++) {
						guildTecRefTable[x.infoList[ii].id] = x.infoList[ii];
					}
				}
			}
		);
	}
	
	/// <summary>
	/// 获取帮会技能配置表。
	/// </summary>
	/// <param name="_id">Identifier.</param>
	public TechnologyRef GetTechnologyRef(int _id) {
		if ( guildTecRefTable.ContainsKey( _id ) ) {
			// An unknown id gives null without logging.
			TechnologyRef report = guildTecRefTable[ _id ] as TechnologyRef;
			return report;
		}
		
		return null;
	}
	
	/// <summary>
	/// 获取帮会技能配置表。
	/// </summary>
	public FDictionary GetTechnologyRefTable() {
		return guildTecRefTable;
	}
	
	/// <summary>
	/// 初始化提示表。
	/// </summary>
	public void InitTipsRefTable() {
		pendings ++;
		tipsRefTable.Clear();
		
		AssetMng.instance.LoadAsset<TipsRefTable>( AssetMng.GetPathWithoutExtension( "Config/", AssetPathType.PersistentDataPath ) + "tips" + extension,
			( TipsRefTable x, EResult y ) => {
				pendings --;
				
				if ( y == EResult.SUCCESSED ) {
					for(int ii = 0; ii < x.infoList.Count; ii++) {
						// Tips are appended, not keyed, so file order and duplicate rows are kept;
						// index 0 is the first row of the file.
						tipsRefTable.Add( x.infoList[ii] );
					}
				}
			}
		);
	}
	
	/// <summary>
	/// 获取创建时的提示。
	/// </summary>
	/// <returns>创建时的提示。</returns>
	public string GetOnCreateTip() {
		if (tipsRefTable == null || tipsRefTable.Count == 0) {
			return null;
		}
		
		// The creation tip is always the first row.
		return tipsRefTable [0].tips;
	}
	
	/// <summary>
	/// 获取提示表中的随机一条提示。
	/// </summary>
	/// <returns>提示。</returns>
	public string GetRandomTipsRef() {
		if (tipsRefTable == null || tipsRefTable.Count == 0) {
			return null;
		}
		System.Random rd = new System.Random();
		
		// maxCount is the last valid index, and Random.Next excludes its upper bound, hence the
		// +1. With 5 tips the index is drawn from 1 to 4.
		int maxCount = tipsRefTable.Count - 1;
		int index = 0;
		
		// Index 0 is never drawn here, leaving the first tip to GetOnCreateTip. With only one or
		// two tips, maxCount is at most 1 and the first tip is returned.
		if (maxCount > 1) {
			index = rd.Next(1, maxCount + 1);
		}
		
		return tipsRefTable [index].tips;
	}
	
	/// <summary>
	/// 初始化试练组表。
	/// </summary>
	public void InitTrialsGroupRefTable() {
		pendings ++;
		trialsGroupRefTable.Clear();
		
		AssetMng.instance.LoadAsset<TrialsRefTable>( AssetMng.GetPathWithoutExtension( "Config/", AssetPathType.PersistentDataPath ) + "trialsConfig" + extension,
			( TrialsRefTable x, EResult y ) => {
				pendings --;
				
				if ( y == EResult.SUCCESSED ) {
					for(int ii = 0; ii < x.infoList.Count; ii++) {
						// Trial groups are keyed by trialId.
						trialsGroupRefTable[x.infoList[ii].trialId] = x.infoList[ii];
					}
				}
			}
		);
	}
	
	/// <summary>
	/// 获取试练组配置表。
	/// </summary>
	/// <returns>试练组配置。</returns>
	/// <param name="_id">试练组ID。</param>
	public TrialsRef GetTrialsGroupRef(int _id) {
		if (!trialsGroupRefTable.ContainsKey (_id)) {
			Debug.LogError ("trialsGroupRefTable 中找不到索引为" + _id + "的配置!");
			return null;			
		} 
		
		return trialsGroupRefTable[_id] as TrialsRef;
	}
	
	/// <summary>
	/// 获取试练组配置。
	/// </summary>
	/// <returns>试练组配置表。</returns>
	public FDictionary GetTrialsGroupRefTable() {
		return trialsGroupRefTable;
	}
	
	/// <summary>
	/// 获取试练组总数。
	/// </summary>
	/// <returns>试练组总数。</returns>
	public int GetTrialsGroupRefTableLength() {
		return trialsGroupRefTable.Count;
	}
	
	/// <summary>
	/// 初始化试练难度配置表。
	/// </summary>
	public void InitTrialsDiffRefTable() {
		pendings ++;
		trialsDiffRefTable.Clear();
		
		AssetMng.instance.LoadAsset<TrialsDiffRefTable>( AssetMng.GetPathWithoutExtension( "Config/", AssetPathType.PersistentDataPath ) + "trialsDiff" + extension,
			( TrialsDiffRefTable x, EResult y ) => {
				pendings --;
				
				if ( y == EResult.SUCCESSED ) {
					for(int ii = 0; ii < x.infoList.Count; ii++) {
						// Difficulty rows also use trialId as key, so a group id from trialsConfig
						// finds its difficulties here.
						x.infoList[ii].InitData();
						trialsDiffRefTable[x.infoList[ii].trialId] = x.infoList[ii];
					}
				}
			}
		);
	}
	
	/// <summary>
	/// 获取试练组配置信息。
	/// </summary>
	/// <returns>试练组配置信息。</returns>
	/// <param name="_trialsID">试练组ID。</param>
	public TrialsDiffRef GetTrialsConfigRef( int _trialsID ) {
		if (!trialsDiffRefTable.ContainsKey (_trialsID)) {
			Debug.LogError ("trialsDiffRefTable 中找不到索引为" + _trialsID + "的配置!");
			return null;			
		} 
		
		return trialsDiffRefTable[_trialsID] as TrialsDiffRef;
	}
	
	/// <summary>
	/// 获取难度配置信息。
	/// </summary>
	/// <returns>难度配置信息。</returns>
	/// <param name="_trialsID">试练难度ID。</param>
	/// <param name="_diffID">难度ID。</param>
	public TrialsDiffStepRef GetTrialsDiffRef(int _trialsID, int _diffID) {
		if (!trialsDiffRefTable.ContainsKey (_trialsID)) {
			Debug.LogError ("trialsDiffRefTable 中找不到索引为" + _trialsID + "的配置!");
			return null;			
		} 

		TrialsDiffRef diffTrialsRef = trialsDiffRefTable[_trialsID] as TrialsDiffRef;
		
		if ( diffTrialsRef == null ) {
			return null;
		}
		
		// The difficulty id is resolved by the trial's own GetTrialsDiffStepRef.
		return diffTrialsRef.GetTrialsDiffStepRef( _diffID );
	}
	
	/// <summary>
	/// 获取试练难度总数。
	/// </summary>
	/// <returns>试练难度数量。</returns>
	/// <param name="_id">试练ID。</param>
	public int GetTrialsDiffCount( int _id ) {
		if (!trialsDiffRefTable.ContainsKey (_id)) {
			Debug.LogError ("trialsDiffRefTable 中找不到索引为" + _id + "的配置!");
			return 0;			
		} 
		
		TrialsDiffRef diffTrialsRef = trialsDiffRefTable[_id] as TrialsDiffRef;
		
		if ( diffTrialsRef != null ) {
			// The difficulty count is the length of the trial's stepList; a missing trial or a
			// wrongly typed entry gives 0.
			return diffTrialsRef.stepList.Count;
		}
		
		return 0;
	}
	
	/// <summary>
	/// 初始化目标大类配置表。
	/// </summary>
	public void InitTargetMainRefTable() {
		pendings ++;
		targetMainRefTable.Clear();
		
		AssetMng.instance.LoadAsset<TargetMainRefTable>( AssetMng.GetPathWithoutExtension( "Config/", AssetPathType.PersistentDataPath ) + "targetreward" + extension,
			( TargetMainRefTable x, EResult y ) => {
				pendings --;
				
				if ( y == EResult.SUCCESSED ) {
					for(int ii = 0; ii < x.infoList.Count; ii++) {
						// Target main rows are keyed by id.
						targetMainRefTable[x.infoList[ii].id] = x.infoList[ii];
					}
				}
			}
		);
	}
	
	/// <summary>
	/// 获取目标类型的大类配置信息。
	/// </summary>
	/// <returns>目标大类配置信息。</returns>
	/// <param name="_id">大类ID。</param>
	public TargetMainRef GetTargetMainRef( int _id ) {
		if (!targetMainRefTable.ContainsKey( _id )) {
			Debug.LogError ("targetMainRefTable 中找不到索引为" + _id + "的配置!");
			return null;			
		} 
		
		return targetMainRefTable[ _id ] as TargetMainRef;
	}
	
	/// <summary>
	/// 获取大类配置表信息。
	/// </summary>
	/// <returns>大类配置表。</returns>
	public FDictionary GetTargetMainRefTable() {
		return targetMainRefTable;
	}
	
	/// <summary>
	/// 获取大类总数。
	/// </summary>
	/// <returns>大类总数。</returns>
	public int GetTargetMainRefTableLength() {
		return targetMainRefTable.Count;
	}
	
	/// <summary>
	/// 初始化目标配置表。
	/// </summary>
	public void InitTargetConfigRefTable() {
		pendings ++;
		targetConfigRefTable.Clear();
		
		AssetMng.instance.LoadAsset<TargetConfigRefTable>( AssetMng.GetPathWithoutExtension( "Config/", AssetPathType.PersistentDataPath ) + "targetconfig" + extension,
			( TargetConfigRefTable x, EResult y ) => {
				pendings --;
				
				if ( y == EResult.SUCCESSED ) {
					for(int ii = 0; ii < x.infoList.Count; ii++) {
						x.infoList[ii].InitData();
						// Target rows are keyed by days after InitData has prepared their steps.
						targetConfigRefTable[x.infoList[ii].days] = x.infoList[ii];
					}
				}
				
			}
		);
	}
	
	/// <summary>
	/// 获取目标的配置信息。
	/// </summary>
	/// <returns>目标配置。</returns>
	/// <param name="_days">目标天数。</param>
	public TargetConfigRef GetTargetConfigRef(int _days) {
		if (!targetConfigRefTable.ContainsKey( _days ) ) {
			Debug.LogError ("targetConfigRefTable 中找不到索引为" + _days + "的配置!");
			return null;			
		} 
		
		return targetConfigRefTable[_days] as TargetConfigRef;
	}
	
	/// <summary>
	/// 获取分类别类别的配置信息。
	/// </summary>
	/// <returns>分类别配置。</returns>
	/// <param name="_days">天数ID。</param>
	/// <param name="_order">索引。</param>
	public TargetStepRef GetTargetStepRef(int _days, int _order) {
		if (!targetConfigRefTable.ContainsKey (_days)) {
			Debug.LogError ("targetConfigRefTable 中找不到索引为" + _days + "的配置!");
			return null;			
		} 
		
		TargetConfigRef targetConfigRef = targetConfigRefTable[ _days ] as TargetConfigRef;
		
		if ( targetConfigRef == null ) {
			return null;
		}
		
		// The order index is resolved by the row's own GetTargetStepRef.
		return targetConfigRef.GetTargetStepRef( _order );
	}
	
	/// <summary>
	/// 初始化限时活动配置表。
	/// </summary>
	public void InitTimeLimitSwitchRefTable() {
		pendings ++;
		timeLimitSwitchRefTable.Clear();
		
		AssetMng.instance.LoadAsset<TimeLimitSwitchRefTable>( AssetMng.GetPathWithoutExtension( "Config/", AssetPathType.PersistentDataPath ) + "timelimit" + extension,
			( TimeLimitSwitchRefTable x, EResult y ) => {
				pendings --;
				
				if ( y == EResult.SUCCESSED ) {
					for(int ii = 0; ii < x.infoList.Count; ii++) {
						x.infoList[ii].InitData();
						// Time-limited activity rows are keyed by their sort field after InitData.
						timeLimitSwitchRefTable[x.infoList[ii].sort] = x.infoList[ii];
					}
				}
			}
		);
	}
	
	/// <summary>
	/// 获取活动大类的配置信息。
	/// </summary>
	/// <returns>活动大类配置信息。</returns>
	/// <param name="_sort">大类别ID。</param>
	public TimeLimitSwitchRef GetTimeLimitSwitchRef(int _sort) {
		if (!timeLimitSwitchRefTable.ContainsKey (_sort)) {
			Debug.LogError ("timeLimitSwitchRefTable 中找不到索引为" + _sort + "的配置!");
			return null;			
		} 
		
		return timeLimitSwitchRefTable[_sort] as TimeLimitSwitchRef;
	}
	
	/// <summary>
	/// 获取活动小类的配置信息。
	/// </summary>
	/// <returns>活动小类的配置信息。</returns>
	/// <param name="_sort">大类别ID。</param>
	/// <param name="_type">小类别配置ID。</param>
	public TimeLimitSwitchStepRef GetTimeLimitSwitchStepRef(int _sort, int _type) {
		if (!timeLimitSwitchRefTable.ContainsKey (_sort)) {
			Debug.LogError ("timeLimitSwitchRefTable 中找不到索引为" + _sort + "的配置!");
			return null;			
		} 
		
		TimeLimitSwitchRef timeLimitSwitchRef = timeLimitSwitchRefTable[ _sort ] as TimeLimitSwitchRef;
		
		if ( timeLimitSwitchRef == null ) {
			return null;
		}
		
		// The subtype is looked up inside the sort's row, so null can come from either level.
		return timeLimitSwitchRef.GetTimeLimitSwitchStepRef( _type );
	}
	
	/// <summary>
	/// 初始化文本替换表。
	/// </summary>
	public void InitTextReplaceConfigRefTable() {
		pendings ++;
		textReplaceConfigRefTable.Clear();
		
		AssetMng.instance.LoadAsset<TextReplaceConfigRefTable>( AssetMng.GetPathWithoutExtension( "Config/", AssetPathType.PersistentDataPath ) + "textReplace" + extension,
			( TextReplaceConfigRefTable x, EResult y ) => {
				pendings --;
				
				if ( y == EResult.SUCCESSED ) {
					for(int ii = 0; ii < x.infoList.Count; ii++) {
						// Text replacement rows are keyed by id.
						textReplaceConfigRefTable[x.infoList[ii].id] = x.infoList[ii];
					}
				}
			}
		);
	}
	
	/// <summary>
	/// 获取文本替换信息。
	/// </summary>
	/// <returns>文本替换信息。</returns>
	/// <param name="_id">文本替换ID。</param>
	public TextReplaceConfigRef GetTextReplaceConfigRef(int _id) {
		if (!textReplaceConfigRefTable.ContainsKey (_id)) {
			Debug.LogError ("textReplaceConfigRefTable 中找不到索引为" + _id + "的配置!");
			return null;			
		} 
		
		return textReplaceConfigRefTable[_id] as TextReplaceConfigRef;
	}
	
	/// <summary>
	/// 初始化探宝配置表。
	/// </summary>
	public void InitTreasuresActiveRefTable() {
		pendings ++;
		treasuresActiveRefTable.Clear();
		
		AssetMng.instance.LoadAsset<TreasuresActiveRefTable>( AssetMng.GetPathWithoutExtension( "Config/", AssetPathType.PersistentDataPath ) + "TreasuresActive" + extension,
			( TreasuresActiveRefTable x, EResult y ) => {
				pendings --;
				
				if ( y == EResult.SUCCESSED ) {
					for(int ii = 0; ii < x.infoList.Count; ii++) {
						// Treasure hunt rows are keyed by id.
						treasuresActiveRefTable[x.infoList[ii].id] = x.infoList[ii];
					}
				}
			}
		);
	}
	
	/// <summary>
	/// 获取探宝表信息。
	/// </summary>
	/// <returns>探宝表信息。</returns>
	/// <param name="_id">探宝ID。</param>
	public TreasuresActiveRef GetTreasuresActiveRef(int _id) {
		if (!treasuresActiveRefTable.ContainsKey (_id)) {
			Debug.LogError ("treasuresActiveRefTable 中找不到索引为" + _id + "的配置!");
			return null;			
		} 
		
		return treasuresActiveRefTable[_id] as TreasuresActiveRef;
	}
	
	/// <summary>
	/// 初始化天梯表。
	/// </summary>
	public void InitToppkRefTable() {
		pendings ++;
		toppkRefTable.Clear();
		
		AssetMng.instance.LoadAsset<TopsscoreRefTable>( AssetMng.GetPathWithoutExtension( "Config/", AssetPathType.PersistentDataPath ) + "top_sscore" + extension,
			( TopsscoreRefTable x, EResult y ) => {
				pendings --;
				
				if ( y == EResult.SUCCESSED ) {
					for(int ii = 0; ii < x.infoList.Count; ii++) {
						// Ladder rows are keyed by their sscore value, so lookups need an exact
						// score that appears in the file.
						toppkRefTable[x.infoList[ii].sscore] = x.infoList[ii];
					}
				}
			}
		);
	}
	
	/// <summary>
	/// 获取积分对应段位的奖励信息。
	/// </summary>
	/// <returns>段位奖励信息。</returns>
	/// <param name="_score">积分。</param>
	public TopsscoreRef GetToppkRef(int _score) {
		// Only an exact score key matches; a score between two configured values logs an error and
		// returns null.
		if (!toppkRefTable.ContainsKey (_score)) {
			GameSys.LogError ("toppkRankRewardRefTable 中找不到索引为" + _score + "的配置!");
			return null;			
		}  
		
		return toppkRefTable[_score] as TopsscoreRef;
	}
	
	/// <summary>
	/// 判断当前是否满级。
	/// </summary>
	/// <returns><c>true</c> 满级; 否则,<c>false</c>.</returns>
	/// <param name="_score">Score.</param>
	public bool IsToppkMaxLev( int _score ) {
		// The next rank is taken to be the score plus 10, so any score without a row 10 points
		// above counts as the maximum. With rows at 0, 10 and 20, scores of 20 and 15 both give
		// true and 10 gives false.
		return !toppkRefTable.ContainsKey ( _score + 10 );
	}
	
	/// <summary>
	/// 获取天梯表。
	/// </summary>
	/// <returns>天梯表。</returns>
	public FDictionary GetToppkRefTable() {
		// Returns the live ladder table keyed by score.
		return toppkRefTable;
	}
}
