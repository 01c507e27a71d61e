/*
 * Lets C# code call Lua functions through fixed, typed signatures. Each public method takes the
 * lock on the shared Lua state and pushes an error handler and the referenced Lua function. It
 * then pushes its C# arguments in order, runs a protected call, and converts any result back to
 * the declared C# type. Every method relies on the same instance fields: luaEnv, errorFuncRef and
 * luaReference. The stack follows one pattern throughout: the caller's original height is errFunc
 * - 1, the result slot is errFunc + 1, and lua_settop restores the original height before
 * returning.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with one argument and converts its single result to a
        /// List of GuildDungeonData.
        /// </summary>
        public System.Collections.Generic.List<GuildDungeonData> __Gen_Delegate_Imp1202(object p0)
        {
            // The lock serializes every use of the one raw Lua state that all adapters share.
            // Without it, two threads pushing onto the same stack at once would interleave each
            // other's arguments and results.
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                // load_error_func pushes the handler stored under errorFuncRef and returns its
                // stack index, which is later passed to lua_pcall as the message handler. Example:
                // with 3 values already on the stack, the handler lands at index 4, so errFunc - 1
                // = 3 is the caller's original height.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // Pushes the Lua function held under luaReference directly above the handler, at
                // index errFunc + 1 (5 in the example). That slot is where the first result
                // appears after the call.
                LuaAPI.lua_getref(L, luaReference);
                // p0 is typed only as object, so PushAny picks the Lua representation from the
                // argument's runtime type.
                translator.PushAny(L, p0);
                
                // With 1 argument and 1 result, lua_pcall pops the function and its argument and
                // leaves exactly one value where the function was. If the Lua function returns
                // more values they are dropped; if it returns none, nil fills the slot.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                // A nonzero status means the Lua call raised an error. errFunc - 1 is handed on so
                // the error path knows the stack height from before this adapter pushed anything.
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject converts the Lua value in the result slot to the requested C# type,
                // and the cast narrows its object return. The read must happen before lua_settop,
                // which drops that slot.
                System.Collections.Generic.List<GuildDungeonData> __gen_ret = (System.Collections.Generic.List<GuildDungeonData>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<GuildDungeonData>));
                // Removes both the handler and the result, back to the height seen on entry (3 in
                // the example), so repeated calls do not grow the stack.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two-argument adapter returning GuildNewDungeonData. p1 is an int and is pushed with
        /// xlua_pushinteger, so it reaches Lua as an integer instead of going through the
        /// object-typed PushAny.
        /// </summary>
        public GuildNewDungeonData __Gen_Delegate_Imp1203(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // The argument count 2 must equal the number of values pushed after the function.
                // A mismatch would shift which stack values Lua treats as the function and its
                // parameters.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GuildNewDungeonData __gen_ret = (GuildNewDungeonData)translator.GetObject(L, errFunc + 1, typeof(GuildNewDungeonData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three-argument adapter with no return value. p1 is a GuildMemPosition and goes through
        /// the typed translator.Push overload rather than PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp1204(object p0, GuildMemPosition p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.PushAny(L, p2);
                
                // nresults 0 makes lua_pcall discard anything the Lua function returns, which is
                // why this method reads nothing at errFunc + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Still needed with zero results, because the handler pushed by load_error_func
                // remains on the stack after a successful call.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// One object in, one GuildItem out, using the same handler and function layout as the
        /// first adapter.
        /// </summary>
        public GuildItem __Gen_Delegate_Imp1205(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                // The message handler index errFunc stays valid during the call because the
                // handler sits below the function and its argument, which are the only values
                // lua_pcall removes.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GuildItem __gen_ret = (GuildItem)translator.GetObject(L, errFunc + 1, typeof(GuildItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in, one GuildMemberItem out. The single argument is pushed with PushAny
        /// before the protected call.
        /// </summary>
        public GuildMemberItem __Gen_Delegate_Imp1206(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Conversion reads index errFunc + 1, which holds the single result only because
                // nresults is 1.
                GuildMemberItem __gen_ret = (GuildMemberItem)translator.GetObject(L, errFunc + 1, typeof(GuildMemberItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in, one GuildNewMemberItem out, with the same lock, handler, call and cleanup
        /// order as the other single-result adapters.
        /// </summary>
        public GuildNewMemberItem __Gen_Delegate_Imp1207(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                // On a nonzero status the error branch is taken before any conversion, so
                // GetObject is only reached after a successful Lua call.
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GuildNewMemberItem __gen_ret = (GuildNewMemberItem)translator.GetObject(L, errFunc + 1, typeof(GuildNewMemberItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in, one GuildSpoilsItem out.
        /// </summary>
        public GuildSpoilsItem __Gen_Delegate_Imp1208(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The requested type passed to GetObject and the cast target are the same type, so
                // the conversion and the cast agree on what the result should be.
                GuildSpoilsItem __gen_ret = (GuildSpoilsItem)translator.GetObject(L, errFunc + 1, typeof(GuildSpoilsItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three object arguments, one GuildDungeonPartPlayerUI result. p0, p1 and p2 become Lua
        /// parameters 1, 2 and 3 in push order.
        /// </summary>
        public GuildDungeonPartPlayerUI __Gen_Delegate_Imp1209(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                // Worked layout: with base height 3, the handler is at 4, the function at 5 and
                // the arguments at 6 to 8. After the call the single result is at 5, and
                // lua_settop(L, 3) then clears everything from 4 upward.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GuildDungeonPartPlayerUI __gen_ret = (GuildDungeonPartPlayerUI)translator.GetObject(L, errFunc + 1, typeof(GuildDungeonPartPlayerUI));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three object arguments, one GuildNewDungeonUI result. This is the same shape as the
        /// previous adapter, with a different conversion target.
        /// </summary>
        public GuildNewDungeonUI __Gen_Delegate_Imp1210(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GuildNewDungeonUI __gen_ret = (GuildNewDungeonUI)translator.GetObject(L, errFunc + 1, typeof(GuildNewDungeonUI));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns GuildNewDungeonUI like the previous adapter but takes a fourth object argument,
        /// so its call passes 4 as the argument count.
        /// </summary>
        public GuildNewDungeonUI __Gen_Delegate_Imp1211(object p0, object p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                
                // Four pushed arguments match the count 4; the function therefore sits at errFunc
                // + 1 with arguments at errFunc + 2 through errFunc + 5.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GuildNewDungeonUI __gen_ret = (GuildNewDungeonUI)translator.GetObject(L, errFunc + 1, typeof(GuildNewDungeonUI));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three arguments with an int in the middle, returning GuildBossUI. Only p1 goes through
        /// xlua_pushinteger; the other two use PushAny.
        /// </summary>
        public GuildBossUI __Gen_Delegate_Imp1212(object p0, int p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);
                
                // The argument count covers all three pushes regardless of which push method put
                // each value on the stack.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GuildBossUI __gen_ret = (GuildBossUI)translator.GetObject(L, errFunc + 1, typeof(GuildBossUI));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four object arguments, one GuildNewFunctionUI result.
        /// </summary>
        public GuildNewFunctionUI __Gen_Delegate_Imp1213(object p0, object p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                
                // The stack needs room for the handler, the function and four arguments above the
                // caller's height before this call.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GuildNewFunctionUI __gen_ret = (GuildNewFunctionUI)translator.GetObject(L, errFunc + 1, typeof(GuildNewFunctionUI));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments, one GuildRedBoxUI result.
        /// </summary>
        public GuildRedBoxUI __Gen_Delegate_Imp1214(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                // Arguments 2, results 1: the result replaces the function at errFunc + 1, and the
                // two argument slots are consumed by the call.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GuildRedBoxUI __gen_ret = (GuildRedBoxUI)translator.GetObject(L, errFunc + 1, typeof(GuildRedBoxUI));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments, one HeroNeedItem result, following the same push, call, convert
        /// and reset order.
        /// </summary>
        public HeroNeedItem __Gen_Delegate_Imp1215(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                HeroNeedItem __gen_ret = (HeroNeedItem)translator.GetObject(L, errFunc + 1, typeof(HeroNeedItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in, one HeroExpeditionData out.
        /// </summary>
        public HeroExpeditionData __Gen_Delegate_Imp1216(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                // If the Lua function raises an error, the handler at errFunc runs first, and
                // lua_pcall then returns a nonzero status.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                HeroExpeditionData __gen_ret = (HeroExpeditionData)translator.GetObject(L, errFunc + 1, typeof(HeroExpeditionData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in, one HeroExpeditionRef out.
        /// </summary>
        public HeroExpeditionRef __Gen_Delegate_Imp1217(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Conversion happens while the lock is still held, so no other thread can change
                // the result slot before it is read.
                HeroExpeditionRef __gen_ret = (HeroExpeditionRef)translator.GetObject(L, errFunc + 1, typeof(HeroExpeditionRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in, a List of HeroReward out. Whether a Lua value converts into this list
        /// type is decided by translator.GetObject.
        /// </summary>
        public System.Collections.Generic.List<HeroReward> __Gen_Delegate_Imp1218(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The requested type is the closed generic List of HeroReward, matching the
                // declared return type of the method.
                System.Collections.Generic.List<HeroReward> __gen_ret = (System.Collections.Generic.List<HeroReward>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<HeroReward>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in, one HeroSingleTask out.
        /// </summary>
        public HeroSingleTask __Gen_Delegate_Imp1219(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                HeroSingleTask __gen_ret = (HeroSingleTask)translator.GetObject(L, errFunc + 1, typeof(HeroSingleTask));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Four arguments, no result. The two bools are pushed with lua_pushboolean, so Lua
        /// receives true or false values rather than numbers.
        /// </summary>
        public void __Gen_Delegate_Imp1220(object p0, object p1, bool p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                
                // Four pushes match the count 4, and nresults 0 discards any return values,
                // leaving only the handler above the original height.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// One object in, one HeroKillerPlayerInfo out.
        /// </summary>
        public HeroKillerPlayerInfo __Gen_Delegate_Imp1221(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The value read here is the single result left at errFunc + 1 by the protected
                // call.
                HeroKillerPlayerInfo __gen_ret = (HeroKillerPlayerInfo)translator.GetObject(L, errFunc + 1, typeof(HeroKillerPlayerInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in, one HeroKillerInfo out, identical in stack use to the adapter above.
        /// </summary>
        public HeroKillerInfo __Gen_Delegate_Imp1222(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                HeroKillerInfo __gen_ret = (HeroKillerInfo)translator.GetObject(L, errFunc + 1, typeof(HeroKillerInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in, one LoginStage out. The Lua result is converted with GetObject against
        /// typeof(LoginStage) and then cast.
        /// </summary>
        public LoginStage __Gen_Delegate_Imp1223(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LoginStage __gen_ret = (LoginStage)translator.GetObject(L, errFunc + 1, typeof(LoginStage));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in, one ServerChoiceItem out.
        /// </summary>
        public ServerChoiceItem __Gen_Delegate_Imp1224(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ServerChoiceItem __gen_ret = (ServerChoiceItem)translator.GetObject(L, errFunc + 1, typeof(ServerChoiceItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in, one ServerPageItem out.
        /// </summary>
        public ServerPageItem __Gen_Delegate_Imp1225(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_settop must follow the read, since it discards the result slot along with
                // the handler.
                ServerPageItem __gen_ret = (ServerPageItem)translator.GetObject(L, errFunc + 1, typeof(ServerPageItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in, a List of MailBoxInfo out. The companion adapter below returns a single
        /// MailBoxInfo for the same kind of input.
        /// </summary>
        public System.Collections.Generic.List<MailBoxInfo> __Gen_Delegate_Imp1226(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<MailBoxInfo> __gen_ret = (System.Collections.Generic.List<MailBoxInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<MailBoxInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two arguments, with p1 pushed as a Lua integer, returning MailItem.
        /// </summary>
        public MailItem __Gen_Delegate_Imp1227(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // The count 2 covers p0 and the integer p1; the result then occupies errFunc + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MailItem __gen_ret = (MailItem)translator.GetObject(L, errFunc + 1, typeof(MailItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in, one MailBoxInfo out.
        /// </summary>
        public MailBoxInfo __Gen_Delegate_Imp1228(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MailBoxInfo __gen_ret = (MailBoxInfo)translator.GetObject(L, errFunc + 1, typeof(MailBoxInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three object arguments, one ChangeLineUI result.
        /// </summary>
        public ChangeLineUI __Gen_Delegate_Imp1229(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ChangeLineUI __gen_ret = (ChangeLineUI)translator.GetObject(L, errFunc + 1, typeof(ChangeLineUI));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One object in, one MapInterActiveObjectInfo out.
        /// </summary>
        public MapInterActiveObjectInfo __Gen_Delegate_Imp1230(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MapInterActiveObjectInfo __gen_ret = (MapInterActiveObjectInfo)translator.GetObject(L, errFunc + 1, typeof(MapInterActiveObjectInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two object arguments, one LargeMapRightUI result.
        /// </summary>
        public LargeMapRightUI __Gen_Delegate_Imp1231(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LargeMapRightUI __gen_ret = (LargeMapRightUI)translator.GetObject(L, errFunc + 1, typeof(LargeMapRightUI));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an object and a bool and returns a bool. The result is read straight off the stack
        /// rather than converted through GetObject.
        /// </summary>
        public bool __Gen_Delegate_Imp1232(object p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // p1 is pushed as a Lua boolean, so Lua sees true or false.
                LuaAPI.lua_pushboolean(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_toboolean follows Lua truthiness: only nil and false give false. A Lua
                // return of 0 or an empty string yields true here, and a function that returns
                // nothing yields false because nil fills the slot.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an object and a GrowthType and returns a bool. p1 goes through the typed
        /// translator.Push overload.
        /// </summary>
        public bool __Gen_Delegate_Imp1233(object p0, GrowthType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The same truthiness rule applies as in the adapter above: anything other than
                // nil or false becomes true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an object and a MallType and returns nothing. p1 uses the typed Push overload.
        /// </summary>
        public void __Gen_Delegate_Imp1234(object p0, MallType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Five arguments with no result: two objects, two ints pushed as Lua integers, and a final
        /// object. Lua receives them as parameters 1 to 5 in that order.
        /// </summary>
        public void __Gen_Delegate_Imp1235(object p0, object p1, int p2, int p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                translator.PushAny(L, p4);
                
                // Argument count 5 matches the five pushes, and nresults 0 drops any return
                // values.
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two object arguments, one NormalMallItem result.
        /// </summary>
        public NormalMallItem __Gen_Delegate_Imp1236(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                NormalMallItem __gen_ret = (NormalMallItem)translator.GetObject(L, errFunc + 1, typeof(NormalMallItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three arguments with no result. The Vector2 is pushed with PushUnityEngineVector2, a
        /// method specific to that struct type, rather than through the object-typed PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp1237(object p0, object p1, UnityEngine.Vector2 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushUnityEngineVector2(L, p2);
                
                // Three arguments and zero results. After the call only the handler remains above
                // the original height, and the lua_settop that follows removes it.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
    }
    
}
