/*
 * Declares a flat set of delegate types, each tagged with xLua's HotfixDelegate attribute, that
 * give fixed C# signatures for calling Lua functions in place of C# methods. Most lead with a
 * System.Object parameter, which in xLua's hotfix convention carries the instance whose method is
 * replaced. The rest start with no arguments or with another type. A matching method binds only if
 * the delegate's parameter order, ref modifiers and return type stay exact. The numeric suffixes
 * are neither sorted nor contiguous, so a delegate is found by its exact name.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace XLua
{
    #region wrap of delegates

    #region wrap of delegates 0

    /// <summary>
    /// Simplest shape: one System.Object and no return, fitting a void instance method with no
    /// arguments once the instance slot is counted.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate0(System.Object p0);
    /// <summary>
    /// Instance slot plus two Int32 arguments, returning Int32; for example, a Lua replacement
    /// given the instance, 2 and 3 hands back one integer as the result.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Int32 __Gen_Hotfix_Delegate1(System.Object p0, System.Int32 p1, System.Int32 p2);
    /// <summary>
    /// Takes a LuaTable rather than System.Object as its first argument, so the caller passes a Lua
    /// table reference directly.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Int32 __Gen_Hotfix_Delegate10(LuaTable p0);
    /// <summary>
    /// Delegates 100 through 105, spread through this list, each return a list of a different scene
    /// object type from the single System.Object input.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<SceneItem> __Gen_Hotfix_Delegate100(System.Object p0);
    /// <summary>
    /// Delegates 1005 and 1006 return a manager type from the instance slot, while 1007 and 1008
    /// below drop that slot entirely.
    /// </summary>
    [HotfixDelegate]
    public delegate SkillMng __Gen_Hotfix_Delegate1005(System.Object p0);
    [HotfixDelegate]
    public delegate StoryDungeonMng __Gen_Hotfix_Delegate1006(System.Object p0);
    /// <summary>
    /// With no instance slot and no arguments, this shape fits a static member, as do Delegate1022,
    /// 1038, 1047 and 1085.
    /// </summary>
    [HotfixDelegate]
    public delegate SystemFindBackMng __Gen_Hotfix_Delegate1007();
    [HotfixDelegate]
    public delegate SystemSettingMng __Gen_Hotfix_Delegate1008();
    /// <summary>
    /// Returns the nested SystemSettingMng.RendererQuality type, so that nested type must stay
    /// public for this public declaration to compile.
    /// </summary>
    [HotfixDelegate]
    public delegate SystemSettingMng.RendererQuality __Gen_Hotfix_Delegate1009(System.Object p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<Model> __Gen_Hotfix_Delegate101(System.Object p0);
    [HotfixDelegate]
    public delegate TaskMng __Gen_Hotfix_Delegate1010(System.Object p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<Trap> __Gen_Hotfix_Delegate102(System.Object p0);
    /// <summary>
    /// Delegates 1020 and 1021 form a read and write pair over TeamMng.TeamState: one returns the
    /// value from the instance, the other takes it and returns nothing.
    /// </summary>
    [HotfixDelegate]
    public delegate TeamMng.TeamState __Gen_Hotfix_Delegate1020(System.Object p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1021(System.Object p0, TeamMng.TeamState p1);
    [HotfixDelegate]
    public delegate TeamMng __Gen_Hotfix_Delegate1022();
    /// <summary>
    /// Returns a delegate of type MessageST.MessDel after a UInt64 and a Boolean; Delegate1101
    /// below returns the same type from the instance alone.
    /// </summary>
    [HotfixDelegate]
    public delegate MessageST.MessDel __Gen_Hotfix_Delegate1023(System.Object p0, System.UInt64 p1, System.Boolean p2);
    /// <summary>
    /// The only delegate here whose leading parameter is a ref TitleMng; a bound Lua function
    /// returns the TitleMng result first and a second value that is written back to the caller's
    /// variable.
    /// </summary>
    [HotfixDelegate]
    public delegate TitleMng __Gen_Hotfix_Delegate1024(ref TitleMng p0);
    /// <summary>
    /// Returns an Int32-keyed dictionary of TitleInfo; 1013 and 1019 return TaskInfo dictionaries,
    /// selected by a TaskType or an Int32 argument respectively.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<System.Int32, TitleInfo> __Gen_Hotfix_Delegate1025(System.Object p0);
    [HotfixDelegate]
    public delegate TitleInfo __Gen_Hotfix_Delegate1026(System.Object p0);
    /// <summary>
    /// Delegates 1027 and 1028 take only a ToolTipMng.TooltipType with no instance slot, returning
    /// a GUIBase and a String respectively.
    /// </summary>
    [HotfixDelegate]
    public delegate GUIBase __Gen_Hotfix_Delegate1027(ToolTipMng.TooltipType p0);
    [HotfixDelegate]
    public delegate System.String __Gen_Hotfix_Delegate1028(ToolTipMng.TooltipType p0);
    /// <summary>
    /// Delegates 1029, 1030 and 1031 differ only in how many ItemActionType values sit between the
    /// instance and the trailing System.Object: three, five and four.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1029(System.Object p0, ItemActionType p1, ItemActionType p2, ItemActionType p3, System.Object p4);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<Monster> __Gen_Hotfix_Delegate103(System.Object p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1030(System.Object p0, ItemActionType p1, ItemActionType p2, ItemActionType p3, ItemActionType p4, ItemActionType p5, System.Object p6);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1031(System.Object p0, ItemActionType p1, ItemActionType p2, ItemActionType p3, ItemActionType p4, System.Object p5);
    [HotfixDelegate]
    public delegate TreasureBookInfo __Gen_Hotfix_Delegate1032(System.Object p0);
    [HotfixDelegate]
    public delegate ActivityEveryDaysInfo __Gen_Hotfix_Delegate1033(System.Object p0);
    [HotfixDelegate]
    public delegate TreasureBookMng __Gen_Hotfix_Delegate1034(System.Object p0);
    /// <summary>
    /// A zero coming back through this delegate names no TrialsOpenType member, since that enum
    /// starts at Exp = 1; Delegate1036 below takes the same enum as input.
    /// </summary>
    [HotfixDelegate]
    public delegate TrialsOpenType __Gen_Hotfix_Delegate1035(System.Object p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1036(System.Object p0, TrialsOpenType p1);
    /// <summary>
    /// Instance plus an Int32 returning a single item; this lookup shape recurs in 1000, 1014,
    /// 1048, 1052, 1054, 1092, 1098, 1121, 1124, 1129 and 1134.
    /// </summary>
    [HotfixDelegate]
    public delegate TrialFarmInfo __Gen_Hotfix_Delegate1037(System.Object p0, System.Int32 p1);
    [HotfixDelegate]
    public delegate TrialFarmMng __Gen_Hotfix_Delegate1038();
    /// <summary>
    /// Delegates 1039 to 1043 take GUIType and SubGUIType values in differing orders, so a Lua
    /// function bound to one must read its arguments in that exact position order.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1039(System.Object p0, GUIType p1);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<Pet> __Gen_Hotfix_Delegate104(System.Object p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1040(System.Object p0, SubGUIType p1, GUIType p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1041(System.Object p0, GUIType p1, SubGUIType p2, GUIType p3);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1042(System.Object p0, GUIType p1, GUIType p2);
    /// <summary>
    /// Six parameters and no return; Delegate1044 further down keeps the Boolean, SubGUIType,
    /// GUIType and trailing Object but types p1 as Object and returns GUIBase.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1043(System.Object p0, GUIType p1, System.Boolean p2, SubGUIType p3, GUIType p4, System.Object p5);
    [HotfixDelegate]
    public delegate VipRechargeMng __Gen_Hotfix_Delegate1046(System.Object p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<AchieveSingleInfo> __Gen_Hotfix_Delegate1049(System.Object p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<SmartActor> __Gen_Hotfix_Delegate105(System.Object p0);
    /// <summary>
    /// Returns the nested enum AchieveTotalInfo.Type; 1051 likewise returns the nested
    /// AchieveSingleInfo.State, so both nested types must remain public.
    /// </summary>
    [HotfixDelegate]
    public delegate AchieveTotalInfo.Type __Gen_Hotfix_Delegate1050(System.Object p0);
    [HotfixDelegate]
    public delegate AchieveSingleInfo.State __Gen_Hotfix_Delegate1051(System.Object p0);
    [HotfixDelegate]
    public delegate AchieveSingleUI __Gen_Hotfix_Delegate1052(System.Object p0, System.Int32 p1);
    [HotfixDelegate]
    public delegate AdventureAccessUI __Gen_Hotfix_Delegate1054(System.Object p0, System.Int32 p1);
    /// <summary>
    /// Delegates 106 and 107 take two System.Object values; 107 spells its return as
    /// List&lt;FlyPoint&gt;, which the System.Collections.Generic using makes the same type as the
    /// fully qualified lists.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<NPC> __Gen_Hotfix_Delegate106(System.Object p0, System.Object p1);
    [HotfixDelegate]
    public delegate CampData __Gen_Hotfix_Delegate1060(System.Object p0);
    /// <summary>
    /// Delegates 1062, 1063 and 1065 to 1067 return lists of st.net.NetBase types from the instance
    /// alone.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<st.net.NetBase.camp_vote_list> __Gen_Hotfix_Delegate1062(System.Object p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<st.net.NetBase.deputy_list> __Gen_Hotfix_Delegate1063(System.Object p0);
    [HotfixDelegate]
    public delegate CountryFightData __Gen_Hotfix_Delegate1064(System.Object p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<st.net.NetBase.national_war_record> __Gen_Hotfix_Delegate1065(System.Object p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<st.net.NetBase.present_entourage_scrolls> __Gen_Hotfix_Delegate1066(System.Object p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<st.net.NetBase.boss_info> __Gen_Hotfix_Delegate1067(System.Object p0);
    [HotfixDelegate]
    public delegate MilitaryItem __Gen_Hotfix_Delegate1068(System.Object p0, System.Object p1);
    [HotfixDelegate]
    public delegate MilitaryLevelRef __Gen_Hotfix_Delegate1069(System.Object p0);
    [HotfixDelegate]
    public delegate List<FlyPoint> __Gen_Hotfix_Delegate107(System.Object p0, System.Object p1);
    /// <summary>
    /// Delegates 1070 to 1076 work with ChatInfo types: 1072 and 1073 read and write
    /// ChatInfo.OperaterType, while 1074 and 1076 take a ChatInfo.Type argument.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<ChatInfo> __Gen_Hotfix_Delegate1070(System.Object p0);
    [HotfixDelegate]
    public delegate ChatInfo.ChatHornType __Gen_Hotfix_Delegate1071(System.Object p0);
    [HotfixDelegate]
    public delegate ChatInfo.OperaterType __Gen_Hotfix_Delegate1072(System.Object p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1073(System.Object p0, ChatInfo.OperaterType p1);
    [HotfixDelegate]
    public delegate System.String __Gen_Hotfix_Delegate1074(System.Object p0, ChatInfo.Type p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1076(System.Object p0, System.Object p1, ChatInfo.Type p2);
    /// <summary>
    /// Delegate108 writes UnityEngine.Vector3 in full while 1077 to 1079 write Vector3; the
    /// UnityEngine using makes both the same struct, passed by value.
    /// </summary>
    [HotfixDelegate]
    public delegate SmartActor __Gen_Hotfix_Delegate108(System.Object p0, System.UInt64 p1, System.Object p2, UnityEngine.Vector3 p3);
    [HotfixDelegate]
    public delegate Monster __Gen_Hotfix_Delegate109(System.Object p0, System.UInt64 p1, UnityEngine.Vector3 p2);
    [HotfixDelegate]
    public delegate TimeMng __Gen_Hotfix_Delegate1085();
    /// <summary>
    /// Takes the instance and six Int32 values and returns System.DateTime; 1087 below takes three
    /// DateTime arguments and returns Int32.
    /// </summary>
    [HotfixDelegate]
    public delegate System.DateTime __Gen_Hotfix_Delegate1086(System.Object p0, System.Int32 p1, System.Int32 p2, System.Int32 p3, System.Int32 p4, System.Int32 p5, System.Int32 p6);
    [HotfixDelegate]
    public delegate System.Int32 __Gen_Hotfix_Delegate1087(System.Object p0, System.DateTime p1, System.DateTime p2, System.DateTime p3);
    [HotfixDelegate]
    public delegate CountryWelfareItem __Gen_Hotfix_Delegate1090(System.Object p0);
    [HotfixDelegate]
    public delegate DailyCheckItemUI __Gen_Hotfix_Delegate1092(System.Object p0, System.Int32 p1);
    /// <summary>
    /// Delegates 1093 and 1096 are a write and read pair over DailyEventHelperInfo.State; 1094 and
    /// 1095 return that class's nested Type and ActionType.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1093(System.Object p0, DailyEventHelperInfo.State p1);
    [HotfixDelegate]
    public delegate DailyEventHelperInfo.Type __Gen_Hotfix_Delegate1094(System.Object p0);
    [HotfixDelegate]
    public delegate ActivitiesRef __Gen_Hotfix_Delegate1097(System.Object p0);
    [HotfixDelegate]
    public delegate DailyEventHelperInfo.ActionType __Gen_Hotfix_Delegate1095(System.Object p0);
    [HotfixDelegate]
    public delegate DailyEventHelperInfo.State __Gen_Hotfix_Delegate1096(System.Object p0);
    [HotfixDelegate]
    public delegate DailyEventHelpSingleUI __Gen_Hotfix_Delegate1098(System.Object p0, System.Int32 p1);
    /// <summary>
    /// Same parameters as Delegate1011 (the instance, a TaskType and an Int32), but returns Int32
    /// where 1011 returns nothing, so only the return type tells the two apart.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Int32 __Gen_Hotfix_Delegate1099(System.Object p0, TaskType p1, System.Int32 p2);
    /// <summary>
    /// Passes its Single by ref: a bound Lua function returns the Monster first and the new float
    /// second, and that float is written back to the caller's variable.
    /// </summary>
    [HotfixDelegate]
    public delegate Monster __Gen_Hotfix_Delegate110(System.Object p0, System.Object p1, ref System.Single p2);
    [HotfixDelegate]
    public delegate DGMatchPlayerUI __Gen_Hotfix_Delegate1100(System.Object p0, System.Object p1);
    [HotfixDelegate]
    public delegate MessageST.MessDel __Gen_Hotfix_Delegate1101(System.Object p0);
    [HotfixDelegate]
    public delegate DungeonSingle __Gen_Hotfix_Delegate1102(System.Object p0, System.Object p1, System.Object p2);
    [HotfixDelegate]
    public delegate EntourageFetterItem __Gen_Hotfix_Delegate1103(System.Object p0);
    [HotfixDelegate]
    public delegate EntourageMngData __Gen_Hotfix_Delegate1104(System.Object p0);
    [HotfixDelegate]
    public delegate EntourageRef __Gen_Hotfix_Delegate1105(System.Object p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<SkillMainConfigRef> __Gen_Hotfix_Delegate1106(System.Object p0);
    /// <summary>
    /// Delegates 1107 to 1110 each return an Int32-keyed dictionary of a different st.net.NetBase
    /// type, read from the instance alone.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<System.Int32, st.net.NetBase.skill_list> __Gen_Hotfix_Delegate1107(System.Object p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<System.Int32, st.net.NetBase.equip_list> __Gen_Hotfix_Delegate1108(System.Object p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<System.Int32, st.net.NetBase.entourage_fetter_info> __Gen_Hotfix_Delegate1109(System.Object p0);
    [HotfixDelegate]
    public delegate Monster __Gen_Hotfix_Delegate111(System.Object p0, System.Object p1);
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<System.Int32, st.net.NetBase.entourage_mastery_list> __Gen_Hotfix_Delegate1110(System.Object p0);
    [HotfixDelegate]
    public delegate EntourageLinkItem __Gen_Hotfix_Delegate1111(System.Object p0);
    /// <summary>
    /// Object at every position except p4, which is an Int32, with no return; 1115 below mixes
    /// Objects with a Boolean instead.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1112(System.Object p0, System.Object p1, System.Object p2, System.Object p3, System.Int32 p4, System.Object p5);
    [HotfixDelegate]
    public delegate EntourageSkillBtn __Gen_Hotfix_Delegate1113(System.Object p0);
    [HotfixDelegate]
    public delegate EntourageUI __Gen_Hotfix_Delegate1114(System.Object p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1115(System.Object p0, System.Object p1, System.Boolean p2, System.Object p3);
    [HotfixDelegate]
    public delegate NewEntourageItem __Gen_Hotfix_Delegate1116(System.Object p0);
    [HotfixDelegate]
    public delegate FashionData __Gen_Hotfix_Delegate1117(System.Object p0);
    [HotfixDelegate]
    public delegate FashionItem __Gen_Hotfix_Delegate1118(System.Object p0);
    [HotfixDelegate]
    public delegate FashionInfo __Gen_Hotfix_Delegate1119(System.Object p0);
    /// <summary>
    /// Delegates 112 and 113 share one parameter list (three Objects, a RelationType and a ref
    /// Single) and differ only in returning OtherPlayer or OtherEntourage.
    /// </summary>
    [HotfixDelegate]
    public delegate OtherPlayer __Gen_Hotfix_Delegate112(System.Object p0, System.Object p1, System.Object p2, RelationType p3, ref System.Single p4);
    [HotfixDelegate]
    public delegate FashionMng __Gen_Hotfix_Delegate1120(System.Object p0);
    [HotfixDelegate]
    public delegate SuitItem __Gen_Hotfix_Delegate1121(System.Object p0, System.Int32 p1);
    [HotfixDelegate]
    public delegate SuitMng __Gen_Hotfix_Delegate1122(System.Object p0);
    /// <summary>
    /// Delegates 1123 to 1129 return data and UI types from the instance, with 1124 and 1129 also
    /// taking an Int32.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<ActivityEveryDaysRewardData> __Gen_Hotfix_Delegate1123(System.Object p0);
    [HotfixDelegate]
    public delegate ActivityEveryDaysSingleUI __Gen_Hotfix_Delegate1124(System.Object p0, System.Int32 p1);
    [HotfixDelegate]
    public delegate GrowthTypeRef __Gen_Hotfix_Delegate1125(System.Object p0);
    [HotfixDelegate]
    public delegate GrowthConfigRef __Gen_Hotfix_Delegate1126(System.Object p0);
    [HotfixDelegate]
    public delegate TreasureBookSerData __Gen_Hotfix_Delegate1127(System.Object p0);
    [HotfixDelegate]
    public delegate List<TreasureBookData> __Gen_Hotfix_Delegate1128(System.Object p0);
    [HotfixDelegate]
    public delegate TreasureBookSingleUI __Gen_Hotfix_Delegate1129(System.Object p0, System.Int32 p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1130(System.Object p0, GrowthType p1);
    [HotfixDelegate]
    public delegate GuildBuildingItem __Gen_Hotfix_Delegate1131(System.Object p0);
    [HotfixDelegate]
    public delegate GuildDungeonItem __Gen_Hotfix_Delegate1132(System.Object p0);
    /// <summary>
    /// The instance, an Object, an Int32 and a Boolean with no return; 1082 further down swaps the
    /// Boolean for a second Int32.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1133(System.Object p0, System.Object p1, System.Int32 p2, System.Boolean p3);
    [HotfixDelegate]
    public delegate GuildeInviteSingleUI __Gen_Hotfix_Delegate1134(System.Object p0, System.Int32 p1);
    [HotfixDelegate]
    public delegate GuildData __Gen_Hotfix_Delegate1135(System.Object p0);
    [HotfixDelegate]
    public delegate AuthorityRef __Gen_Hotfix_Delegate1136(System.Object p0);
    [HotfixDelegate]
    public delegate GuildMemPosition __Gen_Hotfix_Delegate1137(System.Object p0);
    /// <summary>
    /// Second LuaTable-first delegate: a table plus an Int32 and no return, unlike Delegate10,
    /// which returns an Int32 from the table alone.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate11(LuaTable p0, System.Int32 p1);
    [HotfixDelegate]
    public delegate OtherEntourage __Gen_Hotfix_Delegate113(System.Object p0, System.Object p1, System.Object p2, RelationType p3, ref System.Single p4);
    /// <summary>
    /// Delegates 1000 through 1004 sit here, after 1137, so declaration order does not follow the
    /// numeric suffix.
    /// </summary>
    [HotfixDelegate]
    public delegate SevenTargetInfo __Gen_Hotfix_Delegate1000(System.Object p0, System.Int32 p1);
    [HotfixDelegate]
    public delegate SevenTargetMng __Gen_Hotfix_Delegate1001(System.Object p0);
    /// <summary>
    /// Instance plus two Int32 values returning Boolean, the same inputs as Delegate1 but a
    /// different return type.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Boolean __Gen_Hotfix_Delegate1002(System.Object p0, System.Int32 p1, System.Int32 p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1003(System.Object p0, FunctionType p1, System.Int32 p2);
    [HotfixDelegate]
    public delegate SkillInscriptionInfo __Gen_Hotfix_Delegate1004(System.Object p0);
    /// <summary>
    /// Delegates 1011 to 1019 revolve around TaskInfo and TaskType: 1015 and 1016 return Boolean
    /// after Int32 and TaskType inputs, and 1017 and 1018 return TaskInfo lists.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1011(System.Object p0, TaskType p1, System.Int32 p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1012(System.Object p0, TaskType p1);
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<System.Int32, TaskInfo> __Gen_Hotfix_Delegate1013(System.Object p0, TaskType p1);
    [HotfixDelegate]
    public delegate TaskInfo __Gen_Hotfix_Delegate1014(System.Object p0, System.Int32 p1);
    [HotfixDelegate]
    public delegate System.Boolean __Gen_Hotfix_Delegate1015(System.Object p0, System.Int32 p1, TaskType p2);
    [HotfixDelegate]
    public delegate System.Boolean __Gen_Hotfix_Delegate1016(System.Object p0, System.Int32 p1, System.Int32 p2, TaskType p3);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<TaskInfo> __Gen_Hotfix_Delegate1017(System.Object p0, TaskType p1);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<TaskInfo> __Gen_Hotfix_Delegate1018(System.Object p0, System.Int32 p1);
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<System.Int32, TaskInfo> __Gen_Hotfix_Delegate1019(System.Object p0, System.Int32 p1);
    [HotfixDelegate]
    public delegate GUIBase __Gen_Hotfix_Delegate1044(System.Object p0, System.Object p1, System.Boolean p2, SubGUIType p3, GUIType p4, System.Object p5);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<System.String> __Gen_Hotfix_Delegate1045(System.Object p0, GUIType p1);
    [HotfixDelegate]
    public delegate WildBossMng __Gen_Hotfix_Delegate1047();
    [HotfixDelegate]
    public delegate WildBossInfo __Gen_Hotfix_Delegate1048(System.Object p0, System.Int32 p1);
    [HotfixDelegate]
    public delegate ArenaEntourageItem __Gen_Hotfix_Delegate1055(System.Object p0);
    [HotfixDelegate]
    public delegate BattleItemUI __Gen_Hotfix_Delegate1056(System.Object p0, System.Object p1, System.Object p2);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<st.net.NetBase.climb_tower_first_reward> __Gen_Hotfix_Delegate1057(System.Object p0);
    [HotfixDelegate]
    public delegate CampCongressItem __Gen_Hotfix_Delegate1058(System.Object p0);
    [HotfixDelegate]
    public delegate CampGuildItem __Gen_Hotfix_Delegate1059(System.Object p0, System.Object p1);
    [HotfixDelegate]
    public delegate CampRef __Gen_Hotfix_Delegate1061(System.Object p0);
    [HotfixDelegate]
    public delegate ChatContentUI __Gen_Hotfix_Delegate1075(System.Object p0);
    /// <summary>
    /// Leads with a ulong rather than System.Object, so it has no instance slot and takes its four
    /// arguments directly.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1077(ulong p0, System.Object p1, System.Int32 p2, Vector3 p3);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1078(System.Object p0, System.Object p1, Vector3 p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1079(System.Object p0, ulong p1, System.Object p2, System.Int32 p3, Vector3 p4);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1080(System.Object p0, RewardState p1);
    [HotfixDelegate]
    public delegate EquipHeroItem __Gen_Hotfix_Delegate1081(System.Object p0, System.Object p1, System.Object p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1082(System.Object p0, System.Object p1, System.Int32 p2, System.Int32 p3);
    [HotfixDelegate]
    public delegate ExchangeFestivalUI __Gen_Hotfix_Delegate1083(System.Object p0, System.Object p1, System.Object p2);
    [HotfixDelegate]
    public delegate PasswordRedBagItemUI __Gen_Hotfix_Delegate1084(System.Object p0, System.Object p1, System.Object p2);
    [HotfixDelegate]
    public delegate CountryEnItem __Gen_Hotfix_Delegate1088(System.Object p0);
    [HotfixDelegate]
    public delegate CountryRecordItem __Gen_Hotfix_Delegate1089(System.Object p0);
    /// <summary>
    /// Takes the nested DailyActivityWnd.SubWndType, which must stay public for this public
    /// declaration to compile.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate1091(System.Object p0, DailyActivityWnd.SubWndType p1);
    /// <summary>
    /// Delegate1053 closes the list although its number falls between 1052 and 1054; position in
    /// the file carries no meaning.
    /// </summary>
    [HotfixDelegate]
    public delegate AchieveTypeRef __Gen_Hotfix_Delegate1053(System.Object p0);
    #endregion

    #endregion
}
