/*
 * Each method lets C# call one Lua function held by this bridge as if it were a typed delegate.
 * Under the environment lock it pushes an error handler, the referenced function and the
 * arguments, then runs a protected call for exactly one result, converts that result to the
 * declared C# return type and restores the stack. In every method the first parameter is passed as
 * an arbitrary object and any further parameters as Lua integers. All of them share luaEnv (its
 * lock, raw state and translator) plus this bridge's luaReference and errorFuncRef, and their
 * steps must run in the written order because every stack index is computed from the handler's
 * position.
 */
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
		/// <summary>
		/// Wraps a Lua function taking an object and an int and returning one value that is read
		/// back as a list; the steps below are the template every other method here repeats.
		/// </summary>
		public System.Collections.Generic.List<FlyPointRef> __Gen_Delegate_Imp735(object p0, int p1)
		{
		    // Holding luaEnvLock for the whole call stops other threads from pushing or popping on
		    // the shared Lua stack between these steps; the lock is released even if the call
		    // throws, because lock exits through a finally.
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				// load_error_func pushes the handler stored under errorFuncRef and yields its
				// stack index, and every later index is derived from it. Example: with 3 values
				// already on the stack, errFunc is 4, the function lands at 5, p0 at 6 and p1 at
				// 7.
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				// The function must sit directly above the handler and below the arguments,
				// because lua_pcall locates it by counting nargs slots down from the top.
				LuaDLL.Lua.lua_getref(L, luaReference);
				// p0 is declared object, so it goes through the translator's general push rather
				// than a typed push like the int below.
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        // nargs 2 matches the two pushed arguments and nresults 1 makes Lua pad a missing
		        // return with nil or drop extras; errFunc names the handler Lua runs on the error
		        // message before pcall returns.
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        // A nonzero status means the Lua function raised an error; errFunc - 1 is the
		        // stack height from before this call, the same level the success path restores.
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				// pcall consumed the function and both arguments, so the single result now
				// occupies the function's old slot, errFunc + 1 (5 in the example above).
				System.Collections.Generic.List<FlyPointRef> __gen_ret = (System.Collections.Generic.List<FlyPointRef>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<FlyPointRef>));
				// Popping to errFunc - 1 removes both the result and the handler, leaving the 3
				// original values; __gen_ret must be read first, so these two lines cannot swap.
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Same call shape as the previous list wrapper, with only the element type given to
		/// GetObject and the cast changed.
		/// </summary>
		public System.Collections.Generic.List<FiliationRef> __Gen_Delegate_Imp736(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				// List is a reference type, so a null from GetObject passes the cast unchanged and
				// reaches the caller as a null list.
				System.Collections.Generic.List<FiliationRef> __gen_ret = (System.Collections.Generic.List<FiliationRef>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<FiliationRef>));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a single FiliationRef rather than a list, from the same object-plus-int
		/// arguments.
		/// </summary>
		public FiliationRef __Gen_Delegate_Imp737(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				// GetObject is told the exact target type; if it hands back an object of some
				// other type, the explicit cast throws InvalidCastException.
				FiliationRef __gen_ret = (FiliationRef)translator.GetObject(L, errFunc + 1, typeof(FiliationRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Takes two ints after the object, so three values follow the function on the stack.
		/// </summary>
		public FiliationLevelStepRef __Gen_Delegate_Imp738(object p0, int p1, int p2)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
				LuaDLL.Lua.xlua_pushinteger(L, p2);
		        
		        // nargs is 3 here and must equal the number of pushes above, or pcall would treat
		        // the wrong slot as the function. Example: handler at 4, function at 5, arguments
		        // at 6, 7 and 8.
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				FiliationLevelStepRef __gen_ret = (FiliationLevelStepRef)translator.GetObject(L, errFunc + 1, typeof(FiliationLevelStepRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// The int parameter is pushed with xlua_pushinteger rather than PushAny, so it is not
		/// boxed on the way to Lua.
		/// </summary>
		public FortressRef __Gen_Delegate_Imp739(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				// The result is read at errFunc + 1 whatever the argument count, because pcall
				// replaces the function and its arguments with exactly nresults values.
				FortressRef __gen_ret = (FortressRef)translator.GetObject(L, errFunc + 1, typeof(FortressRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a GuildDungeonRef from an object and an int.
		/// </summary>
		public GuildDungeonRef __Gen_Delegate_Imp740(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				GuildDungeonRef __gen_ret = (GuildDungeonRef)translator.GetObject(L, errFunc + 1, typeof(GuildDungeonRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a GuildFunctionRef; which Lua function runs depends on this bridge instance's
		/// luaReference, not on the method itself.
		/// </summary>
		public GuildFunctionRef __Gen_Delegate_Imp741(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				GuildFunctionRef __gen_ret = (GuildFunctionRef)translator.GetObject(L, errFunc + 1, typeof(GuildFunctionRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a GuildRankRef from an object and an int.
		/// </summary>
		public GuildRankRef __Gen_Delegate_Imp742(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				// Worked example from an empty stack: errFunc is 1, the function and later the
				// result sit at 2, and settop(0) empties the stack again.
				GuildRankRef __gen_ret = (GuildRankRef)translator.GetObject(L, errFunc + 1, typeof(GuildRankRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a GuildRedBoxRef; the C# lock is re-entrant for its owning thread, so a nested
		/// call into another wrapper on the same thread does not block on luaEnvLock.
		/// </summary>
		public GuildRedBoxRef __Gen_Delegate_Imp743(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				GuildRedBoxRef __gen_ret = (GuildRedBoxRef)translator.GetObject(L, errFunc + 1, typeof(GuildRedBoxRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a GuildLevelRef from an object and an int.
		/// </summary>
		public GuildLevelRef __Gen_Delegate_Imp744(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        // Zero is the only success status; every other code, whatever failure it reports,
		        // takes the throw path.
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				GuildLevelRef __gen_ret = (GuildLevelRef)translator.GetObject(L, errFunc + 1, typeof(GuildLevelRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a GSRewardRef from an object and an int.
		/// </summary>
		public GSRewardRef __Gen_Delegate_Imp745(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				// p1 is pushed after p0, so the Lua function receives the object first and the
				// integer second.
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				GSRewardRef __gen_ret = (GSRewardRef)translator.GetObject(L, errFunc + 1, typeof(GSRewardRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Single-argument variant: only p0 is pushed, nargs is 1, and the result is read as a
		/// dictionary keyed by int.
		/// </summary>
		public System.Collections.Generic.Dictionary<int, GrowthConfigRef> __Gen_Delegate_Imp746(object p0)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
		        
		        // With one argument and the handler at 4, the function is at 5 and p0 at 6; after
		        // the call the result sits at 5.
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				System.Collections.Generic.Dictionary<int, GrowthConfigRef> __gen_ret = (System.Collections.Generic.Dictionary<int, GrowthConfigRef>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, GrowthConfigRef>));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a GrowthConfigRef from an object and an int.
		/// </summary>
		public GrowthConfigRef __Gen_Delegate_Imp747(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				GrowthConfigRef __gen_ret = (GrowthConfigRef)translator.GetObject(L, errFunc + 1, typeof(GrowthConfigRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a GrowthTypeRef from an object and an int.
		/// </summary>
		public GrowthTypeRef __Gen_Delegate_Imp748(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        // Lua adjusts the return to one value: a function returning nothing leaves nil at
		        // errFunc + 1, and GetObject is then asked to convert nil to GrowthTypeRef.
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				GrowthTypeRef __gen_ret = (GrowthTypeRef)translator.GetObject(L, errFunc + 1, typeof(GrowthTypeRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a HerosChallengeRef from an object and an int.
		/// </summary>
		public HerosChallengeRef __Gen_Delegate_Imp749(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				HerosChallengeRef __gen_ret = (HerosChallengeRef)translator.GetObject(L, errFunc + 1, typeof(HerosChallengeRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns HeroDekaron, not a Ref type, with the usual call sequence.
		/// </summary>
		public HeroDekaron __Gen_Delegate_Imp750(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				HeroDekaron __gen_ret = (HeroDekaron)translator.GetObject(L, errFunc + 1, typeof(HeroDekaron));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Three-argument wrapper returning HeroDekaronRef, taking the object and two ints.
		/// </summary>
		public HeroDekaronRef __Gen_Delegate_Imp751(object p0, int p1, int p2)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
				LuaDLL.Lua.xlua_pushinteger(L, p2);
		        
		        // Any extra values the Lua function returns are dropped by pcall, so only its
		        // first result reaches GetObject.
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				HeroDekaronRef __gen_ret = (HeroDekaronRef)translator.GetObject(L, errFunc + 1, typeof(HeroDekaronRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a HeroStarRewardRef from an object and an int.
		/// </summary>
		public HeroStarRewardRef __Gen_Delegate_Imp752(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				HeroStarRewardRef __gen_ret = (HeroStarRewardRef)translator.GetObject(L, errFunc + 1, typeof(HeroStarRewardRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a HeroExpeditionRef from an object and an int.
		/// </summary>
		public HeroExpeditionRef __Gen_Delegate_Imp753(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				// lua_getref pushes whatever is stored under luaReference; if that value cannot be
				// called, pcall reports a call error and the throw path runs.
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				HeroExpeditionRef __gen_ret = (HeroExpeditionRef)translator.GetObject(L, errFunc + 1, typeof(HeroExpeditionRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a HeroMasteryRef from an object and an int.
		/// </summary>
		public HeroMasteryRef __Gen_Delegate_Imp754(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				// errFunc is fetched on every call, not cached, because the handler's index
				// depends on how many values are on the stack at that moment.
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				HeroMasteryRef __gen_ret = (HeroMasteryRef)translator.GetObject(L, errFunc + 1, typeof(HeroMasteryRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a HeroMasteryGrowRef from an object and an int.
		/// </summary>
		public HeroMasteryGrowRef __Gen_Delegate_Imp755(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				HeroMasteryGrowRef __gen_ret = (HeroMasteryGrowRef)translator.GetObject(L, errFunc + 1, typeof(HeroMasteryGrowRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Three-argument wrapper returning HeroMasteryGrowStepRef.
		/// </summary>
		public HeroMasteryGrowStepRef __Gen_Delegate_Imp756(object p0, int p1, int p2)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
				// The second int is pushed last, so Lua receives it as the third argument.
				LuaDLL.Lua.xlua_pushinteger(L, p2);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				HeroMasteryGrowStepRef __gen_ret = (HeroMasteryGrowStepRef)translator.GetObject(L, errFunc + 1, typeof(HeroMasteryGrowStepRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a HeroMasteryLevelRef from an object and an int.
		/// </summary>
		public HeroMasteryLevelRef __Gen_Delegate_Imp757(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				HeroMasteryLevelRef __gen_ret = (HeroMasteryLevelRef)translator.GetObject(L, errFunc + 1, typeof(HeroMasteryLevelRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns an ImproveRef from an object and an int.
		/// </summary>
		public ImproveRef __Gen_Delegate_Imp758(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				ImproveRef __gen_ret = (ImproveRef)translator.GetObject(L, errFunc + 1, typeof(ImproveRef));
				// Example: entered with 10 values, errFunc is 11, the result is at 12, and
				// settop(10) leaves exactly the original 10.
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a KingSquareRef from an object and an int.
		/// </summary>
		public KingSquareRef __Gen_Delegate_Imp759(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				KingSquareRef __gen_ret = (KingSquareRef)translator.GetObject(L, errFunc + 1, typeof(KingSquareRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a LevelRewardRef from an object and an int.
		/// </summary>
		public LevelRewardRef __Gen_Delegate_Imp760(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				LevelRewardRef __gen_ret = (LevelRewardRef)translator.GetObject(L, errFunc + 1, typeof(LevelRewardRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns one BigMapRef for an object and an int.
		/// </summary>
		public BigMapRef __Gen_Delegate_Imp761(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				BigMapRef __gen_ret = (BigMapRef)translator.GetObject(L, errFunc + 1, typeof(BigMapRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// One-argument variant whose result is read as a list of BigMapRef.
		/// </summary>
		public System.Collections.Generic.List<BigMapRef> __Gen_Delegate_Imp762(object p0)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
		        
		        // nargs is 1 because only p0 was pushed after the function.
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				System.Collections.Generic.List<BigMapRef> __gen_ret = (System.Collections.Generic.List<BigMapRef>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<BigMapRef>));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a MonsterRef from an object and an int.
		/// </summary>
		public MonsterRef __Gen_Delegate_Imp763(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				MonsterRef __gen_ret = (MonsterRef)translator.GetObject(L, errFunc + 1, typeof(MonsterRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns one MonsterDistributionRef for an object and an int.
		/// </summary>
		public MonsterDistributionRef __Gen_Delegate_Imp764(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				MonsterDistributionRef __gen_ret = (MonsterDistributionRef)translator.GetObject(L, errFunc + 1, typeof(MonsterDistributionRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a list of MonsterDistributionRef for an object and an int, using the same
		/// two-argument call as the single-value wrapper above.
		/// </summary>
		public System.Collections.Generic.List<MonsterDistributionRef> __Gen_Delegate_Imp765(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				System.Collections.Generic.List<MonsterDistributionRef> __gen_ret = (System.Collections.Generic.List<MonsterDistributionRef>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<MonsterDistributionRef>));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a MailRef from an object and an int.
		/// </summary>
		public MailRef __Gen_Delegate_Imp766(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				MailRef __gen_ret = (MailRef)translator.GetObject(L, errFunc + 1, typeof(MailRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a MountRef from an object and an int.
		/// </summary>
		public MountRef __Gen_Delegate_Imp767(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				MountRef __gen_ret = (MountRef)translator.GetObject(L, errFunc + 1, typeof(MountRef));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
		
		/// <summary>
		/// Returns a MountequipRef from an object and an int.
		/// </summary>
		public MountequipRef __Gen_Delegate_Imp768(object p0, int p1)
		{
		    lock (luaEnv.luaEnvLock)
		    {
				System.IntPtr L = luaEnv.rawL;
				int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
		        
		        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
		        if(__gen_error != 0)
			        luaEnv.ThrowExceptionFromError(errFunc - 1);
				MountequipRef __gen_ret = (MountequipRef)translator.GetObject(L, errFunc + 1, typeof(MountequipRef));
				// Popping to errFunc - 1 restores the stack height this call started with, so the
				// next wrapper call on the same state begins from an unchanged stack.
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				return __gen_ret;
		    }
		}
	}
}
