/*
 * Lets C# code call a Lua function held by this bridge as if it were a typed C# method, with one
 * method for each combination of parameter and return types. Each method takes the environment
 * lock and pushes the error handler. It then pushes the referenced function and the arguments in
 * order, and runs them with a protected call. A failed call is handed to the environment's
 * exception helper. After a successful call, the single result, if there is one, is read from the
 * slot just above the handler and converted to the C# return type, and the stack is then set back
 * to the height it had before the handler was pushed.
 */
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Passes two objects, a float and two ints to the Lua function and keeps no result. Worked
        /// stack: if the stack already held 3 values, the handler lands at 4 (errFunc), the
        /// function at 5 and the five arguments at 6 to 10. lua_pcall(L, 5, 0, errFunc) consumes
        /// slots 5 to 10, which leaves the top at 4, and settop(3) then drops the handler.
        /// </summary>
        public void __Gen_Delegate_Imp119(object p0, object p1, float p2, int p3, int p4)
        {
            // The lock covers the whole push, call, read and pop sequence because every method
            // here works on the single Lua stack of luaEnv. If two threads interleaved, their
            // arguments and results would mix on that stack.
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                // load_error_func pushes the error handler and returns its stack index. Every
                // later offset is built on this value: pcall gets it as the message handler,
                // results are read at errFunc + 1, and errFunc - 1 is the stack height from before
                // the handler was pushed.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // Pushes the function stored under luaReference. It must sit directly below the
                // arguments, which is why it is pushed after the handler and before any argument.
                LuaDLL.Lua.lua_getref(L, luaReference);
            // PushAny picks the Lua form of each argument from its runtime value, because the
            // parameter type is only object.
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            // The float goes in as a Lua number, while the two ints after it are pushed with
            // xlua_pushinteger.
            LuaDLL.Lua.lua_pushnumber(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            LuaDLL.Lua.xlua_pushinteger(L, p4);
                // The 5 must match the number of arguments pushed above. With a wrong count, Lua
                // would take the wrong slot as the function to call.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                // Any nonzero status counts as failure, whatever kind of error Lua reports.
                if (__gen_error != 0)
                {
                    // errFunc - 1 tells the exception helper the stack height from before this
                    // call began.
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // Drops the handler and everything above it, which returns the stack to its height
                // on entry.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with two objects and asks for exactly one result. Lua pads a
        /// missing result with nil, so a function that returns nothing still leaves a value at
        /// errFunc + 1.
        /// </summary>
        public bool __Gen_Delegate_Imp120(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // Lua truthiness applies here: nil and false give false, and every other value, 0
                // included, gives true.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                // The result must be read before settop, because settop pops the slot it sits in.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes an object, an ObjectType and a ulong, and returns the single Lua result as an
        /// InteractiveObject.
        /// </summary>
        public InteractiveObject __Gen_Delegate_Imp121(object p0, ObjectType p1, ulong p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // Push with an enum-typed argument uses the translator's overload for that type
            // instead of PushAny.
            translator.Push(L, p1);
            // The ulong is pushed with lua_pushuint64, not with lua_pushnumber or
            // xlua_pushinteger.
            LuaDLL.Lua.lua_pushuint64(L, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // GetObject converts the value at errFunc + 1 for the requested type. If the
                // object it returns is of some other type, this cast throws InvalidCastException
                // before settop runs.
                InteractiveObject __gen_ret = (InteractiveObject)translator.GetObject(L, errFunc + 1, typeof(InteractiveObject));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns one result as a MainPlayer. It follows the same push,
        /// protected call, convert and pop order as the methods around it.
        /// </summary>
        public MainPlayer __Gen_Delegate_Imp122(object p0)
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
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The conversion and cast happen while the result still sits at errFunc + 1,
                // before the pop.
                MainPlayer __gen_ret = (MainPlayer)translator.GetObject(L, errFunc + 1, typeof(MainPlayer));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns the Lua result as a List&lt;string&gt;.
        /// </summary>
        public System.Collections.Generic.List<string> __Gen_Delegate_Imp123(object p0)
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
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // How a Lua value becomes a List<string> is decided inside GetObject, not here.
                // This line only casts what GetObject returns.
                System.Collections.Generic.List<string> __gen_ret = (System.Collections.Generic.List<string>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<string>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects and an int and asks for no result. Worked stack from an empty stack:
        /// errFunc is 1, the function is at 2 and the arguments are at 3 to 5. After pcall the top
        /// is 1, and settop(0) empties the stack again.
        /// </summary>
        public void __Gen_Delegate_Imp124(object p0, object p1, int p2)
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
                // nresults is 0, so pcall discards whatever the Lua function returns.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Arguments go in declaration order, so the Lua function receives the int third and the
        /// last object fourth.
        /// </summary>
        public void __Gen_Delegate_Imp125(object p0, object p1, int p2, object p3)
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
            translator.PushAny(L, p3);
                // The count of 4 matches the four pushes above: three through PushAny and one
                // through xlua_pushinteger.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes one object and returns the Lua result as a System.Collections.IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp126(object p0)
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
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The cast to the IEnumerator interface succeeds for any returned object that
                // implements it.
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects and returns the single Lua result as a string.
        /// </summary>
        public string __Gen_Delegate_Imp127(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The string is copied out with lua_tostring before settop removes the value it
                // was read from.
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and an EquipSlot and keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp128(object p0, EquipSlot p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // The EquipSlot goes through the typed Push overload instead of PushAny.
            translator.Push(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes an object followed by two enum values, each pushed with its own typed Push, and
        /// keeps no result.
        /// </summary>
        public void __Gen_Delegate_Imp129(object p0, TaskDataType p1, TaskType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            translator.Push(L, p2);
                // Three arguments were pushed, so pcall is told 3 and asked for no results.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes the same arguments as __Gen_Delegate_Imp121, but nresults is 0, so any value the
        /// Lua function returns is dropped instead of converted.
        /// </summary>
        public void __Gen_Delegate_Imp130(object p0, ObjectType p1, ulong p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            LuaDLL.Lua.lua_pushuint64(L, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes an object, a ulong and an int, each pushed with its own call. Changing the push
        /// order here would change which Lua parameter receives which value.
        /// </summary>
        public void __Gen_Delegate_Imp131(object p0, ulong p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushuint64(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes an object, a float and another object, and returns the Lua result as an
        /// IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp132(object p0, float p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // The float sits between the two objects, so it arrives as the Lua function's second
            // parameter.
            LuaDLL.Lua.lua_pushnumber(L, p1);
            translator.PushAny(L, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns the Lua result as a float.
        /// </summary>
        public float __Gen_Delegate_Imp133(object p0)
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
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // lua_tonumber gives 0 for a value that is neither a number nor a numeric string.
                // The cast to float then narrows the double: for example, 0.1 comes back as the
                // nearest float, 0.100000001.
                float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes three objects through PushAny and returns the Lua result as an IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp134(object p0, object p1, object p2)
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
                // 3 arguments and 1 result, so the returned value lands at errFunc + 1 where the
                // next read expects it.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects and returns the Lua result as a Dictionary&lt;string,
        /// VersionAsset&gt;.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, VersionAsset> __Gen_Delegate_Imp135(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The Lua value is handed to GetObject for conversion to that dictionary type, and
                // the cast only checks what comes back.
                System.Collections.Generic.Dictionary<string, VersionAsset> __gen_ret = (System.Collections.Generic.Dictionary<string, VersionAsset>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, VersionAsset>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects and returns the Lua result as a List&lt;VersionAsset&gt;.
        /// </summary>
        public System.Collections.Generic.List<VersionAsset> __Gen_Delegate_Imp136(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The result is converted and cast before settop drops it.
                System.Collections.Generic.List<VersionAsset> __gen_ret = (System.Collections.Generic.List<VersionAsset>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<VersionAsset>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns the Lua result as a Dictionary&lt;string, VersionAsset&gt;.
        /// This is the one-argument counterpart of __Gen_Delegate_Imp135.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, VersionAsset> __Gen_Delegate_Imp137(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
                // One argument and one result, so the function slot just above the handler ends up
                // holding the result.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                System.Collections.Generic.Dictionary<string, VersionAsset> __gen_ret = (System.Collections.Generic.Dictionary<string, VersionAsset>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, VersionAsset>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and an UpdateAssetStage.EventType, and returns the Lua result as an
        /// IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp138(object p0, UpdateAssetStage.EventType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            // The nested enum type still uses the typed Push overload, the same as the top-level
            // enums elsewhere in this class.
            translator.Push(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects and a bool, and returns the Lua result as a string.
        /// </summary>
        public string __Gen_Delegate_Imp139(object p0, object p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            // The bool is pushed as a Lua boolean, so the Lua function sees true or false rather
            // than a number.
            LuaDLL.Lua.lua_pushboolean(L, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes three objects and returns the Lua result as a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp140(object p0, object p1, object p2)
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
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // As elsewhere, nil and false map to false, and any other returned value maps to
                // true.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes the same arguments as __Gen_Delegate_Imp139 but keeps no result, so only the
        /// handler is left to pop after success.
        /// </summary>
        public void __Gen_Delegate_Imp141(object p0, object p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaDLL.Lua.lua_pushboolean(L, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes one AlertAreaType and returns the Lua result as a UnityEngine.Texture.
        /// </summary>
        public UnityEngine.Texture __Gen_Delegate_Imp142(AlertAreaType p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            // The only argument is an enum, so it goes through the typed Push overload and PushAny
            // is not used.
            translator.Push(L, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                UnityEngine.Texture __gen_ret = (UnityEngine.Texture)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Texture));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes no arguments and returns the Lua result as a UIAtlas.
        /// </summary>
        public UIAtlas __Gen_Delegate_Imp143()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                // With 0 arguments, pcall calls the function sitting right above the handler, and
                // its one result replaces it at errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                UIAtlas __gen_ret = (UIAtlas)translator.GetObject(L, errFunc + 1, typeof(UIAtlas));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two Vector3 values and a float, and returns the Lua result as a Vector3 array.
        /// </summary>
        public UnityEngine.Vector3[] __Gen_Delegate_Imp144(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            // The Vector3 arguments use PushUnityEngineVector3, the translator's push for that
            // struct, rather than the object-typed PushAny.
            translator.PushUnityEngineVector3(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            LuaDLL.Lua.lua_pushnumber(L, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // How a Lua value becomes a Vector3[] is decided inside GetObject, and the result
                // must still be read before settop.
                UnityEngine.Vector3[] __gen_ret = (UnityEngine.Vector3[])translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Vector3[]));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns the Lua result as a Vector3 array.
        /// </summary>
        public UnityEngine.Vector3[] __Gen_Delegate_Imp145(object p0)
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
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                UnityEngine.Vector3[] __gen_ret = (UnityEngine.Vector3[])translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Vector3[]));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two Vector3 values and returns the Lua result as a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp146(UnityEngine.Vector3 p0, UnityEngine.Vector3 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushUnityEngineVector3(L, p0);
            translator.PushUnityEngineVector3(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // Lua truthiness decides the result: nil and false give false, and anything else
                // gives true.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and a ulong, and returns the Lua result as a PlayerBase. The methods
        /// from here to the end of the class share this argument pattern and differ only in the
        /// return type.
        /// </summary>
        public PlayerBase __Gen_Delegate_Imp147(object p0, ulong p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushuint64(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // A returned object that is not a PlayerBase makes this cast throw
                // InvalidCastException.
                PlayerBase __gen_ret = (PlayerBase)translator.GetObject(L, errFunc + 1, typeof(PlayerBase));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and a ulong, and returns the Lua result as an OtherPlayer.
        /// </summary>
        public OtherPlayer __Gen_Delegate_Imp148(object p0, ulong p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushuint64(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The value at errFunc + 1 is converted for OtherPlayer before settop removes it.
                OtherPlayer __gen_ret = (OtherPlayer)translator.GetObject(L, errFunc + 1, typeof(OtherPlayer));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and a ulong, and returns the Lua result as an OtherEntourage.
        /// </summary>
        public OtherEntourage __Gen_Delegate_Imp149(object p0, ulong p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushuint64(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The cast to OtherEntourage checks whatever object GetObject returns.
                OtherEntourage __gen_ret = (OtherEntourage)translator.GetObject(L, errFunc + 1, typeof(OtherEntourage));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and a ulong, and returns the Lua result as an NPC.
        /// </summary>
        public NPC __Gen_Delegate_Imp150(object p0, ulong p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushuint64(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The result is read at errFunc + 1, which is where the single requested result
                // sits after pcall.
                NPC __gen_ret = (NPC)translator.GetObject(L, errFunc + 1, typeof(NPC));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and a ulong, and returns the Lua result as a Monster.
        /// </summary>
        public Monster __Gen_Delegate_Imp151(object p0, ulong p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushuint64(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The conversion and cast happen before the pop, while the result is still on the
                // stack.
                Monster __gen_ret = (Monster)translator.GetObject(L, errFunc + 1, typeof(Monster));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and a ulong, and returns the Lua result as an EntourageBase.
        /// </summary>
        public EntourageBase __Gen_Delegate_Imp152(object p0, ulong p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushuint64(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The cast to EntourageBase checks whatever object GetObject returns.
                EntourageBase __gen_ret = (EntourageBase)translator.GetObject(L, errFunc + 1, typeof(EntourageBase));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and a ulong, and returns the Lua result as a DropItem.
        /// </summary>
        public DropItem __Gen_Delegate_Imp153(object p0, ulong p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushuint64(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The value at errFunc + 1 is converted for DropItem before settop removes it.
                DropItem __gen_ret = (DropItem)translator.GetObject(L, errFunc + 1, typeof(DropItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and a ulong, and returns the Lua result as a Trap.
        /// </summary>
        public Trap __Gen_Delegate_Imp154(object p0, ulong p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushuint64(L, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The result is converted and cast before settop sets the stack back to its height
                // on entry.
                Trap __gen_ret = (Trap)translator.GetObject(L, errFunc + 1, typeof(Trap));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
