/*
 * Routes C# delegate calls into a Lua function that is held by reference. Every method here locks
 * the shared Lua environment and pushes an error handler, then the referenced function, then its
 * arguments. It runs the function with a protected call, converts the first result, if one is
 * requested, back to the declared C# type, and trims the stack back to where it started. The
 * methods differ only in their parameter lists, in how each argument is pushed, and in how the
 * single result is read. All of them rely on the luaEnv, errorFuncRef and luaReference members of
 * this partial class. A failure inside Lua surfaces as a C# exception raised through luaEnv.
 */
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with an object and a TaskStateType and returns its
        /// first result as a string. That result is read with lua_tostring rather than the
        /// translator, so a numeric result comes back in Lua's string form of that number.
        /// </summary>
        public string __Gen_Delegate_Imp1273(object p0, TaskStateType p1)
        {
            // The lock serializes use of the one raw Lua state that every method in this file
            // reaches through luaEnv. Two threads pushing onto the same stack at once would
            // interleave their arguments and results.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // Pushes the error handler and keeps its stack index, and every later index is
                // taken relative to it. For example, with 3 values already on the stack, errFunc
                // is 4, the function lands at 5, and p0 and p1 land at 6 and 7.
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                // The function has to be pushed before its arguments, because lua_pcall takes the
                // function from the slot just below the nargs topmost values.
                LuaAPI.lua_getref(L, luaReference);
                		// PushAny chooses the Lua form from the runtime type of p0, while the enum
                		// p1 goes through the typed Push overload.
                		translator.PushAny(L, p0);
		translator.Push(L, p1);
        
                
                // Asks for two arguments and one result, and errFunc names the slot Lua runs on
                // failure. In the example, slots 5 to 7 (the function and both arguments) are
                // replaced by a single result at slot 5.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                // A nonzero status is turned into a C# exception, and errFunc - 1, the stack
                // height before this call, is handed along. The reading and trimming below are
                // then skipped, but the lock statement still releases the lock as the exception
                // leaves.
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result sits directly above the handler at errFunc + 1, which is slot 5 in
                // the example.
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                // Setting the top to errFunc - 1 removes both the handler and the result,
                // restoring the caller's height (3 in the example). Without it, every call would
                // leave two extra values on the stack.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// Passes an object and a SortStateType and requests no results, so nothing is read back.
        /// The settop below is still needed to pop the error handler.
        /// </summary>
        public void __Gen_Delegate_Imp1274(object p0, SortStateType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
		translator.Push(L, p1);
        
                
                // With 0 results requested, the stack after a successful call holds only what was
                // there before plus the handler at errFunc.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
            
        }
        
        /// <summary>
        /// Takes one object argument and returns a SortStateType.
        /// </summary>
        public SortStateType __Gen_Delegate_Imp1275(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // An enum result is converted with translator.Get into an out variable, unlike the
                // GetObject-and-cast reads used for the other typed results in this file.
                SortStateType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two object arguments and returns a MountItemSingle. The type is passed to
        /// GetObject as a hint for the conversion.
        /// </summary>
        public MountItemSingle __Gen_Delegate_Imp1276(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
		translator.PushAny(L, p1);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The explicit cast throws if the converted value does not fit MountItemSingle,
                // and the same holds for every cast result read below.
                MountItemSingle __gen_ret = (MountItemSingle)translator.GetObject(L, errFunc + 1, typeof(MountItemSingle));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Has the same shape as the previous method but converts its result to PetItemSingle. Both
        /// arguments are pushed in order, so Lua receives p0 first and p1 second.
        /// </summary>
        public PetItemSingle __Gen_Delegate_Imp1277(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
		translator.PushAny(L, p1);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PetItemSingle __gen_ret = (PetItemSingle)translator.GetObject(L, errFunc + 1, typeof(PetItemSingle));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object argument and returns a PetMngData. With errFunc at 4, the function is
        /// at 5 and p0 at 6, and after the call the result takes slot 5.
        /// </summary>
        public PetMngData __Gen_Delegate_Imp1278(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PetMngData __gen_ret = (PetMngData)translator.GetObject(L, errFunc + 1, typeof(PetMngData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object argument and returns the first Lua result converted to PetRef.
        /// </summary>
        public PetRef __Gen_Delegate_Imp1279(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PetRef __gen_ret = (PetRef)translator.GetObject(L, errFunc + 1, typeof(PetRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns a generic List of other_pet_list, so the translator is
        /// asked to produce the constructed list type itself.
        /// </summary>
        public System.Collections.Generic.List<st.net.NetBase.other_pet_list> __Gen_Delegate_Imp1280(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Passing the full closed generic type lets the translator target this exact list
                // type; the cast then throws if the value converted from the Lua result is not of
                // this list type.
                System.Collections.Generic.List<st.net.NetBase.other_pet_list> __gen_ret = (System.Collections.Generic.List<st.net.NetBase.other_pet_list>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<st.net.NetBase.other_pet_list>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns a List of pet_property_list. The pattern matches the
        /// previous method, with only the element type changed.
        /// </summary>
        public System.Collections.Generic.List<st.net.NetBase.pet_property_list> __Gen_Delegate_Imp1281(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<st.net.NetBase.pet_property_list> __gen_ret = (System.Collections.Generic.List<st.net.NetBase.pet_property_list>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<st.net.NetBase.pet_property_list>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns a List of pet_skill_books, read and cast in the same way as
        /// the two list-returning methods above.
        /// </summary>
        public System.Collections.Generic.List<st.net.NetBase.pet_skill_books> __Gen_Delegate_Imp1282(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<st.net.NetBase.pet_skill_books> __gen_ret = (System.Collections.Generic.List<st.net.NetBase.pet_skill_books>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<st.net.NetBase.pet_skill_books>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two objects and an int and returns a PetItemUI.
        /// </summary>
        public PetItemUI __Gen_Delegate_Imp1283(object p0, object p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
		translator.PushAny(L, p1);
		// The int goes through xlua_pushinteger, so Lua sees an integer value instead of a boxed
		// C# object.
		LuaAPI.xlua_pushinteger(L, p2);
        
                
                // Three arguments this time. With errFunc at 4 they occupy slots 6 to 8 above the
                // function at 5, and the single result still ends up at 5.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PetItemUI __gen_ret = (PetItemUI)translator.GetObject(L, errFunc + 1, typeof(PetItemUI));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object argument and returns a PostWeekRewardRef.
        /// </summary>
        public PostWeekRewardRef __Gen_Delegate_Imp1284(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PostWeekRewardRef __gen_ret = (PostWeekRewardRef)translator.GetObject(L, errFunc + 1, typeof(PostWeekRewardRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object and returns a List of PowePotUIInfo, requesting the constructed list
        /// type from the translator.
        /// </summary>
        public System.Collections.Generic.List<PowePotUIInfo> __Gen_Delegate_Imp1285(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<PowePotUIInfo> __gen_ret = (System.Collections.Generic.List<PowePotUIInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<PowePotUIInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object argument and returns a PowerFurnRef.
        /// </summary>
        public PowerFurnRef __Gen_Delegate_Imp1286(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PowerFurnRef __gen_ret = (PowerFurnRef)translator.GetObject(L, errFunc + 1, typeof(PowerFurnRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object argument and returns a PowerFurnLevelStepRef. The method that follows
        /// returns the same type but adds an int argument.
        /// </summary>
        public PowerFurnLevelStepRef __Gen_Delegate_Imp1287(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PowerFurnLevelStepRef __gen_ret = (PowerFurnLevelStepRef)translator.GetObject(L, errFunc + 1, typeof(PowerFurnLevelStepRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes an object followed by an int, with the int sent as a Lua integer. The result is
        /// converted to PowerFurnLevelStepRef.
        /// </summary>
        public PowerFurnLevelStepRef __Gen_Delegate_Imp1288(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
		LuaAPI.xlua_pushinteger(L, p1);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PowerFurnLevelStepRef __gen_ret = (PowerFurnLevelStepRef)translator.GetObject(L, errFunc + 1, typeof(PowerFurnLevelStepRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object argument and returns a PrivateBossItem.
        /// </summary>
        public PrivateBossItem __Gen_Delegate_Imp1289(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PrivateBossItem __gen_ret = (PrivateBossItem)translator.GetObject(L, errFunc + 1, typeof(PrivateBossItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object argument and returns a CosmeticItem.
        /// </summary>
        public CosmeticItem __Gen_Delegate_Imp1290(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                CosmeticItem __gen_ret = (CosmeticItem)translator.GetObject(L, errFunc + 1, typeof(CosmeticItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// Forwards six arguments and requests no results: two objects, an int, an object and two
        /// floats.
        /// </summary>
        public void __Gen_Delegate_Imp1291(object p0, object p1, int p2, object p3, float p4, float p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
		translator.PushAny(L, p1);
		LuaAPI.xlua_pushinteger(L, p2);
		translator.PushAny(L, p3);
		// The floats are pushed with lua_pushnumber and so arrive as Lua numbers, while the int
		// before them went in as a Lua integer.
		LuaAPI.lua_pushnumber(L, p4);
		LuaAPI.lua_pushnumber(L, p5);
        
                
                // Six arguments and zero results. For example, with an empty stack, errFunc is 1,
                // the function is at 2 and the arguments are at 3 to 8, and after the call only
                // the handler remains at 1.
                int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                // Trimming to errFunc - 1 gives 0 in that example, which removes the handler.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
            
        }
        
        /// <summary>
        /// Takes one object argument and returns a SubWnd.
        /// </summary>
        public SubWnd __Gen_Delegate_Imp1292(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SubWnd __gen_ret = (SubWnd)translator.GetObject(L, errFunc + 1, typeof(SubWnd));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two object arguments and returns a TitleSingle.
        /// </summary>
        public TitleSingle __Gen_Delegate_Imp1293(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
		translator.PushAny(L, p1);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                TitleSingle __gen_ret = (TitleSingle)translator.GetObject(L, errFunc + 1, typeof(TitleSingle));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes an object, an int and an object, in that positional order, and returns a
        /// RankingSingle. Lua receives the arguments in exactly this order, so the parameter order
        /// here must match the Lua function's.
        /// </summary>
        public RankingSingle __Gen_Delegate_Imp1294(object p0, int p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
		LuaAPI.xlua_pushinteger(L, p1);
		translator.PushAny(L, p2);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                RankingSingle __gen_ret = (RankingSingle)translator.GetObject(L, errFunc + 1, typeof(RankingSingle));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes four arguments (object, object, int, object) and also returns a RankingSingle. Its
        /// result is read the same way as in the three-argument form above, from slot errFunc + 1.
        /// </summary>
        public RankingSingle __Gen_Delegate_Imp1295(object p0, object p1, int p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
		translator.PushAny(L, p1);
		LuaAPI.xlua_pushinteger(L, p2);
		translator.PushAny(L, p3);
        
                
                // With errFunc at 4, the function is at 5 and the four arguments are at 6 to 9,
                // and all five are replaced by the result at 5.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                RankingSingle __gen_ret = (RankingSingle)translator.GetObject(L, errFunc + 1, typeof(RankingSingle));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two enum arguments and no object, so both go through the typed Push overload. No
        /// result is requested.
        /// </summary>
        public void __Gen_Delegate_Imp1296(RankingButtonType p0, RankingDataType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		// The typed Push overload is used for both enums, RankingButtonType and
                		// then RankingDataType.
                		translator.Push(L, p0);
		translator.Push(L, p1);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
            
        }
        
        /// <summary>
        /// Takes an object followed by the same two enums as the previous method, with no result
        /// requested.
        /// </summary>
        public void __Gen_Delegate_Imp1297(object p0, RankingButtonType p1, RankingDataType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
		translator.Push(L, p1);
		translator.Push(L, p2);
        
                
                // Three arguments and zero results, so a successful call leaves just the handler
                // above the caller's values.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                
                LuaAPI.lua_settop(L, errFunc - 1);
            }
            
        }
        
        /// <summary>
        /// Takes three object arguments and returns a ChargeGiftItemUI.
        /// </summary>
        public ChargeGiftItemUI __Gen_Delegate_Imp1298(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
		translator.PushAny(L, p1);
		translator.PushAny(L, p2);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ChargeGiftItemUI __gen_ret = (ChargeGiftItemUI)translator.GetObject(L, errFunc + 1, typeof(ChargeGiftItemUI));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes three object arguments and returns a ChargeGetRewardItem.
        /// </summary>
        public ChargeGetRewardItem __Gen_Delegate_Imp1299(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
		translator.PushAny(L, p1);
		translator.PushAny(L, p2);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ChargeGetRewardItem __gen_ret = (ChargeGetRewardItem)translator.GetObject(L, errFunc + 1, typeof(ChargeGetRewardItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes four object arguments and returns a ChargeRepeatItemUI.
        /// </summary>
        public ChargeRepeatItemUI __Gen_Delegate_Imp1300(object p0, object p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
		translator.PushAny(L, p1);
		translator.PushAny(L, p2);
		translator.PushAny(L, p3);
        
                
                // Four arguments and one result. The result replaces the function slot at errFunc
                // + 1, so its index does not depend on the argument count.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ChargeRepeatItemUI __gen_ret = (ChargeRepeatItemUI)translator.GetObject(L, errFunc + 1, typeof(ChargeRepeatItemUI));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes three object arguments and returns a ChargeSingleItemUI.
        /// </summary>
        public ChargeSingleItemUI __Gen_Delegate_Imp1301(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
		translator.PushAny(L, p1);
		translator.PushAny(L, p2);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ChargeSingleItemUI __gen_ret = (ChargeSingleItemUI)translator.GetObject(L, errFunc + 1, typeof(ChargeSingleItemUI));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes three object arguments and returns a DayItemUI.
        /// </summary>
        public DayItemUI __Gen_Delegate_Imp1302(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
		translator.PushAny(L, p1);
		translator.PushAny(L, p2);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                DayItemUI __gen_ret = (DayItemUI)translator.GetObject(L, errFunc + 1, typeof(DayItemUI));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes three object arguments and returns a SingleRecharge.
        /// </summary>
        public SingleRecharge __Gen_Delegate_Imp1303(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
		translator.PushAny(L, p1);
		translator.PushAny(L, p2);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SingleRecharge __gen_ret = (SingleRecharge)translator.GetObject(L, errFunc + 1, typeof(SingleRecharge));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes four object arguments and returns a SingleVip.
        /// </summary>
        public SingleVip __Gen_Delegate_Imp1304(object p0, object p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
		translator.PushAny(L, p1);
		translator.PushAny(L, p2);
		translator.PushAny(L, p3);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SingleVip __gen_ret = (SingleVip)translator.GetObject(L, errFunc + 1, typeof(SingleVip));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes three object arguments and returns a VipDesSingle.
        /// </summary>
        public VipDesSingle __Gen_Delegate_Imp1305(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
		translator.PushAny(L, p1);
		translator.PushAny(L, p2);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                VipDesSingle __gen_ret = (VipDesSingle)translator.GetObject(L, errFunc + 1, typeof(VipDesSingle));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes one object argument and returns an NSwordPropItem.
        /// </summary>
        public NSwordPropItem __Gen_Delegate_Imp1306(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                NSwordPropItem __gen_ret = (NSwordPropItem)translator.GetObject(L, errFunc + 1, typeof(NSwordPropItem));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes an object, an int and an object, in that order, and returns a RelicSingle, so the
        /// integer is the second argument Lua sees.
        /// </summary>
        public RelicSingle __Gen_Delegate_Imp1307(object p0, int p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
		LuaAPI.xlua_pushinteger(L, p1);
		translator.PushAny(L, p2);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                RelicSingle __gen_ret = (RelicSingle)translator.GetObject(L, errFunc + 1, typeof(RelicSingle));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Pushes two objects and then an int, and returns a RelicUpPropItem.
        /// </summary>
        public RelicUpPropItem __Gen_Delegate_Imp1308(object p0, object p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                		translator.PushAny(L, p0);
		translator.PushAny(L, p1);
		LuaAPI.xlua_pushinteger(L, p2);
        
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                RelicUpPropItem __gen_ret = (RelicUpPropItem)translator.GetObject(L, errFunc + 1, typeof(RelicUpPropItem));
                // As in every method here, trimming to errFunc - 1 runs only after a successful
                // call and conversion, and it clears both the handler and the result.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
