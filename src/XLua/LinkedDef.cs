/*
 * Declares the delegate signatures that xLua's hotfix support uses to carry a call from C# into a
 * Lua function that stands in for a method. Each entry carries the HotfixDelegate attribute and
 * holds no logic, so only its signature decides which method shapes it can serve. Reference-type
 * arguments are widened to object, while ints, floats, bools, enums and Unity structs keep their
 * exact types and return types stay specific. This lets one delegate type serve every method with
 * the same shape. Adding, removing or reshaping an entry changes which method shapes can be routed
 * this way.
 */
using System;
using System.Collections.Generic;

namespace XLua 
{
	/// <summary>
	/// As in most entries, p0 is typed object, so the first argument arrives with no static type
	/// and the handler has to cast it. A wrong cast fails at run time inside the handler rather
	/// than at compile time.
	/// </summary>
	[XLua.HotfixDelegate]
	public delegate System.Collections.Generic.List<GuildMemberData> __Gen_Hotfix_Delegate1138(object p0);
    [XLua.HotfixDelegate]
	public delegate GuildBuildingData __Gen_Hotfix_Delegate1139(object p0, int p1);
    /// <summary>
    /// The ref float p3 lets the handler both read and overwrite the caller's float. Whatever the
    /// handler leaves in p3 is what the caller holds after the call, alongside the returned
    /// SmartActor. RelationType stays a typed enum, so it is passed without boxing.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate SmartActor __Gen_Hotfix_Delegate114(object p0, object p1, RelationType p2, ref float p3);
    [XLua.HotfixDelegate]
	public delegate System.Collections.Generic.List<GuildBuildingData> __Gen_Hotfix_Delegate1140(object p0);
    [XLua.HotfixDelegate]
	public delegate GuildDungeonData __Gen_Hotfix_Delegate1141(object p0, int p1);
    /// <summary>
    /// The return type is kept as the exact st.net.NetBase type, so the caller receives a
    /// guild_trophy_list directly with no cast. The two int arguments are told apart only by
    /// position.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate st.net.NetBase.guild_trophy_list __Gen_Hotfix_Delegate1142(object p0, int p1, int p2);
    [XLua.HotfixDelegate]
	public delegate System.Collections.Generic.List<GuildDungeonData> __Gen_Hotfix_Delegate1143(object p0);
    [XLua.HotfixDelegate]
	public delegate GuildNewDungeonData __Gen_Hotfix_Delegate1144(object p0, int p1);
    /// <summary>
    /// Arguments are positional: a call with (x, somePosition, y) gives the handler p1 =
    /// somePosition as a typed GuildMemPosition, with the two object arguments on either side of
    /// it.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate1145(object p0, GuildMemPosition p1, object p2);
    [XLua.HotfixDelegate]
	public delegate GuildItem __Gen_Hotfix_Delegate1146(object p0);
    [XLua.HotfixDelegate]
	public delegate GuildMemberItem __Gen_Hotfix_Delegate1147(object p0);
    [XLua.HotfixDelegate]
	public delegate GuildNewMemberItem __Gen_Hotfix_Delegate1148(object p0);
    [XLua.HotfixDelegate]
	public delegate GuildSpoilsItem __Gen_Hotfix_Delegate1149(object p0);
    /// <summary>
    /// Entries follow the text order of their numeric suffix, not numeric order. That is why 115
    /// sits between 1149 and 1150, and why 116 and 117 appear further down among the 115x and 116x
    /// entries.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate NPC __Gen_Hotfix_Delegate115(object p0, object p1, NPCType p2);
    [XLua.HotfixDelegate]
	public delegate GuildDungeonPartPlayerUI __Gen_Hotfix_Delegate1150(object p0, object p1, object p2);
    [XLua.HotfixDelegate]
	public delegate GuildNewDungeonUI __Gen_Hotfix_Delegate1151(object p0, object p1, object p2);
    /// <summary>
    /// This has the same return type as the delegate above but one more object argument. C#
    /// delegate types match by exact arity, so a method with three arguments cannot use this
    /// four-argument type.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate GuildNewDungeonUI __Gen_Hotfix_Delegate1152(object p0, object p1, object p2, object p3);
    /// <summary>
    /// The int stays typed between two object arguments, so a handler reading p1 gets the number
    /// itself and not a boxed value.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate GuildBossUI __Gen_Hotfix_Delegate1153(object p0, int p1, object p2);
    [XLua.HotfixDelegate]
	public delegate GuildNewFunctionUI __Gen_Hotfix_Delegate1154(object p0, object p1, object p2, object p3);
    [XLua.HotfixDelegate]
	public delegate GuildRedBoxUI __Gen_Hotfix_Delegate1155(object p0, object p1);
    [XLua.HotfixDelegate]
	public delegate HeroNeedItem __Gen_Hotfix_Delegate1156(object p0, object p1);
    [XLua.HotfixDelegate]
	public delegate HeroExpeditionData __Gen_Hotfix_Delegate1157(object p0);
    [XLua.HotfixDelegate]
	public delegate HeroExpeditionRef __Gen_Hotfix_Delegate1158(object p0);
    [XLua.HotfixDelegate]
	public delegate System.Collections.Generic.List<HeroReward> __Gen_Hotfix_Delegate1159(object p0);
    /// <summary>
    /// This shares its argument list (object, object, NPCType) with delegate 115 but returns float
    /// instead of NPC. A difference in return type alone is enough to require a separate delegate
    /// type.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate float __Gen_Hotfix_Delegate116(object p0, object p1, NPCType p2);
    [XLua.HotfixDelegate]
	public delegate HeroSingleTask __Gen_Hotfix_Delegate1160(object p0);
    /// <summary>
    /// The two adjacent bools are distinguished only by position. Swapping p2 and p3 in a handler
    /// would still compile and would quietly change which flag is read as which.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate1161(object p0, object p1, bool p2, bool p3);
    [XLua.HotfixDelegate]
	public delegate HeroKillerPlayerInfo __Gen_Hotfix_Delegate1162(object p0);
    [XLua.HotfixDelegate]
	public delegate HeroKillerInfo __Gen_Hotfix_Delegate1163(object p0);
    [XLua.HotfixDelegate]
	public delegate LoginStage __Gen_Hotfix_Delegate1164(object p0);
    [XLua.HotfixDelegate]
	public delegate ServerChoiceItem __Gen_Hotfix_Delegate1165(object p0);
    [XLua.HotfixDelegate]
	public delegate ServerPageItem __Gen_Hotfix_Delegate1166(object p0);
    [XLua.HotfixDelegate]
	public delegate System.Collections.Generic.List<MailBoxInfo> __Gen_Hotfix_Delegate1167(object p0);
    [XLua.HotfixDelegate]
	public delegate MailItem __Gen_Hotfix_Delegate1168(object p0, int p1);
    [XLua.HotfixDelegate]
	public delegate MailBoxInfo __Gen_Hotfix_Delegate1169(object p0);
    /// <summary>
    /// This returns NPC like delegate 115, but its third argument is a plain int rather than
    /// NPCType. An enum and an int are different parameter types here, so the two cannot share a
    /// delegate.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate NPC __Gen_Hotfix_Delegate117(object p0, object p1, int p2);
    [XLua.HotfixDelegate]
	public delegate ChangeLineUI __Gen_Hotfix_Delegate1170(object p0, object p1, object p2);
    [XLua.HotfixDelegate]
	public delegate MapInterActiveObjectInfo __Gen_Hotfix_Delegate1171(object p0);
    [XLua.HotfixDelegate]
	public delegate LargeMapRightUI __Gen_Hotfix_Delegate1172(object p0, object p1);
    /// <summary>
    /// This takes a bool and returns a bool, so a handler must produce a value on every path. A Lua
    /// handler that ends without returning gives back no result for the caller's bool.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate bool __Gen_Hotfix_Delegate1173(object p0, bool p1);
    [XLua.HotfixDelegate]
	public delegate bool __Gen_Hotfix_Delegate1174(object p0, GrowthType p1);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate1175(object p0, MallType p1);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate1176(object p0, object p1, int p2, int p3, object p4);
    [XLua.HotfixDelegate]
	public delegate NormalMallItem __Gen_Hotfix_Delegate1177(object p0, object p1);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate1178(object p0, object p1, UnityEngine.Vector2 p2);
    /// <summary>
    /// This returns IEnumerator, so the handler supplies an iterator object. Nothing in the
    /// delegate steps through it; stepping happens only when a caller calls MoveNext on it or hands
    /// it to something that does.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate1179(object p0, object p1, bool p2);
    [XLua.HotfixDelegate]
	public delegate SceneItem __Gen_Hotfix_Delegate118(object p0, object p1);
    [XLua.HotfixDelegate]
	public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate1180(object p0, object p1, int p2);
    /// <summary>
    /// With six arguments, three of them reference types widened to object followed by an int and
    /// two bools, callers and handlers must agree on order exactly, because no types separate the
    /// first three.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate1181(object p0, object p1, object p2, int p3, bool p4, bool p5);
    /// <summary>
    /// The object[] return lets the handler pass back any number of values of mixed type. A null
    /// array and an empty array are distinct results for this return type.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate object[] __Gen_Hotfix_Delegate1182(object p0, object p1);
    [XLua.HotfixDelegate]
	public delegate UILabel __Gen_Hotfix_Delegate1183(object p0);
    /// <summary>
    /// One float and two ints are kept typed in a fixed order. A handler that confuses p2 and p3
    /// still compiles, because both are int.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate TweenerUILabel __Gen_Hotfix_Delegate1184(object p0, float p1, int p2, int p3);
    [XLua.HotfixDelegate]
	public delegate MilitarySingle __Gen_Hotfix_Delegate1185(object p0);
    [XLua.HotfixDelegate]
	public delegate MountChangeItem __Gen_Hotfix_Delegate1186(object p0);
    [XLua.HotfixDelegate]
	public delegate MountChangePropItem __Gen_Hotfix_Delegate1187(object p0, object p1, object p2);
    [XLua.HotfixDelegate]
	public delegate MountEqItem __Gen_Hotfix_Delegate1188(object p0);
    [XLua.HotfixDelegate]
	public delegate MountData __Gen_Hotfix_Delegate1189(object p0);
    [XLua.HotfixDelegate]
	public delegate PlayerBaseInfo __Gen_Hotfix_Delegate119(object p0);
    [XLua.HotfixDelegate]
	public delegate MountRef __Gen_Hotfix_Delegate1190(object p0);
    [XLua.HotfixDelegate]
	public delegate MountIllusionRef __Gen_Hotfix_Delegate1191(object p0);
    [XLua.HotfixDelegate]
	public delegate RecastType __Gen_Hotfix_Delegate1192(object p0);
    /// <summary>
    /// This returns a Dictionary keyed by the MountEqPosition enum. Each key can hold at most one
    /// MountequipRef, so a handler building it cannot store two refs for the same position.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate System.Collections.Generic.Dictionary<MountEqPosition, MountequipRef> __Gen_Hotfix_Delegate1193(object p0);
    [XLua.HotfixDelegate]
	public delegate System.Collections.Generic.List<st.net.NetBase.r_skin> __Gen_Hotfix_Delegate1194(object p0);
    [XLua.HotfixDelegate]
	public delegate System.Collections.Generic.Dictionary<ActorPropertyTag, ProperSinger> __Gen_Hotfix_Delegate1195(object p0);
    [XLua.HotfixDelegate]
	public delegate System.Collections.Generic.List<MountProp> __Gen_Hotfix_Delegate1196(object p0);
    [XLua.HotfixDelegate]
	public delegate System.Collections.Generic.List<st.net.NetBase.illusion_list> __Gen_Hotfix_Delegate1197(object p0);
    [XLua.HotfixDelegate]
	public delegate System.Collections.Generic.List<st.net.NetBase.mount_equip_list> __Gen_Hotfix_Delegate1198(object p0);
    [XLua.HotfixDelegate]
	public delegate BlackListSingle __Gen_Hotfix_Delegate1199(object p0, object p1, object p2);
    /// <summary>
    /// Here p0 is xLua's LuaTable rather than object, so the first argument is a Lua table
    /// reference itself. The int result goes back to the caller as a typed int.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate int __Gen_Hotfix_Delegate12(LuaTable p0, object p1);
    /// <summary>
    /// The second argument is the nested enum LoginStage.EventType, kept typed. Delegate 121 just
    /// below returns the same enum from a single object argument.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate120(object p0, LoginStage.EventType p1);
    [XLua.HotfixDelegate]
	public delegate HistorySingle __Gen_Hotfix_Delegate1200(object p0, object p1, object p2);
    [XLua.HotfixDelegate]
	public delegate HistorySingle __Gen_Hotfix_Delegate1201(object p0, object p1);
    [XLua.HotfixDelegate]
	public delegate MyFriendItem __Gen_Hotfix_Delegate1202(object p0, object p1, object p2);
    [XLua.HotfixDelegate]
	public delegate MyFriendSingle __Gen_Hotfix_Delegate1203(object p0, object p1);
    [XLua.HotfixDelegate]
	public delegate MyFriendSingle __Gen_Hotfix_Delegate1204(object p0, object p1, object p2);
    [XLua.HotfixDelegate]
	public delegate MyFriendsLately __Gen_Hotfix_Delegate1205(object p0, object p1, object p2);
    /// <summary>
    /// Vector3 is a struct, so p2 and p3 reach the handler as copies. Changing them inside the
    /// handler does not affect the caller's vectors, unlike the ref parameters in 114 and 182.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate1206(object p0, object p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3);
    /// <summary>
    /// This takes the same two Vector3 arguments as the void delegates around it but returns an
    /// IEnumerator. The work is handed back as an iterator instead of being done during the call.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate1207(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate1208(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2);
    [XLua.HotfixDelegate]
	public delegate BlackListSingle __Gen_Hotfix_Delegate1209(object p0, object p1);
    [XLua.HotfixDelegate]
	public delegate LoginStage.EventType __Gen_Hotfix_Delegate121(object p0);
    [XLua.HotfixDelegate]
	public delegate MyFriendItem __Gen_Hotfix_Delegate1210(object p0, object p1);
    /// <summary>
    /// This returns OperationStateType from one object argument, and 1212 below takes the same enum
    /// as its second argument. The pair mirrors each other in shape only.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate OperationStateType __Gen_Hotfix_Delegate1211(object p0);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate1212(object p0, OperationStateType p1);
    [XLua.HotfixDelegate]
	public delegate NewMyFriendMng __Gen_Hotfix_Delegate1213(object p0);
    [XLua.HotfixDelegate]
	public delegate string __Gen_Hotfix_Delegate1214(object p0, TaskStateType p1);
    /// <summary>
    /// This void (object, SortStateType) shape and the SortStateType (object) shape just below are
    /// each other's mirror image, one taking the enum and one returning it.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate1215(object p0, SortStateType p1);
    [XLua.HotfixDelegate]
	public delegate SortStateType __Gen_Hotfix_Delegate1216(object p0);
    [XLua.HotfixDelegate]
	public delegate MountItemSingle __Gen_Hotfix_Delegate1217(object p0, object p1);
    [XLua.HotfixDelegate]
	public delegate PetItemSingle __Gen_Hotfix_Delegate1218(object p0, object p1);
    [XLua.HotfixDelegate]
	public delegate PetMngData __Gen_Hotfix_Delegate1219(object p0);
    /// <summary>
    /// This returns IEnumerator from an object and a typed int. Like 1179 and 1180, the result is
    /// an iterator that does nothing until someone steps it.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate122(object p0, int p1);
    [XLua.HotfixDelegate]
	public delegate PetRef __Gen_Hotfix_Delegate1220(object p0);
    [XLua.HotfixDelegate]
	public delegate System.Collections.Generic.List<st.net.NetBase.other_pet_list> __Gen_Hotfix_Delegate1221(object p0);
    [XLua.HotfixDelegate]
	public delegate System.Collections.Generic.List<st.net.NetBase.pet_property_list> __Gen_Hotfix_Delegate1222(object p0);
    [XLua.HotfixDelegate]
	public delegate System.Collections.Generic.List<st.net.NetBase.pet_skill_books> __Gen_Hotfix_Delegate1223(object p0);
    [XLua.HotfixDelegate]
	public delegate PetItemUI __Gen_Hotfix_Delegate1224(object p0, object p1, int p2);
    [XLua.HotfixDelegate]
	public delegate PostWeekRewardRef __Gen_Hotfix_Delegate1225(object p0);
    [XLua.HotfixDelegate]
	public delegate System.Collections.Generic.List<PowePotUIInfo> __Gen_Hotfix_Delegate1226(object p0);
    [XLua.HotfixDelegate]
	public delegate PowerFurnRef __Gen_Hotfix_Delegate1227(object p0);
    [XLua.HotfixDelegate]
	public delegate PowerFurnLevelStepRef __Gen_Hotfix_Delegate1228(object p0);
    [XLua.HotfixDelegate]
	public delegate PowerFurnLevelStepRef __Gen_Hotfix_Delegate1229(object p0, int p1);
    /// <summary>
    /// This returns a Vector3 by value. The caller gets its own copy, and later changes to it do
    /// not reach whatever the handler read it from.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate123(object p0);
    [XLua.HotfixDelegate]
	public delegate PrivateBossItem __Gen_Hotfix_Delegate1230(object p0);
    [XLua.HotfixDelegate]
	public delegate CosmeticItem __Gen_Hotfix_Delegate1231(object p0);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate1232(object p0, object p1, int p2, object p3, float p4, float p5);
    [XLua.HotfixDelegate]
	public delegate SubWnd __Gen_Hotfix_Delegate1233(object p0);
    [XLua.HotfixDelegate]
	public delegate TitleSingle __Gen_Hotfix_Delegate1234(object p0, object p1);
    [XLua.HotfixDelegate]
	public delegate RankingSingle __Gen_Hotfix_Delegate1235(object p0, int p1, object p2);
    [XLua.HotfixDelegate]
	public delegate RankingSingle __Gen_Hotfix_Delegate1236(object p0, object p1, int p2, object p3);
    /// <summary>
    /// There is no leading object parameter: the delegate carries only the two enum values, so the
    /// handler receives no first reference argument at all. Delegate 1238 below is the same shape
    /// with an object added in front.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate1237(RankingButtonType p0, RankingDataType p1);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate1238(object p0, RankingButtonType p1, RankingDataType p2);
    [XLua.HotfixDelegate]
	public delegate ChargeGiftItemUI __Gen_Hotfix_Delegate1239(object p0, object p1, object p2);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate124(object p0, UnityEngine.Vector3 p1);
    [XLua.HotfixDelegate]
	public delegate ChargeGetRewardItem __Gen_Hotfix_Delegate1240(object p0, object p1, object p2);
    [XLua.HotfixDelegate]
	public delegate ChargeRepeatItemUI __Gen_Hotfix_Delegate1241(object p0, object p1, object p2, object p3);
    [XLua.HotfixDelegate]
	public delegate ChargeSingleItemUI __Gen_Hotfix_Delegate1242(object p0, object p1, object p2);
    [XLua.HotfixDelegate]
	public delegate DayItemUI __Gen_Hotfix_Delegate1243(object p0, object p1, object p2);
    [XLua.HotfixDelegate]
	public delegate SingleRecharge __Gen_Hotfix_Delegate1244(object p0, object p1, object p2);
    [XLua.HotfixDelegate]
	public delegate SingleVip __Gen_Hotfix_Delegate1245(object p0, object p1, object p2, object p3);
    [XLua.HotfixDelegate]
	public delegate VipDesSingle __Gen_Hotfix_Delegate1246(object p0, object p1, object p2);
    [XLua.HotfixDelegate]
	public delegate NSwordPropItem __Gen_Hotfix_Delegate1247(object p0);
    [XLua.HotfixDelegate]
	public delegate RelicSingle __Gen_Hotfix_Delegate1248(object p0, int p1, object p2);
    [XLua.HotfixDelegate]
	public delegate RelicUpPropItem __Gen_Hotfix_Delegate1249(object p0, object p1, int p2);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate125(object p0, PlayerInputListener.LockType p1);
    /// <summary>
    /// The first parameter is the enum ActorPropertyTag rather than object, and the single object
    /// argument comes last. Most entries here put the object first.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate RelicWndPropItem __Gen_Hotfix_Delegate1250(ActorPropertyTag p0, int p1, object p2);
    [XLua.HotfixDelegate]
	public delegate PlayCheckRecordSingle __Gen_Hotfix_Delegate1251(object p0, object p1, object p2);
    [XLua.HotfixDelegate]
	public delegate NewBigLuckWheelRef __Gen_Hotfix_Delegate1252(object p0);
    [XLua.HotfixDelegate]
	public delegate System.Collections.Generic.List<NewBigLuckWheelRef> __Gen_Hotfix_Delegate1253(object p0);
    [XLua.HotfixDelegate]
	public delegate RandomChestInfo __Gen_Hotfix_Delegate1254(object p0);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate1255(object p0, object p1, object p2, UnityEngine.Vector3 p3);
    [XLua.HotfixDelegate]
	public delegate SearchTreasureInfo __Gen_Hotfix_Delegate1256(object p0);
    [XLua.HotfixDelegate]
	public delegate TargetItemSubUI __Gen_Hotfix_Delegate1257(object p0, object p1, int p2);
    [XLua.HotfixDelegate]
	public delegate TargetMainUI __Gen_Hotfix_Delegate1258(object p0, object p1, object p2);
    [XLua.HotfixDelegate]
	public delegate HornorKillItem __Gen_Hotfix_Delegate1259(object p0);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate126(object p0, UnityEngine.Vector2 p1);
    [XLua.HotfixDelegate]
	public delegate MasterySingle __Gen_Hotfix_Delegate1260(object p0, object p1);
    [XLua.HotfixDelegate]
	public delegate SkillInscriptionUIInfo __Gen_Hotfix_Delegate1261(object p0, int p1);
    [XLua.HotfixDelegate]
	public delegate InscriptionConfigRef __Gen_Hotfix_Delegate1262(object p0, int p1);
    /// <summary>
    /// This returns a plain int from an object, an object and an int. A handler result that is not
    /// a whole number has no int form for the caller.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate int __Gen_Hotfix_Delegate1263(object p0, object p1, int p2);
    /// <summary>
    /// Float in and float out with an int between them. Both numeric arguments keep exact types, so
    /// a handler doing arithmetic on p1 works with the float value directly.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate float __Gen_Hotfix_Delegate1264(object p0, float p1, int p2);
    [XLua.HotfixDelegate]
	public delegate System.Collections.Generic.List<InscriptionClassRef> __Gen_Hotfix_Delegate1265(object p0, int p1);
    [XLua.HotfixDelegate]
	public delegate InscriptionConfigRef __Gen_Hotfix_Delegate1266(object p0);
    [XLua.HotfixDelegate]
	public delegate InscriptionGrowStepRef __Gen_Hotfix_Delegate1267(object p0);
    [XLua.HotfixDelegate]
	public delegate InscriptionGrowStepRef __Gen_Hotfix_Delegate1268(object p0, int p1);
    [XLua.HotfixDelegate]
	public delegate TaskItemUI __Gen_Hotfix_Delegate1269(object p0, int p1);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate127(object p0, object p1, object p2, bool p3);
    [XLua.HotfixDelegate]
	public delegate TaskListSingle __Gen_Hotfix_Delegate1270(object p0, object p1, int p2);
    [XLua.HotfixDelegate]
	public delegate System.Collections.Generic.Dictionary<int, TaskInfo> __Gen_Hotfix_Delegate1271(object p0, object p1, object p2);
    [XLua.HotfixDelegate]
	public delegate NearTeamInfo __Gen_Hotfix_Delegate1272(object p0);
    [XLua.HotfixDelegate]
	public delegate TeamMemberListSingle __Gen_Hotfix_Delegate1273(object p0, object p1, int p2);
    [XLua.HotfixDelegate]
	public delegate TeamMenberInfo __Gen_Hotfix_Delegate1274(object p0);
    [XLua.HotfixDelegate]
	public delegate TeamMemberSingle __Gen_Hotfix_Delegate1275(object p0, object p1, int p2);
    [XLua.HotfixDelegate]
	public delegate RoyalBoxRef __Gen_Hotfix_Delegate1276(object p0);
    /// <summary>
    /// This returns the nested enum TFBoxInfo.State, and 1278 and 1279 below take or return the
    /// same enum. All three keep the enum typed, so no boxing occurs for the state value.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate TFBoxInfo.State __Gen_Hotfix_Delegate1277(object p0);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate1278(object p0, TFBoxInfo.State p1);
    [XLua.HotfixDelegate]
	public delegate TFBoxInfo.State __Gen_Hotfix_Delegate1279(object p0, object p1);
    [XLua.HotfixDelegate]
	public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate128(object p0, int p1, float p2);
    /// <summary>
    /// The return is a different nested enum, TFBoxInfo.Type. It is distinct from TFBoxInfo.State,
    /// so it cannot share a delegate with 1277.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate TFBoxInfo.Type __Gen_Hotfix_Delegate1280(object p0);
    [XLua.HotfixDelegate]
	public delegate GmRankUI __Gen_Hotfix_Delegate1281(object p0, object p1);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate1282(object p0, object p1, int p2, int p3, int p4);
    [XLua.HotfixDelegate]
	public delegate RechargeLevelUI __Gen_Hotfix_Delegate1283(object p0, object p1);
    [XLua.HotfixDelegate]
	public delegate ContinueItemGetUI __Gen_Hotfix_Delegate1284(object p0, object p1);
    [XLua.HotfixDelegate]
	public delegate TreasuresItemUI __Gen_Hotfix_Delegate1285(object p0, object p1);
    /// <summary>
    /// This takes a single TrialsOpenType with no leading object, so the handler is given just the
    /// enum value.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate1286(TrialsOpenType p0);
    [XLua.HotfixDelegate]
	public delegate WildBossUI __Gen_Hotfix_Delegate1287(object p0, object p1, object p2);
    /// <summary>
    /// The nested enum PopoutGifts.PoPoutGiftsMode is kept typed in third position, followed by two
    /// ints and a bool. The handler has to read them in exactly that order.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate1288(object p0, object p1, PopoutGifts.PoPoutGiftsMode p2, int p3, int p4, bool p5);
    /// <summary>
    /// This returns a Vector3 computed from an object and two ints. Because the result is a struct,
    /// each call gives the caller a fresh value.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate1289(object p0, int p1, int p2);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate129(object p0, object p1, float p2);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate1290(object p0, SubGUIType p1);
    [XLua.HotfixDelegate]
	public delegate SubGUIType __Gen_Hotfix_Delegate1291(object p0);
    [XLua.HotfixDelegate]
	public delegate GUIZLayer __Gen_Hotfix_Delegate1292(object p0);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate1293(object p0, GUIZLayer p1);
    [XLua.HotfixDelegate]
	public delegate GUIBase __Gen_Hotfix_Delegate1294(object p0);
    [XLua.HotfixDelegate]
	public delegate GUIBase __Gen_Hotfix_Delegate1295(object p0, GUIType p1);
    /// <summary>
    /// This takes a SubGUIType and returns a SubGUIType, so the handler can pass the input value
    /// through unchanged or return a different member of the same enum.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate SubGUIType __Gen_Hotfix_Delegate1296(object p0, SubGUIType p1);
    [XLua.HotfixDelegate]
	public delegate PlayGameStage __Gen_Hotfix_Delegate1297(object p0);
    [XLua.HotfixDelegate]
	public delegate TweenAlphaAllChild __Gen_Hotfix_Delegate1298(object p0, float p1, float p2);
    /// <summary>
    /// The first argument is a LuaTable, as in 12 and 14. Here it is followed by an object and a
    /// typed int, with no return value.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate13(LuaTable p0, object p1, int p2);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate130(object p0, object p1, object p2, float p3);
    /// <summary>
    /// This returns UnityEngine.AnimationState, a reference type, so the handler may return null.
    /// Delegate 132 below gives the same return type from a single object argument.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate UnityEngine.AnimationState __Gen_Hotfix_Delegate131(object p0, object p1, object p2, bool p3);
    [XLua.HotfixDelegate]
	public delegate UnityEngine.AnimationState __Gen_Hotfix_Delegate132(object p0);
    /// <summary>
    /// All six parameters are object, so nothing but position separates them. Any method whose six
    /// arguments are all reference types fits this signature.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate133(object p0, object p1, object p2, object p3, object p4, object p5);
    [XLua.HotfixDelegate]
	public delegate bool __Gen_Hotfix_Delegate134(object p0, int p1);
    [XLua.HotfixDelegate]
	public delegate ActorAnimFSM.EventType __Gen_Hotfix_Delegate135(object p0);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate136(object p0, ActorAnimFSM.EventType p1);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate137(object p0, float p1, float p2, object p3);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate138(object p0, float p1, float p2);
    [XLua.HotfixDelegate]
	public delegate float __Gen_Hotfix_Delegate139(object p0, object p1);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate14(LuaTable p0);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate140(object p0, object p1, float p2, UnityEngine.WrapMode p3);
    /// <summary>
    /// This takes two values of the same nested enum EntourageAutoFightFSM.EventType in a row.
    /// Swapping them still compiles, so their order has to be kept by hand.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate141(object p0, EntourageAutoFightFSM.EventType p1, EntourageAutoFightFSM.EventType p2, float p3);
    [XLua.HotfixDelegate]
	public delegate SmartActor __Gen_Hotfix_Delegate142(object p0, EntourageAutoFightFSM.EventType p1);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate143(object p0, EntourageTalkType p1);
    [XLua.HotfixDelegate]
	public delegate SceneItem __Gen_Hotfix_Delegate144(object p0);
    [XLua.HotfixDelegate]
	public delegate TaskStateType __Gen_Hotfix_Delegate145(object p0);
    /// <summary>
    /// Delegates 146 through 152 take only Unity struct and primitive arguments, with no leading
    /// object. Every argument arrives as a copy and every Vector3 result is returned by value.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate146(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1);
    [XLua.HotfixDelegate]
	public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate147(UnityEngine.Vector3 p0, float p1, float p2);
    [XLua.HotfixDelegate]
	public delegate bool __Gen_Hotfix_Delegate148(UnityEngine.Vector3 p0, float p1, float p2);
    [XLua.HotfixDelegate]
	public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate149(UnityEngine.Vector3 p0, bool p1);
    /// <summary>
    /// This takes two ints and returns nothing, with no object argument, which makes it one of the
    /// smallest signatures here.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate15(int p0, int p1);
    [XLua.HotfixDelegate]
	public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate150(UnityEngine.Vector2 p0, bool p1);
    [XLua.HotfixDelegate]
	public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate151(UnityEngine.Vector3 p0);
    [XLua.HotfixDelegate]
	public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate152(UnityEngine.Vector2 p0);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate153(object p0, UnityEngine.Vector3 p1, bool p2);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate154(object p0, UnityEngine.Vector3 p1, float p2, bool p3);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate155(object p0, object p1, float p2, bool p3);
    [XLua.HotfixDelegate]
	public delegate bool __Gen_Hotfix_Delegate156(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2);
    /// <summary>
    /// Because p1 is out, every path through a handler that returns normally must assign it. The
    /// caller then gets both the bool result and a Bounds value, even when the result is false.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate bool __Gen_Hotfix_Delegate157(object p0, out UnityEngine.Bounds p1);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate158(object p0, UnityEngine.Color p1);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate159(object p0, SystemSettingMng.RendererQuality p1);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate16(object p0, int p1, int p2);
    [XLua.HotfixDelegate]
	public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate160(object p0);
    [XLua.HotfixDelegate]
	public delegate InteractiveObject __Gen_Hotfix_Delegate161(object p0);
    [XLua.HotfixDelegate]
	public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate162(object p0, FlagType p1);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate163(object p0, NPCTaskState p1);
    /// <summary>
    /// The ulong keeps the full unsigned 64-bit range. Values above long.MaxValue are legal here
    /// and must not be treated as signed by the handler.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate164(object p0, ulong p1, bool p2);
    [XLua.HotfixDelegate]
	public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate165(object p0, float p1);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate166(object p0, HeadTextCtrl.LeaderTagType p1);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate167(object p0, float p1, bool p2);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate168(object p0, float p1, object p2);
    [XLua.HotfixDelegate]
	public delegate bool __Gen_Hotfix_Delegate169(object p0, bool p1, bool p2);
    /// <summary>
    /// This returns xLua's LuaTable, so the result is a Lua table reference rather than a converted
    /// C# object.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate LuaTable __Gen_Hotfix_Delegate17(object p0);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate170(object p0, EquipSlot p1, object p2);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate171(object p0, object p1, UnityEngine.Color p2, object p3);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate172(object p0, UnityEngine.Color p1, float p2);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate173(object p0, object p1, UnityEngine.Color p2, float p3);
    [XLua.HotfixDelegate]
	public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate174(object p0, object p1);
    /// <summary>
    /// This returns a GameObject array. As with 1182, a null array and an empty one are different
    /// results.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate UnityEngine.GameObject[] __Gen_Hotfix_Delegate175(object p0);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate176(object p0, object p1, EquipSlot p2, object p3, object p4);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate177(object p0, EquipSlot p1, object p2, object p3);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate178(object p0, UnityEngine.Vector3 p1, float p2);
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate179(object p0, object p1, float p2, float p3, UnityEngine.Vector3 p4);
    [XLua.HotfixDelegate]
	public delegate LuaTable __Gen_Hotfix_Delegate18(object p0, int p1, int p2);
    /// <summary>
    /// Six parameters: two objects, a float, two bools and an int, with the AudioAutoPlayLoader
    /// result typed exactly. The two bools are distinguished only by order.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate AudioAutoPlayLoader __Gen_Hotfix_Delegate180(object p0, object p1, float p2, bool p3, bool p4, int p5);
    [XLua.HotfixDelegate]
	public delegate string __Gen_Hotfix_Delegate181(object p0, bool p1, bool p2);
    /// <summary>
    /// With ref string, assigning to p2 rebinds the caller's own variable. Strings are immutable,
    /// so this is the only way the handler can hand a changed string back.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate182(object p0, object p1, ref string p2);
    [XLua.HotfixDelegate]
	public delegate UnityEngine.Object __Gen_Hotfix_Delegate183(object p0, object p1);
    [XLua.HotfixDelegate]
	public delegate UnityEngine.AssetBundle __Gen_Hotfix_Delegate184(object p0, object p1);
    [XLua.HotfixDelegate]
	public delegate int __Gen_Hotfix_Delegate185(object p0, object p1);
    /// <summary>
    /// This takes no parameters at all, so the handler gets no input and only supplies a SoundMng.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate SoundMng __Gen_Hotfix_Delegate186();
    [XLua.HotfixDelegate]
	public delegate void __Gen_Hotfix_Delegate187(object p0, SystemSettingType p1, bool p2);
    /// <summary>
    /// A single SystemSound argument with no leading object, returning string. This is the last
    /// entry, and it follows the same text-order numbering as the rest.
    /// </summary>
    [XLua.HotfixDelegate]
	public delegate string __Gen_Hotfix_Delegate188(SystemSound p0);
}
