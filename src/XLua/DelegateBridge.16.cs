/*
 * Lets C# code call Lua functions through strongly typed methods. Each method takes the
 * environment lock and pushes an error handler and the referenced Lua function. It then puts its
 * C# arguments on the Lua stack and runs a protected call. On failure it hands the error to the
 * environment, which raises it as an exception. On success it converts the one result, if there is
 * one, to the declared C# type and cuts the stack back to its size at entry; every method uses
 * luaEnv, errorFuncRef and luaReference from the partial class and keeps the same order: handler,
 * function, arguments, call, read result, reset stack.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using XLua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with two values of any type and a bool and reads one result as an
        /// IEnumerator. Because exactly one result is requested, Lua pads with nil or drops extra
        /// returns so that a single slot sits at errFunc + 1.
        /// </summary>
        public IEnumerator __Gen_Delegate_Imp1238(object p0, object p1, bool p2)
        {
            // Holding luaEnvLock for the whole call stops another thread from pushing onto the
            // same shared Lua stack between these pushes and the final reset. The lock is released
            // even when an exception escapes.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Pushes the registered error handler and returns its stack slot; all later
                // positions are relative to it. Worked example: if the stack held 4 values, the
                // handler is at 5, the function at 6 and the three arguments at 7 to 9.
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // Fetches the wrapped Lua function from the registry by luaReference. It must be
                // pushed before the arguments because lua_pcall expects the function directly
                // below them.
                LuaDLL.Lua.lua_getref(L, luaReference);
                // PushAny picks a Lua representation at run time from the argument's actual type,
                // which is why the untyped parameters go through it while primitives use direct
                // pushes.
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.lua_pushboolean(L, p2);
                
                // Three arguments, one result, errFunc as message handler. lua_pcall pops the
                // function and arguments and on success leaves the result where the function was:
                // in the example, slot 6, which is errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                // A nonzero status means the call failed. ThrowExceptionFromError receives errFunc
                // - 1, the stack level before the handler was pushed, the same level lua_settop
                // restores on success.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result has to be read before lua_settop, because the reset discards its
                // slot. The explicit reference cast passes null through but throws
                // InvalidCastException if GetObject returns an object of another type.
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                // Removes the result and the handler together, so the stack returns to its size at
                // entry; in the example, back to 4 values. Skipping this would grow the shared
                // stack on every call.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same flow as the method above, except the third argument is an int rather than a bool.
        /// </summary>
        public IEnumerator __Gen_Delegate_Imp1239(object p0, object p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // The int is pushed directly as an integer value instead of being boxed and routed
                // through PushAny.
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Six arguments and no result: three objects, then an int and two bools, pushed in exactly
        /// that order after the function.
        /// </summary>
        public void __Gen_Delegate_Imp1240(object p0, object p1, object p2, int p3, bool p4, bool p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                LuaDLL.Lua.lua_pushboolean(L, p4);
                LuaDLL.Lua.lua_pushboolean(L, p5);
                
                // With nresults 0, Lua discards whatever the function returns. After success only
                // the handler remains above the entry level, and lua_settop removes it.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two untyped arguments; the one result is converted to an object array.
        /// </summary>
        public object[] __Gen_Delegate_Imp1241(object p0, object p1)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject is given the target type so the translator can convert toward it. The
                // cast then only changes the static type of the returned reference, so the two
                // types must be kept in step.
                object[] __gen_ret = (object[])translator.GetObject(L, errFunc + 1, typeof(object[]));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One untyped argument and one result returned as UILabel; several methods below follow
        /// this one-in, one-out pattern with other return types.
        /// </summary>
        public UILabel __Gen_Delegate_Imp1242(object p0)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                // One argument, one result. The function occupies errFunc + 1 before the call and
                // its result replaces it there afterwards.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UILabel __gen_ret = (UILabel)translator.GetObject(L, errFunc + 1, typeof(UILabel));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Mixed arguments, in order: an object, a float and two ints. The result is returned as
        /// TweenerUILabel.
        /// </summary>
        public TweenerUILabel __Gen_Delegate_Imp1243(object p0, float p1, int p2, int p3)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // lua_pushnumber takes a double-precision Lua number, so the float is widened
                // implicitly, and every float value survives that widening exactly.
                LuaDLL.Lua.lua_pushnumber(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                LuaDLL.Lua.xlua_pushinteger(L, p3);
                
                // The argument count of 4 must equal the number of pushes after the function.
                // Otherwise lua_pcall would take the wrong slot as the function.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                TweenerUILabel __gen_ret = (TweenerUILabel)translator.GetObject(L, errFunc + 1, typeof(TweenerUILabel));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-in, one-out call whose result is cast to MilitarySingle.
        /// </summary>
        public MilitarySingle __Gen_Delegate_Imp1244(object p0)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Read from the fixed slot errFunc + 1 rather than from the stack top, so the
                // position does not depend on how many values Lua left, since exactly one was
                // requested.
                MilitarySingle __gen_ret = (MilitarySingle)translator.GetObject(L, errFunc + 1, typeof(MilitarySingle));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-in, one-out call whose result is cast to MountChangeItem.
        /// </summary>
        public MountChangeItem __Gen_Delegate_Imp1245(object p0)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MountChangeItem __gen_ret = (MountChangeItem)translator.GetObject(L, errFunc + 1, typeof(MountChangeItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three untyped arguments, one result cast to MountChangePropItem.
        /// </summary>
        public MountChangePropItem __Gen_Delegate_Imp1246(object p0, object p1, object p2)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                // Three arguments were pushed above the function, so nargs is 3.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MountChangePropItem __gen_ret = (MountChangePropItem)translator.GetObject(L, errFunc + 1, typeof(MountChangePropItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-in, one-out call whose result is cast to MountEqItem.
        /// </summary>
        public MountEqItem __Gen_Delegate_Imp1247(object p0)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MountEqItem __gen_ret = (MountEqItem)translator.GetObject(L, errFunc + 1, typeof(MountEqItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-in, one-out call whose result is cast to MountData.
        /// </summary>
        public MountData __Gen_Delegate_Imp1248(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MountData __gen_ret = (MountData)translator.GetObject(L, errFunc + 1, typeof(MountData));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-in, one-out call whose result is cast to MountRef.
        /// </summary>
        public MountRef __Gen_Delegate_Imp1249(object p0)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MountRef __gen_ret = (MountRef)translator.GetObject(L, errFunc + 1, typeof(MountRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// One-in, one-out call whose result is cast to MountIllusionRef.
        /// </summary>
        public MountIllusionRef __Gen_Delegate_Imp1250(object p0)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MountIllusionRef __gen_ret = (MountIllusionRef)translator.GetObject(L, errFunc + 1, typeof(MountIllusionRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Unlike the reference-returning methods, the result is read with the translator's typed
        /// Get overload through an out parameter rather than GetObject plus a cast.
        /// </summary>
        public RecastType __Gen_Delegate_Imp1251(object p0)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Declares the local and fills it in one line. Like GetObject elsewhere, this read
                // must happen before lua_settop clears the slot.
                RecastType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One untyped argument; the result is converted to a dictionary keyed by MountEqPosition
        /// with MountequipRef values.
        /// </summary>
        public System.Collections.Generic.Dictionary<MountEqPosition, MountequipRef> __Gen_Delegate_Imp1252(object p0)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Both the type passed to GetObject and the cast name the full closed generic
                // type, so a dictionary with other type arguments would not pass the cast.
                System.Collections.Generic.Dictionary<MountEqPosition, MountequipRef> __gen_ret = (System.Collections.Generic.Dictionary<MountEqPosition, MountequipRef>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<MountEqPosition, MountequipRef>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One untyped argument; the result is converted to a list of st.net.NetBase.r_skin.
        /// </summary>
        public System.Collections.Generic.List<st.net.NetBase.r_skin> __Gen_Delegate_Imp1253(object p0)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result slot is errFunc + 1, as in every method here, and it is copied into a
                // local before the stack is reset.
                System.Collections.Generic.List<st.net.NetBase.r_skin> __gen_ret = (System.Collections.Generic.List<st.net.NetBase.r_skin>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<st.net.NetBase.r_skin>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One untyped argument; the result is converted to a dictionary from ActorPropertyTag to
        /// ProperSinger.
        /// </summary>
        public System.Collections.Generic.Dictionary<ActorPropertyTag, ProperSinger> __Gen_Delegate_Imp1254(object p0)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.Dictionary<ActorPropertyTag, ProperSinger> __gen_ret = (System.Collections.Generic.Dictionary<ActorPropertyTag, ProperSinger>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<ActorPropertyTag, ProperSinger>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One untyped argument; the result is converted to a list of MountProp.
        /// </summary>
        public System.Collections.Generic.List<MountProp> __Gen_Delegate_Imp1255(object p0)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<MountProp> __gen_ret = (System.Collections.Generic.List<MountProp>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<MountProp>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One untyped argument; the result is converted to a list of st.net.NetBase.illusion_list.
        /// </summary>
        public System.Collections.Generic.List<st.net.NetBase.illusion_list> __Gen_Delegate_Imp1256(object p0)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<st.net.NetBase.illusion_list> __gen_ret = (System.Collections.Generic.List<st.net.NetBase.illusion_list>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<st.net.NetBase.illusion_list>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One untyped argument; the result is converted to a list of
        /// st.net.NetBase.mount_equip_list.
        /// </summary>
        public System.Collections.Generic.List<st.net.NetBase.mount_equip_list> __Gen_Delegate_Imp1257(object p0)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<st.net.NetBase.mount_equip_list> __gen_ret = (System.Collections.Generic.List<st.net.NetBase.mount_equip_list>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<st.net.NetBase.mount_equip_list>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three untyped arguments, one result cast to BlackListSingle; a two-argument variant with
        /// the same return type appears further down.
        /// </summary>
        public BlackListSingle __Gen_Delegate_Imp1258(object p0, object p1, object p2)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                BlackListSingle __gen_ret = (BlackListSingle)translator.GetObject(L, errFunc + 1, typeof(BlackListSingle));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three untyped arguments, one result cast to HistorySingle.
        /// </summary>
        public HistorySingle __Gen_Delegate_Imp1259(object p0, object p1, object p2)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                HistorySingle __gen_ret = (HistorySingle)translator.GetObject(L, errFunc + 1, typeof(HistorySingle));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The same return type as the method above, but with two arguments, so lua_pcall gets
        /// nargs 2.
        /// </summary>
        public HistorySingle __Gen_Delegate_Imp1260(object p0, object p1)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                HistorySingle __gen_ret = (HistorySingle)translator.GetObject(L, errFunc + 1, typeof(HistorySingle));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three untyped arguments, one result cast to MyFriendItem.
        /// </summary>
        public MyFriendItem __Gen_Delegate_Imp1261(object p0, object p1, object p2)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MyFriendItem __gen_ret = (MyFriendItem)translator.GetObject(L, errFunc + 1, typeof(MyFriendItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two untyped arguments, one result cast to MyFriendSingle.
        /// </summary>
        public MyFriendSingle __Gen_Delegate_Imp1262(object p0, object p1)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MyFriendSingle __gen_ret = (MyFriendSingle)translator.GetObject(L, errFunc + 1, typeof(MyFriendSingle));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three-argument counterpart of the method above; only the push count and nargs differ.
        /// </summary>
        public MyFriendSingle __Gen_Delegate_Imp1263(object p0, object p1, object p2)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MyFriendSingle __gen_ret = (MyFriendSingle)translator.GetObject(L, errFunc + 1, typeof(MyFriendSingle));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three untyped arguments, one result cast to MyFriendsLately.
        /// </summary>
        public MyFriendsLately __Gen_Delegate_Imp1264(object p0, object p1, object p2)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MyFriendsLately __gen_ret = (MyFriendsLately)translator.GetObject(L, errFunc + 1, typeof(MyFriendsLately));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects followed by two Vector3 values, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp1265(object p0, object p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // The Vector3 arguments use the translator's dedicated Vector3 push instead of
                // PushAny, which would first box the struct as an object.
                translator.PushUnityEngineVector3(L, p2);
                translator.PushUnityEngineVector3(L, p3);
                
                // Four arguments and zero results, so only the handler is left to remove
                // afterwards.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// One object and two Vector3 arguments; the one result is read as an IEnumerator.
        /// </summary>
        public IEnumerator __Gen_Delegate_Imp1266(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                
                // Three arguments, one result, whereas the method below takes the same arguments
                // but asks for none.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same arguments as the method above, but nresults is 0, so anything the Lua function
        /// returns is discarded.
        /// </summary>
        public void __Gen_Delegate_Imp1267(object p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two untyped arguments, one result cast to BlackListSingle.
        /// </summary>
        public BlackListSingle __Gen_Delegate_Imp1268(object p0, object p1)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                BlackListSingle __gen_ret = (BlackListSingle)translator.GetObject(L, errFunc + 1, typeof(BlackListSingle));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two untyped arguments, one result cast to MyFriendItem.
        /// </summary>
        public MyFriendItem __Gen_Delegate_Imp1269(object p0, object p1)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MyFriendItem __gen_ret = (MyFriendItem)translator.GetObject(L, errFunc + 1, typeof(MyFriendItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One untyped argument; the result is read into an OperationStateType through the
        /// translator's typed Get overload with an out parameter.
        /// </summary>
        public OperationStateType __Gen_Delegate_Imp1270(object p0)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Fills the local through the out parameter before the stack reset, which would
                // otherwise discard the value.
                OperationStateType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an OperationStateType to Lua alongside an untyped argument and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp1271(object p0, OperationStateType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The OperationStateType goes through the translator's typed Push overload rather
                // than PushAny, matching the typed Get used to read this type back.
                translator.Push(L, p1);
                
                // Two arguments and zero results.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// One untyped argument; the result is cast to NewMyFriendMng.
        /// </summary>
        public NewMyFriendMng __Gen_Delegate_Imp1272(object p0)
        {
            
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // As in every method here, the read from errFunc + 1 comes before lua_settop,
                // which then restores the stack to its size at entry.
                NewMyFriendMng __gen_ret = (NewMyFriendMng)translator.GetObject(L, errFunc + 1, typeof(NewMyFriendMng));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
    }
}
