/*
 * Declares delegate signatures marked with xLua's HotfixDelegate attribute. xLua's hotfix support
 * uses such delegates as the typed bridge when a Lua function runs in place of a C# method of
 * matching shape. A delegate is defined only by its return type and parameter list, so one
 * declaration serves every method that shares that exact shape. In xLua's hotfix scheme an
 * instance method's receiver arrives as a leading object parameter, and many other arguments are
 * also declared only as object. Nothing here holds state or calls anything, and the declarations
 * are sorted by the text of their numeric suffix.
 */
namespace XLua
{
    /// <summary>
    /// Takes only the leading object and returns FDictionary, the shape of an instance method or
    /// property getter with no arguments of its own.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate FDictionary __Gen_Hotfix_Delegate413(object p0);
    /// <summary>
    /// The generic return type is spelled out in full, so only methods returning exactly
    /// Dictionary&lt;EquipSlot, EquipmentInfo&gt; match; a Dictionary with any other type arguments
    /// needs its own delegate.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<EquipSlot, EquipmentInfo> __Gen_Hotfix_Delegate414(object p0);
    /// <summary>
    /// Mixes argument kinds: EquipSlot keeps its declared type while the third argument is plain
    /// object, so this single bool-returning shape fits any method whose arguments line up as
    /// receiver, EquipSlot, object.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate415(object p0, EquipSlot p1, object p2);
    /// <summary>
    /// Order and count of arguments both matter: (object, object, int, ulong) is a different shape
    /// from the (object, object, ulong) of Delegate439 below, so each method binds only to the
    /// delegate whose list matches it position by position.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate416(object p0, object p1, int p2, ulong p3);
    [XLua.HotfixDelegate]
    public delegate BuffInfo __Gen_Hotfix_Delegate417(object p0, int p1);
    /// <summary>
    /// AdventureInfo.State and DartInfo.State below are distinct nested types despite the shared
    /// member name, so each return type gets its own delegate.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate AdventureInfo.State __Gen_Hotfix_Delegate418(object p0);
    [XLua.HotfixDelegate]
    public delegate BattleMap __Gen_Hotfix_Delegate419(object p0);
    /// <summary>
    /// Suffix 42 sits between 419 and 420 because the order is textual: "419" precedes "42" since
    /// '1' comes before '2' at the second character, and "42" precedes "420" because it is a prefix
    /// of it.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate42(object p0, long p1);
    [XLua.HotfixDelegate]
    public delegate BattleFieldType __Gen_Hotfix_Delegate420(object p0);
    /// <summary>
    /// BattleReport is returned here from the receiver alone and taken as the only extra argument
    /// by Delegate559, so a getter shape and a void setter shape over the same type need two
    /// delegates.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate BattleReport __Gen_Hotfix_Delegate421(object p0);
    [XLua.HotfixDelegate]
    public delegate BattleOpenDays __Gen_Hotfix_Delegate422(object p0);
    /// <summary>
    /// Returning BattleFieldRef does not by itself pick this delegate; a method producing
    /// BattleFieldRef from an int argument matches Delegate638 instead.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate BattleFieldRef __Gen_Hotfix_Delegate423(object p0);
    [XLua.HotfixDelegate]
    public delegate SkillBuffRef __Gen_Hotfix_Delegate424(object p0);
    [XLua.HotfixDelegate]
    public delegate BuffType __Gen_Hotfix_Delegate425(object p0);
    [XLua.HotfixDelegate]
    public delegate BuffControlSortType __Gen_Hotfix_Delegate426(object p0);
    [XLua.HotfixDelegate]
    public delegate BuffDisplayType __Gen_Hotfix_Delegate427(object p0);
    [XLua.HotfixDelegate]
    public delegate CosmeticData __Gen_Hotfix_Delegate428(object p0);
    [XLua.HotfixDelegate]
    public delegate DressConfigRef __Gen_Hotfix_Delegate429(object p0);
    [XLua.HotfixDelegate]
    public delegate SceneType __Gen_Hotfix_Delegate43(object p0);
    /// <summary>
    /// The element type is part of the shape, so List&lt;TitlesProp&gt; here and
    /// List&lt;ItemValue&gt; or List&lt;BoneEffectRef&gt; below are separate delegates even though
    /// all take only the receiver.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.List<TitlesProp> __Gen_Hotfix_Delegate430(object p0);
    [XLua.HotfixDelegate]
    public delegate DartInfo.State __Gen_Hotfix_Delegate431(object p0);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate432(object p0, DartInfo.Type p1);
    [XLua.HotfixDelegate]
    public delegate System.DateTime __Gen_Hotfix_Delegate433(object p0);
    /// <summary>
    /// Receiver, an int, then DartInfo.Type and DartInfo.State in that order; swapping the two
    /// DartInfo arguments would describe a different signature.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate434(object p0, int p1, DartInfo.Type p2, DartInfo.State p3);
    [XLua.HotfixDelegate]
    public delegate TaskInfo __Gen_Hotfix_Delegate435(object p0);
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.List<ItemValue> __Gen_Hotfix_Delegate436(object p0);
    /// <summary>
    /// Compared with Delegate432 above, the trailing int turns (object, DartInfo.Type) into
    /// (object, DartInfo.Type, int), a separate delegate even though both return void.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate437(object p0, DartInfo.Type p1, int p2);
    [XLua.HotfixDelegate]
    public delegate EquipmentRef __Gen_Hotfix_Delegate438(object p0);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate439(object p0, object p1, ulong p2);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate44(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate DungeonGroupRef __Gen_Hotfix_Delegate440(object p0);
    [XLua.HotfixDelegate]
    public delegate DungeonRef __Gen_Hotfix_Delegate441(object p0);
    /// <summary>
    /// EquipmentBelongTo recurs as the last argument of Delegate455 to Delegate459 below, each of
    /// which differs only in the int, bool or object arguments placed before it.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate442(object p0, EquipmentBelongTo p1);
    [XLua.HotfixDelegate]
    public delegate EquipmentFamily __Gen_Hotfix_Delegate443(object p0);
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.List<BoneEffectRef> __Gen_Hotfix_Delegate444(object p0);
    [XLua.HotfixDelegate]
    public delegate EquipSlot __Gen_Hotfix_Delegate445(object p0);
    [XLua.HotfixDelegate]
    public delegate ShowType __Gen_Hotfix_Delegate446(object p0);
    [XLua.HotfixDelegate]
    public delegate EquipmentBelongTo __Gen_Hotfix_Delegate447(object p0);
    [XLua.HotfixDelegate]
    public delegate GoodsRecycleType __Gen_Hotfix_Delegate448(object p0);
    [XLua.HotfixDelegate]
    public delegate EquipmentBindType __Gen_Hotfix_Delegate449(object p0);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate45(object p0, object p1, object p2);
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.List<AttributePair> __Gen_Hotfix_Delegate450(object p0);
    [XLua.HotfixDelegate]
    public delegate EquipActionType __Gen_Hotfix_Delegate451(object p0);
    [XLua.HotfixDelegate]
    public delegate OpenShow __Gen_Hotfix_Delegate452(object p0);
    /// <summary>
    /// Delegate453 has no object parameter: int p0 is its first and only argument, so it fits a
    /// method with no receiver slot, such as a static one, that takes one int and returns
    /// UnityEngine.Color.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate UnityEngine.Color __Gen_Hotfix_Delegate453(int p0);
    /// <summary>
    /// Takes nothing and returns string; only a method or getter with neither receiver nor
    /// arguments fits.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate454();
    /// <summary>
    /// Delegate455 to Delegate458 run (int), (int, int), (int, int, int) and (int, int, bool)
    /// before the final EquipmentBelongTo; a method must match one of them exactly, since these
    /// delegates declare no optional parameters.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate455(object p0, int p1, EquipmentBelongTo p2);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate456(object p0, int p1, int p2, EquipmentBelongTo p3);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate457(object p0, int p1, int p2, int p3, EquipmentBelongTo p4);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate458(object p0, int p1, int p2, bool p3, EquipmentBelongTo p4);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate459(object p0, object p1, EquipmentBelongTo p2);
    /// <summary>
    /// Float and int positions are exact: (object, object, float, float, int, float) cannot bind a
    /// method whose third argument is an int, and Delegate47 below carries that variant.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate46(object p0, object p1, float p2, float p3, int p4, float p5);
    [XLua.HotfixDelegate]
    public delegate DiamondRef __Gen_Hotfix_Delegate460(object p0);
    [XLua.HotfixDelegate]
    public delegate KingSquareRef __Gen_Hotfix_Delegate461(object p0);
    /// <summary>
    /// ActivereMinderRef is used as written here and is also the result of the int lookup in
    /// Delegate636.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate ActivereMinderRef __Gen_Hotfix_Delegate462(object p0);
    [XLua.HotfixDelegate]
    public delegate ActiveMinderType __Gen_Hotfix_Delegate463(object p0);
    [XLua.HotfixDelegate]
    public delegate MailRef __Gen_Hotfix_Delegate464(object p0);
    [XLua.HotfixDelegate]
    public delegate MainPlayerData __Gen_Hotfix_Delegate465(object p0);
    /// <summary>
    /// Delegate466 and Delegate516 share the list of three ints after the receiver but differ in
    /// return type, int versus void, so they cannot be merged.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate466(object p0, int p1, int p2, int p3);
    [XLua.HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate467(object p0, ActorBaseTag p1);
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.List<EquipmentInfo> __Gen_Hotfix_Delegate468(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate CampType __Gen_Hotfix_Delegate469(object p0);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate47(object p0, object p1, int p2, int p3, int p4, float p5);
    [XLua.HotfixDelegate]
    public delegate MasteryConfigRef __Gen_Hotfix_Delegate470(object p0);
    [XLua.HotfixDelegate]
    public delegate MasteryStepRef __Gen_Hotfix_Delegate471(object p0);
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.List<MasteryProp> __Gen_Hotfix_Delegate472(object p0);
    [XLua.HotfixDelegate]
    public delegate MonsterData __Gen_Hotfix_Delegate473(object p0);
    [XLua.HotfixDelegate]
    public delegate MonsterRef __Gen_Hotfix_Delegate474(object p0);
    /// <summary>
    /// Delegate475 and the next delegate take the same (object, PreviewConfigType) arguments and
    /// differ only in result, float versus UnityEngine.Vector3; because the return type is part of
    /// the shape, both are needed.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate float __Gen_Hotfix_Delegate475(object p0, PreviewConfigType p1);
    [XLua.HotfixDelegate]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate476(object p0, PreviewConfigType p1);
    [XLua.HotfixDelegate]
    public delegate MoveSandRef __Gen_Hotfix_Delegate477(object p0);
    [XLua.HotfixDelegate]
    public delegate DressSuitRef __Gen_Hotfix_Delegate478(object p0);
    [XLua.HotfixDelegate]
    public delegate HistoryState __Gen_Hotfix_Delegate479(object p0);
    /// <summary>
    /// Six int arguments follow the first object; Delegate515 has five and Delegate501 four, so
    /// each arity has its own type.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate48(object p0, int p1, int p2, int p3, int p4, int p5, int p6);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate480(object p0, int p1, int p2, int p3, float p4);
    [XLua.HotfixDelegate]
    public delegate NpcData __Gen_Hotfix_Delegate481(object p0);
    [XLua.HotfixDelegate]
    public delegate SceneNPCRef __Gen_Hotfix_Delegate482(object p0);
    [XLua.HotfixDelegate]
    public delegate NPCAIRef __Gen_Hotfix_Delegate483(object p0);
    [XLua.HotfixDelegate]
    public delegate NPCTypeRef __Gen_Hotfix_Delegate484(object p0);
    [XLua.HotfixDelegate]
    public delegate ActionType __Gen_Hotfix_Delegate485(object p0);
    [XLua.HotfixDelegate]
    public delegate AssetPathType __Gen_Hotfix_Delegate486(object p0);
    [XLua.HotfixDelegate]
    public delegate BubbleRef __Gen_Hotfix_Delegate487(object p0);
    [XLua.HotfixDelegate]
    public delegate CarnivalLevelRef __Gen_Hotfix_Delegate488(object p0);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate489(object p0, int p1, object p2, int p3);
    [XLua.HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate49(object p0, object p1, object p2, int p3);
    [XLua.HotfixDelegate]
    public delegate CarnivalWarfareRef __Gen_Hotfix_Delegate490(object p0);
    [XLua.HotfixDelegate]
    public delegate CarnivalHeroRef __Gen_Hotfix_Delegate491(object p0);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate492(object p0, int p1, object p2, object p3, int p4);
    [XLua.HotfixDelegate]
    public delegate OtherPlayerData __Gen_Hotfix_Delegate493(object p0);
    [XLua.HotfixDelegate]
    public delegate PlayerBaseData __Gen_Hotfix_Delegate494(object p0);
    /// <summary>
    /// Returns List&lt;DiamondServerData&gt; chosen by an EquipSlot argument, unlike Delegate414,
    /// which returns the whole Dictionary&lt;EquipSlot, EquipmentInfo&gt; from the receiver alone.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.List<DiamondServerData> __Gen_Hotfix_Delegate495(object p0, EquipSlot p1);
    [XLua.HotfixDelegate]
    public delegate PlayerConfig __Gen_Hotfix_Delegate496(object p0);
    /// <summary>
    /// Delegate497 and Delegate498 are the two shapes over CampLeaderTag: one takes it and returns
    /// void, the other takes only the receiver and returns it.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate497(object p0, CampLeaderTag p1);
    [XLua.HotfixDelegate]
    public delegate CampLeaderTag __Gen_Hotfix_Delegate498(object p0);
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<ActorPropertyTag, int> __Gen_Hotfix_Delegate499(object p0);
    /// <summary>
    /// With both arguments typed object, this one void shape covers every one-argument method whose
    /// argument is passed as object, whatever that argument's type is elsewhere.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate5(object p0, object p1);
    /// <summary>
    /// Delegate50 and Delegate51 both return GameStage.Sector but take (int, int) versus a
    /// UnityEngine.Vector3, so a method taking two ints and one taking a Vector3 bind separately.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate GameStage.Sector __Gen_Hotfix_Delegate50(object p0, int p1, int p2);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate500(object p0, int p1, ulong p2);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate501(object p0, int p1, int p2, int p3, int p4);
    [XLua.HotfixDelegate]
    public delegate RandomChestType __Gen_Hotfix_Delegate502(object p0);
    [XLua.HotfixDelegate]
    public delegate PlayCircleData __Gen_Hotfix_Delegate503(object p0);
    /// <summary>
    /// The element type is written with its full namespace, st.net.NetBase.gamble_record, because
    /// this file has no using directives to bring it into scope.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.List<st.net.NetBase.gamble_record> __Gen_Hotfix_Delegate504(object p0);
    [XLua.HotfixDelegate]
    public delegate RankingDataType __Gen_Hotfix_Delegate505(object p0);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate506(object p0, object p1, RankingDataType p2);
    [XLua.HotfixDelegate]
    public delegate RelicRef __Gen_Hotfix_Delegate507(object p0);
    [XLua.HotfixDelegate]
    public delegate RelicExpRef __Gen_Hotfix_Delegate508(object p0);
    [XLua.HotfixDelegate]
    public delegate RelicRecoveredRef __Gen_Hotfix_Delegate509(object p0);
    [XLua.HotfixDelegate]
    public delegate GameStage.Sector __Gen_Hotfix_Delegate51(object p0, UnityEngine.Vector3 p1);
    [XLua.HotfixDelegate]
    public delegate RelicRecoverLvRef __Gen_Hotfix_Delegate510(object p0);
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.List<RelicProp> __Gen_Hotfix_Delegate511(object p0);
    [XLua.HotfixDelegate]
    public delegate SceneItemDisRef __Gen_Hotfix_Delegate512(object p0);
    [XLua.HotfixDelegate]
    public delegate SceneItemRef __Gen_Hotfix_Delegate513(object p0);
    [XLua.HotfixDelegate]
    public delegate ConnectType __Gen_Hotfix_Delegate514(object p0);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate515(object p0, int p1, int p2, int p3, int p4, int p5);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate516(object p0, int p1, int p2, int p3);
    [XLua.HotfixDelegate]
    public delegate SuitConfigRef __Gen_Hotfix_Delegate517(object p0);
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.List<SuitProp> __Gen_Hotfix_Delegate518(object p0);
    [XLua.HotfixDelegate]
    public delegate GlorySword __Gen_Hotfix_Delegate519(object p0);
    [XLua.HotfixDelegate]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate52(object p0, object p1);
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.List<GlorySwordProp> __Gen_Hotfix_Delegate520(object p0);
    [XLua.HotfixDelegate]
    public delegate SystemRetrieveRef __Gen_Hotfix_Delegate521(object p0);
    [XLua.HotfixDelegate]
    public delegate TaskStepRef __Gen_Hotfix_Delegate522(object p0);
    [XLua.HotfixDelegate]
    public delegate TaskType __Gen_Hotfix_Delegate523(object p0);
    [XLua.HotfixDelegate]
    public delegate GUIType __Gen_Hotfix_Delegate524(object p0);
    [XLua.HotfixDelegate]
    public delegate TaskContentType __Gen_Hotfix_Delegate525(object p0);
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.List<TaskConditionRef> __Gen_Hotfix_Delegate526(object p0);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate527(object p0, int p1, int p2, TaskStateType p3);
    [XLua.HotfixDelegate]
    public delegate TitlesRef __Gen_Hotfix_Delegate528(object p0);
    [XLua.HotfixDelegate]
    public delegate TrapRef __Gen_Hotfix_Delegate529(object p0);
    /// <summary>
    /// The two ints are out parameters, so the hotfix side must supply them; xLua maps out
    /// parameters to extra return values of the Lua function, in the order they are declared here.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate53(object p0, object p1, out int p2, out int p3);
    [XLua.HotfixDelegate]
    public delegate TrialsRef __Gen_Hotfix_Delegate530(object p0);
    [XLua.HotfixDelegate]
    public delegate BossWildRef __Gen_Hotfix_Delegate531(object p0);
    [XLua.HotfixDelegate]
    public delegate BossType __Gen_Hotfix_Delegate532(object p0);
    /// <summary>
    /// Takes no arguments and returns ChangeNameMng; AbilityMng, AbyssBoxMng, AbyssMng,
    /// AchievementMng, BoxingClubMng, ChatMng and ConfigMng below share this empty shape, while
    /// AdventureMng, ArenaMng, CampMng, ChangeLineMng and ChapterMng are returned from one object
    /// argument.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate ChangeNameMng __Gen_Hotfix_Delegate533();
    [XLua.HotfixDelegate]
    public delegate AbilityMng __Gen_Hotfix_Delegate534();
    /// <summary>
    /// AbilityInstance is returned both from (object, object) here and from (object) alone next,
    /// and the extra argument is enough to make these two distinct delegates.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate AbilityInstance __Gen_Hotfix_Delegate535(object p0, object p1);
    [XLua.HotfixDelegate]
    public delegate AbilityInstance __Gen_Hotfix_Delegate536(object p0);
    [XLua.HotfixDelegate]
    public delegate AbyssBoxRef __Gen_Hotfix_Delegate537(object p0);
    [XLua.HotfixDelegate]
    public delegate AbyssBoxMng __Gen_Hotfix_Delegate538();
    [XLua.HotfixDelegate]
    public delegate AbyssConfigRef __Gen_Hotfix_Delegate539(object p0);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate54(object p0, float p1);
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.List<AbyssConfigRef> __Gen_Hotfix_Delegate540(object p0);
    [XLua.HotfixDelegate]
    public delegate AbyssMng __Gen_Hotfix_Delegate541();
    [XLua.HotfixDelegate]
    public delegate AchieveTotalInfo __Gen_Hotfix_Delegate542(object p0);
    [XLua.HotfixDelegate]
    public delegate AchievementMng __Gen_Hotfix_Delegate543();
    /// <summary>
    /// Delegate544 to Delegate549 all take AchieveTotalInfo.Type after the receiver and differ in
    /// what else they take or return: a list, two ints, a float, a string or nothing, while
    /// Delegate546 runs the other way, from int to Type.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.List<AchieveSingleInfo> __Gen_Hotfix_Delegate544(object p0, AchieveTotalInfo.Type p1);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate545(object p0, AchieveTotalInfo.Type p1, int p2, int p3);
    [XLua.HotfixDelegate]
    public delegate AchieveTotalInfo.Type __Gen_Hotfix_Delegate546(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate float __Gen_Hotfix_Delegate547(object p0, AchieveTotalInfo.Type p1);
    [XLua.HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate548(object p0, AchieveTotalInfo.Type p1);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate549(object p0, AchieveTotalInfo.Type p1);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate55(object p0, object p1, float p2, int p3, int p4);
    [XLua.HotfixDelegate]
    public delegate AchieveSingleInfo __Gen_Hotfix_Delegate550(object p0);
    [XLua.HotfixDelegate]
    public delegate AdventureMng __Gen_Hotfix_Delegate551(object p0);
    [XLua.HotfixDelegate]
    public delegate ArenaData __Gen_Hotfix_Delegate552(object p0);
    [XLua.HotfixDelegate]
    public delegate ArenaMng __Gen_Hotfix_Delegate553(object p0);
    [XLua.HotfixDelegate]
    public delegate ParaConfigRef __Gen_Hotfix_Delegate554(object p0);
    /// <summary>
    /// Maps an AssetPathType argument to a string, whereas Delegate486 returns an AssetPathType
    /// from the receiver alone.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate555(object p0, AssetPathType p1);
    /// <summary>
    /// Returns the nested AssetMng.DownloadID from three object arguments and a bool; Delegate557
    /// inserts a float after the first object, so the two shapes cannot share one type.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate AssetMng.DownloadID __Gen_Hotfix_Delegate556(object p0, object p1, object p2, object p3, bool p4);
    [XLua.HotfixDelegate]
    public delegate AssetMng.DownloadID __Gen_Hotfix_Delegate557(object p0, object p1, float p2, object p3, object p4, bool p5);
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.List<string> __Gen_Hotfix_Delegate558(object p0, object p1);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate559(object p0, BattleReport p1);
    [XLua.HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate56(object p0, object p1);
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.List<ulong> __Gen_Hotfix_Delegate560(object p0);
    /// <summary>
    /// Delegate561 to Delegate568 come in pairs over AlxResource, FlagGrab, FightOnePointArea and
    /// BattleResult: each odd-numbered one returns the type from the receiver, each even-numbered
    /// one takes it as its only extra argument and returns void.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate AlxResource __Gen_Hotfix_Delegate561(object p0);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate562(object p0, AlxResource p1);
    [XLua.HotfixDelegate]
    public delegate FlagGrab __Gen_Hotfix_Delegate563(object p0);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate564(object p0, FlagGrab p1);
    [XLua.HotfixDelegate]
    public delegate FightOnePointArea __Gen_Hotfix_Delegate565(object p0);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate566(object p0, FightOnePointArea p1);
    [XLua.HotfixDelegate]
    public delegate BattleResult __Gen_Hotfix_Delegate567(object p0);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate568(object p0, BattleResult p1);
    [XLua.HotfixDelegate]
    public delegate BattleFieldMng __Gen_Hotfix_Delegate569(object p0);
    [XLua.HotfixDelegate]
    public delegate InteractiveObject __Gen_Hotfix_Delegate57(object p0, ObjectType p1, ulong p2);
    [XLua.HotfixDelegate]
    public delegate BattleFieldInfo __Gen_Hotfix_Delegate570(object p0, int p1);
    /// <summary>
    /// BattleComparer and BattleDamageComparer, like LineComparer below, come from delegates with
    /// no parameters, fitting methods with no receiver slot.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate BattleComparer __Gen_Hotfix_Delegate571();
    [XLua.HotfixDelegate]
    public delegate BattleDamageComparer __Gen_Hotfix_Delegate572();
    [XLua.HotfixDelegate]
    public delegate BoxingClubInfo __Gen_Hotfix_Delegate573(object p0);
    [XLua.HotfixDelegate]
    public delegate BoxingClubRef __Gen_Hotfix_Delegate574(object p0);
    [XLua.HotfixDelegate]
    public delegate BoxingClubMng __Gen_Hotfix_Delegate575();
    /// <summary>
    /// Four UnityEngine.Vector2 arguments follow the receiver, each keeping its struct type rather
    /// than being passed as object, and the result is a float.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate float __Gen_Hotfix_Delegate576(object p0, UnityEngine.Vector2 p1, UnityEngine.Vector2 p2, UnityEngine.Vector2 p3, UnityEngine.Vector2 p4);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate577(object p0, object p1, float p2, float p3, float p4, float p5);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate578(object p0, UnityEngine.Vector3 p1, float p2, float p3);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate579(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, float p3);
    [XLua.HotfixDelegate]
    public delegate MainPlayer __Gen_Hotfix_Delegate58(object p0);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate580(object p0, int p1, object p2);
    /// <summary>
    /// Returns the non-generic System.Collections.IEnumerator, so a Lua replacement must hand back
    /// something usable as that enumerator; the UnityEngine.Rect argument keeps its own type
    /// between object arguments.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate581(object p0, object p1, UnityEngine.Rect p2, object p3);
    [XLua.HotfixDelegate]
    public delegate CampInfo __Gen_Hotfix_Delegate582(object p0);
    [XLua.HotfixDelegate]
    public delegate CampMng __Gen_Hotfix_Delegate583(object p0);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate584(object p0, CampAction p1);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate585(object p0, CampAction p1, ulong p2);
    [XLua.HotfixDelegate]
    public delegate ChangeLineMng __Gen_Hotfix_Delegate586(object p0);
    [XLua.HotfixDelegate]
    public delegate LineComparer __Gen_Hotfix_Delegate587();
    [XLua.HotfixDelegate]
    public delegate ChapterMng __Gen_Hotfix_Delegate588(object p0);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate589(object p0, ChapterAction p1);
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.List<string> __Gen_Hotfix_Delegate59(object p0);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate590(object p0, ChapterAction p1, int p2);
    [XLua.HotfixDelegate]
    public delegate StoryRewardRef __Gen_Hotfix_Delegate591(object p0);
    [XLua.HotfixDelegate]
    public delegate ChatMng __Gen_Hotfix_Delegate592();
    [XLua.HotfixDelegate]
    public delegate ChatInfo __Gen_Hotfix_Delegate593(object p0, object p1, int p2);
    [XLua.HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate594(object p0, object p1, int p2, object p3);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate595(object p0, object p1, object p2, ChatInfo.Type p3, object p4);
    /// <summary>
    /// A run of shapes follows around ChatInfo.Type, as argument or result, combined with bool, int
    /// or object arguments; ChatInfo.ChatHornType in Delegate602 is a different nested type and
    /// gets its own signature.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate ChatInfo.Type __Gen_Hotfix_Delegate596(object p0);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate597(object p0, ChatInfo.Type p1, object p2);
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.List<ChatInfo> __Gen_Hotfix_Delegate598(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate599(object p0, ChatInfo.Type p1);
    /// <summary>
    /// Delegate6's first parameter is typed StructTest rather than object, so it does not fit the
    /// plain-object receiver pattern the other delegates use.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate6(StructTest p0, int p1, object p2);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate60(object p0, object p1, int p2);
    [XLua.HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate600(object p0, int p1, int p2);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate601(object p0, ChatInfo.Type p1, int p2);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate602(object p0, ChatInfo.ChatHornType p1);
    [XLua.HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate603(object p0, object p1, object p2);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate604(object p0, bool p1, ChatInfo.Type p2, object p3);
    [XLua.HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate605(object p0, ChatInfo.Type p1);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate606(object p0, ChatInfo.Type p1, bool p2);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate607(object p0, ChatInfo.Type p1);
    [XLua.HotfixDelegate]
    public delegate CommonHeroEquipMng __Gen_Hotfix_Delegate608(object p0);
    [XLua.HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate609(object p0, RewardSystemType p1);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate61(object p0, object p1, int p2, object p3);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate610(object p0, RewardSystemType p1);
    /// <summary>
    /// Looks up a PasswordRedBagInfo by a ulong, which keeps the full unsigned 64-bit range, unlike
    /// the int keys of the Ref lookups further down.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate PasswordRedBagInfo __Gen_Hotfix_Delegate611(object p0, ulong p1);
    /// <summary>
    /// Ends in a 64-bit long rather than an int, so a method whose last argument is an int needs
    /// another shape.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate612(object p0, object p1, int p2, long p3);
    [XLua.HotfixDelegate]
    public delegate RewardSystemType __Gen_Hotfix_Delegate613(object p0);
    [XLua.HotfixDelegate]
    public delegate CommonRewardMng __Gen_Hotfix_Delegate614(object p0);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate615(object p0, RewardSystemType p1, int p2);
    [XLua.HotfixDelegate]
    public delegate OnlineRewardInfo __Gen_Hotfix_Delegate616(object p0);
    /// <summary>
    /// ConfigMng is returned with no arguments, while most of the delegates after it take the
    /// receiver and an int and return a single ...Ref type.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate ConfigMng __Gen_Hotfix_Delegate617();
    [XLua.HotfixDelegate]
    public delegate ArrowRef __Gen_Hotfix_Delegate618(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate AbyssConfigRef __Gen_Hotfix_Delegate619(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate62(object p0);
    [XLua.HotfixDelegate]
    public delegate SystemRetrieveRef __Gen_Hotfix_Delegate620(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate PetsPropertyRef __Gen_Hotfix_Delegate621(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate PetGorwItemRef __Gen_Hotfix_Delegate622(object p0, int p1);
    /// <summary>
    /// Delegate623 and Delegate624 use ActorPropertyTag as the key instead of an int, returning an
    /// AttributeTypeRef or a string; Delegate625 returns the whole List&lt;AttributeTypeRef&gt;
    /// from the receiver alone.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate AttributeTypeRef __Gen_Hotfix_Delegate623(object p0, ActorPropertyTag p1);
    [XLua.HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate624(object p0, ActorPropertyTag p1);
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.List<AttributeTypeRef> __Gen_Hotfix_Delegate625(object p0);
    [XLua.HotfixDelegate]
    public delegate ActivitiesRef __Gen_Hotfix_Delegate626(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate ActRewardsRef __Gen_Hotfix_Delegate627(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate AuthorityRef __Gen_Hotfix_Delegate628(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate ArcheologyPointRef __Gen_Hotfix_Delegate629(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate63(object p0, object p1);
    [XLua.HotfixDelegate]
    public delegate ArcheologyEnemyRef __Gen_Hotfix_Delegate630(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate AchievementRef __Gen_Hotfix_Delegate631(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate AchieveLevelRef __Gen_Hotfix_Delegate632(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate AchieveTypeRef __Gen_Hotfix_Delegate633(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate AdventureRef __Gen_Hotfix_Delegate634(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate ArenaRewardRef __Gen_Hotfix_Delegate635(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate ActivereMinderRef __Gen_Hotfix_Delegate636(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate AdventureStoreRef __Gen_Hotfix_Delegate637(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate BattleFieldRef __Gen_Hotfix_Delegate638(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate BuyGoldRef __Gen_Hotfix_Delegate639(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate64(object p0, EquipSlot p1);
    [XLua.HotfixDelegate]
    public delegate BossDekaronRef __Gen_Hotfix_Delegate640(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate BigLuckWheelRef __Gen_Hotfix_Delegate641(object p0, int p1);
    /// <summary>
    /// Unlike its neighbours, Delegate642 selects by PlayCircleType rather than int and returns
    /// List&lt;BigLuckWheelRef&gt;, while Delegate641 returns a single BigLuckWheelRef by int.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.List<BigLuckWheelRef> __Gen_Hotfix_Delegate642(object p0, PlayCircleType p1);
    [XLua.HotfixDelegate]
    public delegate CampRef __Gen_Hotfix_Delegate643(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate CreateSettingRef __Gen_Hotfix_Delegate644(object p0, int p1);
    [XLua.HotfixDelegate]
    public delegate DressConfigRef __Gen_Hotfix_Delegate645(object p0, int p1);
    /// <summary>
    /// Takes an int like the surrounding lookups but returns List&lt;CampActivityRef&gt; rather
    /// than a single Ref.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate System.Collections.Generic.List<CampActivityRef> __Gen_Hotfix_Delegate646(object p0, int p1);
    /// <summary>
    /// Returns CarnivalLevelRef from an int, whereas Delegate488 returns the same type from the
    /// receiver alone, so the two methods bind to different delegates.
    /// </summary>
    [XLua.HotfixDelegate]
    public delegate CarnivalLevelRef __Gen_Hotfix_Delegate647(object p0, int p1);
}
