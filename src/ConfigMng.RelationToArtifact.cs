/*
 * Loads a set of configuration tables from asset files under the Config path and answers lookups
 * into them. Each Init method raises the shared pendings counter, empties its table and asks
 * AssetMng to load one asset. The load callback lowers pendings whatever the result. Only on
 * EResult.SUCCESS does it copy every infoList row into the table, under a key taken from the row:
 * its id, level, camp1 or relicId, or its position for the recover-level table. The Get methods
 * check ContainsKey and cast the stored object to the row type, so they give null, zero or a fixed
 * fallback until the matching load has called back; the relation getters take a further step
 * through GetCompareRelation.
 */
using UnityEngine;

public partial class ConfigMng
{
	#region relationRefTable
	public void InitRelationRefTable()
	{
		// pendings goes up before the request and back down in the callback, so it counts loads
		// started here whose callbacks have not run yet; a failed load still lowers it.
		pendings++;
		// The table is emptied now, not when the new data arrives, so between this call and the
		// callback every lookup into it misses; calling Init again on a loaded table drops its
		// rows until the reload finishes.
		this.relationRefTable.Clear ();
		// The path is the config folder path plus the asset name plus GameConst.extension; the
		// callback gets the loaded table as x and the outcome as y.
		AssetMng.instance.LoadAsset<RelationRefTable> (AssetMng.GetPathWithoutExtension ("Config/") + "RelationConfig" + GameConst.extension,
			(x, y) =>{
				this.pendings--;
				// On any result other than SUCCESS the table stays empty, and the getters keep
				// taking their missing-key paths.
				if (y == EResult.SUCCESS)
				{
					for (int i = 0; i < x.infoList.Count; i++) {
						// InitData runs on each row before it is stored, so whatever it prepares
						// is ready before GetCompareRelation is called on that row.
						x.infoList[i].InitData ();
						// Rows are keyed by camp1, which is the value the relation getters receive
						// as _selfCamp.
						this.relationRefTable[x.infoList[i].camp1] = x.infoList[i];
					}
				}
			});
	}
	/// <summary>
	/// Returns null when _selfCamp has no row or the stored object is not a RelationRef; otherwise
	/// it returns whatever GetCompareRelation picks for the scene type and both camps, which may
	/// itself be null.
	/// </summary>
	public RelationCompareRef GetRelationRef(int _selfCamp, int _targetCamp, SceneType _sceneType)
	{
		if (!relationRefTable.ContainsKey (_selfCamp)) {
			return null;
		}
		RelationRef relationRef = relationRefTable [_selfCamp] as RelationRef;
		if (relationRef == null) {
			return null;
		}
		return relationRef.GetCompareRelation (_sceneType, _selfCamp, _targetCamp);
	}
	/// <summary>
	/// No row for _selfCamp gives NO_ATTAK, while a row that is not a RelationRef or a missing
	/// compare entry gives NOAUTOMATEDATTACKS. For example, every call before the relation config
	/// has loaded returns NO_ATTAK.
	/// </summary>
	public RelationType GetRelationType(int _selfCamp, int _targetCamp, SceneType _sceneType)
	{
		if (!relationRefTable.ContainsKey (_selfCamp)) {
			return RelationType.NO_ATTAK;
		}
		RelationRef relationRef = relationRefTable [_selfCamp] as RelationRef;
		if (relationRef == null) {
			return RelationType.NOAUTOMATEDATTACKS;
		}
		RelationCompareRef ref1 = relationRef.GetCompareRelation (_sceneType, _selfCamp, _targetCamp);
		return ref1 == null? RelationType.NOAUTOMATEDATTACKS : ref1.relation;
	}
	/// <summary>
	/// Uses the same lookup chain as GetRelationType but returns the entry's color: a missing self
	/// camp or missing compare entry gives yellow, and a stored object that is not a RelationRef
	/// gives red.
	/// </summary>
	public Color GetRelationColor(int _selfCamp, int _targetCamp, SceneType _sceneType)
	{
		if (!relationRefTable.ContainsKey (_selfCamp)) {
			return Color.yellow;
		}
		RelationRef relationRef = relationRefTable [_selfCamp] as RelationRef;
		if (relationRef == null) {
			return Color.red;
		}
		RelationCompareRef ref1 = relationRef.GetCompareRelation (_sceneType, _selfCamp, _targetCamp);
		return ref1 == null? Color.yellow : ref1.color;
	}
	/// <summary>
	/// Returns the entry's colSide, and black on every failure path, so a caller cannot tell a
	/// missing row from a configured black stroke.
	/// </summary>
	public Color GetRelationStrokeColor(int _selfCamp, int _targetCamp, SceneType _sceneType)
	{
		if (!relationRefTable.ContainsKey (_selfCamp)) {
			return Color.black;
		}
		RelationRef relationRef = relationRefTable [_selfCamp] as RelationRef;
		if (relationRef == null) {
			return Color.black;
		}
		RelationCompareRef ref1 = relationRef.GetCompareRelation (_sceneType, _selfCamp, _targetCamp);
		return ref1 == null? Color.black : ref1.colSide;
	}
	#endregion

