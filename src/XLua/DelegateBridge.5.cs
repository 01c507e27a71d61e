/*
 * Calls one Lua function, held by a registry reference, from C#, with one typed entry point per
 * parameter and return signature. Each method takes the Lua environment's lock and pushes the
 * error handler found through errorFuncRef. It then pushes the function found through
 * luaReference, followed by its arguments in order, and runs lua_pcall with that handler. A
 * nonzero status becomes a C# exception through luaEnv; otherwise the single result, if one is
 * requested, is read from the slot just above the handler. On success each method cuts the stack
 * back to its height before the call, so the shared Lua stack is left as it was found.
 */
using System;
using System.Collections.Generic;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Invokes the referenced Lua function with an arbitrary object and a ChatInfo.Type value,
        /// and returns its one result judged by Lua truthiness.
        /// </summary>
        public bool __Gen_Delegate_Imp665(object p0,ChatInfo.Type p1)
        {
            // The Lua state and its stack are shared by every caller of this environment, so the
            // whole push, call and pop sequence runs under luaEnvLock; two threads interleaving
            // pushes would pass each other's values as arguments.
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                // load_error_func pushes the error handler and returns its absolute stack index.
                // Every later index is relative to it: the function lands at errFunc + 1 and the
                // arguments above it. For example, with 3 values already on the stack, errFunc is
                // 4, the function is at 5, and p0 and p1 are at 6 and 7.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // The callee must sit directly below its arguments for lua_pcall, so it is pushed
                // after the handler and before any argument.
                LuaDLL.Lua.lua_getref(L, luaReference);
                // PushAny picks the Lua representation from the runtime type of p0, so any C#
                // value, null included, can be passed. The enum in the next line uses a typed Push
                // overload instead.
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                // lua_pcall consumes the function and its 2 arguments and leaves 1 result where
                // the function was. Continuing the example, the result ends at index 5, which is
                // errFunc + 1. The handler at errFunc is given the error before the stack unwinds.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                // On failure luaEnv raises the Lua error as a C# exception, and it is given
                // errFunc - 1, the stack height from before this call. The settop below is skipped
                // on that path because the throw leaves the method.
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_toboolean follows Lua's rules: only nil and false yield false, so a Lua 0 or
                // an empty string returns true here.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                // Setting the top to errFunc - 1 drops the result and the handler together. With
                // the example numbers, the top returns to 3. The value was copied into a C# local
                // first because it is gone after this line.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Calls the referenced Lua function with an object, a ChatInfo.Type and a bool, and
        /// expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp666(object p0,ChatInfo.Type p1,bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                // The bool goes through lua_pushboolean as a native Lua boolean, so Lua sees true
                // or false rather than a number.
                LuaDLL.Lua.lua_pushboolean(L, p2);
                
                // With 3 arguments and 0 results, nothing is left above the handler on success,
                // and the settop below only removes the handler.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Same two arguments as the boolean variant above, but lua_pcall asks for no results, so
        /// whatever the Lua function returns is discarded.
        /// </summary>
        public void __Gen_Delegate_Imp667(object p0,ChatInfo.Type p1)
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
        /// Calls the Lua function with one object and converts its single result to
        /// CommonHeroEquipMng.
        /// </summary>
        public CommonHeroEquipMng __Gen_Delegate_Imp668(object p0)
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
                // GetObject converts the Lua value at errFunc + 1 toward the requested type and
                // the result is then cast. The cast raises InvalidCastException if the returned
                // object is some other non-null type.
                CommonHeroEquipMng __gen_ret = (CommonHeroEquipMng)translator.GetObject(L, errFunc + 1, typeof(CommonHeroEquipMng));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Calls the Lua function with an object and a RewardSystemType and returns its result as a
        /// C# int.
        /// </summary>
        public int __Gen_Delegate_Imp669(object p0,RewardSystemType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // xlua_tointeger reads the result as an integer. It is read before the stack is
                // cut back, since the slot at errFunc + 1 is freed by the next line.
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Same arguments as the int-returning variant above, but with zero results requested, so
        /// only the call's side effects matter.
        /// </summary>
        public void __Gen_Delegate_Imp670(object p0,RewardSystemType p1)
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
        /// Passes an object and a 64-bit unsigned id to Lua and returns the result converted to
        /// PasswordRedBagInfo.
        /// </summary>
        public PasswordRedBagInfo __Gen_Delegate_Imp671(object p0,ulong p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The ulong goes through lua_pushuint64 rather than a plain integer push, which
                // keeps all 64 bits of the value.
                LuaDLL.Lua.lua_pushuint64(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PasswordRedBagInfo __gen_ret = (PasswordRedBagInfo)translator.GetObject(L, errFunc + 1, typeof(PasswordRedBagInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Calls the Lua function with two arbitrary objects, an int and a long, in that stack
        /// order, and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp672(object p0,object p1,int p2,long p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                // The int is pushed with xlua_pushinteger, while the long uses lua_pushint64, so
                // each keeps its full C# width.
                LuaDLL.Lua.lua_pushint64(L, p3);
                
                // Four arguments sit above the function, so the count passed here must match the
                // four pushes above; a mismatch would shift which values Lua receives.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// Calls the Lua function with one object and reads its result back as a RewardSystemType
        /// enum.
        /// </summary>
        public RewardSystemType __Gen_Delegate_Imp673(object p0)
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
                // Enum results are read through the translator's typed Get overload into an out
                // variable, not through GetObject and a cast.
                RewardSystemType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// One object in; the single Lua result is converted to CommonRewardMng before the stack is
        /// restored.
        /// </summary>
        public CommonRewardMng __Gen_Delegate_Imp674(object p0)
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
                CommonRewardMng __gen_ret = (CommonRewardMng)translator.GetObject(L, errFunc + 1, typeof(CommonRewardMng));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Calls the Lua function with an object, a RewardSystemType and an int, and discards any
        /// result.
        /// </summary>
        public void __Gen_Delegate_Imp675(object p0,RewardSystemType p1,int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                // Three pushes above the function match the argument count of 3; zero results
                // means success leaves only the handler to drop.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        /// <summary>
        /// One object in; the result is converted to OnlineRewardInfo through GetObject and a cast.
        /// </summary>
        public OnlineRewardInfo __Gen_Delegate_Imp676(object p0)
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
                OnlineRewardInfo __gen_ret = (OnlineRewardInfo)translator.GetObject(L, errFunc + 1, typeof(OnlineRewardInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Takes no arguments: only the handler and the function are pushed, and the result is
        /// converted to ConfigMng.
        /// </summary>
        public ConfigMng __Gen_Delegate_Imp677()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                
                // With 0 arguments the function is the top of the stack, and its single result
                // replaces it at errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ConfigMng __gen_ret = (ConfigMng)translator.GetObject(L, errFunc + 1, typeof(ConfigMng));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Calls the Lua function with an object and an int and returns the result as ArrowRef.
        /// </summary>
        public ArrowRef __Gen_Delegate_Imp678(object p0,int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // xlua_pushinteger passes the int as a Lua integer directly after the object.
                LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result slot is errFunc + 1 regardless of how many arguments were pushed,
                // because lua_pcall removes them all.
                ArrowRef __gen_ret = (ArrowRef)translator.GetObject(L, errFunc + 1, typeof(ArrowRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object and int in; the single result is converted to AbyssConfigRef.
        /// </summary>
        public AbyssConfigRef __Gen_Delegate_Imp679(object p0,int p1)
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
                AbyssConfigRef __gen_ret = (AbyssConfigRef)translator.GetObject(L, errFunc + 1, typeof(AbyssConfigRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object and int in; the single result is converted to SystemRetrieveRef.
        /// </summary>
        public SystemRetrieveRef __Gen_Delegate_Imp680(object p0,int p1)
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
                SystemRetrieveRef __gen_ret = (SystemRetrieveRef)translator.GetObject(L, errFunc + 1, typeof(SystemRetrieveRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object and int in; the result comes back as PetsPropertyRef.
        /// </summary>
        public PetsPropertyRef __Gen_Delegate_Imp681(object p0,int p1)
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
                PetsPropertyRef __gen_ret = (PetsPropertyRef)translator.GetObject(L, errFunc + 1, typeof(PetsPropertyRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object and int in; the result is converted to the type named PetGorwItemRef exactly as
        /// declared.
        /// </summary>
        public PetGorwItemRef __Gen_Delegate_Imp682(object p0,int p1)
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
                PetGorwItemRef __gen_ret = (PetGorwItemRef)translator.GetObject(L, errFunc + 1, typeof(PetGorwItemRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Calls the Lua function with an object and an ActorPropertyTag enum and returns the
        /// result as AttributeTypeRef.
        /// </summary>
        public AttributeTypeRef __Gen_Delegate_Imp683(object p0,ActorPropertyTag p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The enum is pushed through the translator's typed Push overload, not through
                // PushAny.
                translator.Push(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                AttributeTypeRef __gen_ret = (AttributeTypeRef)translator.GetObject(L, errFunc + 1, typeof(AttributeTypeRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Same arguments as the AttributeTypeRef variant above, but the result is read as a C#
        /// string.
        /// </summary>
        public string __Gen_Delegate_Imp684(object p0,ActorPropertyTag p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_tostring reads the result slot as text; the string is taken before settop
                // removes the Lua value it came from.
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// One object in; the Lua result is converted to a List of AttributeTypeRef.
        /// </summary>
        public List<AttributeTypeRef>  __Gen_Delegate_Imp685(object p0)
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
                // GetObject is asked for the closed generic list type, and the cast uses that same
                // type, so the requested and cast types stay identical.
                List<AttributeTypeRef>  __gen_ret = (List<AttributeTypeRef> )translator.GetObject(L, errFunc + 1, typeof(List<AttributeTypeRef> ));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object and int in; the result is converted to ActivitiesRef.
        /// </summary>
        public ActivitiesRef __Gen_Delegate_Imp686(object p0,int p1)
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
                ActivitiesRef __gen_ret = (ActivitiesRef)translator.GetObject(L, errFunc + 1, typeof(ActivitiesRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object and int in; the result is converted to ActRewardsRef.
        /// </summary>
        public ActRewardsRef __Gen_Delegate_Imp687(object p0,int p1)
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
                ActRewardsRef __gen_ret = (ActRewardsRef)translator.GetObject(L, errFunc + 1, typeof(ActRewardsRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object and int in; the result is converted to AuthorityRef.
        /// </summary>
        public AuthorityRef __Gen_Delegate_Imp688(object p0,int p1)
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
                AuthorityRef __gen_ret = (AuthorityRef)translator.GetObject(L, errFunc + 1, typeof(AuthorityRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object and int in; the result is converted to ArcheologyPointRef.
        /// </summary>
        public ArcheologyPointRef __Gen_Delegate_Imp689(object p0,int p1)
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
                ArcheologyPointRef __gen_ret = (ArcheologyPointRef)translator.GetObject(L, errFunc + 1, typeof(ArcheologyPointRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object and int in; the result is converted to ArcheologyEnemyRef.
        /// </summary>
        public ArcheologyEnemyRef __Gen_Delegate_Imp690(object p0,int p1)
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
                ArcheologyEnemyRef __gen_ret = (ArcheologyEnemyRef)translator.GetObject(L, errFunc + 1, typeof(ArcheologyEnemyRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object and int in; the result is converted to AchievementRef.
        /// </summary>
        public AchievementRef __Gen_Delegate_Imp691(object p0,int p1)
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
                AchievementRef __gen_ret = (AchievementRef)translator.GetObject(L, errFunc + 1, typeof(AchievementRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object and int in; the result is converted to AchieveLevelRef.
        /// </summary>
        public AchieveLevelRef __Gen_Delegate_Imp692(object p0,int p1)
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
                AchieveLevelRef __gen_ret = (AchieveLevelRef)translator.GetObject(L, errFunc + 1, typeof(AchieveLevelRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object and int in; the result is converted to AchieveTypeRef.
        /// </summary>
        public AchieveTypeRef __Gen_Delegate_Imp693(object p0,int p1)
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
                AchieveTypeRef __gen_ret = (AchieveTypeRef)translator.GetObject(L, errFunc + 1, typeof(AchieveTypeRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object and int in; the result is converted to AdventureRef.
        /// </summary>
        public AdventureRef __Gen_Delegate_Imp694(object p0,int p1)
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
                AdventureRef __gen_ret = (AdventureRef)translator.GetObject(L, errFunc + 1, typeof(AdventureRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object and int in; the result is converted to ArenaRewardRef.
        /// </summary>
        public ArenaRewardRef __Gen_Delegate_Imp695(object p0,int p1)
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
                ArenaRewardRef __gen_ret = (ArenaRewardRef)translator.GetObject(L, errFunc + 1, typeof(ArenaRewardRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object and int in; the result is converted to the type named ActivereMinderRef exactly
        /// as declared.
        /// </summary>
        public ActivereMinderRef __Gen_Delegate_Imp696(object p0,int p1)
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
                ActivereMinderRef __gen_ret = (ActivereMinderRef)translator.GetObject(L, errFunc + 1, typeof(ActivereMinderRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object and int in; the result is converted to AdventureStoreRef.
        /// </summary>
        public AdventureStoreRef __Gen_Delegate_Imp697(object p0,int p1)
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
                AdventureStoreRef __gen_ret = (AdventureStoreRef)translator.GetObject(L, errFunc + 1, typeof(AdventureStoreRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object and int in; the result is converted to BattleFieldRef.
        /// </summary>
        public BattleFieldRef __Gen_Delegate_Imp698(object p0,int p1)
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
                BattleFieldRef __gen_ret = (BattleFieldRef)translator.GetObject(L, errFunc + 1, typeof(BattleFieldRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object and int in; the result is converted to BuyGoldRef.
        /// </summary>
        public BuyGoldRef __Gen_Delegate_Imp699(object p0,int p1)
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
                BuyGoldRef __gen_ret = (BuyGoldRef)translator.GetObject(L, errFunc + 1, typeof(BuyGoldRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Object and int in; the result is converted to BossDekaronRef. As in every method here,
        /// the lock is released only after the stack is cut back to errFunc - 1 or the exception
        /// leaves the block.
        /// </summary>
        public BossDekaronRef __Gen_Delegate_Imp700(object p0,int p1)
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
                BossDekaronRef __gen_ret = (BossDekaronRef)translator.GetObject(L, errFunc + 1, typeof(BossDekaronRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
    }
}
