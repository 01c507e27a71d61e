/*
 * Each method calls the Lua function held by luaReference from C#, using a fixed set of parameters
 * and a fixed return type, and hands back any result as a C# value. Every call holds
 * luaEnv.luaEnvLock and runs one sequence on the stack of luaEnv.rawL: load_error_func with
 * errorFuncRef, lua_getref for the function, push the arguments, lua_pcall, raise on a nonzero
 * status, read the one result if there is one, then cut the stack back. Arguments go in through
 * LuaDLL push calls or the ObjectTranslator. Results come out through LuaDLL readers,
 * translator.Get or translator.GetObject. All index math hangs off errFunc, so the push order and
 * the pcall counts must stay in step.
 */
using System;
using System.Collections.Generic;

namespace XLua
{
	public partial class DelegateBridge : DelegateBridgeBase
	{
		/// <summary>
		/// Takes one float and returns nothing, so lua_pcall is asked for 0 results and nothing is
		/// read back before the stack is cut.
		/// </summary>
		public void __Gen_Delegate_Imp983(float p0)
		{
			// The lock covers the whole push, call and pop sequence. Another thread pushing onto
			// the same rawL stack in between would shift the slots that errFunc + 1 and errFunc -
			// 1 point at.
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                // errFunc is treated as the stack slot where the error handler now sits, so
                // errFunc - 1 is the top from before this call. Example: with 3 values already on
                // the stack, the handler lands at 4, the function at 5 and p0 at 6.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                // The function must be pushed after the handler and before the arguments, because
                // lua_pcall calls the value lying just below its nargs arguments.
                LuaDLL.Lua.lua_getref(L, luaReference);
                // Exactly one value is pushed, which matches nargs 1 in the lua_pcall below.
                LuaDLL.Lua.lua_pushnumber(L, p0);
                // lua_pcall pops the function and its argument. A nonzero status marks a Lua error
                // that was routed through the handler at slot errFunc.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                // On error, ThrowExceptionFromError is handed errFunc - 1, the top from before the
                // call, which is the same level the success path restores.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Setting the top to errFunc - 1 also pops the handler, so the stack is left as
                // the caller had it. In the example above, the top goes back to 3.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Calls the function with no arguments and takes one float result.
		/// </summary>
		public float __Gen_Delegate_Imp984()
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                // With nresults 1, Lua pads with nil if the function returns nothing and drops any
                // extra values. Exactly one value therefore sits at errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result lands at errFunc + 1, where the function was. lua_tonumber gives 0
                // for nil or a non-numeric value, and the cast narrows to float, so 16777217 comes
                // back as 16777216.
                float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                // The result has to be read before this line because settop discards it along with
                // the handler.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// Same shape as the float getter above, but the result is read as a uint.
		/// </summary>
		public uint __Gen_Delegate_Imp985()
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // xlua_touint converts the value at errFunc + 1 while it is still on the stack.
                uint __gen_ret = LuaDLL.Lua.xlua_touint(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// Two arguments: p0 goes through the translator as any object and p1 as a Lua integer, so
		/// lua_pcall gets nargs 2.
		/// </summary>
		public NetMsgMng __Gen_Delegate_Imp986(object p0, int p1)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                // The translator is fetched only by methods that push or read C# objects. The
                // float and uint methods above do without it.
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                // PushAny takes the argument as object and leaves the choice of Lua representation
                // to the translator.
                translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
				
                // nargs 2 must match the two pushes above. A wrong count would make lua_pcall call
                // a different stack slot than the function.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject converts the value at errFunc + 1 for typeof(NetMsgMng), and the cast
                // turns its object return into that type. A null passes through the cast as null.
                NetMsgMng __gen_ret = (NetMsgMng)translator.GetObject(L, errFunc + 1, typeof(NetMsgMng));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// One object argument and a NewbieGuideMng result, read back through GetObject.
		/// </summary>
		public NewbieGuideMng __Gen_Delegate_Imp987(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				
                // nargs 1 and nresults 1: the single pushed object goes in and exactly one value
                // comes back at errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                NewbieGuideMng __gen_ret = (NewbieGuideMng)translator.GetObject(L, errFunc + 1, typeof(NewbieGuideMng));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// Returns a Dictionary&lt;int, NewGuideRef&gt; built from the Lua result. The full generic
		/// type is passed to GetObject, so the conversion targets exactly that type.
		/// </summary>
		public System.Collections.Generic.Dictionary<int, NewGuideRef> __Gen_Delegate_Imp988(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.Dictionary<int, NewGuideRef> __gen_ret = (System.Collections.Generic.Dictionary<int, NewGuideRef>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, NewGuideRef>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// Same pattern as the previous method, for a Dictionary&lt;int, UIInstanceCtrl&gt; result.
		/// </summary>
		public System.Collections.Generic.Dictionary<int, UIInstanceCtrl> __Gen_Delegate_Imp989(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.Dictionary<int, UIInstanceCtrl> __gen_ret = (System.Collections.Generic.Dictionary<int, UIInstanceCtrl>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, UIInstanceCtrl>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// Returns a UnityEngine.Vector3, a struct, so the result is filled through translator.Get
		/// with an out parameter instead of GetObject and a cast.
		/// </summary>
		public UnityEngine.Vector3 __Gen_Delegate_Imp990(object p0, int p1)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The declaration and the Get call share this line. Get writes the value at
                // errFunc + 1 into __gen_ret before the stack is cut.
                UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// One object argument and a NewGuideRef result through GetObject.
		/// </summary>
		public NewGuideRef __Gen_Delegate_Imp991(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                NewGuideRef __gen_ret = (NewGuideRef)translator.GetObject(L, errFunc + 1, typeof(NewGuideRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// Reads an OpenServiceReward through translator.Get with an out parameter rather than
		/// GetObject. This file uses the same form for its Vector2, Vector3 and JacketPotType
		/// results.
		/// </summary>
		public OpenServiceReward __Gen_Delegate_Imp992(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Get fills __gen_ret from errFunc + 1 while the value is still on the stack.
                OpenServiceReward __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// Takes an object and an OpenServiceReward and returns nothing. PushAny handles p0 and the
		/// typed Push overload handles p1.
		/// </summary>
		public void __Gen_Delegate_Imp993(object p0, OpenServiceReward p1)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				// Because p1 is declared as OpenServiceReward, this call binds at compile time to
				// the Push overload for that type, not to PushAny.
				translator.Push(L, p1);
				
                // With nresults 0, lua_pcall discards anything the function returns, so nothing is
                // read afterward.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// One object argument and an OpenServiceMng result through GetObject.
		/// </summary>
		public OpenServiceMng __Gen_Delegate_Imp994(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                OpenServiceMng __gen_ret = (OpenServiceMng)translator.GetObject(L, errFunc + 1, typeof(OpenServiceMng));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// Pushes an object and an OpenServiceType value, then calls with two arguments and no
		/// result.
		/// </summary>
		public void __Gen_Delegate_Imp995(object p0, OpenServiceType p1)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				translator.Push(L, p1);
				
                // With nargs 2 and nresults 0, a successful lua_pcall leaves only the handler
                // above errFunc - 1, and the settop below removes it.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Takes no arguments but still fetches the translator, because it needs it to convert the
		/// PeakLevelMng result.
		/// </summary>
		public PeakLevelMng __Gen_Delegate_Imp996()
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                // nargs 0: only the function sits above the handler when lua_pcall runs.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PeakLevelMng __gen_ret = (PeakLevelMng)translator.GetObject(L, errFunc + 1, typeof(PeakLevelMng));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// One object argument and a PetMng result through GetObject.
		/// </summary>
		public PetMng __Gen_Delegate_Imp997(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PetMng __gen_ret = (PetMng)translator.GetObject(L, errFunc + 1, typeof(PetMng));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// An object and an integer go in and a PetInfo comes out. p1 is pushed with
		/// xlua_pushinteger, matching nargs 2.
		/// </summary>
		public PetInfo __Gen_Delegate_Imp998(object p0, int p1)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PetInfo __gen_ret = (PetInfo)translator.GetObject(L, errFunc + 1, typeof(PetInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// Three arguments pushed in the order p0, p1, p2, which is also the order the Lua function
		/// receives them. The result is read as a string.
		/// </summary>
		public string __Gen_Delegate_Imp999(object p0, AssetPathType p1, object p2)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				translator.Push(L, p1);
				translator.PushAny(L, p2);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_tostring reads the result at errFunc + 1. It must be read before settop,
                // because settop removes it.
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// Like the previous method, except p0 is a PlatformPathMng.wwwProtocolType pushed with the
		/// typed Push overload instead of PushAny.
		/// </summary>
		public string __Gen_Delegate_Imp1000(PlatformPathMng.wwwProtocolType p0, AssetPathType p1, object p2)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
				translator.Push(L, p1);
				translator.PushAny(L, p2);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // On success the string lands at errFunc + 1, the slot where the function was
                // pushed.
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// No arguments and a PreviewManager result through GetObject.
		/// </summary>
		public PreviewManager __Gen_Delegate_Imp1001()
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PreviewManager __gen_ret = (PreviewManager)translator.GetObject(L, errFunc + 1, typeof(PreviewManager));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// p1 is pushed with PushUnityEngineVector2, and the Vector2 result comes back through
		/// translator.Get with an out parameter.
		/// </summary>
		public UnityEngine.Vector2 __Gen_Delegate_Imp1002(object p0, UnityEngine.Vector2 p1)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				translator.PushUnityEngineVector2(L, p1);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Vector2 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// Pushes an object and two Vector3 values, three arguments in all, and converts the result
		/// to a GameObject through GetObject.
		/// </summary>
		public UnityEngine.GameObject __Gen_Delegate_Imp1003(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				translator.PushUnityEngineVector3(L, p1);
				translator.PushUnityEngineVector3(L, p2);
				
                // nargs 3 counts p0, p1 and p2.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// Five arguments, four objects and an ActorAnimFSM.EventType, with a bool result.
		/// </summary>
		public bool __Gen_Delegate_Imp1004(object p0, object p1, object p2, object p3, ActorAnimFSM.EventType p4)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				translator.PushAny(L, p2);
				translator.PushAny(L, p3);
				translator.Push(L, p4);
				
                // nargs 5 must match the five pushes. The pushes must also stay in parameter
                // order, because Lua receives them by position.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_toboolean follows Lua truth: only nil and false give false. A Lua 0 or an
                // empty string therefore returns true, and a function that returns nothing yields
                // false through the nil padding.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// Three objects and a bool argument, with a bool result.
		/// </summary>
		public bool __Gen_Delegate_Imp1005(object p0, object p1, object p2, bool p3)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				translator.PushAny(L, p2);
				// p3 is pushed as a Lua boolean, not as a number.
				LuaDLL.Lua.lua_pushboolean(L, p3);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// Same as __Gen_Delegate_Imp1004 without the fourth object: three objects and an
		/// ActorAnimFSM.EventType.
		/// </summary>
		public bool __Gen_Delegate_Imp1006(object p0, object p1, object p2, ActorAnimFSM.EventType p3)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				translator.PushAny(L, p2);
				translator.Push(L, p3);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// An object, an integer and an object go in, and a bool comes out, read with the same Lua
		/// truth rule as above.
		/// </summary>
		public bool __Gen_Delegate_Imp1007(object p0, int p1, object p2)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
				translator.PushAny(L, p2);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// Adds a PreviewConfigType as a fourth argument to the object, integer, object list of the
		/// previous method.
		/// </summary>
		public bool __Gen_Delegate_Imp1008(object p0, int p1, object p2, PreviewConfigType p3)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
				translator.PushAny(L, p2);
				translator.Push(L, p3);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// Three objects and a PreviewConfigType, with a bool result.
		/// </summary>
		public bool __Gen_Delegate_Imp1009(object p0, object p1, object p2, PreviewConfigType p3)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				translator.PushAny(L, p2);
				translator.Push(L, p3);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// Five arguments mixing objects, an integer and a PreviewConfigType. nargs 5 in lua_pcall
		/// matches the five pushes.
		/// </summary>
		public bool __Gen_Delegate_Imp1010(object p0, int p1, object p2, PreviewConfigType p3, object p4)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
				translator.PushAny(L, p2);
				translator.Push(L, p3);
				translator.PushAny(L, p4);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// One object argument and a List&lt;st.net.NetBase.lost_item_info&gt; result through
		/// GetObject, using the full generic type.
		/// </summary>
		public System.Collections.Generic.List<st.net.NetBase.lost_item_info> __Gen_Delegate_Imp1011(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<st.net.NetBase.lost_item_info> __gen_ret = (System.Collections.Generic.List<st.net.NetBase.lost_item_info>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<st.net.NetBase.lost_item_info>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// Same as the previous method, for List&lt;st.net.NetBase.entourage_info_list&gt;.
		/// </summary>
		public System.Collections.Generic.List<st.net.NetBase.entourage_info_list> __Gen_Delegate_Imp1012(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<st.net.NetBase.entourage_info_list> __gen_ret = (System.Collections.Generic.List<st.net.NetBase.entourage_info_list>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<st.net.NetBase.entourage_info_list>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// Same form, for List&lt;st.net.NetBase.other_usr_skill&gt;.
		/// </summary>
		public System.Collections.Generic.List<st.net.NetBase.other_usr_skill> __Gen_Delegate_Imp1013(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<st.net.NetBase.other_usr_skill> __gen_ret = (System.Collections.Generic.List<st.net.NetBase.other_usr_skill>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<st.net.NetBase.other_usr_skill>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// One object argument and a JacketPotType result through translator.Get with an out
		/// parameter.
		/// </summary>
		public JacketPotType __Gen_Delegate_Imp1014(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                JacketPotType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// Pushes an object and a JacketPotType and expects no result.
		/// </summary>
		public void __Gen_Delegate_Imp1015(object p0, JacketPotType p1)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				translator.Push(L, p1);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// One object argument and a RandomChestMng result through GetObject.
		/// </summary>
		public RandomChestMng __Gen_Delegate_Imp1016(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                RandomChestMng __gen_ret = (RandomChestMng)translator.GetObject(L, errFunc + 1, typeof(RandomChestMng));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// One object argument and a PlayCircleInfo result through GetObject.
		/// </summary>
		public PlayCircleInfo __Gen_Delegate_Imp1017(object p0)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PlayCircleInfo __gen_ret = (PlayCircleInfo)translator.GetObject(L, errFunc + 1, typeof(PlayCircleInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// No arguments and a RankingMng result. The translator is fetched only for the GetObject
		/// conversion.
		/// </summary>
		public RankingMng __Gen_Delegate_Imp1018()
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                RankingMng __gen_ret = (RankingMng)translator.GetObject(L, errFunc + 1, typeof(RankingMng));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}
		
		/// <summary>
		/// An object and a RankingDataType go in and nothing comes back. The stack is cut back to
		/// errFunc - 1 like every other method here.
		/// </summary>
		public void __Gen_Delegate_Imp1019(object p0, RankingDataType p1)
		{
			lock (luaEnv.luaEnvLock)
			{
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
				translator.Push(L, p1);
				
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
	}
}
