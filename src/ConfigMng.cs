using System.Collections.Generic;
using UnityEngine;
using XLua;

public partial class ConfigMng {
  /// <summary>
  /// Shared by every ConfigMng user. It stays null until some code assigns it, and since it is
  /// protected, a subclass can assign it.
  /// </summary>
  protected static ConfigMng instance;
  /// <summary>
  /// None of these fields has an initializer. Each table is null until loading assigns it, so
  /// reading one earlier throws a null reference.
  /// </summary>
  protected FDictionary arrowRefTable;

  protected FDictionary abyssConfigRefTable;

  protected FDictionary SFBConfigRefTable;

  protected FDictionary PETTHINGS;

  protected FDictionary PETMETIRIS;

  protected FDictionary attributeTypeRefTable;

  protected FDictionary activitiesRefTable;

  protected FDictionary activeStageRewardRefTable;

  protected FDictionary guildPowerRefTable;

  protected FDictionary archeologyPointRefTable;

  protected FDictionary archeologyEnemyRefTable;

  protected FDictionary achievementRefTable;

  protected FDictionary achieveLevelRefTable;

  protected FDictionary achieveTypeRefTable;

  protected FDictionary adventureRefTable;

  protected FDictionary arenaRewardRefTable;

  protected FDictionary activereMinderRefTable;

  protected FDictionary adventureStoreRefTable;

  protected FDictionary battleFieldRefTable;

  protected FDictionary buyGoldRefTable;

  protected FDictionary privateBossRefTable;

  protected FDictionary bigLuckWheelRefTable;

  protected FDictionary campRefTable;

  protected FDictionary createSettingRefTable;

  protected FDictionary cosmeticRefTable;

  protected FDictionary campActRefTable;

  protected FDictionary carnivalLevelRefTable;

  protected FDictionary carnivalWarfareRefTable;

  protected FDictionary carnivalHeroRefTable;

  protected FDictionary carnivalGsRefTable;

  protected FDictionary dressSuitTable;

  protected FDictionary dailyRewardRefTable;

  protected FDictionary diamondRefTable;

  protected FDictionary diamondLevRefTable;

  protected FDictionary diamondExpRefTable;

  protected FDictionary dungenChapterRefTable;

  protected FDictionary dungenRewardRefTable;

  protected FDictionary dungeonGroupRefTable;

  protected FDictionary dungeonGroupTable;

  protected FDictionary storyDungeonRefTable;

  protected FDictionary dungeonRefTable;

  protected FDictionary dungeonSceneTypeTable;

  protected FDictionary debrisRefTable;

  protected FDictionary guildDonateRefTable;

  protected FDictionary dropContentRefTable;

  protected FDictionary drawRefTable;

  protected FDictionary dartRefTable;

  protected FDictionary entourageRefTable;

  protected FDictionary entourageExpRefTable;

  protected FDictionary entourageTalkRefTable;

  protected FDictionary equipmentRefTable;

  protected FDictionary resIDRefTable;

  protected FDictionary equipImpRewardRefTable;

  protected FDictionary countryEnRefTable;

  protected FDictionary flyPointRefTable;

  protected FDictionary sceneFlyPointRefTable;

  protected FDictionary fettersRefTable;

  protected FDictionary fettersLvRefTable;

  protected FDictionary fortressRefTable;

  protected FDictionary guildDungeonTeamRefTable;

  protected FDictionary guildFunctionRefTable;

  protected FDictionary guildRankRefTable;

  protected FDictionary guildRedBoxRefTable;

  protected FDictionary guildRedBoxDiamondRefTable;

  protected FDictionary guildLevRefTable;

  protected FDictionary gsRewardRefTable;

  protected FDictionary growthConfigRefTable;

  /// <summary>
  /// A typed dictionary kept beside growthConfigRefTable. It is null until assigned, so nothing
  /// should index it before it is filled.
  /// </summary>
  protected Dictionary<int, GrowthConfigRef> growConfigDic;

  protected FDictionary growthTypeRefTable;

  protected FDictionary herosChallengeRefTable;

  protected FDictionary heroDekaronRefTable;

  protected FDictionary heroStarRewardRefTable;

  protected FDictionary heroExpeditionRefTable;

  protected FDictionary heroMasteryRefTable;

  protected FDictionary heroMasteryGrowRefTable;

  protected FDictionary heroMasteryLevelRefTable;

  protected FDictionary improveRefTable;

  protected FDictionary inscriptionConfigRefTable;

  protected FDictionary inscriptionGrowRefTable;

  /// <summary>
  /// This is public, so code outside ConfigMng can read and replace it directly. Each int key maps
  /// to a list, so one key can hold several grow steps.
  /// </summary>
  public Dictionary<int, List<InscriptionGrowStepRef>> inscriptionGrowRefDic;

  protected FDictionary inscriptionClassRefTable;

  /// <summary>
  /// Same shape as inscriptionGrowRefDic: one key maps to many class entries, and outside code can
  /// write to it.
  /// </summary>
  public Dictionary<int, List<InscriptionClassRef>> inscriptionClassRefDic;

  protected FDictionary kingSquareRefTable;

  protected FDictionary levelRewardTable;

  protected FDictionary largeMapRefTable;

  protected FDictionary monsterTable;

  protected FDictionary monsterDistributionTable;

  protected FDictionary sceneMonsterDistributionRefTable;

  protected FDictionary mailTable;

  protected FDictionary mountRefTable;

  protected FDictionary mountEqRefTable;

  protected FDictionary mountIllusionRefTable;

  protected FDictionary militarySkillRefTable;

  protected FDictionary militaryRefTable;

  protected FDictionary moveSandRefTable;

  protected FDictionary sourceRefTable;

  protected FDictionary mainCityHangUpRefTable;

