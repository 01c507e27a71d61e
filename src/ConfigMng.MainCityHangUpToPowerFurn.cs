/*
 * Loads server-supplied configuration tables from the persistent-data Config folder into keyed
 * dictionaries and answers lookups from them. Each Init method adds one to pendings, empties its
 * dictionary, then requests the asset. The load callback subtracts one from pendings whatever the
 * result. Only on success does it store every row under its key field, so a later row with the
 * same key replaces an earlier one, and a failed load leaves the dictionary empty. Lookups only
 * find rows once the matching callback has run. Most getters log an error and return null for an
 * unknown key; the pet, skill book, collect and para getters return null without logging.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


using LitJson;


/// <summary>
/// 配置管理器，用来读取及管理服务器提供的配置文件
/// </summary>
public partial class ConfigMng
{


	/// <summary>
	/// Rows are keyed by their item field rather than an id, so GetMainCityHangUpRef must be given
	/// an item id.
	/// </summary>
	public void InitMainCityHangUpRefTable()
	{
		// Raised before the request so the count already covers this load if the callback were to
		// run synchronously inside LoadAsset; incrementing afterwards would briefly leave the
		// count too low.
		pendings += 1;
		// Cleared before loading, so calling this again discards the old rows, and until the
		// callback runs every lookup on this table misses.
		mainCityHangUpRefTable.Clear();

		AssetMng.instance.LoadAsset<MainCityHangUpRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "lightBathConfig" + extension, (_asset, _result) => {
			// Decremented on failure as well, so a missing or unreadable file does not leave the
			// counter raised.
			pendings -= 1;
			if(_result == EResult.Success){
				for(int i = 0; i < _asset.infoList.Count; i++){
					// Indexer assignment rather than Add, so duplicate item values do not throw;
					// the last row with a given item wins.
					mainCityHangUpRefTable[_asset.infoList[i].item] = _asset.infoList[i];
				}
			}	
			else{
			}
		}, false);
	}


	public MainCityHangUpRef GetMainCityHangUpRef(int _itemId)
	{
		// Checking first turns a missing key into a logged error plus null, so callers must be
		// ready for null.
		if(!mainCityHangUpRefTable.ContainsKey(_itemId)){
			Debug.LogError("mainCityHangUpRefTable 中找不到索引为" + _itemId + "的配置!");
			return null;
		}
		// The as cast yields null instead of throwing if the stored value is of another type.
		return mainCityHangUpRefTable[_itemId] as MainCityHangUpRef;
	}


	public void InitNPCRefTable()
	{
		pendings += 1;
		npcRefTable.Clear();

		AssetMng.instance.LoadAsset<SceneNPCRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "SceneNPCConfig" + extension, (_asset, _result) => {
			pendings -= 1;
			if(_result == EResult.Success){
				for(int i = 0; i < _asset.infoList.Count; i++){
					npcRefTable[_asset.infoList[i].id] = _asset.infoList[i];
				}
			}	
			else{
			}
		}, false);
	}
	
	
	public SceneNPCRef GetNPCRef(int _id)
	{
		if(!npcRefTable.ContainsKey(_id)){
			Debug.LogError("npcRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		return npcRefTable[_id] as SceneNPCRef;
	}

	/// <summary>
	/// Returns the table field itself; it holds nothing until InitNPCRefTable's load has succeeded.
	/// </summary>
	public FDictionary GetNpcRefTable()
	{
		return npcRefTable;
	}

	public void InitNPCTypeRefTable()
	{
		pendings += 1;
		npcTypeRefTable.Clear();

		AssetMng.instance.LoadAsset<NPCTypeRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "NpcType" + extension, (_asset, _result) => {
			pendings -= 1;
			if(_result == EResult.Success){
				for(int i = 0; i < _asset.infoList.Count; i++){
					npcTypeRefTable[_asset.infoList[i].id] = _asset.infoList[i];
				}
			}	
			else{
			}
		}, false);
	}

	public NPCTypeRef GetNPCTypeRef(int _id)
	{
		if(!npcTypeRefTable.ContainsKey(_id)){
			Debug.LogError("npcTypeRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		return npcTypeRefTable[_id] as NPCTypeRef;
	}
	
	public void InitNPCActionRefTable()
	{
		pendings += 1;
		npcActionRefTable.Clear();

		AssetMng.instance.LoadAsset<NPCActionRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "NPCActionConfig" + extension, (_asset, _result) => {
			pendings -= 1;
			if(_result == EResult.Success){
				for(int i = 0; i < _asset.infoList.Count; i++){
					// Keyed by actionId, so GetNPCActionRef expects an action id, not a row id.
					npcActionRefTable[_asset.infoList[i].actionId] = _asset.infoList[i];
				}
			}	
			else{
			}
		}, false);
	}
	
	public NPCActionRef GetNPCActionRef(int _id)
	{
		if(!npcActionRefTable.ContainsKey(_id)){
			Debug.LogError("npcActionRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		return npcActionRefTable[_id] as NPCActionRef;
	}
	
	public void InitNPCAIRefTable()
	{
		pendings += 1;
		npcAIRefTable.Clear();

		AssetMng.instance.LoadAsset<NPCAIRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "NPCAIConfig" + extension, (_asset, _result) => {
			pendings -= 1;
			if(_result == EResult.Success){
				for(int i = 0; i < _asset.infoList.Count; i++){
					npcAIRefTable[_asset.infoList[i].id] = _asset.infoList[i];
				}
			}	
			else{
			}
		}, false);
	}
	
	
	public NPCAIRef GetNPCAIRef(int _id)
	{
		if(!npcAIRefTable.ContainsKey(_id)){
			Debug.LogError("npcAIRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		return npcAIRefTable[_id] as NPCAIRef;
	}
	
	/// <summary>
	/// Linear scan comparing each row's npcId with _type, unlike GetNPCAIRef, which uses the table
	/// key. If several rows share an npcId, which one is returned depends on the table's
	/// enumeration order.
	/// </summary>
	public NPCAIRef GetNPCAIRefByType(int _type)
	{
		foreach(NPCAIRef npc in npcAIRefTable.Values){
			if(npc.npcId == _type){
				return npc;
			}
		}
			// Reached only when no row matched, which includes the case of an empty or not yet
			// loaded table.
			Debug.LogError("npcAIRefTable 中找不到索引为" + _type + "的配置!");
			return null;
	}

	//NewGuide
	public void InitNewguideRefTable()
	{
		// Guide rows from the newbeeguild asset are keyed by id; GetTaskGuideType reads them
		// through NewGuideList.
		pendings += 1;
		newguideRefTable.Clear();

		AssetMng.instance.LoadAsset<NewGuideRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "newbeeguild" + extension, (_asset, _result) => {
			pendings -= 1;
			if(_result == EResult.Success){
				for(int i = 0; i < _asset.infoList.Count; i++){
					newguideRefTable[_asset.infoList[i].id] = _asset.infoList[i];
				}
			}
			
			else{
			}
		}, false);
	}

	public NewGuideRef GetNewGuideRef(int _id)
	{
		if(!newguideRefTable.ContainsKey(_id)){
			Debug.LogError("newguideRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		return newguideRefTable[_id] as NewGuideRef;
	}

	/// <summary>
	/// Builds a fresh list on every call, so sorting it, as GetTaskGuideType does, leaves the table
	/// untouched; any value that is not a NewGuideRef becomes a null entry.
	/// </summary>
	public List<NewGuideRef> NewGuideList()
	{
		List<NewGuideRef> _list = new List<NewGuideRef>();
		foreach(object v in newguideRefTable.Values){
			_list.Add(v as NewGuideRef);
		}
		return _list;
	}
	
	/// <summary>
	/// The _taskStep argument is compared with each guide's taskID, and the matching guides'
	/// taskStep values are returned. Example: input 10 with guides id 3 (taskID 10, taskStep 2) and
	/// id 1 (taskID 10, taskStep 5) gives [5, 2]; with no match the list is empty.
	/// </summary>
	public List<int> GetTaskGuideType(int _taskStep)
	{
		List<int> _taskList = new List<int>();
		// Every loaded guide is examined, sorted by ascending id.
		List<NewGuideRef> _guides = NewGuideList();
		_guides.Sort((a, b) => a.id.CompareTo(b.id));
		for(int i=0; i<_guides.Count; i++){
			NewGuideRef _gReg = _guides[i];
			// Skips the null entries NewGuideList produces for values of another type.
			if(_gReg != null){
			
				if(_gReg.taskID == _taskStep){
					_taskList.Add(_gReg.taskStep);
				}
			}
		}
		return _taskList;
	}


	// NameRef
	public int NameNumb
	{
		// Number of loaded name rows; zero before the load completes or after it fails.
		get{return nameRefTable.Count;}
	}

	public void InitNameRefTable()
	{
		pendings += 1;
		nameRefTable.Clear();
		
		AssetMng.instance.LoadAsset<EnterNameRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "EnternameConfig" + extension, (_asset, _result) => {
			pendings -= 1;
			if(_result == EResult.Success){
				// Same overwrite rule as the other loaders: the last row with a given id is kept.
				foreach(EnterNameRef e in _asset.infoList){
					nameRefTable[e.id] = e;
				}
			}	
			else{
			}
		}, false);
	}

	public EnterNameRef GetNameRef(int _id)
	{
		if(!nameRefTable.ContainsKey(_id)){
			Debug.LogError("nameRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		return nameRefTable[_id] as EnterNameRef;
	}



	public void InitOnlineRewardRefTable()
	{
		pendings += 1;
		onlineRefTable.Clear();

		AssetMng.instance.LoadAsset<OnlineRewardRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "onlineReward" + extension, (_asset, _result) => {
			pendings -= 1;
			if(_result == EResult.Success){
				for(int i = 0; i < _asset.infoList.Count; i++){
					onlineRefTable[_asset.infoList[i].id] = _asset.infoList[i];
				}
			}
			
			else{
			}
		}, false);
	}
	
	public OnlineRewardRef GetOnlineRef(int _id)
	{
		if(!onlineRefTable.ContainsKey(_id)){
			Debug.LogError("onlineRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		return onlineRefTable[_id] as OnlineRewardRef;
	}
	
	/// <summary>
	/// Returns the table field itself; it is empty until the onlineReward load succeeds.
	/// </summary>
	public FDictionary GetOnlineRewardTable()
	{
		return onlineRefTable;
	}

	public void InitPlayerConfigRefTable()
	{
		pendings += 1;
		playerConfigRefTable.Clear();
		
		AssetMng.instance.LoadAsset<PlayerConfigRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "PlayerCharConfig" + extension, (_asset, _result) => {
			pendings -= 1;
			if(_result == EResult.Success){
				for(int i = 0; i < _asset.infoList.Count; i++){
					playerConfigRefTable[_asset.infoList[i].id] = _asset.infoList[i];
				}
			}
			else{
			}
		}, false);
	}
	
	public PlayerConfig GetPlayerConfig(int _id)
	{
		if(!playerConfigRefTable.ContainsKey(_id)){
			Debug.LogError("PlayerConfigRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		return playerConfigRefTable[_id] as PlayerConfig;
	}

	public void InitPlayerExpRefTable()
	{
		pendings += 1;
		playerExpRefTable.Clear();

		AssetMng.instance.LoadAsset<PlayerExpRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "playerExpConfig" + extension, (_asset, _result) => {
			pendings -= 1;
			if(_result == EResult.Success){
				for(int i = 0; i < _asset.infoList.Count; i++){
					// Keyed by level, so GetPlayerExpRef takes a level number rather than an id.
					playerExpRefTable[_asset.infoList[i].level] = _asset.infoList[i];

				}
			}
			
			else{
			}
		}, false);
	}
	
	
	public PlayerExpRef GetPlayerExpRef(int _Lv)
	{
		if(!playerExpRefTable.ContainsKey(_Lv)){
			Debug.LogError("PlayerExpRefTable 中找不到索引为" + _Lv + "的配置!");
			return null;
		}
		return playerExpRefTable[_Lv] as PlayerExpRef;
	}


	/// <summary>
	/// Counts distinct loaded levels; this equals the highest level only when levels run from 1
	/// with no gaps.
	/// </summary>
	public int GetPlayerExpRefTableCount() 
	{
		return playerExpRefTable.Count;
	}
	
	public void InitBubbleRefTable()
	{
		pendings += 1;
		bubbleRefTable.Clear();

		AssetMng.instance.LoadAsset<BubbleRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "PopoConfig" + extension, (_asset, _result) => {
			pendings -= 1;
			if(_result == EResult.Success){
				for(int i = 0; i < _asset.infoList.Count; i++){
					bubbleRefTable[_asset.infoList[i].id] = _asset.infoList[i];
				}
			}
			
			else{
			}
		}, false);
	}
	
	public BubbleRef GetBubbleRef(int _id)
	{
		if(!bubbleRefTable.ContainsKey(_id)){
			Debug.LogError("bubbleRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		return bubbleRefTable[_id] as BubbleRef;
	}
	
	public void InitPetRefTable()
	{
		pendings += 1;
		petRefTable.Clear();

		AssetMng.instance.LoadAsset<PetRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "petConfig" + extension, (_asset, _result) => {
			pendings -= 1;
			if(_result == EResult.Success){
				for(int i = 0; i < _asset.infoList.Count; i++){
					petRefTable[_asset.infoList[i].id] = _asset.infoList[i];
				}
			}
			
			else{
			}
		}, false);
	}
	
	public PetRef GetPetRef(int _id)
	{
		// No error is logged on a miss here, unlike the NPC getters, so a wrong id surfaces only
		// as null.
		if(petRefTable.ContainsKey(_id)){
			PetRef _petRef = petRefTable[_id] as PetRef;
			return _petRef;
		}
		return null;
	}
	
	/// <summary>
	/// Walks every key and compares petItemId, returning the first match or null, so its cost grows
	/// with the table size.
	/// </summary>
	public PetRef GetPetRefByItemId(int _itemId)
	{
		foreach(object p in petRefTable.Keys)
		{
			PetRef _pet = petRefTable[p] as PetRef;
			if(_pet.petItemId == _itemId)
			{
				return _pet;
			}
		}
		return null;
	}

	public FDictionary GetPetRefTabel()
	{

		return petRefTable;
	}



	public void InitPetSkillRefTable()
	{
		pendings += 1;
		petSkill.Clear();
		
		AssetMng.instance.LoadAsset<skillBookRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "skillBook" + extension, (_asset, _result) => {
			pendings -= 1;
			if(_result == EResult.Success){
				for(int i = 0; i < _asset.infoList.Count; i++){
					// Skill book rows are stored in petSkill and read back by GetPetSkillRef and
					// GetPetSkillTabel.
					petSkill[_asset.infoList[i].id] = _asset.infoList[i];
				}
			}
			else{
			}
		}, false);
	}
	
	public skillBookRef GetPetSkillRef(int id)
	{
		if(petSkill.ContainsKey(id)){
			skillBookRef _skill = petSkill[id] as skillBookRef;
			return _skill;
		}
		return null;
	}

	public FDictionary GetPetSkillTabel()
	{
		return petSkill;
	}


	public void InitPetCollectRefTable()
	{
		pendings += 1;
		petCollect.Clear();
		
		AssetMng.instance.LoadAsset<PetCollectRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "petCollect" + extension, (_asset, _result) => {
			pendings -= 1;
			if(_result == EResult.Success){
				for(int i = 0; i < _asset.infoList.Count; i++){
					// Collect rows are keyed by id in petCollect, which GetPetCollectRef and
					// GetPetCollectTabel read.
					petCollect[_asset.infoList[i].id] = _asset.infoList[i];
				}
			}
			else{
			}
		}, false);
	}
	
	public PetCollectRef GetPetCollectRef(int id)
	{
		if(petCollect.ContainsKey(id)){
			PetCollectRef _collect = petCollect[id] as PetCollectRef;
			return _collect;
		}
		return null;
	}

	public FDictionary GetPetCollectTabel()
	{
		return petCollect;
	}


	public void InitParaRefTable()
	{
		pendings += 1;
		paraRefTable.Clear();
		// Both indexes are filled from the same load, so they are emptied together to stay in
		// step.
		paraDesRefTable.Clear();

		AssetMng.instance.LoadAsset<ParaConfigRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "paraConfig" + extension, (_asset, _result) => {
			pendings -= 1;
			if(_result == EResult.Success){
				for(int i = 0; i < _asset.infoList.Count; i++){
					paraRefTable[_asset.infoList[i].id] = _asset.infoList[i];
					// Second index by the des string. When two rows share a des, only the later
					// one can be reached here, though both remain reachable by id.
					paraDesRefTable[_asset.infoList[i].des] = _asset.infoList[i];
				}
			}
			
			else{
			}
		}, false);
	}


	public ParaConfigRef GetParaRef(int _id)
	{
		if(paraRefTable.ContainsKey(_id)){
			ParaConfigRef _paraRef = paraRefTable[_id] as ParaConfigRef;
			return _paraRef;
		}
		return null;
	}
	
	/// <summary>
	/// The argument must equal a loaded row's des value; otherwise null is returned silently.
	/// </summary>
	public ParaConfigRef GetParaDesRef(string _string)
	{
		if(paraDesRefTable.ContainsKey(_string)){
			ParaConfigRef _paraRef = paraDesRefTable[_string] as ParaConfigRef;
			return _paraRef;
		}
		return null;
	}

	public void InitPassiveSkillRefTable()
	{
		pendings += 1;
		passiveSkillRefTable.Clear();

		AssetMng.instance.LoadAsset<PassiveSkillRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "passiveSkillConfig" + extension, (_asset, _result) => {
			pendings -= 1;
			if(_result == EResult.Success){
				for(int i = 0; i < _asset.infoList.Count; i++){
					passiveSkillRefTable[_asset.infoList[i].id] = _asset.infoList[i];
				}
			}
			
			else{
			}
		}, false);
	}
	
	
	public PassiveSkillRef GetPassiveSkillRef(int _id)
	{
		if(!passiveSkillRefTable.ContainsKey(_id)){
			Debug.LogError("passiveSkillRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		return passiveSkillRefTable[_id] as PassiveSkillRef;
	}
	
	public void InitPeakLvRefTable()
	{
		pendings += 1;
		peakLvRefTable.Clear();
		
		AssetMng.instance.LoadAsset<PeakLevelRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "peakLevel" + extension, (_asset, _result) => {
			pendings -= 1;
			if(_result == EResult.Success){
				for(int i = 0; i < _asset.infoList.Count; i++){
					// Keyed by peakLevel, so GetPeakLvRef expects a peak level value.
					peakLvRefTable[_asset.infoList[i].peakLevel] = _asset.infoList[i];
				}
			}	
			else{
			}
		}, false);
	}
	
	public PeakLevelRef GetPeakLvRef(int _lv)
	{
		if(!peakLvRefTable.ContainsKey(_lv)){
			Debug.LogError("peakLvRefTable 中找不到索引为" + _lv + "的配置!");
			return null;
		}
		return peakLvRefTable[_lv] as PeakLevelRef;
	}
	

	public void InitPostWeekRewardRefTable()
	{
		pendings += 1;
		postWeekRewardRefTable.Clear();
		
		AssetMng.instance.LoadAsset<PostWeekRewardRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "PostWeekReward" + extension, (_asset, _result) => {
			pendings -= 1;
			if(_result == EResult.Success){
				for(int i = 0; i < _asset.infoList.Count; i++){
					postWeekRewardRefTable[_asset.infoList[i].id] = _asset.infoList[i];
				}
			}	
			else{
			}
		}, false);
	}
	
	public PostWeekRewardRef GetPostWeekRewardRef(int _id)
	{
		if(!postWeekRewardRefTable.ContainsKey(_id)){
			Debug.LogError("postWeekRewardRefTable 中找不到索引为" + _id + "的配置!");
			return null;
		}
		return postWeekRewardRefTable[_id] as PostWeekRewardRef;
	}

	public int GetMaxPostWeekCount()
	{
		// A fixed value, independent of postWeekRewardRefTable and of how many rows it holds.
		int _maxCount = 300;
		
		return _maxCount;
	}

	/********Furnace Config*******/
	public void InitPowerFurnRefTable()
	{
		// Furnace rows from the FurnConfig asset are keyed by id and exposed only through
		// GetPowerFurnRefTable.
		pendings += 1;
		powerFurnRefTable.Clear();
		
		AssetMng.instance.LoadAsset<PowerFurnRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "FurnConfig" + extension, (_asset, _result) => {
			pendings -= 1;
			if(_result == EResult.Success){
				for(int i = 0; i < _asset.infoList.Count; i++){
					powerFurnRefTable[_asset.infoList[i].id] = _asset.infoList[i];
				}
			}	
			else{
			}
		}, false);
	}
	
	public FDictionary GetPowerFurnRefTable()
	{
		return powerFurnRefTable;
	}

	public void InitPowerFurnLevelRefTable()
	{
		pendings += 1;
		powerFurnLevelRefTable.Clear();
		
		AssetMng.instance.LoadAsset<PowerFurnLevelRefTable>(AssetMng.GetPathWithoutExtension("Config/",AssetPathType.PersistentDataPath) + "LevelConfig" + extension, (_asset, _result) => {
			pendings -= 1;
			if(_result == EResult.Success){
				for(int i = 0; i < _asset.infoList.Count; i++){
					// Each row is handed to InitPowerFurnLevelRefDic under its furn field rather
					// than its own id, and only its stepList is kept.
					InitPowerFurnLevelRefDic(_asset.infoList[i].furn, _asset.infoList[i]);
				}
			}
			else{
			}
		}, false);
	}
	/// <summary>
	/// Stores the row's step list under _id, replacing any list already there, so when two rows
	/// share a furn only the later row's steps remain. The stored list is then sorted by ascending
	/// level.
	/// </summary>
	protected void InitPowerFurnLevelRefDic(int _id, PowerFurnLevelRef _ref)
	{
		if(!powerFurnLevelRefDic.ContainsKey(_id)){
			powerFurnLevelRefDic.Add(_id, _ref.stepList);
		}
		else{
			powerFurnLevelRefDic[_id] = _ref.stepList;
		}
		
		powerFurnLevelRefDic[_id].Sort(SortPowerFurnLevelStepRef);
	}
	
	/// <summary>
	/// Comparison used by List.Sort to order steps by ascending level; only the sign of the result
	/// matters. Example: for levels 4 and 2 it returns int.MaxValue, so the level-4 step is placed
	/// after the level-2 step.
	/// </summary>
	protected int SortPowerFurnLevelStepRef(PowerFurnLevelStepRef _e1, PowerFurnLevelStepRef _e2)
	{
		if(_e1.level < _e2.level)
		{
			return int.MinValue;
		}
		else {
			return int.MaxValue;
		}
	}
}
