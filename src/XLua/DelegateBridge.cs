/*
 * Lets C# code call a Lua function as if it were a typed C# method. Each public method takes one
 * fixed parameter list and follows the same steps. It takes the Lua environment's lock, pushes the
 * error handler and then the target function onto the Lua stack, and converts each argument into a
 * Lua value. It then makes a protected call that asks for no results. If Lua reports an error, the
 * method throws; otherwise it restores the stack to the height it had on entry. The lock and the
 * stack are shared by every bridge on the same environment, so this push, call and restore order
 * must stay the same.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Passes the Lua reference and the environment to the base class. Every invoke method
        /// below fetches the function through luaReference and works through luaEnv, so both must
        /// be valid before any of them runs.
        /// </summary>
        public DelegateBridge(int reference, LuaEnv luaenv): base(reference, luaenv)
        {
            
        }
        /// <summary>
        /// Runs once, the first time the type is used. C# runs static field initializers before the
        /// static constructor body, so Gen_Flag is first set to false and then overwritten here.
        /// </summary>
        static DelegateBridge()
        {
            // After type initialization, code that reads Gen_Flag always sees true.
            Gen_Flag = true;
        }

        /// <summary>
        /// A single monitor object shared by all instances. The invoke methods in this class do not
        /// take it; they lock luaEnv.luaEnvLock, which is per environment.
        /// </summary>
        public static object DelegateBridgeLock = new object();

        /// <summary>
        /// Starts as false from its initializer, but the static constructor sets it to true before
        /// any other code can read it.
        /// </summary>
        internal static bool Gen_Flag = false;

        /// <summary>
        /// Calls the Lua function with one object argument. The other methods follow this same
        /// shape and change only how they push arguments and the argument count given to lua_pcall.
        /// </summary>
        public void __Gen_Delegate_Imp0(st.net.NetBase.Pt p0)
        {
            // All bridges on one environment share a single Lua state. Without this lock, two
            // threads could interleave their pushes on the same stack and each would call the
            // wrong function with the wrong arguments.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Pushes the error handler and returns its stack slot, so errFunc - 1 is the stack
                // top as it was on entry. Example: if the top was 5, the handler goes to slot 6
                // and errFunc is 6. The function goes to 7 and the argument to 8. After a
                // successful call the top is back at 6, and lua_settop(L, 5) removes the handler.
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // The function must be pushed below its arguments, because lua_pcall expects the
                // callee directly under the nargs values above it.
                LuaDLL.Lua.lua_getref(L, luaReference);
                // The translator converts the C# object into a Lua value. A reference type like
                // this may be null, and the conversion is left to the translator.
                translator.Push(L, p0);
                // The 1 must match the number of values pushed after the function. nresults is 0,
                // so whatever the Lua function returns is dropped. errFunc makes Lua run the
                // handler on failure before the stack unwinds.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                // A non-zero status means the Lua function raised an error. The error value now
                // sits above the handler, and the entry height is passed so the exception path can
                // work from that point.
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Drops the handler and anything left above it. Skipping this step would grow the
                // stack by one slot on every call.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Same pattern with a single GameObject. The translator handles a destroyed or null object
        /// the way it handles any null reference.
        /// </summary>
        public void __Gen_Delegate_Imp1(UnityEngine.GameObject p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A GameObject plus a bool. The bool goes through lua_pushboolean and becomes a Lua
        /// boolean, so the Lua side gets true or false and never a number.
        /// </summary>
        public void __Gen_Delegate_Imp2(UnityEngine.GameObject p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                // The first argument is pushed before the second, so p0 and p1 reach Lua in
                // declaration order. Swapping the two push lines would swap the Lua parameters.
                LuaDLL.Lua.lua_pushboolean(L, p1);
                // The argument count is 2 because two values were pushed after the function.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// The float is pushed with lua_pushnumber, which widens it to a Lua number. For example,
        /// 0.1f reaches Lua as the double nearest to the float, not exactly 0.1.
        /// </summary>
        public void __Gen_Delegate_Imp3(UnityEngine.GameObject p0, float p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                // Widening a float to a double is exact, so any value that fits in the float
                // reaches Lua unchanged.
                LuaDLL.Lua.lua_pushnumber(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// The KeyCode enum goes through translator.Push, not an integer push, so the way the Lua
        /// side receives an enum follows the translator's rules.
        /// </summary>
        public void __Gen_Delegate_Imp4(UnityEngine.GameObject p0, UnityEngine.KeyCode p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                translator.Push(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Two GameObjects, each pushed through the translator in order. Either one may be null
        /// independently of the other.
        /// </summary>
        public void __Gen_Delegate_Imp5(UnityEngine.GameObject p0, UnityEngine.GameObject p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                translator.Push(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// The Vector2 goes through PushUnityEngineVector2, a push specific to this struct type,
        /// instead of the general object Push.
        /// </summary>
        public void __Gen_Delegate_Imp6(UnityEngine.GameObject p0, UnityEngine.Vector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Takes no arguments, so no translator is fetched. The function is called with nargs 0,
        /// leaving only the function above the handler.
        /// </summary>
        public void __Gen_Delegate_Imp7()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                // With nothing pushed after the function, nargs must be 0. A larger count would
                // make Lua treat the handler or the function itself as an argument.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Three arguments in order: a tag object through the translator, an int, and a bool. nargs
        /// is therefore 3.
        /// </summary>
        public void __Gen_Delegate_Imp8(ActorBaseTag p0, int p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                // The int goes through xlua_pushinteger, so it arrives as an integer value and not
                // as a translated object.
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Same shape as the method above, but the first argument is an ActorPropertyTag instead of
        /// an ActorBaseTag.
        /// </summary>
        public void __Gen_Delegate_Imp9(ActorPropertyTag p0, int p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Only primitive arguments are pushed here, so this variant does not fetch the translator.
        /// </summary>
        public void __Gen_Delegate_Imp10(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                // Any int, including negatives and int.MinValue, fits in a Lua integer, so the
                // value arrives unchanged.
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Passes one string through lua_pushstring without going through the translator. How a
        /// null or empty string is handled depends on that call.
        /// </summary>
        public void __Gen_Delegate_Imp11(string p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.lua_pushstring(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Two ints pushed in declaration order, so p0 is the first Lua parameter and p1 the
        /// second.
        /// </summary>
        public void __Gen_Delegate_Imp12(int p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Passes a single bool as a Lua boolean.
        /// </summary>
        public void __Gen_Delegate_Imp13(bool p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.lua_pushboolean(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// EquipSlot goes through the translator, so its Lua form follows the translator's rules,
        /// just like KeyCode above.
        /// </summary>
        public void __Gen_Delegate_Imp14(EquipSlot p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// An int followed by a bool. Both are primitive pushes, so no translator is fetched.
        /// </summary>
        public void __Gen_Delegate_Imp15(int p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A two-argument form of the ActorPropertyTag call that leaves out the bool; nargs drops
        /// to 2 to match.
        /// </summary>
        public void __Gen_Delegate_Imp16(ActorPropertyTag p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A two-argument form of the ActorBaseTag call that leaves out the bool; nargs is 2.
        /// </summary>
        public void __Gen_Delegate_Imp17(ActorBaseTag p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// One PlayerPlayMode value, pushed through the translator.
        /// </summary>
        public void __Gen_Delegate_Imp18(PlayerPlayMode p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Two bools pushed in order as Lua booleans.
        /// </summary>
        public void __Gen_Delegate_Imp19(bool p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.lua_pushboolean(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A single object argument pushed through the translator. The methods from here through
        /// DropItemInfo differ mainly in the parameter type.
        /// </summary>
        public void __Gen_Delegate_Imp20(SceneItemInfo p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A single ChatInfo pushed through the translator.
        /// </summary>
        public void __Gen_Delegate_Imp21(ChatInfo p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A single SevenDaysRewardInfo pushed through the translator.
        /// </summary>
        public void __Gen_Delegate_Imp22(SevenDaysRewardInfo p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A single PlayerLevelRewardInfo pushed through the translator.
        /// </summary>
        public void __Gen_Delegate_Imp23(PlayerLevelRewardInfo p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A single OnlineRewardInfo pushed through the translator.
        /// </summary>
        public void __Gen_Delegate_Imp24(OnlineRewardInfo p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A single DailyCheckInfo pushed through the translator.
        /// </summary>
        public void __Gen_Delegate_Imp25(DailyCheckInfo p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A single DailyCheckStageRewardInfo pushed through the translator.
        /// </summary>
        public void __Gen_Delegate_Imp26(DailyCheckStageRewardInfo p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A single DailyActivityStageRewardInfo pushed through the translator.
        /// </summary>
        public void __Gen_Delegate_Imp27(DailyActivityStageRewardInfo p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A single EntourageRef pushed through the translator.
        /// </summary>
        public void __Gen_Delegate_Imp28(EntourageRef p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A single HeroKillerInfo pushed through the translator.
        /// </summary>
        public void __Gen_Delegate_Imp29(HeroKillerInfo p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A single EquipmentInfo pushed through the translator.
        /// </summary>
        public void __Gen_Delegate_Imp30(EquipmentInfo p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Takes an unsigned 64-bit value, which does not fit the signed integer push used for int.
        /// </summary>
        public void __Gen_Delegate_Imp31(System.UInt64 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                // lua_pushuint64 is used so that values above long.MaxValue are not pushed as
                // signed. For example, ulong.MaxValue would otherwise appear as -1.
                LuaDLL.Lua.lua_pushuint64(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A single MailBoxInfo pushed through the translator.
        /// </summary>
        public void __Gen_Delegate_Imp32(MailBoxInfo p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A single MessageST pushed through the translator.
        /// </summary>
        public void __Gen_Delegate_Imp33(MessageST p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A string followed by a bool, both pushed with primitive calls and without the
        /// translator.
        /// </summary>
        public void __Gen_Delegate_Imp34(string p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.lua_pushstring(L, p0);
                LuaDLL.Lua.lua_pushboolean(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A single ErrorMsgStr pushed through the translator.
        /// </summary>
        public void __Gen_Delegate_Imp35(ErrorMsgStr p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// The whole List is passed as one translated value, so nargs is 1 no matter how many
        /// elements the list holds, including zero.
        /// </summary>
        public void __Gen_Delegate_Imp36(System.Collections.Generic.List<MessageST> p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A list and a System.Action callback, both pushed through the translator in that order.
        /// The Lua function receives the delegate as its second argument.
        /// </summary>
        public void __Gen_Delegate_Imp37(System.Collections.Generic.List<EquipmentInfo> p0, System.Action p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                // The Action is pushed as a translated object, so Lua can hold it and later call
                // back into C#.
                translator.Push(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A single PetInfo pushed through the translator.
        /// </summary>
        public void __Gen_Delegate_Imp38(PetInfo p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A list of EquipmentInfo with no callback. It is one translated value, so nargs is 1.
        /// </summary>
        public void __Gen_Delegate_Imp39(System.Collections.Generic.List<EquipmentInfo> p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A single pt_ret_gamble_info_e124 pushed through the translator.
        /// </summary>
        public void __Gen_Delegate_Imp40(pt_ret_gamble_info_e124 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A list pushed through the translator, then an int pushed as an integer. Two values, so
        /// nargs is 2.
        /// </summary>
        public void __Gen_Delegate_Imp41(System.Collections.Generic.List<st.net.NetBase.id_list> p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// A single DropItemInfo pushed through the translator, following the same lock, push, call
        /// and restore order as every method above.
        /// </summary>
        public void __Gen_Delegate_Imp42(DropItemInfo p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
                if (__gen_error != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }

    }
}
