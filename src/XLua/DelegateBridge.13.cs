/*
 * Calls one Lua function, found through luaReference, from C#, with a different parameter list and
 * return type in each method. Every method takes luaEnvLock and pushes the error handler and then
 * the function. It pushes the arguments in parameter order and runs lua_pcall with that handler.
 * It then converts the one result, if there is one, and trims the stack back to the height it had
 * on entry. The methods share the Lua stack of luaEnv.rawL, the translator that converts values
 * between C# and Lua, and the references errorFuncRef and luaReference.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        
        /// <summary>
        /// Calls the Lua function with p0 as its only argument and returns its single result as a
        /// List&lt;ChatInfo&gt;. The same steps recur in every method below, so they are explained
        /// in full only here.
        /// </summary>
        public System.Collections.Generic.List<ChatInfo> __Gen_Delegate_Imp1129(object p0)
        {
            // Every method here pushes onto the shared Lua stack only while holding luaEnvLock, so
            // two of them cannot interleave pushes from different threads. A C# lock can be
            // re-entered by the same thread, so a nested call from Lua into another bridge on that
            // thread does not block. The lock is released even when an exception leaves the block.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // load_error_func leaves the error handler on the stack, and top is its index. For
                // example, with 3 values already on the stack the handler lands at 4, top is 4,
                // and top - 1 = 3 is the height found on entry.
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // The function goes directly above the handler, at top + 1. It must be pushed
                // before its arguments because lua_pcall looks for the function just below the
                // arguments it is told about.
                LuaAPI.lua_getref(L, luaReference);
                // PushAny receives p0 as object and picks the Lua form from the value it is given.
                translator.PushAny(L, p0);
                
                
                // The call takes 1 argument and 1 result, with the handler at index top. In the
                // example, the function at 5 and p0 at 6 are replaced by the result at 5, which is
                // top + 1. Lua pads a missing return value with nil and drops extra ones, so after
                // a successful call that slot holds exactly one value.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, top);
                // A nonzero status means the Lua call raised an error. The error path is handed
                // top - 1, the entry height, which lies below both the handler and the error
                // value.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                // The result is read from top + 1 before the trim removes it. The cast gives null
                // when GetObject returns null and throws InvalidCastException when it returns an
                // object of another type.
                System.Collections.Generic.List<ChatInfo> __gen_ret = (System.Collections.Generic.List<ChatInfo>)translator.GetObject(L, top + 1, typeof(System.Collections.Generic.List<ChatInfo>));
                // Setting the top to top - 1 drops both the result and the handler; in the example
                // the stack goes from 5 values back to 3. Skipping this would leave two stale
                // values on the shared stack for every call.
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// This has the same one-in, one-out shape, but the result is the enum
        /// ChatInfo.ChatHornType. An enum is a value type, so it is read with translator.Get into
        /// an out variable instead of GetObject and a cast.
        /// </summary>
        public ChatInfo.ChatHornType __Gen_Delegate_Imp1130(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                ChatInfo.ChatHornType __gen_ret;
                // Get reads index top + 1, the one slot lua_pcall filled with the result.
                translator.Get(L, top + 1, out __gen_ret);
                // The enum value is already held in the local, so removing the Lua value and the
                // handler here does not affect what is returned.
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// This follows the previous method's pattern, with ChatInfo.OperaterType as the enum
        /// result read through translator.Get.
        /// </summary>
        public ChatInfo.OperaterType __Gen_Delegate_Imp1131(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                
                // There is one argument and one result, so the result again lands at top + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                ChatInfo.OperaterType __gen_ret;
                translator.Get(L, top + 1, out __gen_ret);
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two arguments and returns nothing. p0 goes through PushAny and the enum p1 through
        /// translator.Push, and Lua receives them in that order as its first and second parameters.
        /// </summary>
        public void __Gen_Delegate_Imp1132(object p0, ChatInfo.OperaterType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                    
                // With 0 results requested, Lua discards whatever the function returns. After
                // success only the handler is left, at index top.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                // Removes the handler; with 3 values on entry the stack goes from 4 back to 3.
                LuaAPI.lua_settop(L, top - 1);
            }
        }
        
        /// <summary>
        /// Takes two arguments, the object p0 and the enum p1, and returns the one result as a C#
        /// string.
        /// </summary>
        public string __Gen_Delegate_Imp1133(object p0, ChatInfo.Type p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                
                // The call takes 2 arguments and 1 result. In the 3-value example the function
                // sits at 5 with the arguments at 6 and 7, and all three are replaced by the
                // result at 5.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                // lua_tostring reads index top + 1 through the Lua API directly instead of through
                // the translator. The read happens before the trim below takes the value off the
                // stack.
                string __gen_ret = LuaAPI.lua_tostring(L, top + 1);
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns the result cast to ChatContentUI, with the same null and
        /// cast rules as the List&lt;ChatInfo&gt; method.
        /// </summary>
        public ChatContentUI __Gen_Delegate_Imp1134(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                // The cast gives null for a null object and throws InvalidCastException for an
                // object of another type.
                ChatContentUI __gen_ret = (ChatContentUI)translator.GetObject(L, top + 1, typeof(ChatContentUI));
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes three arguments and returns nothing: two objects through PushAny, then the enum
        /// ChatInfo.Type through Push.
        /// </summary>
        public void __Gen_Delegate_Imp1135(object p0, object p1, ChatInfo.Type p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.Push(L, p2);
                    
                // The argument count of 3 must equal the number of values pushed after the
                // function. lua_pcall finds the function that many slots below the top, so a wrong
                // count would make it call the wrong slot.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                LuaAPI.lua_settop(L, top - 1);
            }
        }
        
        /// <summary>
        /// Takes four arguments, each pushed by its own route. lua_pushuint64 keeps the ulong's
        /// full unsigned 64-bit value, PushAny handles the object, xlua_pushinteger pushes the int
        /// and PushUnityEngineVector3 pushes the vector.
        /// </summary>
        public void __Gen_Delegate_Imp1136(ulong p0, object p1, int p2, UnityEngine.Vector3 p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushuint64(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                // Vector3 goes through its dedicated translator method rather than the general
                // Push used for enums.
                translator.PushUnityEngineVector3(L, p3);
                    
                // Four values were pushed after the function, so nargs is 4 and nothing is
                // returned. With 3 values on entry, the function sits at 5 and the arguments at 6
                // to 9.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                LuaAPI.lua_settop(L, top - 1);
            }
        }
        
        /// <summary>
        /// Takes two objects and a Vector3, three arguments in all, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1137(object p0, object p1, UnityEngine.Vector3 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                    
                // With nargs 3 and 0 results, only the handler at top remains after a successful
                // call, and the trim below removes it.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                LuaAPI.lua_settop(L, top - 1);
            }
        }
        
        /// <summary>
        /// Takes five arguments, pushed in parameter order: object, ulong, object, int, Vector3.
        /// Lua sees them as its first to fifth parameters, so the push order must follow the
        /// parameter order.
        /// </summary>
        public void __Gen_Delegate_Imp1138(object p0, ulong p1, object p2, int p3, UnityEngine.Vector3 p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushuint64(L, p1);
                translator.PushAny(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                translator.PushUnityEngineVector3(L, p4);
                    
                // The count 5 matches the five pushes above; no result is requested.
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                LuaAPI.lua_settop(L, top - 1);
            }
        }
        
        /// <summary>
        /// Takes two arguments, the object p0 and the RewardState value p1 pushed with
        /// translator.Push, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1139(object p0, RewardState p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                    
                // Two arguments and zero results, so after success the stack holds only the
                // handler above the entry height.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                LuaAPI.lua_settop(L, top - 1);
            }
        }
        
        /// <summary>
        /// Takes three objects and returns the one result cast to EquipHeroItem.
        /// </summary>
        public EquipHeroItem __Gen_Delegate_Imp1140(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                // A null result gives null; an object of another type makes the cast throw.
                EquipHeroItem __gen_ret = (EquipHeroItem)translator.GetObject(L, top + 1, typeof(EquipHeroItem));
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes four arguments, two objects and then two ints each pushed with xlua_pushinteger,
        /// and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1141(object p0, object p1, int p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                    
                // The count 4 counts both objects and both ints; no result is requested.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                LuaAPI.lua_settop(L, top - 1);
            }
        }
        
        /// <summary>
        /// Takes three objects and returns the result cast to ExchangeFestivalUI.
        /// </summary>
        public ExchangeFestivalUI __Gen_Delegate_Imp1142(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                // The result is read at top + 1 and cast before the stack is trimmed.
                ExchangeFestivalUI __gen_ret = (ExchangeFestivalUI)translator.GetObject(L, top + 1, typeof(ExchangeFestivalUI));
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes three objects and returns the result cast to PasswordRedBagItemUI.
        /// </summary>
        public PasswordRedBagItemUI __Gen_Delegate_Imp1143(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                // A null result gives null, and any other type makes the cast throw
                // InvalidCastException.
                PasswordRedBagItemUI __gen_ret = (PasswordRedBagItemUI)translator.GetObject(L, top + 1, typeof(PasswordRedBagItemUI));
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no arguments: only the function is pushed above the handler before the call.
        /// </summary>
        public TimeMng __Gen_Delegate_Imp1144()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                
                // With 0 arguments, the function at top + 1 is itself replaced by the result. With
                // 3 values on entry, the handler is at 4 and the function at 5, and the result
                // ends up at 5.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                // The result is cast to TimeMng; a null object gives null.
                TimeMng __gen_ret = (TimeMng)translator.GetObject(L, top + 1, typeof(TimeMng));
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes seven arguments, the object p0 and six ints p1 through p6, each int pushed with
        /// xlua_pushinteger in parameter order.
        /// </summary>
        public System.DateTime __Gen_Delegate_Imp1145(object p0, int p1, int p2, int p3, int p4, int p5, int p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                LuaAPI.xlua_pushinteger(L, p4);
                LuaAPI.xlua_pushinteger(L, p5);
                LuaAPI.xlua_pushinteger(L, p6);
                
                // The count 7 is p0 plus p1 to p6. With 3 values on entry, the function sits at 5
                // and the arguments at 6 to 12, and the single result replaces them all at 5.
                int __gen_error = LuaAPI.lua_pcall(L, 7, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                System.DateTime __gen_ret;
                // DateTime is a struct, so it is read with translator.Get into an out variable
                // rather than GetObject and a cast.
                translator.Get(L, top + 1, out __gen_ret);
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes the object p0 and three DateTime values, each pushed with translator.Push, and
        /// returns an int.
        /// </summary>
        public int __Gen_Delegate_Imp1146(object p0, System.DateTime p1, System.DateTime p2, System.DateTime p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                translator.Push(L, p2);
                translator.Push(L, p3);
                
                // Four arguments and one result, which lands at top + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                // xlua_tointeger reads the result at top + 1 through the Lua API; the int is held
                // in a local before the trim.
                int __gen_ret = LuaAPI.xlua_tointeger(L, top + 1);
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns the result cast to CountryEnItem.
        /// </summary>
        public CountryEnItem __Gen_Delegate_Imp1147(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                // A null object gives null; any other type makes the cast throw.
                CountryEnItem __gen_ret = (CountryEnItem)translator.GetObject(L, top + 1, typeof(CountryEnItem));
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns the result cast to CountryRecordItem.
        /// </summary>
        public CountryRecordItem __Gen_Delegate_Imp1148(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                // The result is read before the trim, which drops both it and the handler.
                CountryRecordItem __gen_ret = (CountryRecordItem)translator.GetObject(L, top + 1, typeof(CountryRecordItem));
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns the result cast to CountryWelfareItem.
        /// </summary>
        public CountryWelfareItem __Gen_Delegate_Imp1149(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                // The cast gives null for a null object and throws for a mismatched type.
                CountryWelfareItem __gen_ret = (CountryWelfareItem)translator.GetObject(L, top + 1, typeof(CountryWelfareItem));
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes the object p0 and the enum DailyActivityWnd.SubWndType, pushed through
        /// translator.Push, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp1150(object p0, DailyActivityWnd.SubWndType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                    
                // Two arguments and zero results; after success only the handler remains above the
                // entry height.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                LuaAPI.lua_settop(L, top - 1);
            }
        }
        
        /// <summary>
        /// Takes the object p0 and the int p1 and returns the result cast to DailyCheckItemUI.
        /// </summary>
        public DailyCheckItemUI __Gen_Delegate_Imp1151(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // The count 2 covers p0 and the int pushed with xlua_pushinteger; one result is
                // requested.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                DailyCheckItemUI __gen_ret = (DailyCheckItemUI)translator.GetObject(L, top + 1, typeof(DailyCheckItemUI));
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes the object p0 and a DailyEventHelperInfo.State value and returns nothing. The same
        /// enum type is the result of __Gen_Delegate_Imp1155, which reads it back with
        /// translator.Get.
        /// </summary>
        public void __Gen_Delegate_Imp1152(object p0, DailyEventHelperInfo.State p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                    
                // Two arguments and zero results, so the trim below only has the handler to
                // remove.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                LuaAPI.lua_settop(L, top - 1);
            }
        }
        
        /// <summary>
        /// Takes one object and returns the DailyEventHelperInfo.Type enum read through
        /// translator.Get.
        /// </summary>
        public DailyEventHelperInfo.Type __Gen_Delegate_Imp1153(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                DailyEventHelperInfo.Type __gen_ret;
                // Get reads the single result at top + 1 into the out variable.
                translator.Get(L, top + 1, out __gen_ret);
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns the DailyEventHelperInfo.ActionType enum read through
        /// translator.Get.
        /// </summary>
        public DailyEventHelperInfo.ActionType __Gen_Delegate_Imp1154(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                DailyEventHelperInfo.ActionType __gen_ret;
                // The value is read before the trim, so it stays valid in the local.
                translator.Get(L, top + 1, out __gen_ret);
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns the DailyEventHelperInfo.State enum read through
        /// translator.Get.
        /// </summary>
        public DailyEventHelperInfo.State __Gen_Delegate_Imp1155(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                DailyEventHelperInfo.State __gen_ret;
                // The result slot is top + 1, because the function and its one argument were
                // replaced by the result.
                translator.Get(L, top + 1, out __gen_ret);
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns the result cast to ActivitiesRef.
        /// </summary>
        public ActivitiesRef __Gen_Delegate_Imp1156(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                // A null object gives null; an object of another type makes the cast throw.
                ActivitiesRef __gen_ret = (ActivitiesRef)translator.GetObject(L, top + 1, typeof(ActivitiesRef));
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes the object p0 and the int p1 and returns the result cast to
        /// DailyEventHelpSingleUI.
        /// </summary>
        public DailyEventHelpSingleUI __Gen_Delegate_Imp1157(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // Two arguments and one result, read at top + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                DailyEventHelpSingleUI __gen_ret = (DailyEventHelpSingleUI)translator.GetObject(L, top + 1, typeof(DailyEventHelpSingleUI));
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes three arguments (object, TaskType enum through Push, and int through
        /// xlua_pushinteger) and returns an int.
        /// </summary>
        public int __Gen_Delegate_Imp1158(object p0, TaskType p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                // The count 3 matches the three pushes; one result is requested.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                // xlua_tointeger reads the result at top + 1 before the stack is trimmed.
                int __gen_ret = LuaAPI.xlua_tointeger(L, top + 1);
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two objects and returns the result cast to DGMatchPlayerUI.
        /// </summary>
        public DGMatchPlayerUI __Gen_Delegate_Imp1159(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                // A null object gives null; a mismatched type makes the cast throw.
                DGMatchPlayerUI __gen_ret = (DGMatchPlayerUI)translator.GetObject(L, top + 1, typeof(DGMatchPlayerUI));
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns a MessageST.MessDel delegate. A delegate type is read with
        /// translator.GetDelegate rather than GetObject and a cast.
        /// </summary>
        public MessageST.MessDel __Gen_Delegate_Imp1160(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                // GetDelegate reads index top + 1 and produces the delegate before the trim below
                // takes the Lua value off the stack.
                MessageST.MessDel __gen_ret = translator.GetDelegate<MessageST.MessDel>(L, top + 1);
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes three objects and returns the result cast to DungeonSingle.
        /// </summary>
        public DungeonSingle __Gen_Delegate_Imp1161(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                // The cast gives null for a null object and throws InvalidCastException for any
                // other type.
                DungeonSingle __gen_ret = (DungeonSingle)translator.GetObject(L, top + 1, typeof(DungeonSingle));
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns the result cast to EntourageFetterItem.
        /// </summary>
        public EntourageFetterItem __Gen_Delegate_Imp1162(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                EntourageFetterItem __gen_ret = (EntourageFetterItem)translator.GetObject(L, top + 1, typeof(EntourageFetterItem));
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns the result cast to EntourageMngData.
        /// </summary>
        public EntourageMngData __Gen_Delegate_Imp1163(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                EntourageMngData __gen_ret = (EntourageMngData)translator.GetObject(L, top + 1, typeof(EntourageMngData));
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns the result cast to EntourageRef.
        /// </summary>
        public EntourageRef __Gen_Delegate_Imp1164(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                EntourageRef __gen_ret = (EntourageRef)translator.GetObject(L, top + 1, typeof(EntourageRef));
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns the result cast to List&lt;SkillMainConfigRef&gt;,
        /// following the same steps as the List&lt;ChatInfo&gt; method.
        /// </summary>
        public System.Collections.Generic.List<SkillMainConfigRef> __Gen_Delegate_Imp1165(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var top = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, top);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(top - 1);
                
                
                
                // A null object gives null; an object that is not this list type makes the cast
                // throw.
                System.Collections.Generic.List<SkillMainConfigRef> __gen_ret = (System.Collections.Generic.List<SkillMainConfigRef>)translator.GetObject(L, top + 1, typeof(System.Collections.Generic.List<SkillMainConfigRef>));
                // Setting the top back to top - 1 removes the result and the handler, so the stack
                // ends at the height this method found on entry.
                LuaAPI.lua_settop(L, top - 1);
                
                
                
                return __gen_ret;
            }
        }
        
        
    }
}
