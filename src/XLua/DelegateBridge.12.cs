/*
 * Each method calls one Lua function held by this bridge and is typed to match a particular
 * delegate signature. Every method takes the environment lock and pushes an error handler. It then
 * pushes the function found through luaReference and the arguments in parameter order, and runs
 * lua_pcall. If the call returns a result, it converts that single value to the declared C# type,
 * and it always resets the stack to the height it had on entry. All methods share luaEnv,
 * errorFuncRef and luaReference, which are set outside this part of the class. The steps must run
 * in this order, because the result slot and the cleanup height are both computed from the
 * handler's stack index.
 */
using System;
using System.Collections.Generic;
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the referenced Lua function with one argument and returns its single result as
        /// TreasureBookMng, obtained by casting the object the translator produces.
        /// </summary>
        public TreasureBookMng __Gen_Delegate_Imp1093(object p0)
        {
            // The lock spans the whole push, call, read and pop sequence, so no other thread using
            // the same environment can change the shared Lua stack between pushing arguments and
            // reading the result.
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			// Pushes the handler found through errorFuncRef and returns its stack index; every
    			// later position is relative to it. Example: with 3 slots already used on entry,
    			// the handler lands at 4, so errFunc is 4, the function goes to 5 and p0 to 6.
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                // The function must sit directly above the handler and below its arguments,
                // because lua_pcall takes the function from just under the nargs values on top.
                LuaDLL.Lua.lua_getref(L, luaReference);
				// p0 is declared only as object, so PushAny picks the Lua form from the value's
				// runtime type.
				translator.PushAny(L, p0);
                
                
                // One argument is on the stack above the function, so nargs is 1. Exactly one
                // result is requested, and errFunc is the message handler. A nonzero status means
                // the Lua side raised an error.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // A successful call replaces the function and its argument with the one requested
                // result, which therefore sits at errFunc + 1, slot 5 in the example.
                TreasureBookMng __gen_ret = (TreasureBookMng)translator.GetObject(L, errFunc + 1, typeof(TreasureBookMng));
                // Removes the result and the handler together, returning the stack to its entry
                // height (3 in the example). Without this, every call would leave two extra slots
                // on the stack.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same one-argument shape as the method above, but the result is the enum TrialsOpenType.
        /// </summary>
        public TrialsOpenType __Gen_Delegate_Imp1094(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The enum result is filled through the typed Get overload into an out variable,
                // not cast from the object GetObject returns. It is read before the settop below
                // discards its slot.
                TrialsOpenType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and a TrialsOpenType to Lua and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1095(object p0, TrialsOpenType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                // The enum argument uses the typed Push overload, so its Lua form is chosen for
                // TrialsOpenType rather than by inspecting a boxed object.
                translator.Push(L, p1);
                
                
                // nresults is 0, so Lua discards anything the function returns and only the
                // handler stays above the entry height; the settop below then removes just that
                // handler.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Sends an object and an int and returns the TrialFarmInfo the Lua function yields.
        /// </summary>
        public TrialFarmInfo __Gen_Delegate_Imp1096(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                // The int is pushed straight onto the stack with xlua_pushinteger, without the
                // translator.
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                
                // Two values were pushed after the function, so nargs is 2. With errFunc at 4, the
                // function is at 5 and the arguments at 6 and 7; after the call only the result
                // remains, at 5.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // If the status was nonzero, execution never reaches this read, so the slot is
                // read only after a successful call.
                TrialFarmInfo __gen_ret = (TrialFarmInfo)translator.GetObject(L, errFunc + 1, typeof(TrialFarmInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no arguments and returns the TrialFarmMng produced by the Lua function.
        /// </summary>
        public TrialFarmMng __Gen_Delegate_Imp1097()
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                // Nothing was pushed after the function, so nargs is 0. The function itself at
                // errFunc + 1 is replaced in that same slot by the single result.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                TrialFarmMng __gen_ret = (TrialFarmMng)translator.GetObject(L, errFunc + 1, typeof(TrialFarmMng));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and a GUIType to Lua, returns nothing, and leaves the stack as it found
        /// it.
        /// </summary>
        public void __Gen_Delegate_Imp1098(object p0, GUIType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                
                // 2 arguments and 0 results: the function slot and both argument slots are
                // consumed by the call, leaving the handler on top.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Three-argument void call. The object, SubGUIType and GUIType arrive in Lua as parameters
        /// 1, 2 and 3, in the order they are pushed.
        /// </summary>
        public void __Gen_Delegate_Imp1099(object p0, SubGUIType p1, GUIType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.Push(L, p2);
                
                // nargs must equal the number of values pushed after the function, here 3. A
                // smaller count would make lua_pcall treat an argument as the function to call.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Four-argument void call that pairs one object with three enum values, two of them
        /// GUIType.
        /// </summary>
        public void __Gen_Delegate_Imp1100(object p0, GUIType p1, SubGUIType p2, GUIType p3)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.Push(L, p2);
                translator.Push(L, p3);
                
                // The four pushes above match nargs 4. Because no results are requested, the
                // settop that follows removes only the handler.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Void call with an object followed by two GUIType values, each pushed separately in
        /// parameter order.
        /// </summary>
        public void __Gen_Delegate_Imp1101(object p0, GUIType p1, GUIType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.Push(L, p2);
                
                // 3 arguments and 0 results. On an error status, the exception is raised before
                // the stack is reset by the line after.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Six-argument void call mixing objects, two enums and a bool, all pushed in declared
        /// order.
        /// </summary>
        public void __Gen_Delegate_Imp1102(object p0, GUIType p1, bool p2, SubGUIType p3, GUIType p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                translator.Push(L, p1);
                // The bool becomes a Lua boolean through lua_pushboolean, again without the
                // translator.
                LuaDLL.Lua.lua_pushboolean(L, p2);
                translator.Push(L, p3);
                translator.Push(L, p4);
                // The trailing object is also pushed by its runtime type, taking the sixth
                // argument slot.
                translator.PushAny(L, p5);
                
                // nargs is 6, matching the six pushes. With errFunc at 4, the function is at 5 and
                // the arguments fill 6 through 11 before the call.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Uses the same six-argument order as the previous method, except that the first two are
        /// both objects, and it requests one GUIBase result.
        /// </summary>
        public GUIBase __Gen_Delegate_Imp1103(object p0, object p1, bool p2, SubGUIType p3, GUIType p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                translator.Push(L, p3);
                translator.Push(L, p4);
                translator.PushAny(L, p5);
                
                // One result is requested, so after the call the slots from errFunc + 1 upward
                // hold just that value.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The value at errFunc + 1 is fetched as a GUIBase and cast to it before the stack
                // is reset.
                GUIBase __gen_ret = (GUIBase)translator.GetObject(L, errFunc + 1, typeof(GUIBase));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and a GUIType and returns a List&lt;string&gt; built by the translator
        /// from the Lua result.
        /// </summary>
        public System.Collections.Generic.List<string> __Gen_Delegate_Imp1104(object p0, GUIType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The translator is given the exact generic list type as the target, and the
                // object it returns is cast to that same type.
                System.Collections.Generic.List<string> __gen_ret = (System.Collections.Generic.List<string>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<string>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument call that returns a VipRechargeMng read from the result slot.
        /// </summary>
        public VipRechargeMng __Gen_Delegate_Imp1105(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                
                
                // With one argument and one result, the stack is handler, function, argument
                // before the call, and handler, result after it.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                VipRechargeMng __gen_ret = (VipRechargeMng)translator.GetObject(L, errFunc + 1, typeof(VipRechargeMng));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no arguments and returns the WildBossMng produced by the Lua function.
        /// </summary>
        public WildBossMng __Gen_Delegate_Imp1106()
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                // No arguments follow the function, so its slot at errFunc + 1 is where the single
                // result appears.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                WildBossMng __gen_ret = (WildBossMng)translator.GetObject(L, errFunc + 1, typeof(WildBossMng));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends an object and an int to Lua and returns a WildBossInfo.
        /// </summary>
        public WildBossInfo __Gen_Delegate_Imp1107(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                // The int goes straight onto the stack as a Lua integer, second after the object.
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                WildBossInfo __gen_ret = (WildBossInfo)translator.GetObject(L, errFunc + 1, typeof(WildBossInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object and returns a List&lt;AchieveSingleInfo&gt; converted from the Lua
        /// result.
        /// </summary>
        public System.Collections.Generic.List<AchieveSingleInfo> __Gen_Delegate_Imp1108(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The translator is asked for the exact generic list type, and the returned object
                // is cast to it.
                System.Collections.Generic.List<AchieveSingleInfo> __gen_ret = (System.Collections.Generic.List<AchieveSingleInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<AchieveSingleInfo>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the nested enum AchieveTotalInfo.Type, read through the typed Get overload
        /// rather than a cast.
        /// </summary>
        public AchieveTotalInfo.Type __Gen_Delegate_Imp1109(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The out variable is filled from errFunc + 1 before settop discards that slot, so
                // the order of these two lines matters.
                AchieveTotalInfo.Type __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the nested enum AchieveSingleInfo.State for one object argument.
        /// </summary>
        public AchieveSingleInfo.State __Gen_Delegate_Imp1110(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Read through the typed Get overload into the out variable, like the other enum
                // results here.
                AchieveSingleInfo.State __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends an object and an int and returns an AchieveSingleUI.
        /// </summary>
        public AchieveSingleUI __Gen_Delegate_Imp1111(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                // The int is the second Lua parameter, pushed directly with xlua_pushinteger.
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                AchieveSingleUI __gen_ret = (AchieveSingleUI)translator.GetObject(L, errFunc + 1, typeof(AchieveSingleUI));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument call returning an AchieveTypeRef cast from the translator's result.
        /// </summary>
        public AchieveTypeRef __Gen_Delegate_Imp1112(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                AchieveTypeRef __gen_ret = (AchieveTypeRef)translator.GetObject(L, errFunc + 1, typeof(AchieveTypeRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Sends an object and an int and returns an AdventureAccessUI.
        /// </summary>
        public AdventureAccessUI __Gen_Delegate_Imp1113(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                
                // Two arguments and one result. Example: with errFunc at 4, the result lands at 5
                // and settop(3) restores the entry height.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                AdventureAccessUI __gen_ret = (AdventureAccessUI)translator.GetObject(L, errFunc + 1, typeof(AdventureAccessUI));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument call returning an ArenaEntourageItem.
        /// </summary>
        public ArenaEntourageItem __Gen_Delegate_Imp1114(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ArenaEntourageItem __gen_ret = (ArenaEntourageItem)translator.GetObject(L, errFunc + 1, typeof(ArenaEntourageItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes three objects, each pushed by runtime type, and returns a BattleItemUI.
        /// </summary>
        public BattleItemUI __Gen_Delegate_Imp1115(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                // nargs is 3, matching the three PushAny calls; one result is requested.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                BattleItemUI __gen_ret = (BattleItemUI)translator.GetObject(L, errFunc + 1, typeof(BattleItemUI));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object and returns a list of the climb_tower_first_reward type from
        /// st.net.NetBase.
        /// </summary>
        public System.Collections.Generic.List<st.net.NetBase.climb_tower_first_reward> __Gen_Delegate_Imp1116(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The requested target type is the full generic list, so the object returned by
                // the translator can be cast directly to the return type.
                System.Collections.Generic.List<st.net.NetBase.climb_tower_first_reward> __gen_ret = (System.Collections.Generic.List<st.net.NetBase.climb_tower_first_reward>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<st.net.NetBase.climb_tower_first_reward>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument call returning a CampCongressItem.
        /// </summary>
        public CampCongressItem __Gen_Delegate_Imp1117(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                CampCongressItem __gen_ret = (CampCongressItem)translator.GetObject(L, errFunc + 1, typeof(CampCongressItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects and returns a CampGuildItem.
        /// </summary>
        public CampGuildItem __Gen_Delegate_Imp1118(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                // Two objects follow the function, so nargs is 2; the single result replaces all
                // three slots at errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                CampGuildItem __gen_ret = (CampGuildItem)translator.GetObject(L, errFunc + 1, typeof(CampGuildItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument call returning CampData.
        /// </summary>
        public CampData __Gen_Delegate_Imp1119(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                CampData __gen_ret = (CampData)translator.GetObject(L, errFunc + 1, typeof(CampData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument call returning a CampRef.
        /// </summary>
        public CampRef __Gen_Delegate_Imp1120(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                CampRef __gen_ret = (CampRef)translator.GetObject(L, errFunc + 1, typeof(CampRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object and returns a list of camp_vote_list from st.net.NetBase.
        /// </summary>
        public System.Collections.Generic.List<st.net.NetBase.camp_vote_list> __Gen_Delegate_Imp1121(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<st.net.NetBase.camp_vote_list> __gen_ret = (System.Collections.Generic.List<st.net.NetBase.camp_vote_list>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<st.net.NetBase.camp_vote_list>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object and returns a list of deputy_list from st.net.NetBase.
        /// </summary>
        public System.Collections.Generic.List<st.net.NetBase.deputy_list> __Gen_Delegate_Imp1122(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<st.net.NetBase.deputy_list> __gen_ret = (System.Collections.Generic.List<st.net.NetBase.deputy_list>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<st.net.NetBase.deputy_list>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument call returning CountryFightData.
        /// </summary>
        public CountryFightData __Gen_Delegate_Imp1123(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                CountryFightData __gen_ret = (CountryFightData)translator.GetObject(L, errFunc + 1, typeof(CountryFightData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object and returns a list of national_war_record from st.net.NetBase.
        /// </summary>
        public System.Collections.Generic.List<st.net.NetBase.national_war_record> __Gen_Delegate_Imp1124(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<st.net.NetBase.national_war_record> __gen_ret = (System.Collections.Generic.List<st.net.NetBase.national_war_record>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<st.net.NetBase.national_war_record>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object and returns a list of present_entourage_scrolls from st.net.NetBase.
        /// </summary>
        public System.Collections.Generic.List<st.net.NetBase.present_entourage_scrolls> __Gen_Delegate_Imp1125(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<st.net.NetBase.present_entourage_scrolls> __gen_ret = (System.Collections.Generic.List<st.net.NetBase.present_entourage_scrolls>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<st.net.NetBase.present_entourage_scrolls>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object and returns a list of boss_info from st.net.NetBase.
        /// </summary>
        public System.Collections.Generic.List<st.net.NetBase.boss_info> __Gen_Delegate_Imp1126(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<st.net.NetBase.boss_info> __gen_ret = (System.Collections.Generic.List<st.net.NetBase.boss_info>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<st.net.NetBase.boss_info>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects, each pushed by runtime type, and returns a MilitaryItem.
        /// </summary>
        public MilitaryItem __Gen_Delegate_Imp1127(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MilitaryItem __gen_ret = (MilitaryItem)translator.GetObject(L, errFunc + 1, typeof(MilitaryItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument call returning a MilitaryLevelRef. Like every method here, it reads the
        /// result at errFunc + 1 and resets the stack to errFunc - 1.
        /// </summary>
        public MilitaryLevelRef __Gen_Delegate_Imp1128(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
    			
    			var L = luaEnv.rawL;
    			int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MilitaryLevelRef __gen_ret = (MilitaryLevelRef)translator.GetObject(L, errFunc + 1, typeof(MilitaryLevelRef));
                // Resetting to errFunc - 1 removes both the result and the handler, leaving the
                // stack at the height it had when the method was entered.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
    }
}
