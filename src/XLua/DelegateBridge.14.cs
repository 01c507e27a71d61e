/*
 * Each method calls one Lua function, held in the registry under luaReference, with its C#
 * arguments and hands back the Lua result as a typed C# value, or nothing for the void ones. Every
 * method runs the same sequence while holding luaEnv.luaEnvLock: push the error handler, push the
 * function, push each argument by its kind, run lua_pcall, turn a nonzero status into a C#
 * exception, read the result from the slot just above the handler, then cut the stack back to its
 * height before the call. All methods share one Lua state, one ObjectTranslator and the fields
 * luaReference and errorFuncRef. They differ only in argument list and return type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace XLua
{
	public partial class DelegateBridge : DelegateBridgeBase {
		/// <summary>
		/// Passes one argument and reads the single Lua return value as Dictionary&lt;int,
		/// skill_list&gt;. Stack trace that holds for every method below: with 0 values on the
		/// stack at entry, the handler lands at index 1 so errFunc is 1, the function sits at 2 and
		/// p0 at 3. lua_pcall(L, 1, 1, errFunc) consumes the function and its argument and leaves
		/// one result at 2, which is errFunc + 1. lua_settop(L, 0) then returns the stack to its
		/// entry state.
		/// </summary>
		public Dictionary<int, st.net.NetBase.skill_list> __Gen_Delegate_Imp1166(object p0)
		{
		// Holding the lock stops other threads from using the same Lua state between the first
		// push and the final settop. Every stack index below assumes no other code changes the
		// stack in between.
		lock (luaEnv.luaEnvLock)
		{
		    // rawL is the native Lua state pointer; all stack calls in this method work on it.
		    IntPtr L = luaEnv.rawL;
		    // load_error_func pushes the handler stored under errorFuncRef and returns its
		    // absolute stack index. It must come before the function and the arguments, because
		    // the argument and result positions are counted from it.
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            // lua_pcall expects the function directly below its arguments, so the function is
            // pushed after the handler and before p0.
            LuaDLL.Lua.lua_getref(L, luaReference);
			// p0 has static type object, so PushAny decides at run time how to represent it on the
			// Lua stack.
			translator.PushAny(L, p0);
			
        // The counts tell Lua to take 1 argument and keep exactly 1 result. Lua pads missing
        // results with nil and drops extra ones, so the result always ends up at errFunc + 1.
        // Passing errFunc makes Lua run the handler when the call raises an error.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        // A nonzero status means the Lua call failed. ThrowExceptionFromError receives errFunc -
        // 1, the stack height before the handler was pushed, which is the same value the success
        // path gives to lua_settop.
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		// GetObject reads the result slot and converts it toward the requested type. The cast then
		// gives it the method's declared return type.
		Dictionary<int, st.net.NetBase.skill_list> __gen_ret = (Dictionary<int, st.net.NetBase.skill_list>)translator.GetObject(L, errFunc + 1, typeof(Dictionary<int, st.net.NetBase.skill_list>));
            // Setting the top to errFunc - 1 pops both the result and the handler, so repeated
            // calls do not grow the stack. The value is already held in __gen_ret at this point.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Same single-argument pattern as __Gen_Delegate_Imp1166. Only the type passed to
		/// GetObject and the cast differ; here the result is a Dictionary&lt;int, equip_list&gt;.
		/// </summary>
		public Dictionary<int, st.net.NetBase.equip_list> __Gen_Delegate_Imp1167(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        // One argument in, one result kept; the result again ends up at errFunc + 1.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		Dictionary<int, st.net.NetBase.equip_list> __gen_ret = (Dictionary<int, st.net.NetBase.equip_list>)translator.GetObject(L, errFunc + 1, typeof(Dictionary<int, st.net.NetBase.equip_list>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Single argument; the Lua result is converted to Dictionary&lt;int,
		/// entourage_fetter_info&gt;.
		/// </summary>
		public Dictionary<int, st.net.NetBase.entourage_fetter_info> __Gen_Delegate_Imp1168(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		// If the result slot is read with a different type than the cast, the cast throws before
		// lua_settop runs, so the type argument and the cast must name the same type.
		Dictionary<int, st.net.NetBase.entourage_fetter_info> __gen_ret = (Dictionary<int, st.net.NetBase.entourage_fetter_info>)translator.GetObject(L, errFunc + 1, typeof(Dictionary<int, st.net.NetBase.entourage_fetter_info>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Single argument; the result is converted to Dictionary&lt;int,
		/// entourage_mastery_list&gt; through GetObject and a cast.
		/// </summary>
		public Dictionary<int, st.net.NetBase.entourage_mastery_list> __Gen_Delegate_Imp1169(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		Dictionary<int, st.net.NetBase.entourage_mastery_list> __gen_ret = (Dictionary<int, st.net.NetBase.entourage_mastery_list>)translator.GetObject(L, errFunc + 1, typeof(Dictionary<int, st.net.NetBase.entourage_mastery_list>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Single argument; the Lua result is read as EntourageLinkItem.
		/// </summary>
		public EntourageLinkItem __Gen_Delegate_Imp1170(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		EntourageLinkItem __gen_ret = (EntourageLinkItem)translator.GetObject(L, errFunc + 1, typeof(EntourageLinkItem));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Passes six arguments and returns nothing. Trace with an empty stack at entry: handler at
		/// 1, function at 2, p0 through p5 at 3 to 8. After lua_pcall(L, 6, 0, errFunc) only the
		/// handler is left, and lua_settop(L, 0) removes it.
		/// </summary>
		public void __Gen_Delegate_Imp1171(object p0, object p1, object p2, object p3, int p4, object p5)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			// Arguments are pushed left to right, so p0 becomes the first Lua parameter.
			// Reordering these pushes reorders the parameters the Lua function receives.
			translator.PushAny(L, p0);
			
			translator.PushAny(L, p1);
			
			translator.PushAny(L, p2);
			
			translator.PushAny(L, p3);
			
			// p4 is an int, so it is pushed directly as a Lua integer rather than through PushAny.
			LuaDLL.Lua.xlua_pushinteger(L, p4);
			
			translator.PushAny(L, p5);
			
        // The argument count 6 must match the number of pushes above. A nresults of 0 means
        // nothing is read back.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
            // With no results kept, this only pops the handler.
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
		}
		
		/// <summary>
		/// Single argument; the Lua result is read as EntourageSkillBtn.
		/// </summary>
		public EntourageSkillBtn __Gen_Delegate_Imp1172(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		EntourageSkillBtn __gen_ret = (EntourageSkillBtn)translator.GetObject(L, errFunc + 1, typeof(EntourageSkillBtn));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Single argument; the Lua result is read as EntourageUI.
		/// </summary>
		public EntourageUI __Gen_Delegate_Imp1173(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		EntourageUI __gen_ret = (EntourageUI)translator.GetObject(L, errFunc + 1, typeof(EntourageUI));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Four arguments and no result. The bool p2 goes through lua_pushboolean, so Lua receives
		/// a boolean value rather than an object.
		/// </summary>
		public void __Gen_Delegate_Imp1174(object p0, object p1, bool p2, object p3)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			translator.PushAny(L, p1);
			
			LuaDLL.Lua.lua_pushboolean(L, p2);
			
			translator.PushAny(L, p3);
			
        // 4 must equal the three PushAny calls plus the boolean push.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
		}
		
		/// <summary>
		/// Single argument; the result is converted to NewEntourageItem.
		/// </summary>
		public NewEntourageItem __Gen_Delegate_Imp1175(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		NewEntourageItem __gen_ret = (NewEntourageItem)translator.GetObject(L, errFunc + 1, typeof(NewEntourageItem));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Single argument; the result is converted to FashionData.
		/// </summary>
		public FashionData __Gen_Delegate_Imp1176(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		FashionData __gen_ret = (FashionData)translator.GetObject(L, errFunc + 1, typeof(FashionData));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Single argument; the result is converted to FashionItem.
		/// </summary>
		public FashionItem __Gen_Delegate_Imp1177(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		FashionItem __gen_ret = (FashionItem)translator.GetObject(L, errFunc + 1, typeof(FashionItem));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Single argument; the result is converted to FashionInfo.
		/// </summary>
		public FashionInfo __Gen_Delegate_Imp1178(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		FashionInfo __gen_ret = (FashionInfo)translator.GetObject(L, errFunc + 1, typeof(FashionInfo));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Single argument; the result is converted to FashionMng.
		/// </summary>
		public FashionMng __Gen_Delegate_Imp1179(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		FashionMng __gen_ret = (FashionMng)translator.GetObject(L, errFunc + 1, typeof(FashionMng));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Two arguments, an object and an int, with one result read as SuitItem. With an empty
		/// stack at entry: handler at 1, function at 2, p0 at 3, p1 at 4; the result lands at 2.
		/// </summary>
		public SuitItem __Gen_Delegate_Imp1180(object p0, int p1)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			// The int goes to Lua as an integer value, after p0, so it becomes the second Lua
			// parameter.
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			
        // 2 arguments in, 1 result kept.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		SuitItem __gen_ret = (SuitItem)translator.GetObject(L, errFunc + 1, typeof(SuitItem));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Single argument; the result is converted to SuitMng.
		/// </summary>
		public SuitMng __Gen_Delegate_Imp1181(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		SuitMng __gen_ret = (SuitMng)translator.GetObject(L, errFunc + 1, typeof(SuitMng));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Single argument; the Lua result is requested as List&lt;ActivityEveryDaysRewardData&gt;
		/// and cast to that list type.
		/// </summary>
		public List<ActivityEveryDaysRewardData> __Gen_Delegate_Imp1182(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		List<ActivityEveryDaysRewardData> __gen_ret = (List<ActivityEveryDaysRewardData>)translator.GetObject(L, errFunc + 1, typeof(List<ActivityEveryDaysRewardData>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// An object and an int go in, pushed in that order; the result is read as
		/// ActivityEveryDaysSingleUI.
		/// </summary>
		public ActivityEveryDaysSingleUI __Gen_Delegate_Imp1183(object p0, int p1)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		ActivityEveryDaysSingleUI __gen_ret = (ActivityEveryDaysSingleUI)translator.GetObject(L, errFunc + 1, typeof(ActivityEveryDaysSingleUI));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Single argument; the result is converted to GrowthTypeRef.
		/// </summary>
		public GrowthTypeRef __Gen_Delegate_Imp1184(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		GrowthTypeRef __gen_ret = (GrowthTypeRef)translator.GetObject(L, errFunc + 1, typeof(GrowthTypeRef));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Single argument; the result is converted to GrowthConfigRef.
		/// </summary>
		public GrowthConfigRef __Gen_Delegate_Imp1185(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		GrowthConfigRef __gen_ret = (GrowthConfigRef)translator.GetObject(L, errFunc + 1, typeof(GrowthConfigRef));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Single argument; the result is converted to TreasureBookSerData.
		/// </summary>
		public TreasureBookSerData __Gen_Delegate_Imp1186(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		TreasureBookSerData __gen_ret = (TreasureBookSerData)translator.GetObject(L, errFunc + 1, typeof(TreasureBookSerData));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Single argument; the result is requested as List&lt;TreasureBookData&gt;.
		/// </summary>
		public List<TreasureBookData> __Gen_Delegate_Imp1187(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		List<TreasureBookData> __gen_ret = (List<TreasureBookData>)translator.GetObject(L, errFunc + 1, typeof(List<TreasureBookData>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// An object and an int go in; the result is read as TreasureBookSingleUI.
		/// </summary>
		public TreasureBookSingleUI __Gen_Delegate_Imp1188(object p0, int p1)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		TreasureBookSingleUI __gen_ret = (TreasureBookSingleUI)translator.GetObject(L, errFunc + 1, typeof(TreasureBookSingleUI));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Two arguments and no result. p1 has the static type GrowthType, so the typed
		/// translator.Push overload is used instead of PushAny.
		/// </summary>
		public void __Gen_Delegate_Imp1189(object p0, GrowthType p1)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			translator.Push(L, p1);
			
        // No result is kept, so after the call only the handler remains above errFunc - 1.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
		}
		
		/// <summary>
		/// Single argument; the result is converted to GuildBuildingItem.
		/// </summary>
		public GuildBuildingItem __Gen_Delegate_Imp1190(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		GuildBuildingItem __gen_ret = (GuildBuildingItem)translator.GetObject(L, errFunc + 1, typeof(GuildBuildingItem));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Single argument; the result is converted to GuildDungeonItem.
		/// </summary>
		public GuildDungeonItem __Gen_Delegate_Imp1191(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		GuildDungeonItem __gen_ret = (GuildDungeonItem)translator.GetObject(L, errFunc + 1, typeof(GuildDungeonItem));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Four arguments (object, object, int, bool) and no result. Each is pushed with the call
		/// that matches its kind, in parameter order.
		/// </summary>
		public void __Gen_Delegate_Imp1192(object p0, object p1, int p2, bool p3)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			translator.PushAny(L, p1);
			
			LuaDLL.Lua.xlua_pushinteger(L, p2);
			
			LuaDLL.Lua.lua_pushboolean(L, p3);
			
        // 4 must match the four pushes; 0 results means the method only reacts to errors.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
        }
		}
		
		/// <summary>
		/// An object and an int go in; the result is read as GuildeInviteSingleUI.
		/// </summary>
		public GuildeInviteSingleUI __Gen_Delegate_Imp1193(object p0, int p1)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		GuildeInviteSingleUI __gen_ret = (GuildeInviteSingleUI)translator.GetObject(L, errFunc + 1, typeof(GuildeInviteSingleUI));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Single argument; the result is converted to GuildData.
		/// </summary>
		public GuildData __Gen_Delegate_Imp1194(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		GuildData __gen_ret = (GuildData)translator.GetObject(L, errFunc + 1, typeof(GuildData));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Single argument; the result is converted to AuthorityRef.
		/// </summary>
		public AuthorityRef __Gen_Delegate_Imp1195(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		AuthorityRef __gen_ret = (AuthorityRef)translator.GetObject(L, errFunc + 1, typeof(AuthorityRef));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Single argument. Unlike the other methods, the result is read with a typed
		/// translator.Get overload that writes into an out variable, not with GetObject and a cast.
		/// </summary>
		public GuildMemPosition __Gen_Delegate_Imp1196(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		// The result is still read from errFunc + 1 and written to __gen_ret before lua_settop
		// discards that slot.
		GuildMemPosition __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Single argument; the result is requested as List&lt;GuildMemberData&gt;.
		/// </summary>
		public List<GuildMemberData> __Gen_Delegate_Imp1197(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		List<GuildMemberData> __gen_ret = (List<GuildMemberData>)translator.GetObject(L, errFunc + 1, typeof(List<GuildMemberData>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// An object and an int go in; the result is read as GuildBuildingData.
		/// </summary>
		public GuildBuildingData __Gen_Delegate_Imp1198(object p0, int p1)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		GuildBuildingData __gen_ret = (GuildBuildingData)translator.GetObject(L, errFunc + 1, typeof(GuildBuildingData));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Single argument; the result is requested as List&lt;GuildBuildingData&gt;.
		/// </summary>
		public List<GuildBuildingData> __Gen_Delegate_Imp1199(object p0)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		List<GuildBuildingData> __gen_ret = (List<GuildBuildingData>)translator.GetObject(L, errFunc + 1, typeof(List<GuildBuildingData>));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// An object and an int go in; the result is read as GuildDungeonData.
		/// </summary>
		public GuildDungeonData __Gen_Delegate_Imp1200(object p0, int p1)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		GuildDungeonData __gen_ret = (GuildDungeonData)translator.GetObject(L, errFunc + 1, typeof(GuildDungeonData));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
		/// <summary>
		/// Three arguments, an object and two ints, with one result read as guild_trophy_list. With
		/// an empty stack at entry: handler at 1, function at 2, p0 at 3, p1 at 4, p2 at 5.
		/// lua_pcall(L, 3, 1, errFunc) leaves the result at 2, and lua_settop(L, 0) clears it after
		/// the read.
		/// </summary>
		public st.net.NetBase.guild_trophy_list __Gen_Delegate_Imp1201(object p0, int p1, int p2)
		{
		lock (luaEnv.luaEnvLock)
		{
		    IntPtr L = luaEnv.rawL;
		    int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
		    ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
			translator.PushAny(L, p0);
			
			// p1 and p2 are pushed as Lua integers, in that order, so they become the second and
			// third Lua parameters.
			LuaDLL.Lua.xlua_pushinteger(L, p1);
			
			LuaDLL.Lua.xlua_pushinteger(L, p2);
			
        // 3 arguments in, 1 result kept at errFunc + 1.
        int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
        if (__gen_error != 0)
            luaEnv.ThrowExceptionFromError(errFunc - 1);
		st.net.NetBase.guild_trophy_list __gen_ret = (st.net.NetBase.guild_trophy_list)translator.GetObject(L, errFunc + 1, typeof(st.net.NetBase.guild_trophy_list));
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
			return __gen_ret;
        }
		}
		
	}
}
