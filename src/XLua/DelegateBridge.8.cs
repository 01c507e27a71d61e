/*
 * Bridges C# delegate calls into a Lua function held by luaReference, with one method per delegate
 * signature. Each method takes the Lua environment's lock and pushes the error handler named by
 * errorFuncRef. It then pushes the referenced function and its arguments and runs it with
 * lua_pcall, so a Lua error comes back as a status code instead of unwinding. A nonzero status is
 * handed to luaEnv to be raised as an exception. Otherwise results are read from the slots just
 * above the handler, converted to the C# type, and the stack is cut back to its height on entry.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with an object and an int and converts its single result to
        /// BoxingClubRef. The steps below are the template every other method here follows, with
        /// only the pushes, counts and result reads changing.
        /// </summary>
        public BoxingClubRef __Gen_Delegate_Imp871(object p0, int p1)
        {
            // The raw Lua state and translator are shared by everything using this environment, so
            // the whole push, call and pop sequence runs under luaEnvLock. Interleaving with
            // another thread would move the stack indexes these lines compute.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                // errFunc is the stack index of the pushed error handler, and every other index
                // below is derived from it. Example: with 5 slots in use on entry, the handler
                // lands at 6, the function at 7 and the arguments at 8 and 9. After the call the
                // single result sits at 7, which is errFunc + 1.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                // The function must be pushed before its arguments, because lua_pcall expects the
                // callee directly below the nargs values it is told to take.
                LuaAPI.lua_getref(L, luaReference);
                // PushAny chooses how to push from the runtime value of p0, so any object can go
                // through this one overload.
                translator.PushAny(L, p0);
                // Ints go straight through the native integer push without involving the
                // translator.
                LuaAPI.xlua_pushinteger(L, p1);
                // Asking for exactly one result fixes the return slot: Lua pads a missing result
                // with nil and drops extra ones. On failure the handler at errFunc runs before the
                // stack unwinds.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                // Any nonzero status is a failure. errFunc - 1 is the stack height before this
                // method pushed anything, so the error can be reported and the stack restored to
                // that level.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject reads the result slot against the requested type and the cast fixes
                // the static type. The value has to be read here, before settop discards the slot.
                BoxingClubRef __gen_ret = (BoxingClubRef)translator.GetObject(L, errFunc + 1, typeof(BoxingClubRef));
                // Setting the top to errFunc - 1 pops the result and the error handler together.
                // In the example above this restores the caller's height of 5.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Same object-and-int call as the method above, differing only in converting the result to
        /// AbyssBoxRef.
        /// </summary>
        public AbyssBoxRef __Gen_Delegate_Imp872(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                AbyssBoxRef __gen_ret = (AbyssBoxRef)translator.GetObject(L, errFunc + 1, typeof(AbyssBoxRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// One-argument variant: pcall is told nargs 1, so the callee sits at errFunc + 1 and its
        /// argument at errFunc + 2 until the call replaces both with the result.
        /// </summary>
        public CosmeticInfo __Gen_Delegate_Imp873(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                CosmeticInfo __gen_ret = (CosmeticInfo)translator.GetObject(L, errFunc + 1, typeof(CosmeticInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Same one-argument, one-result sequence as the method above, with the result converted to
        /// CosmeticMng.
        /// </summary>
        public CosmeticMng __Gen_Delegate_Imp874(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                CosmeticMng __gen_ret = (CosmeticMng)translator.GetObject(L, errFunc + 1, typeof(CosmeticMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Action form: nresults is 0, so nothing is read back and settop only removes the handler
        /// after a successful call.
        /// </summary>
        public void __Gen_Delegate_Imp875(object p0, SceneType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The SceneType argument goes through the translator's typed Push overload rather
                // than PushAny, so the overload is picked from the declared parameter type.
                translator.Push(L, p1);
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// No-argument getter: the stack holds only the handler and the function. The nargs of 0
        /// given to lua_pcall must match that, or the wrong slot would be taken as the callee.
        /// </summary>
        public CountDownMng __Gen_Delegate_Imp876()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                CountDownMng __gen_ret = (CountDownMng)translator.GetObject(L, errFunc + 1, typeof(CountDownMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Same zero-argument, one-result pattern as the method above, and the result slot is still
        /// errFunc + 1.
        /// </summary>
        public DailyActivityMng __Gen_Delegate_Imp877()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                DailyActivityMng __gen_ret = (DailyActivityMng)translator.GetObject(L, errFunc + 1, typeof(DailyActivityMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object in, DailyCheckInfo out, using the same stack layout as the other one-argument
        /// getters.
        /// </summary>
        public DailyCheckInfo __Gen_Delegate_Imp878(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                DailyCheckInfo __gen_ret = (DailyCheckInfo)translator.GetObject(L, errFunc + 1, typeof(DailyCheckInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Three arguments are pushed in parameter order, which is the order the Lua function
        /// receives them. The count 3 passed to lua_pcall must match the number of pushes.
        /// </summary>
        public void __Gen_Delegate_Imp879(object p0, DailyActivityType p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// One-argument getter returning DailyEventHelperMng through GetObject and a cast.
        /// </summary>
        public DailyEventHelperMng __Gen_Delegate_Imp880(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                DailyEventHelperMng __gen_ret = (DailyEventHelperMng)translator.GetObject(L, errFunc + 1, typeof(DailyEventHelperMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Action taking DailyEventHelperInfo.Type as its second argument, pushed with the typed
        /// overload. No result is requested.
        /// </summary>
        public void __Gen_Delegate_Imp881(object p0, DailyEventHelperInfo.Type p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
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
        /// The type passed to GetObject is the closed List&lt;DailyEventHelperInfo&gt;, so the
        /// conversion targets that exact list type before the cast.
        /// </summary>
        public List<DailyEventHelperInfo> __Gen_Delegate_Imp882(object p0, DailyEventHelperInfo.Type p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                List<DailyEventHelperInfo> __gen_ret = (List<DailyEventHelperInfo>)translator.GetObject(L, errFunc + 1, typeof(List<DailyEventHelperInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// One-argument getter for DartMng, with the same layout as the others.
        /// </summary>
        public DartMng __Gen_Delegate_Imp883(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                DartMng __gen_ret = (DartMng)translator.GetObject(L, errFunc + 1, typeof(DartMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// The string result is read with lua_tostring straight from the result slot rather than
        /// through the translator. It is taken as a managed string before settop drops the slot.
        /// </summary>
        public string __Gen_Delegate_Imp884(object p0, DartInfo.Type p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Takes the same arguments as the method above but converts the result to DartInfo instead
        /// of a string.
        /// </summary>
        public DartInfo __Gen_Delegate_Imp885(object p0, DartInfo.Type p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                DartInfo __gen_ret = (DartInfo)translator.GetObject(L, errFunc + 1, typeof(DartInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object in, TruckInfo out, through the standard one-result path.
        /// </summary>
        public TruckInfo __Gen_Delegate_Imp886(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                TruckInfo __gen_ret = (TruckInfo)translator.GetObject(L, errFunc + 1, typeof(TruckInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Same result type as the two-argument DartInfo method, but the Lua function receives only
        /// p0.
        /// </summary>
        public DartInfo __Gen_Delegate_Imp887(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                DartInfo __gen_ret = (DartInfo)translator.GetObject(L, errFunc + 1, typeof(DartInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// The result is requested as Dictionary&lt;int, int&gt;, and whatever the Lua function
        /// returned is converted by GetObject toward that type before the cast.
        /// </summary>
        public Dictionary<int, int> __Gen_Delegate_Imp888(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Dictionary<int, int> __gen_ret = (Dictionary<int, int>)translator.GetObject(L, errFunc + 1, typeof(Dictionary<int, int>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Zero-argument getter for DungeonMng, with the function alone above the handler.
        /// </summary>
        public DungeonMng __Gen_Delegate_Imp889()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                DungeonMng __gen_ret = (DungeonMng)translator.GetObject(L, errFunc + 1, typeof(DungeonMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object and int are pushed as two arguments, and one DungeonInfo result is read from
        /// errFunc + 1.
        /// </summary>
        public DungeonInfo __Gen_Delegate_Imp890(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                DungeonInfo __gen_ret = (DungeonInfo)translator.GetObject(L, errFunc + 1, typeof(DungeonInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Zero-argument getter for EioMng, using the same stack arithmetic as the other
        /// no-argument methods.
        /// </summary>
        public EioMng __Gen_Delegate_Imp891()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                EioMng __gen_ret = (EioMng)translator.GetObject(L, errFunc + 1, typeof(EioMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// One-argument getter for EntourageMng.
        /// </summary>
        public EntourageMng __Gen_Delegate_Imp892(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                EntourageMng __gen_ret = (EntourageMng)translator.GetObject(L, errFunc + 1, typeof(EntourageMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object and int in, EntourageInfo out, laid out like the BoxingClubRef method.
        /// </summary>
        public EntourageInfo __Gen_Delegate_Imp893(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                EntourageInfo __gen_ret = (EntourageInfo)translator.GetObject(L, errFunc + 1, typeof(EntourageInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Action with an EntourageActionType argument pushed by the typed overload: 2 arguments
        /// and 0 results.
        /// </summary>
        public void __Gen_Delegate_Imp894(object p0, EntourageActionType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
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
        /// On the Lua side the arguments arrive as object, int, then EntourageActionType, matching
        /// the push order here. pcall is told 3 arguments.
        /// </summary>
        public void __Gen_Delegate_Imp895(object p0, int p1, EntourageActionType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                translator.Push(L, p2);
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Four arguments, two of them ints through the native integer push. The nargs of 4 counts
        /// every push made after the function.
        /// </summary>
        public void __Gen_Delegate_Imp896(object p0, int p1, int p2, EntourageActionType p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                translator.Push(L, p3);
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Zero-argument getter for FlyShoesMng.
        /// </summary>
        public FlyShoesMng __Gen_Delegate_Imp897()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                FlyShoesMng __gen_ret = (FlyShoesMng)translator.GetObject(L, errFunc + 1, typeof(FlyShoesMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// The result is read through translator.Get with an out variable rather than GetObject and
        /// a cast, so the conversion goes through the overload selected for FlyType.
        /// </summary>
        public FlyType __Gen_Delegate_Imp898(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                FlyType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Action that passes a FlyType back to Lua with the typed Push overload.
        /// </summary>
        public void __Gen_Delegate_Imp899(object p0, FlyType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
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
        /// Requests one result and converts it to Dictionary&lt;int, GemInfo&gt;.
        /// </summary>
        public Dictionary<int, GemInfo> __Gen_Delegate_Imp900(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Dictionary<int, GemInfo> __gen_ret = (Dictionary<int, GemInfo>)translator.GetObject(L, errFunc + 1, typeof(Dictionary<int, GemInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// The ref parameter becomes an extra Lua result. p0 is pushed as the only argument and
        /// lua_pcall asks for two results: the first becomes the return value and the second is
        /// written back into p0.
        /// </summary>
        public GemMng __Gen_Delegate_Imp901(ref GemMng p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.Push(L, p0);
                // With two results, the first lands at errFunc + 1 and the second at errFunc + 2.
                // Lua fills a missing one with nil.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 2, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // p0 is assigned from the second result slot before the return value is read. Both
                // reads happen before settop clears the two slots.
                p0 = (GemMng)translator.GetObject(L, errFunc + 2, typeof(GemMng));
                GemMng __gen_ret = (GemMng)translator.GetObject(L, errFunc + 1, typeof(GemMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Zero-argument getter for GMActivityMng.
        /// </summary>
        public GMActivityMng __Gen_Delegate_Imp902()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GMActivityMng __gen_ret = (GMActivityMng)translator.GetObject(L, errFunc + 1, typeof(GMActivityMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// One-argument getter for GuildInfo.
        /// </summary>
        public GuildInfo __Gen_Delegate_Imp903(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GuildInfo __gen_ret = (GuildInfo)translator.GetObject(L, errFunc + 1, typeof(GuildInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// One-argument getter for GuildMng.
        /// </summary>
        public GuildMng __Gen_Delegate_Imp904(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GuildMng __gen_ret = (GuildMng)translator.GetObject(L, errFunc + 1, typeof(GuildMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Action carrying a GuildAction. The following methods extend the same call with extra
        /// trailing arguments.
        /// </summary>
        public void __Gen_Delegate_Imp905(object p0, GuildAction p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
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
        /// The ulong is pushed with lua_pushuint64, the dedicated unsigned 64-bit push, rather than
        /// the int push used elsewhere here.
        /// </summary>
        public void __Gen_Delegate_Imp906(object p0, GuildAction p1, ulong p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaAPI.lua_pushuint64(L, p2);
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Two ulong arguments follow the GuildAction and are pushed in parameter order, so nargs
        /// is 4.
        /// </summary>
        public void __Gen_Delegate_Imp907(object p0, GuildAction p1, ulong p2, ulong p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaAPI.lua_pushuint64(L, p2);
                LuaAPI.lua_pushuint64(L, p3);
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Both object parameters go through PushAny, so their Lua form depends on their runtime
        /// values. The GuildAction between them uses the typed Push.
        /// </summary>
        public void __Gen_Delegate_Imp908(object p0, GuildAction p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.PushAny(L, p2);
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
    }
}
