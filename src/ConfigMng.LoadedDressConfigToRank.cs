/*
 * Loads reference tables, one callback per table, each receiving a loaded table object x and a
 * result code y. Every callback first decrements the shared pendings counter and returns without
 * touching any dictionary unless y is EResult.OK. On success, it copies the rows of x.infoList
 * into one or more dictionary fields of ConfigMng, keyed by a column of the row. A row whose key
 * is already present replaces the stored value. Some callbacks call InitData on each row before
 * storing it, build secondary indexes such as per-scene lists, or pass rows to Init/Sort helpers.
 */
using System.Collections.Generic;
using LitJson;

public partial class ConfigMng
{
    /// <summary>
    /// On an OK result, each dress row is stored in cosmeticRefTable under its id. A repeated id
    /// overwrites the earlier row, so rows with ids 3, 7, 3 leave two entries, with key 3 holding
    /// the third row.
    /// </summary>
    void OnDressConfigRefTable(DressConfigRefTable x, EResult y)
    {
        // pendings drops by one before the result check, so the counter moves on a failed load as
        // well as on a successful one.
        pendings--;
        // For any result other than OK, the dictionaries are left as they were and x.infoList is
        // never read.
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            cosmeticRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnCampActivityRefTable(CampActivityRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Camp activity rows are keyed by id, and the last row for an id wins.
            campActRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnCarnivalLevelRefTable(CarnivalLevelRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Each carnival table in this group keeps its own dictionary; ids from different
            // carnival tables never collide here.
            carnivalLevelRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }


    void OnCarnivalWarfareRefTable(CarnivalWarfareRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            carnivalWarfareRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }


    void OnCarnivalHeroRefTable(CarnivalHeroRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Keyed by id; existing entries from an earlier call stay unless this call overwrites
            // the same id.
            carnivalHeroRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnCarnivalGsRefTable(CarnivalGsRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            carnivalGsRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnDressSuitRefTable(DressSuitRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Suit rows go into dressSuitTable rather than a field ending in RefTable, but the
            // same overwrite-by-id rule applies.
            dressSuitTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnSignInRefTable(DailyRewardRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Sign-in rows are keyed by their day column, not by id, so two rows for the same day
            // keep only the later one.
            dailyRewardRefTable[x.infoList[i].day] = x.infoList[i];
        }
    }

    /// <summary>
    /// Fills two indexes from one pass: diamondRefTable maps id to a single row, and
    /// diamondLevRefTable maps diamondPosition to a list of every row at that position.
    /// </summary>
    void OnDiamondRefTable(DiamondRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            diamondRefTable[x.infoList[i].id] = x.infoList[i];

            // The first row seen for a diamondPosition creates its list, and later rows append.
            // Rows at positions 2, 5, 2 give position 2 a two-item list holding the first and
            // third rows, in infoList order. Lists are never cleared here, so a second call
            // appends to the lists left by the first.
            if (!diamondLevRefTable.ContainsKey(x.infoList[i].diamondPosition))
            {
                diamondLevRefTable[x.infoList[i].diamondPosition] = new List<DiamondRef>();
            }
            // The entry is read back and cast to List<DiamondRef> before the row is appended.
            var lst = diamondLevRefTable[x.infoList[i].diamondPosition] as List<DiamondRef>;
            lst.Add(x.infoList[i]);
        }
    }

    void OnDiamondExpRefTable(DiamondExpRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Diamond experience rows are keyed by diamondLv, one row per level.
            diamondExpRefTable[x.infoList[i].diamondLv] = x.infoList[i];
        }
    }

    void OnDungeonChapterRefTable(DungeonChapterRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Chapter rows go into dungenChapterRefTable, keyed by id.
            dungenChapterRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnDungenrewardRefTable(DungenrewardRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            dungenRewardRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnDungeonGroupRefTable(DungeonGroupRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // dungeonGroupRefTable holds every group by id.
            dungeonGroupRefTable[x.infoList[i].id] = x.infoList[i];

            // dungeonGroupTable is keyed by normalLev instead. When two groups share a normalLev,
            // only the later row stays reachable through it.
            dungeonGroupTable[x.infoList[i].normalLev] = x.infoList[i];
        }
    }

    void OnStoryDungeonRefTable(StoryDungeonRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            storyDungeonRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnDungeonRefTable(DungeonRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // dungeonRefTable keeps every dungeon by id.
            dungeonRefTable[x.infoList[i].id] = x.infoList[i];

            // dungeonSceneTypeTable is keyed by dungeonScene. When several dungeons share a scene
            // value, only the last one in infoList remains there, while dungeonRefTable still
            // holds them all.
            dungeonSceneTypeTable[x.infoList[i].dungeonScene] = x.infoList[i];
        }

    }

    void OnDebrisRefTable(DebrisRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (var i = 0; i < x.infoList.Count; i++)
        {
            // Debris rows are keyed by debrisId rather than id.
            debrisRefTable[x.infoList[i].debrisId] = x.infoList[i];
        }
    }

    void OnDonationRefTable(DonationRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }
        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Donation rows are stored in guildDonateRefTable.
            guildDonateRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnDropContentRefTable(DropContentRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            dropContentRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnDrawRefTable(DrawRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            drawRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnDartRefTable(DartRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (var i = 0; i < x.infoList.Count; i++)
        {
            // Dart rows are keyed by id.
            dartRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnEntourageRefTable(EntourageRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            entourageRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnEntourageExpRefTable(EntourageExpRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (var i = 0; i < x.infoList.Count; i++)
        {
            // Entourage experience rows are keyed by level, one row per level.
            entourageExpRefTable[x.infoList[i].level] = x.infoList[i];
        }
    }

    void OnEntourageTalkRefTable(EntourageTalkRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (var i = 0; i < x.infoList.Count; i++)
        {
            // InitData runs on each row before it is stored, so anything read from
            // entourageTalkRefTable has already been through InitData. What it prepares is defined
            // on the row type.
            x.infoList[i].InitData();
            entourageTalkRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnEquipmentRefTable(EquipmentRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // equipmentRefTable keeps the last row for each id.
            equipmentRefTable[x.infoList[i].id] = x.infoList[i];

            // resIDRefTable keeps the first equipment row for each nonzero serverResId, and rows
            // with serverResId 0 are skipped. With rows A (id 1, res 500) then B (id 2, res 500),
            // resIDRefTable[500] stays A, while both A and B are in equipmentRefTable.
            if (!resIDRefTable.ContainsKey(x.infoList[i].serverResId) && x.infoList[i].serverResId != 0)
            {
                resIDRefTable[x.infoList[i].serverResId] = x.infoList[i];
            }

        }
    }

    void OnEquipImpRewardRefTable(EquipImpRewardRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            equipImpRewardRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnEmployRefTable(EmployRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Employ rows go into countryEnRefTable, keyed by id.
            countryEnRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnFlyPointRefTable(FlyPointRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        // The first pass stores this batch by id.
        for (var i = 0; i < x.infoList.Count; i++)
        {
            flyPointRefTable[x.infoList[i].id] = x.infoList[i];
        }

        // The second pass walks all of flyPointRefTable, including rows stored before this call,
        // and appends each point to the list for its scene.
        foreach (FlyPointRef flyPoint in flyPointRefTable.Values)
        {
            List<FlyPointRef> l = null;

            // When a scene has no list yet, a new list is placed in sceneFlyPointRefTable. l is
            // then always taken from the dictionary, so the append below goes into the stored
            // list.
            if (!sceneFlyPointRefTable.ContainsKey(flyPoint.scene))
            {
                l = new List<FlyPointRef>();
                sceneFlyPointRefTable[flyPoint.scene] = new List<FlyPointRef>();
            }

            // Points land in their scene's list in the order flyPointRefTable.Values enumerates
            // them.
            l = sceneFlyPointRefTable[flyPoint.scene] as List<FlyPointRef>;
            l.Add(flyPoint);
        }
    }

    void OnFiliationRefTable(FiliationRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Filiation rows are stored in fettersRefTable.
            fettersRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnFiliationLevelRefTable(FiliationLevelRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Each level row is initialised before storing.
            x.infoList[i].InitData();
            // These rows are keyed by filiationId, so only the last row for a given filiation is
            // kept.
            fettersLvRefTable[x.infoList[i].filiationId] = x.infoList[i];
        }
    }

    void OnFortressRefTable(FortressRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (var i = 0; i < x.infoList.Count; i++)
        {
            fortressRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnGuildFortRefTable(GuildDungeonRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Guild dungeon rows are stored in guildDungeonTeamRefTable, keyed by id.
            guildDungeonTeamRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnGuildFunctionRefTable(GuildFunctionRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            guildFunctionRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnGuildRankRefTable(GuildRankRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            guildRankRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnGuildRedBoxRefTable(GuildRedBoxRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Every red box row is reachable by id.
            guildRedBoxRefTable[x.infoList[i].id] = x.infoList[i];
            // The second index is keyed by spend, so two boxes with the same spend value leave
            // only the later one here.
            guildRedBoxDiamondRefTable[x.infoList[i].spend] = x.infoList[i];
        }
    }

    void OnGuildLevelRefTable(GuildLevelRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Guild levels are keyed by level.
            guildLevRefTable[x.infoList[i].level] = x.infoList[i];
        }
    }

    void OnProgressActRefTable(GSRewardRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // GSReward rows are stored in gsRewardRefTable, keyed by id.
            gsRewardRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnGrowthConfigRefTable(GrowthConfigRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // The row is stored before the two helpers run on it.
            growthConfigRefTable[x.infoList[i].id] = x.infoList[i];
            // InitGrowDic and InitgrowConfigDic run once per row, in infoList order, in this
            // sequence.
            InitGrowDic(x.infoList[i]);
            InitgrowConfigDic(x.infoList[i]);
        }
    }

    void OnGrowthTypeRefTable(GrowthTypeRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            growthTypeRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnHerosChallengeRefTable(HerosChallengeRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            herosChallengeRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnHeroDekaronRefTable(HeroDekaronRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (var i = 0; i < x.infoList.Count; i++)
        {
            // Hero dekaron rows are initialised, then keyed by id.
            x.infoList[i].InitData();
            heroDekaronRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnHeroStarRewardRefTable(HeroStarRewardRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (var i = 0; i < x.infoList.Count; i++)
        {
            heroStarRewardRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnHeroExpeditionRefTable(HeroExpeditionRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            heroExpeditionRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnHeroMasteryRefTable(HeroMasteryRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            heroMasteryRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnHeroMasteryGrowRefTable(HeroMasteryGrowRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Mastery growth rows get InitData before they are stored.
            x.infoList[i].InitData();
            heroMasteryGrowRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnHeroMasteryLevelRefTable(HeroMasteryLevelRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Mastery levels are keyed by level.
            heroMasteryLevelRefTable[x.infoList[i].level] = x.infoList[i];
        }
    }

    void OnImproveRefTable(ImproveRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            improveRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnInscriptionConfigRefTable(InscriptionConfigRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            inscriptionConfigRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnInscriptionGrowRefTable(InscriptionGrowRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Either branch leaves grow mapped to this row's stepList. A later row with the same
            // grow replaces an earlier one, as an indexer assignment would.
            if (inscriptionGrowRefDic.ContainsKey(x.infoList[i].grow))
                inscriptionGrowRefDic[x.infoList[i].grow] = x.infoList[i].stepList;
            else
                inscriptionGrowRefDic.Add(x.infoList[i].grow, x.infoList[i].stepList);
        }

        // Sorting runs once, after the whole batch is in inscriptionGrowRefDic, and also on a call
        // with an empty infoList.
        SortInscriptionGrowRefDic();
    }

    void OnInscriptionClassRefTable(InscriptionClassRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Inscription class rows are keyed by inClass rather than id.
            inscriptionClassRefTable[x.infoList[i].inClass] = x.infoList[i];
            // Each row is also passed to InitInscriptionClassRefDic right after it is stored.
            InitInscriptionClassRefDic(x.infoList[i]);
        }
        // The sort runs once, after every row has gone through InitInscriptionClassRefDic.
        SortInscriptionClassRefDic();
    }

    void OnKingSquareRefTable(KingSquareRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        // Uses foreach over infoList with the same effect as the indexed loops: keyed by id, last
        // one wins.
        foreach (var kingSquareRef in x.infoList)
        {
            kingSquareRefTable[kingSquareRef.id] = kingSquareRef;
        }
    }

    void OnLevelRefTable(LevelRewardRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Level rewards are keyed by level.
            levelRewardTable[x.infoList[i].level] = x.infoList[i];
        }
    }

    void OnBigmapRefTable(BigMapRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Big map rows go into largeMapRefTable, keyed by id.
            largeMapRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnMonsterRefTable(MonsterRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            monsterTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnMonsterDistributionRefTable(MonsterDistributionRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // The first pass stores every distribution row by id.
            monsterDistributionTable[x.infoList[i].id] = x.infoList[i];
        }

        // The second pass walks only this batch and appends each row to the list for its sceneId.
        // Lists are not cleared, so a repeated call appends again.
        for (var i = 0; i < x.infoList.Count; i++)
        {
            List<MonsterDistributionRef> l = null;

            // A missing scene gets a new list stored in the dictionary. l is then read back from
            // the dictionary, so the row goes into the stored list.
            if (!sceneMonsterDistributionRefTable.ContainsKey(x.infoList[i].sceneId))
            {
                l = new List<MonsterDistributionRef>();
                sceneMonsterDistributionRefTable[x.infoList[i].sceneId] = new List<MonsterDistributionRef>();
            }

            l = sceneMonsterDistributionRefTable[x.infoList[i].sceneId] as List<MonsterDistributionRef>;
            l.Add(x.infoList[i]);
        }
    }

    void OnMailRefTable(MailRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            mailTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnMountRefTable(MountRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Mount rows are keyed by level, not id.
            mountRefTable[x.infoList[i].level] = x.infoList[i];
        }

    }

    void OnMountequipRefTable(MountequipRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            mountEqRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }


    void OnMountIllusionRedTable(MountIllusionRefTable x, EResult y)
    { 
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Illusion rows are keyed by id.
            mountIllusionRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnMilitarySkillRefTable(MilitarySkillRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Military skill rows are keyed by their position in infoList, not by a column: the
            // first row is key 0, the second key 1, and so on.
            militarySkillRefTable[i]= x.infoList[i];
        }
    }

    void OnMilitaryLevelRefTable(MilitaryLevelRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Military level rows are keyed by id.
            militaryRefTable[x.infoList[i].id] = x.infoList[i];
        }

    }

    void OnMoveSandRefTable(MoveSandRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            moveSandRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnSourceRefTable(SourceRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            sourceRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnMainCityHangUpRefTable(MainCityHangUpRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Hang-up rows are keyed by their item column.
            mainCityHangUpRefTable[x.infoList[i].item] = x.infoList[i];
        }
    }

    void OnNpcRefTable(SceneNPCRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Scene NPC rows go into npcRefTable, keyed by id.
            npcRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnNpcTypeRefTable(NPCTypeRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            npcTypeRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnNpcActionRefTable(NPCActionRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // NPC action rows are keyed by actionId.
            npcActionRefTable[x.infoList[i].actionId] = x.infoList[i];
        }
    }

    void OnNpcAIRefTable(NPCAIRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            npcAIRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnNewGuideRefTable(NewGuideRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            newguideRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnEnterNameRefTable(EnterNameRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        foreach (var enterName in x.infoList)
        {
            // Name rows are keyed by id, and the last duplicate wins.
            nameRefTable[enterName.id] = enterName;
        }
    }

    void OnOnlineRewardRefTable(OnlineRewardRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            onlineRefTable[x.infoList[i].id] = x.infoList[i];
        }

    }

    void OnPlayerConfigRefTable(PlayerConfigRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            playerConfigRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnPlayerExpRefTable(PlayerExpRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Player experience rows are keyed by level.
            playerExpRefTable[x.infoList[i].level] = x.infoList[i];
        }
    }

    void OnBubbleRefTable(BubbleRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            bubbleRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnPetRefTable(PetRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            petRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnPetSkillRefTable(skillBookRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Skill book rows are stored in petSkill, keyed by id.
            petSkill[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnPetCollectRefTable(PetCollectRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Pet collect rows go into petCollect.
            petCollect[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnParaConfigRefTable(ParaConfigRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // paraRefTable holds every row by id.
            paraRefTable[x.infoList[i].id] = x.infoList[i];
            // paraDesRefTable is keyed by des, so rows sharing a des value keep only the later
            // one.
            paraDesRefTable[x.infoList[i].des] = x.infoList[i];
        }
    }

    void OnPassiveSkillRefTable(PassiveSkillRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            passiveSkillRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnPeakLevelRefTable(PeakLevelRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // Peak levels are keyed by peakLevel.
            peakLvRefTable[x.infoList[i].peakLevel] = x.infoList[i];
        }
    }

    void OnPostWeekRewardRefTable(PostWeekRewardRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            postWeekRewardRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnPowerFurnRefTable(PowerFurnRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            powerFurnRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }

    void OnPowerFurnLevelRefTable(PowerFurnLevelRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (int i = 0; i < x.infoList.Count; i++)
        {
            // This table has no dictionary of its own here. Each row is handed to
            // InitPowerFurnLevelRefDic together with its furn value, in infoList order.
            InitPowerFurnLevelRefDic(x.infoList[i].furn, x.infoList[i]);
        }
       
    }

    void OnRelationRefTable(RelationRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (var i = 0; i < x.infoList.Count; i++)
        {
            // InitData runs before the row is stored.
            x.infoList[i].InitData();
            // Relations are keyed by camp1, so only one row per camp1 value is kept, namely the
            // last in infoList.
            relationRefTable[x.infoList[i].camp1] = x.infoList[i];
        }
    }

    void OnRankRefTable(RankElementRefTable x, EResult y)
    {
        pendings--;
        if (y != EResult.OK)
        {
            return;
        }

        for (var i = 0; i < x.infoList.Count; i++)
        {
            // Rank element rows are keyed by id, and the last duplicate wins.
            rankElementRefTable[x.infoList[i].id] = x.infoList[i];
        }
    }
}