	#region rankElementRefTable
	public void InitRankElementRefTable()
	{
		pendings++;
		this.rankElementRefTable.Clear ();
		AssetMng.instance.LoadAsset<RankElementRefTable> (AssetMng.GetPathWithoutExtension ("Config/") + "rankElement" + GameConst.extension,
			(x, y) =>{
				this.pendings--;
				if (y == EResult.SUCCESS)
				{
					for (int i = 0; i < x.infoList.Count; i++) {
						// Rank element rows are keyed by their id column.
						this.rankElementRefTable[x.infoList[i].id] = x.infoList[i];
					}
				}
			});
	}
	/// <summary>
	/// Logs through GameSys.LogError on a miss and returns null; the as cast also gives null if the
	/// stored object is not a RankElementRef.
	/// </summary>
	public RankElementRef GetRankElementRef(int _id)
	{
		if (!rankElementRefTable.ContainsKey (_id)) {
			GameSys.LogError("rankElementRefTable 中找不到索引为" + _id + "的配置!" );
			return null;
		}
		return rankElementRefTable [_id] as RankElementRef;
	}
	/// <summary>
	/// Returns the rankElementRefTable field, which holds nothing until InitRankElementRefTable's
	/// load has succeeded.
	/// </summary>
	public FDictionary GetRankElementRefTable()
	{
		return rankElementRefTable;
	}
	#endregion


	#region relicRefTable
	public void InitRelicRefTable()
	{
		pendings++;
		this.relicRefTable.Clear ();
		AssetMng.instance.LoadAsset<RelicRefTable> (AssetMng.GetPathWithoutExtension ("Config/") + "relicConfig" + GameConst.extension,
			(x, y) =>{
				this.pendings--;
				if (y == EResult.SUCCESS)
				{
					for (int i = 0; i < x.infoList.Count; i++) {
						// Relic rows are keyed by id.
						this.relicRefTable[x.infoList[i].id] = x.infoList[i];
					}
				}
			});
	}
	/// <summary>
	/// An unknown id logs an error and returns null, and so does a stored object that is not a
	/// RelicRef, through the as cast.
	/// </summary>
	public RelicRef GetRelicRef(int _id)
	{
		if (!relicRefTable.ContainsKey (_id)) {
			Debug.LogError("relicRefTable 中找不到索引为" + _id + "的配置!" );
			return null;
		}
		return relicRefTable [_id] as RelicRef;
	}
	#endregion

	#region relicRecoveredRefTable
	public void InitRelicRecoveredRef()
	{
		pendings++;
		this.relicRecoveredRefTable.Clear ();
		AssetMng.instance.LoadAsset<RelicRecoveredRefTable> (AssetMng.GetPathWithoutExtension ("Config/") + "relicRecovered" + GameConst.extension,
			(x, y) =>{
				this.pendings--;
				if (y == EResult.SUCCESS)
				{
					for (int i = 0; i < x.infoList.Count; i++) {
						// Recovered rows are keyed by id, the value GetRecoveredRef takes.
						this.relicRecoveredRefTable[x.infoList[i].id] = x.infoList[i];
					}
				}
			});
	}
	public RelicRecoveredRef GetRecoveredRef(int id)
	{
		if (!relicRecoveredRefTable.ContainsKey (id)) {
			Debug.LogError("relicRefTable 中找不到索引为" + id + "的配置!" );
			return null;
		}
		return relicRecoveredRefTable [id] as RelicRecoveredRef;
	}
	#endregion

