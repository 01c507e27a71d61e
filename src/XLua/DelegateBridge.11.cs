/*
 * Runs Lua functions behind C# calls with fixed signatures. Each method takes luaEnv.luaEnvLock
 * and loads an error handler and the function held in luaReference onto the Lua stack. It then
 * pushes its arguments in parameter order and invokes the function with lua_pcall. Parameters
 * typed object go through translator.PushAny, other typed values through translator.Push, and int,
 * ulong and bool through raw pushes. A nonzero status goes to luaEnv.ThrowExceptionFromError;
 * otherwise results are read upward from errFunc + 1. lua_settop(L, errFunc - 1) then trims the
 * stack back to the level below the handler.
 */
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using UnityEngine;

namespace XLua
{
    using LuaTable = XLua.LuaTable;
    using LuaFunction = XLua.LuaFunction;

    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the wrapped Lua function with p0 and p1. lua_pcall is asked for zero results, so
        /// any values the Lua side returns are dropped.
        /// </summary>
        public void __Gen_Delegate_Imp1057(object p0,SettlementResult p1)
        {
            // The stack sequence runs under luaEnvLock because every bridge shares the one state
            // rawL. Two threads pushing onto it at once would mix up each other's arguments and
            // results.
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				// The result is read at errFunc + 1, so the handler sits at errFunc on top of the
				// stack and the function goes directly above it. Example: with 3 values already
				// present, the handler is at 4, so errFunc is 4, the function is at 5 and the two
				// arguments are at 6 and 7.
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				// Pushes the Lua function this bridge wraps, looked up by luaReference. It must
				// sit just below the arguments, because lua_pcall takes the function from under
				// the nargs values on top.
				LuaAPI.lua_getref(L, luaReference);
				// p0 is typed object, so PushAny chooses the Lua form from the value's runtime
				// type rather than from the declared type.
				translator.PushAny(L, p0);
				// SettlementResult goes through the typed Push overload, which is picked at
				// compile time from the parameter type.
				translator.Push(L, p1);
				
				// nargs 2 matches the two pushes above. Passing errFunc installs the handler, so a
				// Lua error is processed by it before pcall returns a nonzero status.
				int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                // With the example numbers this sets the top back to 3, which removes the handler.
                // Zero results were requested, so nothing else remains above it.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Has no parameters, so nargs is 0 and the function is the only value above the handler
        /// when pcall runs.
        /// </summary>
        public SettlementMng __Gen_Delegate_Imp1058()
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
				// Requesting exactly one result makes Lua pad with nil or drop extra values. The
				// single result therefore replaces the function at errFunc + 1.
				int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The value is converted before lua_settop, because trimming first would pop it.
                // GetObject converts toward SettlementMng, and the explicit cast gives it that
                // static type.
                SettlementMng __gen_ret = (SettlementMng)translator.GetObject(L, errFunc + 1, typeof(SettlementMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and an int, and returns the single Lua result as a SevenTargetInfo.
        /// </summary>
        public SevenTargetInfo __Gen_Delegate_Imp1059(object p0,int p1)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				// An int bypasses the translator and is pushed directly as a Lua integer.
				LuaAPI.xlua_pushinteger(L, p1);
				
				// Trace with errFunc 4: the function is at 5 and the arguments at 6 and 7. After
				// pcall those three slots are replaced by one result at 5, which is errFunc + 1.
				int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                SevenTargetInfo __gen_ret = (SevenTargetInfo)translator.GetObject(L, errFunc + 1, typeof(SevenTargetInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object argument and returns one result. The stack layout is the same as in the
        /// previous method, with one push fewer.
        /// </summary>
        public SevenTargetMng __Gen_Delegate_Imp1060(object p0)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				// nargs 1 for the single PushAny above.
				int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                SevenTargetMng __gen_ret = (SevenTargetMng)translator.GetObject(L, errFunc + 1, typeof(SevenTargetMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a bool built from the Lua result.
        /// </summary>
        public bool __Gen_Delegate_Imp1061(object p0,int p1,int p2)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
				LuaAPI.xlua_pushinteger(L, p2);
				
				// Three values are pushed after the function, hence nargs 3.
				int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_toboolean applies Lua truth rules: nil and false give false, and any other
                // value, including 0, gives true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Uses all three push kinds in parameter order: PushAny for the object, the typed Push for
        /// FunctionType, and a raw integer push for p2. The Lua function receives them in exactly
        /// this order.
        /// </summary>
        public void __Gen_Delegate_Imp1062(object p0,FunctionType p1,int p2)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.Push(L, p1);
				LuaAPI.xlua_pushinteger(L, p2);
				
				// Zero results are requested, so the stack holds nothing of the call's output
				// after pcall.
				int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Converts the single Lua result to SkillInscriptionInfo through GetObject and a cast.
        /// </summary>
        public SkillInscriptionInfo __Gen_Delegate_Imp1063(object p0)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                SkillInscriptionInfo __gen_ret = (SkillInscriptionInfo)translator.GetObject(L, errFunc + 1, typeof(SkillInscriptionInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The one-argument, one-result shape repeats here; only the target type SkillMng differs.
        /// </summary>
        public SkillMng __Gen_Delegate_Imp1064(object p0)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Read before the stack is trimmed, for the same reason as in the other converting
                // methods.
                SkillMng __gen_ret = (SkillMng)translator.GetObject(L, errFunc + 1, typeof(SkillMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns StoryDungeonMng from the Lua result at errFunc + 1.
        /// </summary>
        public StoryDungeonMng __Gen_Delegate_Imp1065(object p0)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                StoryDungeonMng __gen_ret = (StoryDungeonMng)translator.GetObject(L, errFunc + 1, typeof(StoryDungeonMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// A parameterless getter: the Lua function alone supplies the SystemFindBackMng that is
        /// returned.
        /// </summary>
        public SystemFindBackMng __Gen_Delegate_Imp1066()
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
				int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                SystemFindBackMng __gen_ret = (SystemFindBackMng)translator.GetObject(L, errFunc + 1, typeof(SystemFindBackMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Another parameterless getter, converting to SystemSettingMng.
        /// </summary>
        public SystemSettingMng __Gen_Delegate_Imp1067()
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
				int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                SystemSettingMng __gen_ret = (SystemSettingMng)translator.GetObject(L, errFunc + 1, typeof(SystemSettingMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The nested return type is read with translator.Get into an out variable rather than with
        /// GetObject and a cast.
        /// </summary>
        public SystemSettingMng.RendererQuality __Gen_Delegate_Imp1068(object p0)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Get fills __gen_ret from the slot at errFunc + 1 while the value is still on the
                // stack.
                translator.Get(L, errFunc + 1, out SystemSettingMng.RendererQuality __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns TaskMng from one object argument.
        /// </summary>
        public TaskMng __Gen_Delegate_Imp1069(object p0)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                TaskMng __gen_ret = (TaskMng)translator.GetObject(L, errFunc + 1, typeof(TaskMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same argument layout as the FunctionType method above, with TaskType in the middle slot.
        /// </summary>
        public void __Gen_Delegate_Imp1070(object p0,TaskType p1,int p2)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.Push(L, p1);
				LuaAPI.xlua_pushinteger(L, p2);
				
				// Three arguments and no results.
				int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes an object and a TaskType and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1071(object p0,TaskType p1)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.Push(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// The Dictionary&lt;int, TaskInfo&gt; result comes back through GetObject and a cast to
        /// the full generic type. That cast throws at runtime if the converted object has some
        /// other non-null type.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, TaskInfo> __Gen_Delegate_Imp1072(object p0,TaskType p1)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.Push(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.Dictionary<int, TaskInfo> __gen_ret = (System.Collections.Generic.Dictionary<int, TaskInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, TaskInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// An object and an int go in, and a TaskInfo comes out.
        /// </summary>
        public TaskInfo __Gen_Delegate_Imp1073(object p0,int p1)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                TaskInfo __gen_ret = (TaskInfo)translator.GetObject(L, errFunc + 1, typeof(TaskInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Here TaskType is pushed last, after the int. The Lua side sees the parameters in exactly
        /// this order.
        /// </summary>
        public bool __Gen_Delegate_Imp1074(object p0,int p1,TaskType p2)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
				translator.Push(L, p2);
				
				int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The bool result follows the same Lua truth rules as the other lua_toboolean
                // reads.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four arguments: an object, two ints and a TaskType, so nargs is 4. A smaller count would
        /// make pcall treat an argument slot as the function.
        /// </summary>
        public bool __Gen_Delegate_Imp1075(object p0,int p1,int p2,TaskType p3)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
				LuaAPI.xlua_pushinteger(L, p2);
				translator.Push(L, p3);
				
				int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns List&lt;TaskInfo&gt; keyed by a TaskType argument.
        /// </summary>
        public System.Collections.Generic.List<TaskInfo> __Gen_Delegate_Imp1076(object p0,TaskType p1)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.Push(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<TaskInfo> __gen_ret = (System.Collections.Generic.List<TaskInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<TaskInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same List&lt;TaskInfo&gt; return as the method above, but the second argument is a raw
        /// int instead of TaskType.
        /// </summary>
        public System.Collections.Generic.List<TaskInfo> __Gen_Delegate_Imp1077(object p0,int p1)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<TaskInfo> __gen_ret = (System.Collections.Generic.List<TaskInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<TaskInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns Dictionary&lt;int, TaskInfo&gt; for an object and an int.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, TaskInfo> __Gen_Delegate_Imp1078(object p0,int p1)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaAPI.xlua_pushinteger(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.Dictionary<int, TaskInfo> __gen_ret = (System.Collections.Generic.Dictionary<int, TaskInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, TaskInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The TeamMng.TeamState result is read with Get, like the other nested return types.
        /// </summary>
        public TeamMng.TeamState __Gen_Delegate_Imp1079(object p0)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                translator.Get(L, errFunc + 1, out TeamMng.TeamState __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends a TeamMng.TeamState into Lua with the typed Push overload and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1080(object p0,TeamMng.TeamState p1)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.Push(L, p1);
				
				int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// A parameterless getter returning TeamMng.
        /// </summary>
        public TeamMng __Gen_Delegate_Imp1081()
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				
				int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                TeamMng __gen_ret = (TeamMng)translator.GetObject(L, errFunc + 1, typeof(TeamMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes a ulong with lua_pushuint64 and a bool with lua_pushboolean. It then turns the
        /// Lua result into a MessageST.MessDel through GetDelegate instead of GetObject.
        /// </summary>
        public MessageST.MessDel __Gen_Delegate_Imp1082(object p0,ulong p1,bool p2)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaAPI.lua_pushuint64(L, p1);
				LuaAPI.lua_pushboolean(L, p2);
				
				int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The delegate is obtained before lua_settop removes the value it comes from.
                MessageST.MessDel __gen_ret = translator.GetDelegate<MessageST.MessDel>(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// p0 is a ref parameter. Lua receives its current value and is asked for two results: the
        /// first is the return value and the second is written back into p0.
        /// </summary>
        public TitleMng __Gen_Delegate_Imp1083(ref TitleMng p0)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				// Pushed with Push rather than PushAny because the parameter is statically
				// TitleMng.
				translator.Push(L, p0);
				
				// nresults 2: with errFunc 4, the return value lands at 5 and the new p0 at 6.
				int __gen_error = LuaAPI.lua_pcall(L, 1, 2, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                // p0 is assigned from errFunc + 2 first, and the return value is then taken from
                // errFunc + 1. Both reads happen before the stack is trimmed.
                p0 = (TitleMng)translator.GetObject(L, errFunc + 2, typeof(TitleMng));
                TitleMng __gen_ret = (TitleMng)translator.GetObject(L, errFunc + 1, typeof(TitleMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.Dictionary<int, TitleInfo> __Gen_Delegate_Imp1084(object p0)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.Dictionary<int, TitleInfo> __gen_ret = (System.Collections.Generic.Dictionary<int, TitleInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, TitleInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public TitleInfo __Gen_Delegate_Imp1085(object p0)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                TitleInfo __gen_ret = (TitleInfo)translator.GetObject(L, errFunc + 1, typeof(TitleInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The only argument is a ToolTipMng.TooltipType, so there is no PushAny call here.
        /// </summary>
        public GUIBase __Gen_Delegate_Imp1086(ToolTipMng.TooltipType p0)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.Push(L, p0);
				
				int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                GUIBase __gen_ret = (GUIBase)translator.GetObject(L, errFunc + 1, typeof(GUIBase));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a string for a TooltipType argument.
        /// </summary>
        public string __Gen_Delegate_Imp1087(ToolTipMng.TooltipType p0)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.Push(L, p0);
				
				int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The string is taken from the result slot before lua_settop pops it.
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Five arguments: an object, three ItemActionType values and a trailing object, all pushed
        /// in parameter order.
        /// </summary>
        public void __Gen_Delegate_Imp1088(object p0,ItemActionType p1,ItemActionType p2,ItemActionType p3,object p4)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.Push(L, p1);
				translator.Push(L, p2);
				translator.Push(L, p3);
				translator.PushAny(L, p4);
				
				// nargs 5 counts only the pushed arguments, not the function below them.
				int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Seven arguments: an object, five ItemActionType values and a final object.
        /// </summary>
        public void __Gen_Delegate_Imp1089(object p0,ItemActionType p1,ItemActionType p2,ItemActionType p3,ItemActionType p4,ItemActionType p5,object p6)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.Push(L, p1);
				translator.Push(L, p2);
				translator.Push(L, p3);
				translator.Push(L, p4);
				translator.Push(L, p5);
				translator.PushAny(L, p6);
				
				// nargs 7 matches the seven pushes above.
				int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Six arguments: an object, four ItemActionType values and a final object.
        /// </summary>
        public void __Gen_Delegate_Imp1090(object p0,ItemActionType p1,ItemActionType p2,ItemActionType p3,ItemActionType p4,object p5)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.Push(L, p1);
				translator.Push(L, p2);
				translator.Push(L, p3);
				translator.Push(L, p4);
				translator.PushAny(L, p5);
				
				// nargs 6 and zero results.
				int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Returns TreasureBookInfo from one object argument.
        /// </summary>
        public TreasureBookInfo __Gen_Delegate_Imp1091(object p0)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                TreasureBookInfo __gen_ret = (TreasureBookInfo)translator.GetObject(L, errFunc + 1, typeof(TreasureBookInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns ActivityEveryDaysInfo from one object argument, using the same stack shape as
        /// the methods above.
        /// </summary>
        public ActivityEveryDaysInfo __Gen_Delegate_Imp1092(object p0)
        {
            lock (luaEnv.luaEnvLock)
			{
				var L = luaEnv.rawL;
				int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
				LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
				if (__gen_error != 0)
					luaEnv.ThrowExceptionFromError(errFunc - 1);
                ActivityEveryDaysInfo __gen_ret = (ActivityEveryDaysInfo)translator.GetObject(L, errFunc + 1, typeof(ActivityEveryDaysInfo));
                // Trims the stack back to below the handler before returning the converted value.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
