/*
 * Declares a set of delegate types in the XLua namespace, each tagged with xLua's HotfixDelegate
 * attribute. When a hotfix is installed, xLua can bind a Lua function to one of these types, so
 * that a patched C# method with the same parameters and return type calls through to Lua and gets
 * the converted result back. Most signatures open with an object parameter, which carries the
 * instance being patched. A run of them open with LuaTable instead, and a few open with ints,
 * floats, enums, dates or take no parameters at all. The file holds only declarations, so nothing
 * here runs, keeps state or needs a call order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using System.Text;
using XLua;

namespace XLua
{
/// <summary>
/// Returns int and also has an out double and a ref string. Under xLua's marshalling the Lua
/// handler returns these as extra values after the int, in declaration order. A handler ending in
/// return 1, 2.5, "x" gives the caller 1, sets p2 to 2.5 and replaces p3 with "x".
/// </summary>
[HotfixDelegate]
public delegate int __Gen_Hotfix_Delegate3(object p0, int p1, out double p2, ref string p3);
/// <summary>
/// Same shape as Delegate3 plus a trailing object. A delegate matches only an exact signature, so
/// the extra parameter keeps either type from standing in for the other.
/// </summary>
[HotfixDelegate]
public delegate int __Gen_Hotfix_Delegate4(object p0, int p1, out double p2, ref string p3, object p4);
/// <summary>
/// Has two objects, then a float, two bools and an int. Delegate191 and Delegate194 below differ
/// from this by dropping the int or swapping the second bool for it, so the order of value-type
/// parameters matters when choosing among them.
/// </summary>
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate189(object p0, object p1, float p2, bool p3, bool p4, int p5);
/// <summary>
/// Opens with a LuaTable where most delegates here open with object. The Lua handler receives a
/// table as its first argument and must return something convertible to ItemUI.
/// </summary>
[HotfixDelegate]
public delegate ItemUI __Gen_Hotfix_Delegate19(LuaTable p0);
/// <summary>
/// Takes the receiver plus a SystemSound enum value. The enum crosses to Lua as a value and nothing
/// is returned.
/// </summary>
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate190(object p0, SystemSound p1);
/// <summary>
/// Differs from Delegate189 only by lacking its final int, and from Delegate193 only by returning
/// nothing where that one returns an AudioClip. A return type is part of the match, so these three
/// are not interchangeable.
/// </summary>
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate191(object p0, object p1, float p2, bool p3, bool p4);
[HotfixDelegate]
public delegate float __Gen_Hotfix_Delegate192(object p0, object p1, float p2);
[HotfixDelegate]
public delegate UnityEngine.AudioClip __Gen_Hotfix_Delegate193(object p0, object p1, float p2, bool p3, bool p4);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate194(object p0, object p1, float p2, bool p3, int p4);
/// <summary>
/// The Color and the four floats are passed by value without ref. Any change the Lua side makes to
/// them stays in Lua and never reaches the C# caller.
/// </summary>
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate195(object p0, AlertAreaType p1, UnityEngine.Color p2, float p3, float p4, float p5, float p6);
/// <summary>
/// The Vector3 is a struct passed by value, so the Lua handler works on its own copy. The two
/// trailing floats and two objects follow in a fixed order the patched method must share.
/// </summary>
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate196(object p0, UnityEngine.Vector3 p1, object p2, float p3, float p4, object p5);
[HotfixDelegate]
public delegate Trap __Gen_Hotfix_Delegate197(object p0);
[HotfixDelegate]
public delegate ShadowEffecter __Gen_Hotfix_Delegate198(object p0, UnityEngine.Vector3 p1, UnityEngine.Quaternion p2, object p3);
/// <summary>
/// Delegate199 and Delegate200 differ only in their second parameter, a Vector3 position here and
/// an object there. The remaining seven parameters, from three floats through AlertAreaType, Color
/// and a float, line up exactly.
/// </summary>
[HotfixDelegate]
public delegate AbilityShadowEffecter __Gen_Hotfix_Delegate199(object p0, UnityEngine.Vector3 p1, float p2, float p3, float p4, AlertAreaType p5, UnityEngine.Color p6, float p7);
/// <summary>
/// Returns a Vector3 built from two Vector3 inputs. The Lua handler must hand back a value xLua can
/// convert to the struct, which the caller then receives as a copy.
/// </summary>
[HotfixDelegate]
public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate2(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2);
/// <summary>
/// Delegate20 and Delegate21 mirror each other. This one takes the table and yields an
/// ItemUIContainer.FilterType, and the other takes the table plus a FilterType and returns nothing.
/// </summary>
[HotfixDelegate]
public delegate ItemUIContainer.FilterType __Gen_Hotfix_Delegate20(LuaTable p0);
[HotfixDelegate]
public delegate AbilityShadowEffecter __Gen_Hotfix_Delegate200(object p0, object p1, float p2, float p3, float p4, AlertAreaType p5, UnityEngine.Color p6, float p7);
[HotfixDelegate]
public delegate RingEffecter __Gen_Hotfix_Delegate201(object p0, UnityEngine.Vector3 p1, UnityEngine.Quaternion p2, object p3, UnityEngine.Color p4);
[HotfixDelegate]
public delegate Indicator __Gen_Hotfix_Delegate202(object p0, UnityEngine.Vector3 p1, UnityEngine.Quaternion p2);
[HotfixDelegate]
public delegate StateTexter __Gen_Hotfix_Delegate203(object p0, object p1);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate204(object p0, object p1, float p2, object p3, bool p4);
[HotfixDelegate]
public delegate AbilityBallisticCurve __Gen_Hotfix_Delegate205(object p0, object p1);
[HotfixDelegate]
public delegate AbilityDelayEffectCtrl __Gen_Hotfix_Delegate206(object p0, object p1, object p2);
/// <summary>
/// Takes no receiver at all, only three floats, and returns a float. It can only match a method
/// whose whole signature is three floats in and one float out.
/// </summary>
[HotfixDelegate]
public delegate float __Gen_Hotfix_Delegate207(float p0, float p1, float p2);
/// <summary>
/// Takes the receiver plus a CameraHigh value. The next delegate adds a CamController.FollowMode
/// with a Vector3, keeping the enum before the position.
/// </summary>
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate208(object p0, CameraHigh p1);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate209(object p0, CamController.FollowMode p1, UnityEngine.Vector3 p2);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate21(LuaTable p0, ItemUIContainer.FilterType p1);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate210(object p0, UnityEngine.Vector3 p1, int p2, float p3, bool p4);
[HotfixDelegate]
public delegate UICenterOnChild __Gen_Hotfix_Delegate211(object p0);
[HotfixDelegate]
public delegate EquipmentInfo __Gen_Hotfix_Delegate212(object p0, object p1);
[HotfixDelegate]
public delegate EquipmentInfo __Gen_Hotfix_Delegate213(object p0);
/// <summary>
/// The two StringBuilder parameters are ref, so the method returns nothing but the Lua handler
/// returns two values. The first is written back into p3 and the second into p4, replacing the
/// caller's references.
/// </summary>
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate214(object p0, int p1, int p2, ref System.Text.StringBuilder p3, ref System.Text.StringBuilder p4, float p5);
[HotfixDelegate]
public delegate System.Text.StringBuilder __Gen_Hotfix_Delegate215(object p0, int p1);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate216(object p0, object p1, object p2, object p3, object p4);
/// <summary>
/// Delegate218, Delegate223 and this one take three, four and five ItemActionType values after the
/// receiver. Delegate28 and Delegate29 repeat the three- and four-value forms with a LuaTable
/// first.
/// </summary>
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate217(object p0, ItemActionType p1, ItemActionType p2, ItemActionType p3, ItemActionType p4, ItemActionType p5);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate218(object p0, ItemActionType p1, ItemActionType p2, ItemActionType p3);
[HotfixDelegate]
public delegate GemInfo __Gen_Hotfix_Delegate219(object p0);
[HotfixDelegate]
public delegate UIExGrid __Gen_Hotfix_Delegate22(LuaTable p0);
[HotfixDelegate]
public delegate string __Gen_Hotfix_Delegate220(object p0, ItemActionType p1);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate221(object p0, ItemActionType p1);
/// <summary>
/// Has no receiver parameter, only a GUIType and a SubGUIType. A handler bound here gets just the
/// two enum values.
/// </summary>
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate222(GUIType p0, SubGUIType p1);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate223(object p0, ItemActionType p1, ItemActionType p2, ItemActionType p3, ItemActionType p4);
[HotfixDelegate]
public delegate ItemUI __Gen_Hotfix_Delegate224(object p0, int p1, object p2);
[HotfixDelegate]
public delegate ItemUI __Gen_Hotfix_Delegate225(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, bool p3);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate226(object p0, ActorPropertyTag p1, int p2, object p3);
/// <summary>
/// Returns a List&lt;int&gt;, a reference type. Whatever list the Lua handler returns is the one
/// the caller receives.
/// </summary>
[HotfixDelegate]
public delegate System.Collections.Generic.List<int> __Gen_Hotfix_Delegate227(object p0);
[HotfixDelegate]
public delegate ActorPropertyTag __Gen_Hotfix_Delegate228(object p0);
[HotfixDelegate]
public delegate RuneInfo __Gen_Hotfix_Delegate229(object p0);
/// <summary>
/// Another LuaTable-first delegate, this one returning a BagFunType. Delegate33 takes the table
/// plus a BagFunType and returns nothing.
/// </summary>
[HotfixDelegate]
public delegate BagFunType __Gen_Hotfix_Delegate23(LuaTable p0);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate230(object p0, object p1, object p2, int p3);
[HotfixDelegate]
public delegate SkillInfo __Gen_Hotfix_Delegate231(object p0);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate232(object p0, object p1, int p2, int p3, bool p4);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate233(object p0, object p1, bool p2, int p3);
[HotfixDelegate]
public delegate TweenFill __Gen_Hotfix_Delegate234(object p0, float p1);
[HotfixDelegate]
public delegate TweenFill __Gen_Hotfix_Delegate235(object p0, float p1, float p2, float p3);
[HotfixDelegate]
public delegate TweenFill __Gen_Hotfix_Delegate236(object p0, float p1, float p2);
[HotfixDelegate]
public delegate TweenNum __Gen_Hotfix_Delegate237(object p0, float p1, int p2);
[HotfixDelegate]
public delegate UnityEngine.Transform __Gen_Hotfix_Delegate238(object p0);
[HotfixDelegate]
public delegate int __Gen_Hotfix_Delegate239(object p0, object p1, object p2);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate24(LuaTable p0, UIExGrid.Arrangement p1);
[HotfixDelegate]
public delegate bool __Gen_Hotfix_Delegate240(object p0, object p1, int p2);
[HotfixDelegate]
public delegate string __Gen_Hotfix_Delegate241(object p0, int p1);
/// <summary>
/// Delegate242 yields a uint from the receiver and Delegate243 takes one in. The Lua number must
/// fit the unsigned 32-bit range when converted back.
/// </summary>
[HotfixDelegate]
public delegate uint __Gen_Hotfix_Delegate242(object p0);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate243(object p0, uint p1);
[HotfixDelegate]
public delegate System.Collections.Generic.Dictionary<string, UnityEngine.Transform> __Gen_Hotfix_Delegate244(object p0);
[HotfixDelegate]
public delegate UnityEngine.Transform __Gen_Hotfix_Delegate245(object p0, object p1);
[HotfixDelegate]
public delegate MeshHelper.SkinnedMeshInfo __Gen_Hotfix_Delegate246(object p0, object p1);
[HotfixDelegate]
public delegate UnityEngine.Mesh __Gen_Hotfix_Delegate247(object p0);
[HotfixDelegate]
public delegate MeshHelper.MeshInfo __Gen_Hotfix_Delegate248(object p0);
[HotfixDelegate]
public delegate MeshHelper.MeshInfo __Gen_Hotfix_Delegate249(object p0, object p1);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate25(LuaTable p0, float p1);
[HotfixDelegate]
public delegate UnityEngine.Mesh __Gen_Hotfix_Delegate250(object p0, object p1);
/// <summary>
/// Delegate251, Delegate252 and Delegate253 take no parameters. They return a TaskSinglePath, a
/// bool and an int respectively, so only parameterless methods can match them.
/// </summary>
[HotfixDelegate]
public delegate TaskSinglePath __Gen_Hotfix_Delegate251();
[HotfixDelegate]
public delegate bool __Gen_Hotfix_Delegate252();
[HotfixDelegate]
public delegate int __Gen_Hotfix_Delegate253();
/// <summary>
/// Takes an int, a Vector3 and an ActionTypeAfterReach with no receiver. Delegate332 has the same
/// three after a leading object, so the two serve different methods.
/// </summary>
[HotfixDelegate]
public delegate bool __Gen_Hotfix_Delegate254(int p0, UnityEngine.Vector3 p1, ActionTypeAfterReach p2);
[HotfixDelegate]
public delegate bool __Gen_Hotfix_Delegate255(int p0);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate256(int p0);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate257(int p0, UnityEngine.Vector3 p1);
/// <summary>
/// Returns bool and carries two ref List&lt;int&gt; parameters. The Lua handler returns three
/// values in order: the bool, then the list for p2, then the list for p3.
/// </summary>
[HotfixDelegate]
public delegate bool __Gen_Hotfix_Delegate258(int p0, int p1, ref System.Collections.Generic.List<int> p2, ref System.Collections.Generic.List<int> p3);
[HotfixDelegate]
public delegate string __Gen_Hotfix_Delegate259(int p0);
[HotfixDelegate]
public delegate bool __Gen_Hotfix_Delegate26(LuaTable p0);
[HotfixDelegate]
public delegate int __Gen_Hotfix_Delegate260(int p0);
/// <summary>
/// Delegate261 through Delegate264 take no receiver. They turn a long into a string, a long or an
/// int into a DateTime, or two DateTime values into an int.
/// </summary>
[HotfixDelegate]
public delegate string __Gen_Hotfix_Delegate261(long p0);
[HotfixDelegate]
public delegate System.DateTime __Gen_Hotfix_Delegate262(long p0);
[HotfixDelegate]
public delegate System.DateTime __Gen_Hotfix_Delegate263(int p0);
[HotfixDelegate]
public delegate int __Gen_Hotfix_Delegate264(System.DateTime p0, System.DateTime p1);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate265(object p0, float p1, float p2, bool p3);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate266(object p0, bool p1, float p2);
[HotfixDelegate]
public delegate int __Gen_Hotfix_Delegate267(object p0, int p1);
[HotfixDelegate]
public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate268(object p0, object p1);
[HotfixDelegate]
public delegate UILabel __Gen_Hotfix_Delegate269(object p0, object p1, object p2, object p3);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate27(LuaTable p0, bool p1);
[HotfixDelegate]
public delegate float __Gen_Hotfix_Delegate270(object p0, float p1);
[HotfixDelegate]
public delegate UILabel __Gen_Hotfix_Delegate271(object p0, object p1, object p2, UnityEngine.Color p3);
[HotfixDelegate]
public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate272(object p0, object p1, object p2, float p3, object p4, int p5);
[HotfixDelegate]
public delegate UnpackZip __Gen_Hotfix_Delegate273(object p0);
/// <summary>
/// Returns System.Collections.IEnumerator. The Lua side must produce an object the caller can step
/// through as an enumerator; Delegate281, 290, 295, 304 and 339 have the same return type with
/// other inputs.
/// </summary>
[HotfixDelegate]
public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate274(object p0, object p1, object p2, int p3);
/// <summary>
/// Returns a short from an int. The Lua result is converted to the 16-bit type on the way back.
/// </summary>
[HotfixDelegate]
public delegate short __Gen_Hotfix_Delegate275(int p0);
[HotfixDelegate]
public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate276(int p0);
[HotfixDelegate]
public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate277(object p0, float p1);
/// <summary>
/// Takes three ints and a float with no receiver and returns a Vector3.
/// </summary>
[HotfixDelegate]
public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate278(int p0, int p1, int p2, float p3);
[HotfixDelegate]
public delegate string __Gen_Hotfix_Delegate279(float p0);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate28(LuaTable p0, ItemActionType p1, ItemActionType p2, ItemActionType p3);
/// <summary>
/// Returns a string and has a ref string between two objects. The Lua handler returns the result
/// first and the new value for p1 second.
/// </summary>
[HotfixDelegate]
public delegate string __Gen_Hotfix_Delegate280(object p0, ref string p1, object p2);
[HotfixDelegate]
public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate281(object p0, object p1, object p2, object p3);
/// <summary>
/// Opens with a ResourceType enum rather than an object receiver and returns a UnityEngine.Object.
/// </summary>
[HotfixDelegate]
public delegate UnityEngine.Object __Gen_Hotfix_Delegate282(ResourceType p0, object p1);
/// <summary>
/// Delegate283 and Delegate284 both return an AssetMng.DownloadID but take an int or an object
/// first. Delegate301 returns the same type from three objects.
/// </summary>
[HotfixDelegate]
public delegate AssetMng.DownloadID __Gen_Hotfix_Delegate283(int p0, object p1);
[HotfixDelegate]
public delegate AssetMng.DownloadID __Gen_Hotfix_Delegate284(object p0, object p1);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate285(object p0, NGUI3DType p1);
[HotfixDelegate]
public delegate bool __Gen_Hotfix_Delegate286(object p0, AssetType p1);
[HotfixDelegate]
public delegate UnityEngine.Material __Gen_Hotfix_Delegate287(object p0);
[HotfixDelegate]
public delegate UnityEngine.Texture __Gen_Hotfix_Delegate288(object p0);
[HotfixDelegate]
public delegate SceneConfigData __Gen_Hotfix_Delegate289(object p0);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate29(LuaTable p0, ItemActionType p1, ItemActionType p2, ItemActionType p3, ItemActionType p4);
[HotfixDelegate]
public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate290(object p0, object p1, object p2, object p3, bool p4);
[HotfixDelegate]
public delegate System.Collections.Generic.List<string> __Gen_Hotfix_Delegate291(object p0, object p1, AssetType p2);
/// <summary>
/// Returns nothing but has a ref List&lt;string&gt; last. The Lua handler's first return value
/// becomes the caller's p3.
/// </summary>
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate292(object p0, object p1, object p2, ref System.Collections.Generic.List<string> p3);
/// <summary>
/// Returns nothing but takes a ref SceneConfigData. The Lua handler's single return value replaces
/// the caller's p2. Delegate294 instead returns a SceneConfigData outright from two objects.
/// </summary>
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate293(object p0, object p1, ref SceneConfigData p2);
[HotfixDelegate]
public delegate SceneConfigData __Gen_Hotfix_Delegate294(object p0, object p1);
[HotfixDelegate]
public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate295(object p0, object p1, object p2, int p3, object p4);
/// <summary>
/// Returns a List&lt;MaterialAsset&gt; from two objects, so the caller gets whatever list reference
/// Lua returns.
/// </summary>
[HotfixDelegate]
public delegate System.Collections.Generic.List<MaterialAsset> __Gen_Hotfix_Delegate296(object p0, object p1);
[HotfixDelegate]
public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate297(object p0, bool p1);
[HotfixDelegate]
public delegate ActorAnimFSM __Gen_Hotfix_Delegate298(object p0);
[HotfixDelegate]
public delegate ActorMoveFSM __Gen_Hotfix_Delegate299(object p0);
[HotfixDelegate]
public delegate bool __Gen_Hotfix_Delegate30(LuaTable p0, object p1);
[HotfixDelegate]
public delegate CreatePlayer __Gen_Hotfix_Delegate300(object p0);
[HotfixDelegate]
public delegate AssetMng.DownloadID __Gen_Hotfix_Delegate301(object p0, object p1, object p2);
/// <summary>
/// Delegate302 returns a ulong and Delegate314 takes one alongside the receiver. Both use the
/// unsigned 64-bit type on the C# side.
/// </summary>
[HotfixDelegate]
public delegate ulong __Gen_Hotfix_Delegate302(object p0);
[HotfixDelegate]
public delegate DropItem __Gen_Hotfix_Delegate303(object p0);
[HotfixDelegate]
public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate304(object p0, bool p1);
[HotfixDelegate]
public delegate UnityEngine.Color __Gen_Hotfix_Delegate305(object p0);
[HotfixDelegate]
public delegate EntourageInfo __Gen_Hotfix_Delegate306(object p0);
[HotfixDelegate]
public delegate PlayerBase __Gen_Hotfix_Delegate307(object p0);
[HotfixDelegate]
public delegate bool __Gen_Hotfix_Delegate308(object p0, EquipSlot p1);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate309(object p0, int p1, bool p2);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate31(LuaTable p0, object p1, int p2, int p3);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate310(object p0, bool p1, int p2);
[HotfixDelegate]
public delegate FlyPointRef __Gen_Hotfix_Delegate311(object p0);
[HotfixDelegate]
public delegate FlyPoint __Gen_Hotfix_Delegate312(object p0);
/// <summary>
/// Takes an ActorBaseTag, an int and a bool after the receiver. Delegate343 is the same without the
/// bool.
/// </summary>
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate313(object p0, ActorBaseTag p1, int p2, bool p3);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate314(object p0, ulong p1);
[HotfixDelegate]
public delegate System.Collections.Generic.List<PostionSlot> __Gen_Hotfix_Delegate315(object p0);
[HotfixDelegate]
public delegate PostionSlot __Gen_Hotfix_Delegate316(object p0);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate317(object p0, UnityEngine.Color p1, bool p2, float p3);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate318(object p0, float p1, float p2, float p3);
/// <summary>
/// Returns an array of Texture2D. The Lua result must convert to that array type.
/// </summary>
[HotfixDelegate]
public delegate UnityEngine.Texture2D[] __Gen_Hotfix_Delegate319(object p0);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate32(LuaTable p0, object p1, ItemUIContainer.FilterType p2);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate320(object p0, bool p1, UnityEngine.Vector3 p2);
[HotfixDelegate]
public delegate LoginPlayer __Gen_Hotfix_Delegate321(object p0);
[HotfixDelegate]
public delegate MainEntourage __Gen_Hotfix_Delegate322(object p0);
[HotfixDelegate]
public delegate bool __Gen_Hotfix_Delegate323(object p0, object p1, bool p2, bool p3);
[HotfixDelegate]
public delegate MainEntourage.EventType __Gen_Hotfix_Delegate324(object p0);
[HotfixDelegate]
public delegate MainPlayer.AttackType __Gen_Hotfix_Delegate325(object p0);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate326(object p0, MainPlayer.AttackType p1);
[HotfixDelegate]
public delegate MainPlayerInfo __Gen_Hotfix_Delegate327(object p0);
[HotfixDelegate]
public delegate UnityEngine.Color __Gen_Hotfix_Delegate328(object p0, object p1);
[HotfixDelegate]
public delegate UnityEngine.Vector2 __Gen_Hotfix_Delegate329(object p0);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate33(LuaTable p0, BagFunType p1);
[HotfixDelegate]
public delegate bool __Gen_Hotfix_Delegate330(object p0, int p1, int p2, bool p3);
[HotfixDelegate]
public delegate MainPlayer.EventType __Gen_Hotfix_Delegate331(object p0);
[HotfixDelegate]
public delegate bool __Gen_Hotfix_Delegate332(object p0, int p1, UnityEngine.Vector3 p2, ActionTypeAfterReach p3);
/// <summary>
/// Pairs a RelationType enum with a float after the receiver and returns nothing.
/// </summary>
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate333(object p0, RelationType p1, float p2);
[HotfixDelegate]
public delegate OtherPlayerInfo __Gen_Hotfix_Delegate334(object p0);
[HotfixDelegate]
public delegate Model __Gen_Hotfix_Delegate335(object p0);
[HotfixDelegate]
public delegate MonsterInfo __Gen_Hotfix_Delegate336(object p0);
[HotfixDelegate]
public delegate MonsterType __Gen_Hotfix_Delegate337(object p0);
[HotfixDelegate]
public delegate Monster __Gen_Hotfix_Delegate338(object p0);
[HotfixDelegate]
public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate339(object p0, float p1, float p2, float p3);
/// <summary>
/// Delegate34, 36, 38, 40 and 41 all take one object and return a single bool, int, string,
/// List&lt;bool&gt; or long. This is the same one-in, one-out form used by many delegates below.
/// </summary>
[HotfixDelegate]
public delegate bool __Gen_Hotfix_Delegate34(object p0);
[HotfixDelegate]
public delegate MountInfo __Gen_Hotfix_Delegate340(object p0);
[HotfixDelegate]
public delegate Mount __Gen_Hotfix_Delegate341(object p0);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate342(object p0, bool p1, bool p2, bool p3);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate343(object p0, ActorBaseTag p1, int p2);
[HotfixDelegate]
public delegate NPCInfo __Gen_Hotfix_Delegate344(object p0);
[HotfixDelegate]
public delegate UnityEngine.Animation __Gen_Hotfix_Delegate345(object p0);
[HotfixDelegate]
public delegate NPC __Gen_Hotfix_Delegate346(object p0);
[HotfixDelegate]
public delegate NPCTaskState __Gen_Hotfix_Delegate347(object p0);
[HotfixDelegate]
public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate348(object p0, UnityEngine.Vector3 p1);
[HotfixDelegate]
public delegate OtherPlayer __Gen_Hotfix_Delegate349(object p0);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate35(object p0, bool p1);
[HotfixDelegate]
public delegate float __Gen_Hotfix_Delegate350(object p0, UnityEngine.Vector3 p1);
[HotfixDelegate]
public delegate OtherEntourage __Gen_Hotfix_Delegate351(object p0);
[HotfixDelegate]
public delegate PetInfo __Gen_Hotfix_Delegate352(object p0);
[HotfixDelegate]
public delegate Pet __Gen_Hotfix_Delegate353(object p0);
[HotfixDelegate]
public delegate Pet.EventType __Gen_Hotfix_Delegate354(object p0);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate355(object p0, bool p1, bool p2);
/// <summary>
/// Passes an EResult enum as the third argument after two objects and returns nothing.
/// </summary>
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate356(object p0, object p1, EResult p2);
[HotfixDelegate]
public delegate PreviewEntourage __Gen_Hotfix_Delegate357(object p0);
[HotfixDelegate]
public delegate PreviewEquipment __Gen_Hotfix_Delegate358(object p0);
[HotfixDelegate]
public delegate PreviewMob __Gen_Hotfix_Delegate359(object p0);
[HotfixDelegate]
public delegate int __Gen_Hotfix_Delegate36(object p0);
[HotfixDelegate]
public delegate PreviewMount __Gen_Hotfix_Delegate360(object p0);
[HotfixDelegate]
public delegate PreviewNPC __Gen_Hotfix_Delegate361(object p0);
[HotfixDelegate]
public delegate PreviewPet __Gen_Hotfix_Delegate362(object p0);
[HotfixDelegate]
public delegate PreviewPlayer __Gen_Hotfix_Delegate363(object p0, object p1);
[HotfixDelegate]
public delegate TouchType __Gen_Hotfix_Delegate364(object p0);
[HotfixDelegate]
public delegate SceneFunctionType __Gen_Hotfix_Delegate365(object p0);
[HotfixDelegate]
public delegate ActorInfo __Gen_Hotfix_Delegate366(object p0);
[HotfixDelegate]
public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate367(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, float p2, float p3);
[HotfixDelegate]
public delegate HeadTextCtrl __Gen_Hotfix_Delegate368(object p0);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate369(object p0, bool p1, object p2);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate37(object p0, object p1, object p2, object p3);
/// <summary>
/// Has the same parameter types as Delegate313 but with ActorPropertyTag in place of ActorBaseTag.
/// Because the enum types differ, the two are distinct signatures.
/// </summary>
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate370(object p0, ActorPropertyTag p1, int p2, bool p3);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate371(object p0, UnityEngine.Vector3 p1, float p2, object p3);
/// <summary>
/// Returns a list of st.net.NetBase.skill_effect. Delegate394, 396, 398, 400 and 402 return lists
/// of other st.net.NetBase element types from a single object.
/// </summary>
[HotfixDelegate]
public delegate System.Collections.Generic.List<st.net.NetBase.skill_effect> __Gen_Hotfix_Delegate372(object p0);
[HotfixDelegate]
public delegate SkillMainConfigRef __Gen_Hotfix_Delegate373(object p0);
[HotfixDelegate]
public delegate SkillLvDataRef __Gen_Hotfix_Delegate374(object p0);
[HotfixDelegate]
public delegate SkillPerformanceRef __Gen_Hotfix_Delegate375(object p0);
[HotfixDelegate]
public delegate SkillRuneRef __Gen_Hotfix_Delegate376(object p0);
[HotfixDelegate]
public delegate SkillTargetType __Gen_Hotfix_Delegate377(object p0);
[HotfixDelegate]
public delegate AlertAreaType __Gen_Hotfix_Delegate378(object p0);
[HotfixDelegate]
public delegate ClientShowType __Gen_Hotfix_Delegate379(object p0);
[HotfixDelegate]
public delegate string __Gen_Hotfix_Delegate38(object p0);
[HotfixDelegate]
public delegate TurnType __Gen_Hotfix_Delegate380(object p0);
[HotfixDelegate]
public delegate SkillMode __Gen_Hotfix_Delegate381(object p0);
[HotfixDelegate]
public delegate SmartActor __Gen_Hotfix_Delegate382(object p0);
[HotfixDelegate]
public delegate System.Collections.Generic.List<AbilityDelayEffectRefData> __Gen_Hotfix_Delegate383(object p0);
[HotfixDelegate]
public delegate System.Collections.Generic.List<float> __Gen_Hotfix_Delegate384(object p0);
[HotfixDelegate]
public delegate System.Collections.Generic.List<SkillSoundPair> __Gen_Hotfix_Delegate385(object p0);
[HotfixDelegate]
public delegate SelfShiftType __Gen_Hotfix_Delegate386(object p0);
[HotfixDelegate]
public delegate System.Collections.Generic.List<UnityEngine.Transform> __Gen_Hotfix_Delegate387(object p0);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate388(object p0, int p1, int p2, object p3, object p4);
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate389(object p0, int p1, int p2, int p3, object p4, object p5);
/// <summary>
/// Takes an ObjectType and a ulong with no receiver and returns a bool.
/// </summary>
[HotfixDelegate]
public delegate bool __Gen_Hotfix_Delegate39(ObjectType p0, ulong p1);
[HotfixDelegate]
public delegate AttackResultType __Gen_Hotfix_Delegate390(object p0);
[HotfixDelegate]
public delegate DefResultType __Gen_Hotfix_Delegate391(object p0);
[HotfixDelegate]
public delegate ChargeRef __Gen_Hotfix_Delegate392(object p0);
[HotfixDelegate]
public delegate SingleRechargeData __Gen_Hotfix_Delegate393(object p0);
[HotfixDelegate]
public delegate System.Collections.Generic.List<st.net.NetBase.single_des> __Gen_Hotfix_Delegate394(object p0);
[HotfixDelegate]
public delegate RepeatRechargeData __Gen_Hotfix_Delegate395(object p0);
[HotfixDelegate]
public delegate System.Collections.Generic.List<st.net.NetBase.repeat_des> __Gen_Hotfix_Delegate396(object p0);
[HotfixDelegate]
public delegate GiftRechargeData __Gen_Hotfix_Delegate397(object p0);
[HotfixDelegate]
public delegate System.Collections.Generic.List<st.net.NetBase.gift_des> __Gen_Hotfix_Delegate398(object p0);
[HotfixDelegate]
public delegate ExchangeData __Gen_Hotfix_Delegate399(object p0);
[HotfixDelegate]
public delegate System.Collections.Generic.List<bool> __Gen_Hotfix_Delegate40(object p0);
[HotfixDelegate]
public delegate System.Collections.Generic.List<st.net.NetBase.exchange_des> __Gen_Hotfix_Delegate400(object p0);
[HotfixDelegate]
public delegate FestivalData __Gen_Hotfix_Delegate401(object p0);
[HotfixDelegate]
public delegate System.Collections.Generic.List<st.net.NetBase.loginact_des> __Gen_Hotfix_Delegate402(object p0);
[HotfixDelegate]
public delegate System.Collections.Generic.List<EquipmentInfo> __Gen_Hotfix_Delegate403(object p0);
[HotfixDelegate]
public delegate VIPexpRef __Gen_Hotfix_Delegate404(object p0);
[HotfixDelegate]
public delegate SevenLoginReward __Gen_Hotfix_Delegate405(object p0);
[HotfixDelegate]
public delegate HeroStarRewardRef __Gen_Hotfix_Delegate406(object p0);
[HotfixDelegate]
public delegate RewardState __Gen_Hotfix_Delegate407(object p0);
[HotfixDelegate]
public delegate EquipImpRewardRef __Gen_Hotfix_Delegate408(object p0);
[HotfixDelegate]
public delegate GSRewardRef __Gen_Hotfix_Delegate409(object p0);
[HotfixDelegate]
public delegate long __Gen_Hotfix_Delegate41(object p0);
[HotfixDelegate]
public delegate Actor __Gen_Hotfix_Delegate410(object p0);
[HotfixDelegate]
public delegate ArrowRef __Gen_Hotfix_Delegate411(object p0);
/// <summary>
/// Takes the receiver, a bool and two floats, returning nothing. Delegate265 has the same types
/// with the bool after the floats, so the order alone separates them.
/// </summary>
[HotfixDelegate]
public delegate void __Gen_Hotfix_Delegate412(object p0, bool p1, float p2, float p3);


}