	#region rubbishSwrodRefTable
	public void InitRubbishSwordRef()
	{
		pendings++;
		this.rubbishSwrodRefTable.Clear ();
		AssetMng.instance.LoadAsset<GlorySwordTable> (AssetMng.GetPathWithoutExtension ("Config/") + "glorySword" + GameConst.extension,
			(x, y) =>{
				this.pendings--;
				if (y == EResult.SUCCESS)
				{
					for (int i = 0; i < x.infoList.Count; i++) {
						// Rows are keyed by level, so the id passed to GetRubbishSwordRef is
						// matched against the level column of glorySword.
						this.rubbishSwrodRefTable[x.infoList[i].level] = x.infoList[i];
					}
				}
			});
	}
	public GlorySword GetRubbishSwordRef(int id)
	{
		if (!rubbishSwrodRefTable.ContainsKey (id)) {
			Debug.LogError("relicRefTable 中找不到索引为" + id + "的配置!" );
			return null;
		}
		return rubbishSwrodRefTable [id] as GlorySword;
	}
	/// <summary>
	/// Gets the count of rubbish.
	/// 获取废剑的数量(返回废剑表中为的表格数量)
	/// </summary>
	/// <returns>The count of rubbish.</returns>
	public int GetCountOfRubbish()
	{
		// This is zero until the glorySword load has succeeded, because the table is cleared when
		// InitRubbishSwordRef starts.
		return rubbishSwrodRefTable.Count;
	}
	#endregion

	#region relicRecoverLvRefTable
	public void InitRelicRecoveredLvRef()
	{
		pendings++;
		this.relicRecoverLvRefTable.Clear ();
		AssetMng.instance.LoadAsset<RelicRecoverLvRefTable> (AssetMng.GetPathWithoutExtension ("Config/") + "relicRecoverlv" + GameConst.extension,
			(x, y) =>{
				this.pendings--;
				if (y == EResult.SUCCESS)
				{
					for (int i = 0; i < x.infoList.Count; i++) {
						// The key is the row's position counted from 1 and not any column of the
						// row. With three rows, the first is stored under 1 and the third under 3.
						this.relicRecoverLvRefTable[i+1] = x.infoList[i];
					}
				}
			});
	}
	/// <summary>
	/// id is a 1-based row position: 1 gives the first row of relicRecoverlv, while 0 or any value
	/// above the row count misses, logs and returns null.
	/// </summary>
	public RelicRecoverLvRef GetRecoverLvRef(int id)
	{
		if (!relicRecoverLvRefTable.ContainsKey (id)) {
			Debug.LogError("relicRecoverlv 中找不到索引为" + id + "的配置!" );
			return null;
		}
		return relicRecoverLvRefTable [id] as RelicRecoverLvRef;
	}
	#endregion

	#region relicItemNumRefTable
	public void InitRelicExpRefTable()
	{
		pendings++;
		this.relicItemNumRefTable.Clear ();
		AssetMng.instance.LoadAsset<RelicExpRefTable> (AssetMng.GetPathWithoutExtension ("Config/") + "relicItemNumConfig" + GameConst.extension,
			(x, y) =>{
				this.pendings--;
				if (y == EResult.SUCCESS)
				{
					for (int i = 0; i < x.infoList.Count; i++) {
						// Rows are keyed by level, so GetRelicItemNumRef takes a level and not a
						// row id.
						this.relicItemNumRefTable[x.infoList[i].level] = x.infoList[i];
					}
				}
			});
	}
	public RelicExpRef GetRelicItemNumRef(int _lv)
	{
		if (!relicItemNumRefTable.ContainsKey (_lv)) {
			Debug.LogError("relicItemNumRefTable 中找不到索引为" + _lv + "的配置!" );
			return null;
		}
		return relicItemNumRefTable [_lv] as RelicExpRef;
	}
	#endregion