  protected FDictionary npcRefTable;

  protected FDictionary npcTypeRefTable;

  protected FDictionary npcActionRefTable;

  protected FDictionary npcAIRefTable;

  protected FDictionary newguideRefTable;

  protected FDictionary nameRefTable;

  protected FDictionary onlineRefTable;

  protected FDictionary playerConfigRefTable;

  protected FDictionary playerExpRefTable;

  protected FDictionary bubbleRefTable;

  protected FDictionary petRefTable;

  protected FDictionary petSkill;

  protected FDictionary petCollect;

  protected FDictionary paraRefTable;

  protected FDictionary paraDesRefTable;

  protected FDictionary passiveSkillRefTable;

  protected FDictionary peakLvRefTable;

  protected FDictionary postWeekRewardRefTable;

  protected FDictionary powerFurnRefTable;

  protected FDictionary powerFurnLevelRefTable;

  /// <summary>
  /// Also public and list-valued. A missing key and a key with an empty list are different states,
  /// and readers have to handle both.
  /// </summary>
  public Dictionary<int, List<PowerFurnLevelStepRef>> powerFurnLevelRefDic;

  protected FDictionary relationRefTable;

  protected FDictionary rankElementRefTable;

  protected FDictionary relicRefTable;

  /// <summary>
  /// This field, the two below it and tipsRefTable have no access modifier. They are private to
  /// ConfigMng, so subclasses cannot reach them as they can the protected tables.
  /// </summary>
  FDictionary relicRecoveredRefTable;

  FDictionary rubbishSwrodRefTable;

  FDictionary relicRecoverLvRefTable;

  protected FDictionary relicItemNumRefTable;

  protected FDictionary relicLevelSkillRefTable;

  protected FDictionary rechargeRefTable;

  protected FDictionary vipRefTable;

  protected FDictionary rechargeLoginRefTable;

  protected FDictionary rechargeGrowRefTable;

  protected FDictionary rechargeFirstRefTable;

  protected FDictionary rechargeDaysRewardRefTable;

  protected FDictionary randPropRefTable;

  protected FDictionary guildDungeonRefTable;

  protected FDictionary royalBoxRefTable;

  protected FDictionary artifactRefTable;

  protected FDictionary sceneRefTable;

  protected FDictionary sceneNPCRefTable;

  protected FDictionary sceneItemRefTable;

  protected FDictionary sceneItemDisRefTable;

  protected FDictionary skillMainRefTable;

  protected FDictionary skillProfRefTable;

  protected FDictionary skillPerformanceRefTable;

  protected FDictionary skillRuneRefTable;

  /// <summary>
  /// A typed dictionary beside skillRuneRefTable. Like the other fields here, it is null until
  /// assigned.
  /// </summary>
  protected Dictionary<int, SkillRuneRef> skillRuneRefDic;

  protected FDictionary skillMainLvRefTable;

  protected FDictionary starLevelRefTable;

  protected FDictionary skillBuffRefTable;

  protected FDictionary skillLvDataRefTable;

  protected FDictionary storeCellRefTable;

  protected FDictionary mallRefTable;

  protected FDictionary serverMSGRefTable;

  protected FDictionary signsRefTable;

  protected FDictionary dailyCheckStageRefTable;

  protected FDictionary storyRewardRefTable;

  protected FDictionary sysOpenRefTable;

  protected FDictionary suitRefTable;
  protected FDictionary soulLinkRefTable;

  protected FDictionary starPropertyRefTable;

  /// <summary>
  /// A list, so entries keep insertion order and may repeat. Finding one means searching the list
  /// rather than looking up a key.
  /// </summary>
  protected List<StarPropertyRef> starPropertyRefList;

  protected FDictionary taskConfigTable;

  protected FDictionary startTaskDic;

  protected FDictionary dailyTaskRefList;

  protected FDictionary startTaskDicByType;

  protected FDictionary trapRefTable;

  protected FDictionary titleRefTable;

  protected FDictionary guildTecExpRefTable;

  protected FDictionary guildTecRefTable;

  /// <summary>
  /// This is a List, not a keyed table, whatever its name says. Entries are reached by position or
  /// by searching.
  /// </summary>
  List<TipsRef> tipsRefTable;

  protected FDictionary trialsGroupRefTable;

  protected FDictionary trialsDiffRefTable;

  protected FDictionary targetMainRefTable;

  protected FDictionary targetConfigRefTable;

  protected FDictionary timeLimitSwitchRefTable;

  protected FDictionary textReplaceConfigRefTable;

  protected FDictionary treasuresActiveRefTable;

  protected FDictionary toppkRefTable;

  protected FDictionary toppkRankRewardRefTable;

  protected FDictionary toppkScoreRewardRefTable;

  protected FDictionary truckRefTable;

  protected FDictionary uiLevelConfigRefTable;

  protected FDictionary subTypeBelongTable;

  protected FDictionary uiLabelTranslationRefTable;

  protected FDictionary useLimitRefTable;

  protected FDictionary wildBossRefTable;

  protected FDictionary wildBossIDTable;

  protected FDictionary warFightGuideRefTable;

  protected FDictionary masteryRefTable;

  protected FDictionary masteryExpRefTable;

  /// <summary>
  /// Null until assigned, since it has no initializer.
  /// </summary>
  protected string fontArray;

  protected FDictionary boxingClubRefTable;

  protected FDictionary boxingClubRefSceneTable;

  protected FDictionary abyssBoxRefTable;
  protected FDictionary abyssBoxRefSceneTable;
  /// <summary>
  /// Null until assigned, since it has no initializer.
  /// </summary>
  protected string extension;
  /// <summary>
  /// Starts at zero, since no initializer is given.
  /// </summary>
  protected int pendings;
}
