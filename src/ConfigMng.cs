/*
 * Holds the state of ConfigMng: a static instance slot, a static extension string, a pending
 * counter, a font string, and a long run of configuration tables. Nearly all tables are
 * FDictionary objects created empty by field initializers. A few sit beside typed structures:
 * int-keyed dictionaries of step lists for inscription growth, inscription class and
 * powerFurnLevel, an int-keyed SkillRuneRef dictionary, and plain lists for star properties and
 * tips. Most fields are protected and so reachable from subclasses; the few without a modifier are
 * private, and the three list-valued dictionaries and extension are public.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

public partial class ConfigMng {
  /// <summary>
  /// Static and protected, so one slot is shared by every ConfigMng object and subclass; it has no
  /// initializer and so stays null until something assigns it.
  /// </summary>
  protected static ConfigMng instance;
  /// <summary>
  /// Every table is created empty here, so the Init methods can Clear it before loading and
  /// lookups made before a load simply find nothing.
  /// </summary>
  protected FDictionary arrowRefTable = new FDictionary();

  /// <summary>
  /// Like every FDictionary below, this is built by its field initializer, which C# runs before any
  /// constructor body, so no table is null even while the constructor is still running.
  /// </summary>
  protected FDictionary abyssConfigRefTable = new FDictionary();

  protected FDictionary SFBConfigRefTable = new FDictionary();

  /// <summary>
  /// Despite the all-capitals name, this is an ordinary mutable instance field like the tables
  /// around it, not a constant.
  /// </summary>
  protected FDictionary PETTHINGS = new FDictionary();

  protected FDictionary PETMETIRIS = new FDictionary();

  protected FDictionary attributeTypeRefTable = new FDictionary();

  protected FDictionary activitiesRefTable = new FDictionary();

  protected FDictionary activeStageRewardRefTable = new FDictionary();

  protected FDictionary guildPowerRefTable = new FDictionary();

  protected FDictionary archeologyPointRefTable = new FDictionary();

  protected FDictionary archeologyEnemyRefTable = new FDictionary();

  protected FDictionary achievementRefTable = new FDictionary();

  protected FDictionary achieveLevelRefTable = new FDictionary();

  protected FDictionary achieveTypeRefTable = new FDictionary();

  protected FDictionary adventureRefTable = new FDictionary();

  protected FDictionary arenaRewardRefTable = new FDictionary();

  protected FDictionary activereMinderRefTable = new FDictionary();

  protected FDictionary adventureStoreRefTable = new FDictionary();

  protected FDictionary battleFieldRefTable = new FDictionary();

  protected FDictionary buyGoldRefTable = new FDictionary();

  protected FDictionary privateBossRefTable = new FDictionary();

  protected FDictionary bigLuckWheelRefTable = new FDictionary();

  protected FDictionary campRefTable = new FDictionary();

  protected FDictionary createSettingRefTable = new FDictionary();

  protected FDictionary cosmeticRefTable = new FDictionary();

  protected FDictionary campActRefTable = new FDictionary();

  protected FDictionary carnivalLevelRefTable = new FDictionary();

  protected FDictionary carnivalWarfareRefTable = new FDictionary();

  protected FDictionary carnivalHeroRefTable = new FDictionary();

  protected FDictionary carnivalGsRefTable = new FDictionary();

  protected FDictionary dressSuitTable = new FDictionary();

  protected FDictionary dailyRewardRefTable = new FDictionary();

  protected FDictionary flyPointRefTable = new FDictionary();

  protected FDictionary sceneFlyPointRefTable = new FDictionary();

  protected FDictionary fettersRefTable = new FDictionary();

  protected FDictionary fettersLvRefTable = new FDictionary();

  protected FDictionary fortressRefTable = new FDictionary();

  protected FDictionary guildDungeonTeamRefTable = new FDictionary();

  protected FDictionary guildFunctionRefTable = new FDictionary();

  protected FDictionary guildRankRefTable = new FDictionary();

  protected FDictionary guildRedBoxRefTable = new FDictionary();

  protected FDictionary guildRedBoxDiamondRefTable = new FDictionary();

  protected FDictionary guildLevRefTable = new FDictionary();

  protected FDictionary gsRewardRefTable = new FDictionary();

  protected FDictionary growthConfigRefTable = new FDictionary();

  protected FDictionary growthTypeRefTable = new FDictionary();

  protected FDictionary herosChallengeRefTable = new FDictionary();

  protected FDictionary heroDekaronRefTable = new FDictionary();

  protected FDictionary heroStarRewardRefTable = new FDictionary();

  protected FDictionary heroExpeditionRefTable = new FDictionary();

  protected FDictionary heroMasteryRefTable = new FDictionary();

  protected FDictionary heroMasteryGrowRefTable = new FDictionary();

  protected FDictionary heroMasteryLevelRefTable = new FDictionary();

  protected FDictionary improveRefTable = new FDictionary();

  protected FDictionary inscriptionConfigRefTable = new FDictionary();

  protected FDictionary inscriptionGrowRefTable = new FDictionary();

  /// <summary>
  /// Public and typed, unlike the protected untyped table above it; each int key maps to a list, so
  /// one key can hold several step entries, and reading an absent key with the indexer throws
  /// KeyNotFoundException, so TryGetValue or ContainsKey is needed where a key may be missing.
  /// </summary>
  public Dictionary<int, List<InscriptionGrowStepRef>> inscriptionGrowRefDic = new Dictionary<int, List<InscriptionGrowStepRef>>();

  protected FDictionary inscriptionClassRefTable = new FDictionary();

  /// <summary>
  /// Same shape and rules as inscriptionGrowRefDic: one list per int key, public, and an indexer
  /// read of an absent key throws rather than returning null.
  /// </summary>
  public Dictionary<int, List<InscriptionClassRef>> inscriptionClassRefDic = new Dictionary<int, List<InscriptionClassRef>>();

  protected FDictionary kingSquareRefTable = new FDictionary();

  protected FDictionary levelRewardTable = new FDictionary();

  protected FDictionary largeMapRefTable = new FDictionary();

  protected FDictionary monsterTable = new FDictionary();

  protected FDictionary monsterDistributionTable = new FDictionary();

  protected FDictionary sceneMonsterDistributionRefTable = new FDictionary();

  protected FDictionary mailTable = new FDictionary();

  protected FDictionary mountRefTable = new FDictionary();

  protected FDictionary mountEqRefTable = new FDictionary();

  protected FDictionary mountIllusionRefTable = new FDictionary();

  protected FDictionary militarySkillRefTable = new FDictionary();

  protected FDictionary militaryRefTable = new FDictionary();

  protected FDictionary moveSandRefTable = new FDictionary();

  protected FDictionary sourceRefTable = new FDictionary();

  protected FDictionary mainCityHangUpRefTable = new FDictionary();

  protected FDictionary npcRefTable = new FDictionary();

  protected FDictionary npcTypeRefTable = new FDictionary();

  protected FDictionary npcActionRefTable = new FDictionary();

  protected FDictionary npcAIRefTable = new FDictionary();

  protected FDictionary newguideRefTable = new FDictionary();

  protected FDictionary nameRefTable = new FDictionary();

  protected FDictionary onlineRefTable = new FDictionary();

  protected FDictionary playerConfigRefTable = new FDictionary();

  protected FDictionary playerExpRefTable = new FDictionary();

  protected FDictionary bubbleRefTable = new FDictionary();

  protected FDictionary petRefTable = new FDictionary();

  protected FDictionary petSkill = new FDictionary();

  protected FDictionary petCollect = new FDictionary();

  protected FDictionary paraRefTable = new FDictionary();

  protected FDictionary paraDesRefTable = new FDictionary();

  protected FDictionary passiveSkillRefTable = new FDictionary();

  protected FDictionary peakLvRefTable = new FDictionary();

  protected FDictionary postWeekRewardRefTable = new FDictionary();

  protected FDictionary powerFurnRefTable = new FDictionary();

  protected FDictionary powerFurnLevelRefTable = new FDictionary();

  /// <summary>
  /// Public list-per-key dictionary beside powerFurnLevelRefTable; an entry keyed 5 holding three
  /// PowerFurnLevelStepRef items gives three steps for that one key, while a key never added throws
  /// on indexer access.
  /// </summary>
  public Dictionary<int, List<PowerFurnLevelStepRef>> powerFurnLevelRefDic = new Dictionary<int, List<PowerFurnLevelStepRef>>();

  protected FDictionary relationRefTable = new FDictionary();

  protected FDictionary rankElementRefTable = new FDictionary();

  protected FDictionary relicRefTable = new FDictionary();

  /// <summary>
  /// No access modifier, so this field is private: subclasses of ConfigMng cannot reach it, unlike
  /// the protected tables.
  /// </summary>
  FDictionary relicRecoveredRefTable = new FDictionary();

  /// <summary>
  /// Also private by default; the name is kept as declared.
  /// </summary>
  FDictionary rubbishSwrodRefTable = new FDictionary();

  /// <summary>
  /// Private by default like the two fields above it.
  /// </summary>
  FDictionary relicRecoverLvRefTable = new FDictionary();

  protected FDictionary relicItemNumRefTable = new FDictionary();

  protected FDictionary relicLevelSkillRefTable = new FDictionary();

  protected FDictionary rechargeRefTable = new FDictionary();

  protected FDictionary vipRefTable = new FDictionary();

  protected FDictionary rechargeLoginRefTable = new FDictionary();

  protected FDictionary rechargeGrowRefTable = new FDictionary();

  protected FDictionary rechargeFirstRefTable = new FDictionary();

  protected FDictionary rechargeDaysRewardRefTable = new FDictionary();

  protected FDictionary randPropRefTable = new FDictionary();

  protected FDictionary guildDungeonRefTable = new FDictionary();

  protected FDictionary royalBoxRefTable = new FDictionary();

  protected FDictionary artifactRefTable = new FDictionary();

  protected FDictionary sceneRefTable = new FDictionary();

  protected FDictionary sceneNPCRefTable = new FDictionary();

  protected FDictionary sceneItemRefTable = new FDictionary();

  protected FDictionary sceneItemDisRefTable = new FDictionary();

  protected FDictionary skillMainRefTable = new FDictionary();

  protected FDictionary skillProfRefTable = new FDictionary();

  protected FDictionary skillPerformanceRefTable = new FDictionary();

  protected FDictionary skillRuneRefTable = new FDictionary();

  /// <summary>
  /// A typed dictionary beside skillRuneRefTable, created empty like the tables.
  /// </summary>
  protected Dictionary<int, SkillRuneRef> skillRuneRefDic = new Dictionary<int, SkillRuneRef>();

  /// <summary>
  /// Ordinary protected FDictionary, created empty like the tables before the typed rune
  /// dictionary.
  /// </summary>
  protected FDictionary skillMainLvRefTable = new FDictionary();

  protected FDictionary starLevelRefTable = new FDictionary();

  protected FDictionary skillBuffRefTable = new FDictionary();

  protected FDictionary skillLvDataRefTable = new FDictionary();

  protected FDictionary storeCellRefTable = new FDictionary();

  protected FDictionary mallRefTable = new FDictionary();

  protected FDictionary serverMSGRefTable = new FDictionary();

  protected FDictionary signsRefTable = new FDictionary();

  protected FDictionary dailyCheckStageRefTable = new FDictionary();

  protected FDictionary storyRewardRefTable = new FDictionary();

  protected FDictionary sysOpenRefTable = new FDictionary();

  protected FDictionary suitRefTable = new FDictionary();
  protected FDictionary soulLinkRefTable = new FDictionary();

  protected FDictionary starPropertyRefTable = new FDictionary();

  /// <summary>
  /// A list rather than a dictionary, so it keeps insertion order and accepts duplicates, and an
  /// out-of-range index throws ArgumentOutOfRangeException instead of finding nothing.
  /// </summary>
  protected List<StarPropertyRef> starPropertyRefList = new List<StarPropertyRef>();

  protected FDictionary taskConfigTable = new FDictionary();

  protected FDictionary startTaskDic = new FDictionary();

  /// <summary>
  /// Despite the List in its name this is an FDictionary, created and handled like the tables
  /// around it.
  /// </summary>
  protected FDictionary dailyTaskRefList = new FDictionary();

  protected FDictionary startTaskDicByType = new FDictionary();

  protected FDictionary trapRefTable = new FDictionary();

  protected FDictionary titleRefTable = new FDictionary();

  protected FDictionary guildTecExpRefTable = new FDictionary();

  protected FDictionary guildTecRefTable = new FDictionary();

  /// <summary>
  /// Private and, despite the Table suffix, a List: entries are reached by position in insertion
  /// order, and an index at or beyond Count throws.
  /// </summary>
  List<TipsRef> tipsRefTable = new List<TipsRef>();

  protected FDictionary trialsGroupRefTable = new FDictionary();

  protected FDictionary trialsDiffRefTable = new FDictionary();

  protected FDictionary targetMainRefTable = new FDictionary();

  protected FDictionary targetConfigRefTable = new FDictionary();

  protected FDictionary timeLimitSwitchRefTable = new FDictionary();

  protected FDictionary textReplaceConfigRefTable = new FDictionary();

  protected FDictionary treasuresActiveRefTable = new FDictionary();

  protected FDictionary toppkRefTable = new FDictionary();

  protected FDictionary toppkRankRewardRefTable = new FDictionary();

  protected FDictionary toppkScoreRewardRefTable = new FDictionary();

  protected FDictionary truckRefTable = new FDictionary();

  protected FDictionary uiLevelConfigRefTable = new FDictionary();

  protected FDictionary subTypeBelongTable = new FDictionary();

  protected FDictionary uiLabelTranslationRefTable = new FDictionary();

  protected FDictionary useLimitRefTable = new FDictionary();

  protected FDictionary wildBossRefTable = new FDictionary();

  protected FDictionary wildBossIDTable = new FDictionary();

  protected FDictionary warFightGuideRefTable = new FDictionary();

  protected FDictionary masteryRefTable = new FDictionary();

  protected FDictionary masteryExpRefTable = new FDictionary();

  /// <summary>
  /// Unlike the tables, this has no initializer, so it is null until assigned and any reader must
  /// allow for null.
  /// </summary>
  protected string fontArray;

  /// <summary>
  /// Together with the field after it, this forms a pair of tables under one name prefix, as
  /// abyssBoxRefTable and abyssBoxRefSceneTable do below.
  /// </summary>
  protected FDictionary boxingClubRefTable = new FDictionary();

  protected FDictionary boxingClubRefSceneTable = new FDictionary();

  protected FDictionary abyssBoxRefTable = new FDictionary();
  /// <summary>
  /// Declared without a blank line after abyssBoxRefTable but otherwise created empty like every
  /// other table.
  /// </summary>
  protected FDictionary abyssBoxRefSceneTable = new FDictionary();
  /// <summary>
  /// Set by the constructor. Static, so that extension, ConfigMng.extension, GameConst.extension
  /// and AssetMng.extension all name this one value.
  /// </summary>
  public static string extension;
  /// <summary>
  /// Per-instance and without an initializer, so it starts at 0 for each new ConfigMng, unlike the
  /// static instance and extension shared by all objects.
  /// </summary>
  protected int pendings;
}