	#region relicLevelSkillRefTable
	public void InitRelicLevelSkillRefTable()
	{
		pendings++;
		this.relicLevelSkillRefTable.Clear ();
		AssetMng.instance.LoadAsset<RelicLevelSkillRefTable> (AssetMng.GetPathWithoutExtension ("Config/") + "relicLevelSkill" + GameConst.extension,
			(x, y) =>{
				this.pendings--;
				if (y == EResult.SUCCESS)
				{
					for (int i = 0; i < x.infoList.Count; i++) {
						// InitData runs on each row before it is stored under relicId, so the step
						// data read by the two lookups below is prepared at load time.
						x.infoList[i].InitData ();
						this.relicLevelSkillRefTable[x.infoList[i].relicId] = x.infoList[i];
					}
				}
			});
	}
	public RelicLevelSkillRef GetRelicLevelSkillRef(int _relicID)
	{
		if (!relicLevelSkillRefTable.ContainsKey (_relicID)) {
			Debug.LogError("relicLevelSkillRefTable 中找不到索引为" + _relicID + "的配置!" );
			return null;
		}
		return relicLevelSkillRefTable [_relicID] as RelicLevelSkillRef;
		 
	}
	/// <summary>
	/// Gets the relic level skill reference table.
	/// 获取X遗物中第N级解锁技能的相关联的信息
	/// </summary>
	/// <returns>The relic level skill reference table.</returns>
	/// <param name="_relicID">X遗物</param>
	/// <param name="_level">第N级解锁技能</param>
	public RelicLevelSkillStepRef GetRelicLevelSkillRefTable(int _relicID,int _level)
	{
		// Resolves in two steps: relic id to row, then _level through GetRelicLevelSkillStepRef.
		// It returns null when the relic is unknown or the row is not a RelicLevelSkillRef;
		// otherwise it returns whatever the step lookup gives.
		if (!relicLevelSkillRefTable.ContainsKey (_relicID)) {
			Debug.LogError("relicLevelSkillRefTable 中找不到索引为" + _relicID + "的配置!" );
			return null;
		}
		RelicLevelSkillRef relicLevelSkillRef = relicLevelSkillRefTable [_relicID] as RelicLevelSkillRef;
		if (relicLevelSkillRef != null) {
			return relicLevelSkillRef.GetRelicLevelSkillStepRef (_level);
		} else {
			Debug.Log ("null  ??? ");
			return null;
		}

	}
	public int GetRelicLevelSkillCount(int _id)
	{
		// An unknown relic logs an error and counts as 0.
		if (!relicLevelSkillRefTable.ContainsKey (_id)) {
			Debug.LogError("relicLevelSkillRefTable 中找不到索引为" + _id + "的配置!" );
			return 0;
		}
		RelicLevelSkillRef relicLevelSkillRef = relicLevelSkillRefTable [_id] as RelicLevelSkillRef;
		if (relicLevelSkillRef != null) {
			// The count is the number of entries in the row's stepList. A 0 from this method can
			// therefore mean a missing relic, a row of another type or an empty step list.
			return relicLevelSkillRef.stepList.Count;
		}
		return 0;
	}
	#endregion

	#region rechargeRefTable
	/// <summary>
	/// Inits the Recharge reference table.
	/// </summary>
	public void InitRechargeRefTable()
	{
		pendings++;
		this.rechargeRefTable.Clear ();
		AssetMng.instance.LoadAsset<ChargeRefTable> (AssetMng.GetPathWithoutExtension ("Config/") + "ChargeConfig" + GameConst.extension,
			(x, y) =>{
				this.pendings--;
				if (y == EResult.SUCCESS)
				{
					for (int i = 0; i < x.infoList.Count; i++) {
						// Charge rows are keyed by id, so GetChargeRef and callers walking the
						// returned table see the same keys.
						this.rechargeRefTable[x.infoList[i].id] = x.infoList[i];
					}
				}
	});
	}
	/// <summary>
	/// Gets the Charge reference. 获得充值的平台反馈回来的里面一条充值情况的条目 判断游戏客户端的条目情况
	/// </summary>
	/// <returns>The charge reference.</returns>
	/// <param name="_id">Identifier.</param>
	public ChargeRef GetChargeRef(int _id)
	{
		if (!rechargeRefTable.ContainsKey (_id)) {
			Debug.LogError("rechargeRefTable 中找不到索引为" + _id + "的配置!" );
			return null;
		}
		return rechargeRefTable [_id] as ChargeRef;
	}
	/// <summary>
	/// Gets the recharge reference table.
	/// </summary>
	/// <returns>The recharge reference table.</returns>
	public FDictionary GetRechargeRefTable()
	{
		// Empty until the ChargeConfig load has succeeded.
		return rechargeRefTable;
	}
	#endregion

