/*
 * Each handler takes one loaded reference table and always decrements the shared pendings counter.
 * Only when the result is EResult.OK does it copy the table's infoList rows into one or more
 * lookup fields of ConfigMng. Most handlers key each row by one of its own fields, so a later row
 * with the same key replaces an earlier one. A few call InitData on each row first, group rows
 * into nested lists or FDictionary maps, or fill a second index from the same rows. No handler
 * reads a field that another one fills, so the order they run in does not change what each stores.
 */
using LitJson;
using System.Collections.Generic;

public partial class ConfigMng {
    /// <summary>
    /// Keys each relic row by its id. On a failed load, pendings still drops by one and
    /// relicRefTable is left untouched.
    /// </summary>
    private void OnRelicRefLoaded(RelicRefTable table, EResult result) {
        // This runs before the result check, so a load counts as finished whether or not it
        // succeeded. The same holds in every handler below.
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.relicRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Same pattern as the relic table, keyed by id into relicRecoveredRefTable. An empty infoList
    /// stores nothing but still lowers pendings.
    /// </summary>
    private void OnRelicRecoveredRefLoaded(RelicRecoveredRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.relicRecoveredRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Rows are keyed by level, not id, so two rows for the same level leave only the later one in
    /// rubbishSwrodRefTable.
    /// </summary>
    private void OnGlorySwordRefLoaded(GlorySwordTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.rubbishSwrodRefTable[table.infoList[i].level] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Ignores any key field on the row and uses its position instead.
    /// </summary>
    private void OnRelicRecoverLvRefLoaded(RelicRecoverLvRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                // The key is the 1-based row position: the first row goes under 1 and the third
                // under 3. Row order in the source therefore decides which level each entry
                // answers for.
                this.relicRecoverLvRefTable[i + 1] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Rows are keyed by level into relicItemNumRefTable, so lookups go by level rather than by a
    /// row id.
    /// </summary>
    private void OnRelicExpRefLoaded(RelicExpRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.relicItemNumRefTable[table.infoList[i].level] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Keeps one entry per relicId, and a later row with the same relicId wins.
    /// </summary>
    private void OnRelicLevelSkillRefLoaded(RelicLevelSkillRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                // InitData runs on each row before its relicId is read and the row is stored.
                // Entries in relicLevelSkillRefTable are therefore already initialised when
                // stored.
                table.infoList[i].InitData();
                this.relicLevelSkillRefTable[table.infoList[i].relicId] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Charge rows go into rechargeRefTable by id.
    /// </summary>
    private void OnChargeRefLoaded(ChargeRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.rechargeRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// VIP rows are indexed by level, so callers look them up by VIP level rather than by a row id.
    /// </summary>
    private void OnVipExpRefLoaded(VIPexpRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.vipRefTable[table.infoList[i].level] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Login reward rows are keyed by id into rechargeLoginRefTable.
    /// </summary>
    private void OnChargeLoginRewardRefLoaded(ChargeLoginRedRewardRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.rechargeLoginRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Grow reward rows are keyed by id into rechargeGrowRefTable.
    /// </summary>
    private void OnChargeGrowRewardRefLoaded(ChargeGrowRewardRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.rechargeGrowRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// First-charge rows are keyed by id into rechargeFirstRefTable.
    /// </summary>
    private void OnChargeFirstRefLoaded(ChargeFirstRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.rechargeFirstRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Day-count reward rows are keyed by id into rechargeDaysRewardRefTable.
    /// </summary>
    private void OnRechargeDaysRewardRefLoaded(RechargeDaysRewardRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.rechargeDaysRewardRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Random property rows are keyed by id.
    /// </summary>
    private void OnRandPropRefLoaded(RandPropRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.randPropRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Raid rows are stored in guildDungeonRefTable, keyed by id.
    /// </summary>
    private void OnRaidRefLoaded(RaidRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.guildDungeonRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Royal box rows are keyed by id.
    /// </summary>
    private void OnRoyalBoxRefLoaded(RoyalBoxRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.royalBoxRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Forge rows are stored in artifactRefTable, keyed by id.
    /// </summary>
    private void OnArtifactForgeRefLoaded(ArtiFactForgRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.artifactRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Scene rows are keyed by id. The scene NPC, scene item and item distribution handlers below
    /// follow the same id-keyed pattern, each into its own table.
    /// </summary>
    private void OnSceneRefLoaded(SceneRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.sceneRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    private void OnSceneNPCRefLoaded(SceneNPCRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.sceneNPCRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    private void OnSceneItemRefLoaded(SceneItemRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.sceneItemRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    private void OnSceneItemDisRefLoaded(SceneItemDisRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.sceneItemDisRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Builds two indexes in one pass. skillMainRefTable maps skillId to its row, and
    /// skillProfRefTable maps skillRole to a list of every row with that role, in source order.
    /// </summary>
    private void OnSkillMainConfigRefLoaded(SkillMainConfigRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            foreach (SkillMainConfigRef i in table.infoList) {
                this.skillMainRefTable[i.skillId] = i;
                // A role's list is created on the first row with that role, and later rows are
                // appended to it. With roles A, B, A, the A list holds the first and third rows.
                if (!this.skillProfRefTable.ContainsKey(i.skillRole)) {
                    this.skillProfRefTable[i.skillRole] = new List<SkillMainConfigRef>();
                }
                // The table stores values untyped, so the list is read back with an as-cast before
                // appending.
                List<SkillMainConfigRef> list = this.skillProfRefTable[i.skillRole] as List<SkillMainConfigRef>;
                list.Add(i);
            }
        }
    }
    /// <summary>
    /// Performance rows are keyed by skillId, one per skill, and a later row wins.
    /// </summary>
    private void OnSkillPerformanceRefLoaded(SkillPerformanceRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.skillPerformanceRefTable[table.infoList[i].skillId] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Fills two maps: skillRuneRefTable keyed by runeId, and skillRuneRefDic keyed by
    /// performanceID.
    /// </summary>
    private void OnSkillRuneRefLoaded(SkillRuneRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.skillRuneRefTable[table.infoList[i].runeId] = table.infoList[i];
                // Both branches leave skillRuneRefDic holding the last rune row seen for each
                // performanceID. Add covers the first sighting and the indexer covers repeats.
                if (!this.skillRuneRefDic.ContainsKey(table.infoList[i].performanceID)) {
                    this.skillRuneRefDic.Add(table.infoList[i].performanceID, table.infoList[i]);
                }
                else {
                    this.skillRuneRefDic[table.infoList[i].performanceID] = table.infoList[i];
                }
            }
        }
    }
    /// <summary>
    /// Builds a two-level lookup from skillId to skillLv to row. Rows (101, 1) and (101, 2) share
    /// one inner FDictionary that holds keys 1 and 2.
    /// </summary>
    private void OnSkillMainLvRefLoaded(SkillMainLvRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            foreach (SkillMainLvRef i in table.infoList) {
                // The inner FDictionary is created only on a skill's first row, so later levels of
                // that skill add to the same map.
                if (!this.skillMainLvRefTable.ContainsKey(i.skillId)) {
                    this.skillMainLvRefTable[i.skillId] = new FDictionary();
                }
                FDictionary fDictionary = this.skillMainLvRefTable[i.skillId] as FDictionary;
                // A repeated (skillId, skillLv) pair overwrites the earlier row.
                fDictionary[i.skillLv] = i;
            }
        }
    }
    /// <summary>
    /// Star level rows are keyed by starNum.
    /// </summary>
    private void OnStarLevelRefLoaded(StarLevelRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            foreach (StarLevelRef i in table.infoList) {
                this.starLevelRefTable[i.starNum] = i;
            }
        }
    }
    /// <summary>
    /// Buff rows are keyed by id.
    /// </summary>
    private void OnSkillBuffRefLoaded(SkillBuffRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.skillBuffRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Uses the same skillId to skillLv layout as the skill main level handler, kept in
    /// skillLvDataRefTable.
    /// </summary>
    private void OnSkillLvDataRefLoaded(SkillLvDataRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            foreach (SkillLvDataRef i in table.infoList) {
                if (!this.skillLvDataRefTable.ContainsKey(i.skillId)) {
                    this.skillLvDataRefTable[i.skillId] = new FDictionary();
                }
                FDictionary fDictionary = this.skillLvDataRefTable[i.skillId] as FDictionary;
                fDictionary[i.skillLv] = i;
            }
        }
    }
    /// <summary>
    /// Store cell rows are keyed by id.
    /// </summary>
    private void OnStoreCellRefLoaded(StoreCellRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.storeCellRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Store rows go into mallRefTable, keyed by id.
    /// </summary>
    private void OnStoreRefLoaded(StoreRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.mallRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Server message rows are keyed by id.
    /// </summary>
    private void OnServerMSGRefLoaded(ServerMSGRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.serverMSGRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Sign rows are keyed by id.
    /// </summary>
    private void OnSignsRefLoaded(SignsRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.signsRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Sign reward rows go into dailyCheckStageRefTable, keyed by id.
    /// </summary>
    private void OnSignsRewardsRefLoaded(SignsRewardsRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.dailyCheckStageRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Story reward rows are keyed by id.
    /// </summary>
    private void OnStoryRewardRefLoaded(StoryRewardRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.storyRewardRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// System-open rows are keyed by id.
    /// </summary>
    private void OnSysOpenRefLoaded(SysOpenRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            foreach (SysOpenRef i in table.infoList) {
                this.sysOpenRefTable[i.id] = i;
            }
        }
    }
    /// <summary>
    /// Suit rows go into suitRefTable, keyed by id.
    /// </summary>
    private void OnSuitConfigRefLoaded(SuitConfigRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            foreach (SuitConfigRef i in table.infoList) {
                this.suitRefTable[i.id] = i;
            }
        }
    }
    /// <summary>
    /// Soul link rows are keyed by id.
    /// </summary>
    private void OnSoulLinkRefLoaded(SoulLinkRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.soulLinkRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Fills a starNum lookup and an ordered list at the same time.
    /// </summary>
    private void OnStarPropertyRefLoaded(StarPropertyRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.starPropertyRefTable[table.infoList[i].starNum] = table.infoList[i];
                // The list keeps every row in source order, duplicates of a starNum included,
                // while the dictionary keeps only the last row for each starNum.
                this.starPropertyRefList.Add(table.infoList[i]);
            }
        }
    }
    /// <summary>
    /// Stores each task by its task field after InitData and records its KillMonster steps in
    /// dailyTaskRefList. The step returned by GetTaskStepRef(1) is then filed under the NPC it is
    /// taken from.
    /// </summary>
    private void OnTaskConfigRefLoaded(TaskConfigRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                // InitData runs before stepList and GetTaskStepRef are read in this loop.
                table.infoList[i].InitData();
                this.taskConfigTable[table.infoList[i].task] = table.infoList[i];
                for (int j = 0; j < table.infoList[i].stepList.Count; j++) {
                    // Only KillMonster steps are recorded. A step key that appears in several
                    // tasks keeps the step from the last one.
                    if (table.infoList[i].stepList[j].sort == TaskType.KillMonster) {
                        this.dailyTaskRefList[table.infoList[i].stepList[j].task] = table.infoList[i].stepList[j];
                    }
                }
                TaskStepRef taskStepRef = table.infoList[i].GetTaskStepRef(1);
                // A task whose GetTaskStepRef(1) returns null adds nothing to the start-task
                // indexes.
                if (taskStepRef != null) {
                    int npcID = taskStepRef.takeFromNpc.npcID;
                    TaskType sort = taskStepRef.sort;
                    // There is one list per NPC id, created on that NPC's first task. Every task
                    // that starts at the same NPC lands in that list in row order.
                    if (!this.startTaskDic.ContainsKey(npcID)) {
                        this.startTaskDic[npcID] = new List<TaskStepRef>();
                    }
                    List<TaskStepRef> list = this.startTaskDic[npcID] as List<TaskStepRef>;
                    if (!this.startTaskDicByType.ContainsKey(npcID)) {
                        this.startTaskDicByType[sort] = new List<TaskStepRef>();
                    }
                    this.startTaskDicByType[sort] = taskStepRef;
                    list.Add(taskStepRef);
                }
            }
        }
    }
    /// <summary>
    /// Trap rows are keyed by trapId.
    /// </summary>
    private void OnTrapRefLoaded(TrapRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.trapRefTable[table.infoList[i].trapId] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Title rows are keyed by id.
    /// </summary>
    private void OnTitlesRefLoaded(TitlesRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.titleRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Each row gets InitData before it is stored under technologyId in guildTecExpRefTable.
    /// </summary>
    private void OnTechnologyExpRefLoaded(TechnologyExpRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                table.infoList[i].InitData();
                this.guildTecExpRefTable[table.infoList[i].technologyId] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Technology rows go into guildTecRefTable, keyed by id.
    /// </summary>
    private void OnTechnologyRefLoaded(TechnologyRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.guildTecRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Tip rows are appended in row order rather than keyed, so rows with equal content all stay.
    /// </summary>
    private void OnTipsRefLoaded(TipsRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.tipsRefTable.Add(table.infoList[i]);
            }
        }
    }
    /// <summary>
    /// Trial group rows are keyed by trialId.
    /// </summary>
    private void OnTrialsRefLoaded(TrialsRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.trialsGroupRefTable[table.infoList[i].trialId] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Difficulty rows are initialised, then keyed by trialId, which keeps one row per trial; a
    /// later row for the same trialId replaces an earlier one.
    /// </summary>
    private void OnTrialsDiffRefLoaded(TrialsDiffRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                table.infoList[i].InitData();
                this.trialsDiffRefTable[table.infoList[i].trialId] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Target main rows are keyed by id.
    /// </summary>
    private void OnTargetMainRefLoaded(TargetMainRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.targetMainRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Rows are initialised, then keyed by days, one per day value.
    /// </summary>
    private void OnTargetConfigRefLoaded(TargetConfigRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                table.infoList[i].InitData();
                this.targetConfigRefTable[table.infoList[i].days] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Rows are initialised, then keyed by sort, so each sort value maps to a single row.
    /// </summary>
    private void OnTimeLimitSwitchRefLoaded(TimeLimitSwitchRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                table.infoList[i].InitData();
                this.timeLimitSwitchRefTable[table.infoList[i].sort] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Text replacement rows are keyed by id.
    /// </summary>
    private void OnTextReplaceConfigRefLoaded(TextReplaceConfigRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.textReplaceConfigRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Treasure activity rows are keyed by id.
    /// </summary>
    private void OnTreasuresActiveRefLoaded(TreasuresActiveRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.treasuresActiveRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Rows go into toppkRefTable keyed by sscore, so lookups go by score value.
    /// </summary>
    private void OnTopsscoreRefLoaded(TopsscoreRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.toppkRefTable[table.infoList[i].sscore] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Rank reward rows go into toppkRankRewardRefTable, keyed by id.
    /// </summary>
    private void OnHighLadderRankRewardRefLoaded(HighLadderRankRewardRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.toppkRankRewardRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Score reward rows go into toppkScoreRewardRefTable, keyed by id.
    /// </summary>
    private void OnHighLadderRewardRefLoaded(HighLadderRewardRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.toppkScoreRewardRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Truck rows are keyed by id.
    /// </summary>
    private void OnTruckRefLoaded(TruckRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.truckRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Keys each row by levelOneUI and also builds a reverse map from every level-two UI back to
    /// its levelOneUI.
    /// </summary>
    private void OnUILevelConfigRefLoaded(UILevelConfigRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                UILevelConfigRef uILevelConfigRef = table.infoList[i];
                this.uiLevelConfigRefTable[uILevelConfigRef.levelOneUI] = uILevelConfigRef;
                if (uILevelConfigRef.levelTwoUIGroup.Count > 0) {
                    for (int j = 0; j < uILevelConfigRef.levelTwoUIGroup.Count; j++) {
                        // If a level-two UI appears under two rows, the later row's levelOneUI
                        // wins in subTypeBelongTable.
                        this.subTypeBelongTable[uILevelConfigRef.levelTwoUIGroup[j]] = uILevelConfigRef.levelOneUI;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Translation rows are keyed by their des text rather than a numeric id.
    /// </summary>
    private void OnUILabelTranslationRefLoaded(UILabelTranslationRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.uiLabelTranslationRefTable[table.infoList[i].des] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Use limit rows are keyed by id.
    /// </summary>
    private void OnUseLimitRefLoaded(UseLimitRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.useLimitRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Builds two indexes over the same rows: wildBossRefTable by id and wildBossIDTable by bossId.
    /// </summary>
    private void OnBossWildRefLoaded(BossWildRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.wildBossRefTable[table.infoList[i].id] = table.infoList[i];
                this.wildBossIDTable[table.infoList[i].bossId] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Help rows go into warFightGuideRefTable, keyed by id.
    /// </summary>
    private void OnWarFightHelpRefLoaded(WarFightHelpRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.warFightGuideRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Mastery rows are keyed by id.
    /// </summary>
    private void OnMasteryConfigRefLoaded(MasteryConfigRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.masteryRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Rows are initialised, then keyed by id into masteryExpRefTable.
    /// </summary>
    private void OnMasteryExpRefLoaded(MasteryExpRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                table.infoList[i].InitData();
                this.masteryExpRefTable[table.infoList[i].id] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Indexes each row by id and by sceneId. Two rows sharing a scene leave only the later one in
    /// boxingClubRefSceneTable.
    /// </summary>
    private void OnBoxingClubRefLoaded(BoxingClubRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.boxingClubRefTable[table.infoList[i].id] = table.infoList[i];
                this.boxingClubRefSceneTable[table.infoList[i].sceneId] = table.infoList[i];
            }
        }
    }
    /// <summary>
    /// Indexes each row by id and by sceneId, so each scene resolves to at most one abyss box row,
    /// the last one read.
    /// </summary>
    private void OnAbyssBoxRefLoaded(AbyssBoxRefTable table, EResult result) {
        this.pendings--;
        if (result == EResult.OK) {
            for (int i = 0; i < table.infoList.Count; i++) {
                this.abyssBoxRefTable[table.infoList[i].id] = table.infoList[i];
                this.abyssBoxRefSceneTable[table.infoList[i].sceneId] = table.infoList[i];
            }
        }
    }
}
