/*
 * Loads configuration tables from asset files in the Config folder under the persistent data path,
 * stores their rows in keyed dictionaries, and serves lookups from them. Each table Init method
 * increments the shared pendings counter, clears its dictionary, and asks AssetMng.LoadAsset for
 * the table asset through a callback. The callback decrements the counter and, on success, copies
 * the rows of infoList into the dictionary. Callers can watch Pendings to learn when all started
 * loads have reported back. A lookup made before its table has loaded finds an empty or partly
 * filled dictionary, so it returns null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

    public partial class ConfigMng
    {
        /// <summary>
        /// Sets the suffix that every load path ends with. Both branches give ".unity3d", so the
        /// flag does not change which files are requested.
        /// </summary>
        public ConfigMng(bool _isDevelopmentPattern)
        {
            extension = _isDevelopmentPattern
                ? ".unity3d"
                : ".unity3d";
        }

        /// <summary>
        /// 等待数量.
        /// </summary>
        public int Pendings
        {
            // Counts loads started by the Init methods whose callbacks have not yet run. A
            // callback decrements it whether or not its load succeeded, so zero means every
            // started load has finished, not that every load worked.
            get { return pendings; }
        }

        /// <summary>
        /// Created lazily on first access, always with false passed to the constructor.
        /// </summary>
        public static ConfigMng Instance
        {
            get
            {
                if (instance == null)
                    instance = new ConfigMng(false);

                return instance;
            }
        }

        /// <summary>
        /// Loads a table of any AssetTable type without storing it here, so the caller must keep
        /// the result passed to _callBack. The path is the Config directory, then _name, then the
        /// extension. For example, _name "skill" gives ".../Config/skill.unity3d". The callback is
        /// invoked only on success and only when it is non-null. On failure nothing is reported
        /// except the drop in Pendings.
        /// </summary>
        public void InitSingleTable<T>(string _name, Action<T> _callBack) where T : AssetTable
        {
            pendings++;

            AssetMng.instance.LoadAsset<T>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + _name + extension,
                (T x, EResult y) =>
                {
                    // Decremented before the result is checked, so a failed load still releases
                    // its pending slot and Pendings can reach zero.
                    pendings--;

                    if (y == EResult.Success)
                    {
                        if (_callBack != null)
                            _callBack(x);
                    }
                }, false);
        }

        public void InitArrowRefTable()
        {
            pendings++;

            // Clearing before the load means that calling this again empties the table right away.
            // Lookups then miss until the new callback has filled it.
            arrowRefTable.Clear();

            AssetMng.instance.LoadAsset<ArrowRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "ArrowConfig" + extension,
                (ArrowRefTable x, EResult y) =>
                {
                    pendings--;

                    if (y == EResult.Success)
                    {
                        // Rows are written through the indexer, so a later row with the same
                        // arrowId replaces an earlier one instead of throwing.
                        for (int i = 0; i < x.infoList.Count; i++)
                            arrowRefTable[x.infoList[i].arrowId] = x.infoList[i];
                    }
                }, false);
        }

        /// <summary>
        /// Logs an error and returns null when the id is absent.
        /// </summary>
        public ArrowRef GetArrowRef(int _id)
        {
            if (!arrowRefTable.ContainsKey(_id))
            {
                Debug.LogError("ArrowRefTable 中找不到索引为"+ _id + "的配置!");
                return null;
            }

            // The as cast yields null if the stored value is not an ArrowRef.
            return arrowRefTable[_id] as ArrowRef;
        }
        public void InitAbyssConfigRefTable()
        {
            pendings++;

            abyssConfigRefTable.Clear();

            AssetMng.instance.LoadAsset<AbyssConfigRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "abyssConfig" + extension,
                (AbyssConfigRefTable x, EResult y) =>
                {
                    pendings--;

                    if (y == EResult.Success)
                    {
                        for (int i = 0; i < x.infoList.Count; i++)
                            abyssConfigRefTable[x.infoList[i].id] = x.infoList[i];
                    }
                }, false);
        }
        /// <summary>
        /// Returns the live dictionary itself. Changes a caller makes to it affect later lookups
        /// through GetAbyssConfigRef.
        /// </summary>
        public FDictionary GetAbyssConfigRefTable()
        {
            return abyssConfigRefTable;
        }
        /// <summary>
        /// Returns null without logging when the id is absent, unlike GetArrowRef.
        /// </summary>
        public AbyssConfigRef GetAbyssConfigRef(int _id)
        {
            if (!abyssConfigRefTable.ContainsKey(_id))
            {
                return null;
            }

            return abyssConfigRefTable[_id] as AbyssConfigRef;
        }

        /// <summary>
        /// Fills SFBConfigRefTable from the "retrieve" asset, whose rows are SystemRetrieveRef
        /// entries keyed by id.
        /// </summary>
        public void InitSFBConfigRefTable()
        {
            pendings++;

            SFBConfigRefTable.Clear();

            AssetMng.instance.LoadAsset<SystemRetrieveRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "retrieve" + extension,
                (SystemRetrieveRefTable x, EResult y) =>
                {
                    pendings--;

                    if (y == EResult.Success)
                    {
                        for (int i = 0; i < x.infoList.Count; i++)
                            SFBConfigRefTable[x.infoList[i].id] = x.infoList[i];
                    }
                }, false);
        }
        /// <summary>
        /// Returns the same dictionary that InitSFBConfigRefTable fills, not a copy.
        /// </summary>
        public FDictionary GetSystemRetrieveRefTable()
        {
            return SFBConfigRefTable;
        }
        /// <summary>
        /// Looks up one row of the "retrieve" table by id and returns null silently on a miss.
        /// </summary>
        public SystemRetrieveRef GettemRetrieveRef(int _id)
        {
            if (!SFBConfigRefTable.ContainsKey(_id))
            {
                return null;
            }

            return SFBConfigRefTable[_id] as SystemRetrieveRef;
        }

        /// <summary>
        /// Fills PETTHINGS from the "petsProperty" asset, keyed by each row's id.
        /// </summary>
        public void InitPetThingsConfigRefTable()
        {
            pendings++;

            PETTHINGS.Clear();

            AssetMng.instance.LoadAsset<PetsPropertyRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "petsProperty" + extension,
                (PetsPropertyRefTable x, EResult y) =>
                {
                    pendings--;

                    if (y == EResult.Success)
                    {
                        for (int i = 0; i < x.infoList.Count; i++)
                            PETTHINGS[x.infoList[i].id] = x.infoList[i];
                    }
                }, false);
        }
        /// <summary>
        /// Returns the live PETTHINGS dictionary.
        /// </summary>
        public FDictionary GetPetThingsRefTable()
        {
            return PETTHINGS;
        }

        /// <summary>
        /// Returns null silently when the id is absent.
        /// </summary>
        public PetsPropertyRef GetPetThingsRef(int _id)
        {
            if (!PETTHINGS.ContainsKey(_id))
            {
                return null;
            }

            return PETTHINGS[_id] as PetsPropertyRef;
        }

        /// <summary>
        /// Fills PETMETIRIS from the "gorwItem" asset, keyed by each row's id.
        /// </summary>
        public void InitPetMetrisConfigRefTable()
        {
            pendings++;

            PETMETIRIS.Clear();

            AssetMng.instance.LoadAsset<PetGorwItemRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "gorwItem" + extension,
                (PetGorwItemRefTable x, EResult y) =>
                {
                    pendings--;

                    if (y == EResult.Success)
                    {
                        for (int i = 0; i < x.infoList.Count; i++)
                            PETMETIRIS[x.infoList[i].id] = x.infoList[i];
                    }
                }, false);
        }
        /// <summary>
        /// Returns the live PETMETIRIS dictionary.
        /// </summary>
        public FDictionary GetPetMetrisRefTable()
        {
            return PETMETIRIS;
        }

        /// <summary>
        /// Returns null silently when the id is absent.
        /// </summary>
        public PetGorwItemRef GetPetMetrisRef(int _id)
        {
            if (!PETMETIRIS.ContainsKey(_id))
            {
                return null;
            }

            return PETMETIRIS[_id] as PetGorwItemRef;
        }

        /// <summary>
        /// Fills attributeTypeRefTable from the "CharPropertyConfig" asset. Unlike the other
        /// tables, this one is keyed by ActorPropertyTag rather than int.
        /// </summary>
        public void InitAttributeTypeRefTable()
        {
            pendings++;

            attributeTypeRefTable.Clear();

            AssetMng.instance.LoadAsset<AttributeTypeRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "CharPropertyConfig" + extension,
                (AttributeTypeRefTable x, EResult y) =>
                {
                    pendings--;

                    if (y == EResult.Success)
                    {
                        // The numeric id is cast to ActorPropertyTag so that lookups by tag match.
                        // A row with id 3 is stored under (ActorPropertyTag)3.
                        for (int i = 0; i < x.infoList.Count; i++)
                            attributeTypeRefTable[(ActorPropertyTag)x.infoList[i].id] = x.infoList[i];
                    }
                }, false);
        }

        /// <summary>
        /// Logs an error that names the missing tag and returns null.
        /// </summary>
        public AttributeTypeRef GetAttributeTypeRef(ActorPropertyTag _tag)
        {
            if (!attributeTypeRefTable.ContainsKey(_tag))
            {
                Debug.LogError("attributeTypeRefTable 中找不到索引为"+ _tag + "的配置!");
                return null;
            }

            return attributeTypeRefTable[_tag] as AttributeTypeRef;
        }

        /// <summary>
        /// Has three outcomes. A missing tag gives "UnKnow Property : " followed by the tag. A
        /// stored value that is not an AttributeTypeRef gives an empty string. Otherwise the method
        /// returns the row's stats text.
        /// </summary>
        public string GetAttributeTypeName(ActorPropertyTag _tag)
        {
            if (!attributeTypeRefTable.ContainsKey(_tag))
                return "UnKnow Property : " + _tag;

            AttributeTypeRef info = attributeTypeRefTable[_tag] as AttributeTypeRef;
            return info == null ? string.Empty : info.stats;
        }

        /// <summary>
        /// Builds a new list on each call, holding the rows whose propType is nonzero, in the
        /// dictionary's enumeration order. The result is empty when the table has not loaded.
        /// </summary>
        public List<AttributeTypeRef> GetAllPeakTag()
        {
            List<AttributeTypeRef> refs = new List<AttributeTypeRef>();
            foreach (var refer in attributeTypeRefTable.Values)
            {
                if ((refer as AttributeTypeRef).propType != 0)
                    refs.Add(refer as AttributeTypeRef);
            }

            return refs;
        }

        /// <summary>
        /// Fills activitiesRefTable from the "activities" asset, keyed by each row's id.
        /// </summary>
        public void InitActivitiesRefTable()
        {
            pendings++;

            activitiesRefTable.Clear();

            AssetMng.instance.LoadAsset<ActivitiesRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "activities" + extension,
                (ActivitiesRefTable x, EResult y) =>
                {
                    pendings--;

                    if (y == EResult.Success)
                    {
                        for (int i = 0; i < x.infoList.Count; i++)
                            activitiesRefTable[x.infoList[i].id] = x.infoList[i];
                    }
                }, false);
        }

        /// <summary>
        /// Returns the live activities dictionary.
        /// </summary>
        public FDictionary GetActivitiesRefTable()
        {
            return activitiesRefTable;
        }

        /// <summary>
        /// Logs an error and returns null when the id is absent.
        /// </summary>
        public ActivitiesRef GetActivitiesRef(int _id)
        {
            if (!activitiesRefTable.ContainsKey(_id))
            {
                Debug.LogError("activitiesRefTable 中找不到索引为" + _id + "的配置!");
                return null;
            }

            return activitiesRefTable[_id] as ActivitiesRef;
        }

        /// <summary>
        /// The loaded rows come from the "actRewards" asset, but they are stored in
        /// activeStageRewardRefTable, keyed by id.
        /// </summary>
        public void InitActRewardsRefTable()
        {
            pendings++;

            activeStageRewardRefTable.Clear();

            AssetMng.instance.LoadAsset<ActRewardsRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "actRewards" + extension,
                (ActRewardsRefTable x, EResult y) =>
                {
                    pendings--;

                    if (y == EResult.Success)
                    {
                        for (int i = 0; i < x.infoList.Count; i++)
                            activeStageRewardRefTable[x.infoList[i].id] = x.infoList[i];
                    }
                }, false);
        }

        /// <summary>
        /// Returns the live activeStageRewardRefTable dictionary.
        /// </summary>
        public FDictionary GetActRewardsRefTable()
        {
            return activeStageRewardRefTable;
        }

        /// <summary>
        /// Logs an error and returns null when the id is absent.
        /// </summary>
        public ActRewardsRef GetActRewardsRef(int _id)
        {
            if (!activeStageRewardRefTable.ContainsKey(_id))
            {
                Debug.LogError("activeStageRewardRefTable 中找不到索引为" + _id + "的配置!");
                return null;
            }

            return activeStageRewardRefTable[_id] as ActRewardsRef;
        }

        /// <summary>
        /// Fills guildPowerRefTable from the "Authority" asset, keyed by each row's id.
        /// </summary>
        public void InitGuildPowerRefTable()
        {
            pendings++;

            guildPowerRefTable.Clear();

            AssetMng.instance.LoadAsset<AuthorityRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "Authority" + extension,
                (AuthorityRefTable x, EResult y) =>
                {
                    pendings--;

                    if (y == EResult.Success)
                    {
                        for (int i = 0; i < x.infoList.Count; i++)
                            guildPowerRefTable[x.infoList[i].id] = x.infoList[i];
                    }
                }, false);
        }

        /// <summary>
        /// Returns null silently when the id is absent.
        /// </summary>
        public AuthorityRef GetAuthority(int _id)
        {
            if (guildPowerRefTable.ContainsKey(_id))
            {
                return guildPowerRefTable[_id] as AuthorityRef;
            }
            return null;
        }

        /// <summary>
        /// Fills archeologyPointRefTable from the "archeologyPoint" asset, keyed by each row's id.
        /// </summary>
        public void InitArcheologyPointRefTable()
        {
            pendings++;

            archeologyPointRefTable.Clear();

            AssetMng.instance.LoadAsset<ArcheologyPointRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "archeologyPoint" + extension,
                (ArcheologyPointRefTable x, EResult y) =>
                {
                    pendings--;

                    if (y == EResult.Success)
                    {
                        for (int i = 0; i < x.infoList.Count; i++)
                            archeologyPointRefTable[x.infoList[i].id] = x.infoList[i];
                    }
                }, false);
        }

        /// <summary>
        /// Checks for the hit first, and reaches the error log only on a miss.
        /// </summary>
        public ArcheologyPointRef GetArcheologyPointRef(int _id)
        {
            if (archeologyPointRefTable.ContainsKey(_id))
            {
                return archeologyPointRefTable[_id] as ArcheologyPointRef;
            }

            Debug.LogError("archeologyPointRefTable 中找不到索引为" + _id + "的配置!");

            return null;
        }

        /// <summary>
        /// Fills archeologyEnemyRefTable from the "archeologyEnemy" asset, keyed by each row's id.
        /// </summary>
        public void InitArcheologyEnemyRefTable()
        {
            pendings++;

            archeologyEnemyRefTable.Clear();

            AssetMng.instance.LoadAsset<ArcheologyEnemyRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "archeologyEnemy" + extension,
                (ArcheologyEnemyRefTable x, EResult y) =>
                {
                    pendings--;

                    if (y == EResult.Success)
                    {
                        for (int i = 0; i < x.infoList.Count; i++)
                            archeologyEnemyRefTable[x.infoList[i].id] = x.infoList[i];
                    }
                }, false);
        }

        /// <summary>
        /// Despite its name, returns a single ArcheologyEnemyRef for the id. It logs an error and
        /// returns null when the id is absent.
        /// </summary>
        public ArcheologyEnemyRef GetArcheologyEnemyRefTable(int _id)
        {
            if (archeologyEnemyRefTable.ContainsKey(_id))
            {
                return archeologyEnemyRefTable[_id] as ArcheologyEnemyRef;
            }

            Debug.LogError("archeologyEnemyRefTable 中找不到索引为" + _id + "的配置!");

            return null;
        }

        /// <summary>
        /// Fills achievementRefTable from the "achievement" asset, keyed by each row's id.
        /// </summary>
        public void InitAchievementRefTable()
        {
            pendings++;

            achievementRefTable.Clear();

            AssetMng.instance.LoadAsset<AchievementRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "achievement" + extension,
                (AchievementRefTable x, EResult y) =>
                {
                    pendings--;

                    if (y == EResult.Success)
                    {
                        for (int i = 0; i < x.infoList.Count; i++)
                            achievementRefTable[x.infoList[i].id] = x.infoList[i];
                    }
                }, false);
        }

        /// <summary>
        /// Returns the live achievement dictionary.
        /// </summary>
        public FDictionary GetAchievementRefTable()
        {
            return achievementRefTable;
        }
        /// <summary>
        /// Counts the stored achievements after duplicate ids have collapsed. It is zero before the
        /// load callback has run.
        /// </summary>
        public int GetAchievementRefTablesLenth()
        {
            return achievementRefTable.Count;
        }

        /// <summary>
        /// Logs an error and returns null when the id is absent.
        /// </summary>
        public AchievementRef GetAchievementRef(int _id)
        {
            if (achievementRefTable.ContainsKey(_id))
            {
                return achievementRefTable[_id] as AchievementRef;
            }

            Debug.LogError("achievementRefTable 中找不到索引为" + _id + "的配置!");

            return null;
        }

        /// <summary>
        /// Fills achieveLevelRefTable from the "achieveLevel" asset.
        /// </summary>
        public void InitAchieveLevelRefTable()
        {
            pendings++;

            achieveLevelRefTable.Clear();

            AssetMng.instance.LoadAsset<AchieveLevelRefTable>(AssetMng.GetPathWithoutExtension("Config/", AssetPathType.PersistentDataPath) + "achieveLevel" + extension,
                (AchieveLevelRefTable x, EResult y) =>
                {
                    pendings--;

                    if (y == EResult.Success)
                    {
                        // Keyed by each row's level field rather than an id, so GetAchieveLevelRef
                        // takes a level number.
                        for (int i = 0; i < x.infoList.Count; i++)
                            achieveLevelRefTable[x.infoList[i].level] = x.infoList[i];
                    }
                }, false);
        }

        /// <summary>
        /// Ids of zero or below return null without logging. Positive ids that are missing log an
        /// error first. For example, _id 0 gives a silent null, while _id 5 with no level-5 row
        /// logs and then returns null.
        /// </summary>
        public AchieveLevelRef GetAchieveLevelRef(int _id)
        {
            if (_id > 0)
            {
                if (achieveLevelRefTable.ContainsKey(_id))
                {
                    AchieveLevelRef _AchieveLevelRef = achieveLevelRefTable[_id] as AchieveLevelRef;
                    return _AchieveLevelRef;
                }
                else
                {
                    Debug.LogError("achieveLevelRefTable 中找不到索引为" + _id + "的配置!");
                    return null;
                }
            }
            return null;

        }
        /// <summary>
        /// Gives the number of distinct levels stored, or zero before loading.
        /// </summary>
        public int GetAchieveLevelRefTableLenth()
        {
            return achieveLevelRefTable.Count;
        }
    }