	#region vipRefTable
	public void InitVipRefTable()
	{
		pendings++;
		this.vipRefTable.Clear ();
		AssetMng.instance.LoadAsset<VIPexpRefTable> (AssetMng.GetPathWithoutExtension ("Config/") + "VIPexp" + GameConst.extension,
			(x, y) =>{
				this.pendings--;
				if (y == EResult.SUCCESS)
				{
					for (int i = 0; i < x.infoList.Count; i++) {
						// VIP rows are keyed by level, so the _id given to GetVipRef is a VIP
						// level.
						this.vipRefTable[x.infoList[i].level] = x.infoList[i];
					}
				}
			});
	}
	/// <summary>
	/// Gets the vip reference.
	/// </summary>
	/// <returns>The vip reference.</returns>
	/// <param name="_id">Identifier.</param>
	public VIPexpRef GetVipRef(int _id)
	{
		if (!vipRefTable.ContainsKey (_id)) {
			Debug.LogError("vipRefTable 中找不到索引为" + _id + "的配置!" );
			return null;
		}
		return vipRefTable [_id] as VIPexpRef;
	}
	/// <summary>
	/// Gets the vip reference table.
	/// </summary>
	/// <returns>The vip reference table.</returns>
	public FDictionary GetVipRefTable()
	{
		return vipRefTable;
	}
	#endregion

	#region rechargeLoginRefTable 累计登录奖励= 首冲领取配置文件
	public void InitRechargeLoginRefTable()
	{
		pendings++;
		this.rechargeLoginRefTable.Clear ();
		AssetMng.instance.LoadAsset<ChargeLoginRedRewardRefTable> (AssetMng.GetPathWithoutExtension ("Config/") + "chargeLoginRewardConfig" + GameConst.extension,
			(x, y) =>{
				this.pendings--;
				if (y == EResult.SUCCESS)
				{
					for (int i = 0; i < x.infoList.Count; i++) {
						// Rows from chargeLoginRewardConfig are keyed by id.
						this.rechargeLoginRefTable[x.infoList[i].id] = x.infoList[i];
					}
				}
			});
	}
	/// <summary>
	/// Gets the charge login reference.
	/// </summary>
	/// <returns>The charge login reference.</returns>
	/// <param name="_id">Identifier.</param>
	public ChargeLoginRedRewardRef GetChargeLoginRef(int _id)
	{
		if (!rechargeLoginRefTable.ContainsKey (_id)) {
			Debug.LogError("rechargeLoginRefTable 中找不到索引为" + _id + "的配置!" );
			return null;
		}
		return rechargeLoginRefTable [_id] as ChargeLoginRedRewardRef;
	}
	public FDictionary GetRechargeLoginRefTable()
	{
		return rechargeLoginRefTable;
	}
	#endregion

	#region rechargeGrowRefTable 成长基金
	public void InitRechargeGrowRefTable()
	{
		pendings++;
		this.rechargeGrowRefTable.Clear ();
		AssetMng.instance.LoadAsset<ChargeGrowRewardRefTable> (AssetMng.GetPathWithoutExtension ("Config/") + "chargeLevelRewardConfig" + GameConst.extension,
			(x, y) =>{
				this.pendings--;
				if (y == EResult.SUCCESS)
				{
					for (int i = 0; i < x.infoList.Count; i++) {
						// Rows come from the chargeLevelRewardConfig asset and are keyed by id.
						this.rechargeGrowRefTable[x.infoList[i].id] = x.infoList[i];
					}
				}
			});
	}
	public ChargeGrowRewardRef GetChargeGrowRef(int _id)
	{
		if (!rechargeGrowRefTable.ContainsKey (_id)) {
			Debug.LogError("rechargeGrowRefTable 中找不到索引为" + _id + "的配置!" );
			return null;
		}
		return rechargeGrowRefTable [_id] as ChargeGrowRewardRef;
	}
	public FDictionary GetRechargeGrowRefTable()
	{
		return rechargeGrowRefTable;
	}
	#endregion

	#region rechargeFirstRefTable 首冲列表

	public void InitRechargeFirstRefTable()
	{
		pendings++;
		this.rechargeFirstRefTable.Clear ();
		AssetMng.instance.LoadAsset<ChargeFirstRefTable> (AssetMng.GetPathWithoutExtension ("Config/") + "chargeFirstConfig" + GameConst.extension,
			(x, y) =>{
				this.pendings--;
				if (y == EResult.SUCCESS)
				{
					for (int i = 0; i < x.infoList.Count; i++) {
						// First-charge rows are keyed by id.
						this.rechargeFirstRefTable[x.infoList[i].id] = x.infoList[i];
					}
				}
			});
	}
	public ChargeFirstRef GetChargeFirstRef(int _id)
	{
		if (!rechargeFirstRefTable.ContainsKey (_id)) {
			Debug.LogError("rechargeFirstRefTable 中找不到索引为" + _id + "的配置!" );
			return null;
		}
		return rechargeFirstRefTable [_id] as ChargeFirstRef;
	}
	public FDictionary GetRechargeFirstRefTable()
	{
		return rechargeFirstRefTable;
	}
	#endregion

	#region 月卡资格

	public void InitRechargeDaysRewardRefTable()
	{
		pendings++;
		this.rechargeDaysRewardRefTable.Clear ();
		AssetMng.instance.LoadAsset<RechargeDaysRewardRefTable> (AssetMng.GetPathWithoutExtension ("Config/") + "rechargeDaysReward" + GameConst.extension,
			(x, y) =>{
				this.pendings--;
				if (y == EResult.SUCCESS)
				{
					for (int i = 0; i < x.infoList.Count; i++) {
						// Rows from rechargeDaysReward are keyed by id.
						this.rechargeDaysRewardRefTable[x.infoList[i].id] = x.infoList[i];
					}
				}
			});
	}
	public RechargeDaysRewardRef GetRechargeDaysRewardRef(int _id)
	{
		if (!rechargeDaysRewardRefTable.ContainsKey (_id)) {
			Debug.LogError("rechargeDaysRewardRefTable 中找不到索引为" + _id + "的配置!" );
			return null;
		}
		return rechargeDaysRewardRefTable [_id] as RechargeDaysRewardRef;
	}
	public FDictionary GetRechargeDaysRewardRefTable()
	{
		return rechargeDaysRewardRefTable;
	}

	#endregion

	#region randPropRefTable

	public void InitRandPropRefTable()
	{
		pendings++;
		this.randPropRefTable.Clear ();
		AssetMng.instance.LoadAsset<RandPropRefTable> (AssetMng.GetPathWithoutExtension ("Config/") + "randmPropertyConfig" + GameConst.extension,
			(x, y) =>{
				this.pendings--;
				if (y == EResult.SUCCESS)
				{
					for (int i = 0; i < x.infoList.Count; i++) {
						// Rows load from the randmPropertyConfig asset, keyed by id.
						this.randPropRefTable[x.infoList[i].id] = x.infoList[i];
					}
				}
			});
	}

	public RandPropRef GetRandPropRef(int _id)
	{
		if (!randPropRefTable.ContainsKey (_id)) {
			Debug.LogError("randPropRefTable 中找不到索引为" + _id + "的配置!" );
			return null;
		}
		return randPropRefTable [_id] as RandPropRef;
	}

	#endregion

	#region guildDungeonRefTable 工会副本

	public void InitGuildDungeonRefTable()
	{
		pendings++;
		this.guildDungeonRefTable.Clear ();
		AssetMng.instance.LoadAsset<RaidRefTable> (AssetMng.GetPathWithoutExtension ("Config/") + "raid" + GameConst.extension,
			(x, y) =>{
				this.pendings--;
				if (y == EResult.SUCCESS)
				{
					for (int i = 0; i < x.infoList.Count; i++) {
						// Rows from the raid asset are keyed by id. GetRaidRefByDungeonID looks
						// them up by sceneID instead.
						this.guildDungeonRefTable[x.infoList[i].id] = x.infoList[i];
					}
				}
			});
	}

	public RaidRef GetRaidRef(int _id)
	{
		// A missing id returns null without logging, unlike most getters in this file.
		if(guildDungeonRefTable.ContainsKey(_id)){
			RaidRef raidRef = guildDungeonRefTable[_id] as RaidRef;
			return raidRef ;
		}
		else return null;
	}
	/// <summary>
	/// Gets the raid reference by dungeon identifier.通过ID查询工会副本的配置表文件
	/// </summary>
	/// <returns>The raid reference by dungeon identifier.</returns>
	/// <param name="_dungeonID">_dungeon ID.</param>
	public RaidRef GetRaidRefByDungeonID(int _dungeonID)
	{
		// A linear scan over every raid row, comparing sceneID and returning the first match. A
		// miss costs one lookup per row, and if two rows share a sceneID, the one returned depends
		// on the table's key enumeration order.
		foreach (var item in guildDungeonRefTable.Keys) {
			RaidRef guildDungeonRef = guildDungeonRefTable[item] as RaidRef;
			if (guildDungeonRef.sceneID == _dungeonID) {
				return guildDungeonRef;
			}
		}
		// Reached when no row's sceneID equals _dungeonID, which includes an empty or not yet
		// loaded table.
		return null;
	}
	public FDictionary GetRaidRefTable()
	{
		return guildDungeonRefTable;
	}

	#endregion

	#region royalBoxRefTable 皇家宝箱

	public void InitRoyalBoxRefTable()
	{
		pendings++;
		this.royalBoxRefTable.Clear ();
		AssetMng.instance.LoadAsset<RoyalBoxRefTable> (AssetMng.GetPathWithoutExtension ("Config/") + "royalbox" + GameConst.extension,
			(x, y) =>{
				this.pendings--;
				if (y == EResult.SUCCESS)
				{
					for (int i = 0; i < x.infoList.Count; i++) {
						this.royalBoxRefTable[x.infoList[i].id] = x.infoList[i];
					}
				}
			});
	}

	public RoyalBoxRef GetRoyalBoxRef(int _id)
	{
		// A missing id returns null without logging; the as cast also gives null for a stored
		// object that is not a RoyalBoxRef.
		if(this.royalBoxRefTable.ContainsKey(_id)){
			RoyalBoxRef royalBoxRef = this.royalBoxRefTable[_id] as RoyalBoxRef;
			return royalBoxRef;
		}
		return null;
	}

	#endregion

	#region artifactRefTable

	/// <summary>
	/// Read access to the artifact table for callers that walk all rows. It is empty until
	/// InitArtifactRefTable's load succeeds.
	/// </summary>
	public FDictionary ArtifactRefTable
	{
		get{
			return this.artifactRefTable;
		}
	}

	public void InitArtifactRefTable()
	{
		pendings++;
		this.artifactRefTable.Clear ();
		AssetMng.instance.LoadAsset<ArtiFactForgRefTable> (AssetMng.GetPathWithoutExtension ("Config/") + "artifactForging" + GameConst.extension,
			(x, y) =>{
				this.pendings--;
				if (y == EResult.SUCCESS)
				{
					for (int i = 0; i < x.infoList.Count; i++) {
						// Artifact forging rows are keyed by id, the value GetArtifactRef takes.
						this.artifactRefTable[x.infoList[i].id] = x.infoList[i];
					}
				}
			});
	}

	/// <summary>
	/// Gets the artifact reference.
	/// </summary>
	/// <returns>The artifact reference.</returns>
	/// <param name="_id">Identifier.</param>
	public ArtiFactForgRef GetArtifactRef(int _id)
	{
		// An unknown id logs an error and returns null.
		if (!artifactRefTable.ContainsKey (_id)) {
			Debug.LogError("sceneRefTable 中找不到索引为" + _id + "的配置!" );
			return null;
		}
		return artifactRefTable [_id] as ArtiFactForgRef;
	}
	#endregion
	#region sceneRefTable

	/// <summary>
	/// Read access to sceneRefTable; nothing in this file loads or clears it.
	/// </summary>
	public FDictionary SceneRefTable
	{
		get{
			return this.sceneRefTable;
		}
	}

    #endregion
}
