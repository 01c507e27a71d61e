/*
 * Turns calls made through C# delegate signatures into calls of one referenced Lua function. Each
 * method runs the same steps while holding the environment's lock: push the error handler, push
 * the function and its arguments, call it in protected mode, convert any results back to C# types,
 * then cut the stack back. All of them share luaEnv, errorFuncRef and luaReference from instance
 * state. On success each method leaves the Lua stack at the height it had before the call. A Lua
 * error reaches the caller through ThrowExceptionFromError instead of as a return value.
 */
using System;
using System.Collections.Generic;
using RealStatePtr = System.IntPtr;

namespace XLua
{
	public partial class DelegateBridge : DelegateBridgeBase
	{
		/// <summary>
		/// Calls the referenced Lua function with four arguments and keeps no result. The stack
		/// layout is fixed by the order of the steps below. For example, if load_error_func returns
		/// 6, the handler is at 6, the function at 7 and the arguments at 8 to 11. lua_pcall with 4
		/// arguments and 0 results then leaves only the handler, and settop(5) restores the
		/// original height.
		/// </summary>
		public void __Gen_Delegate_Imp295(object p0, object p1, bool p2, int p3)
		{
			// The lock serialises use of the single raw state, so two threads calling delegates on
			// the same environment cannot interleave pushes and pops on one stack.
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                // errFunc is the stack index of the message handler given to lua_pcall. Everything
                // this call pushes sits above it, so errFunc - 1 is the height to return to.
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				// The function must be pushed before its arguments, because lua_pcall looks for it
				// directly below the topmost nargs values.
				LuaDLL.Lua.lua_getref(L, luaReference);
				// Object-typed parameters go through PushAny, while the typed parameters after
				// them use direct pushes for bool and int.
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				LuaDLL.Lua.lua_pushboolean(L, p2);
				LuaDLL.Lua.xlua_pushinteger(L, p3);
				
				// The two counts must match the four pushes above and the zero results read
				// afterwards; a mismatch would leave stray values on the stack or read the wrong
				// slots.
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                // ThrowExceptionFromError is given the pre-call height, errFunc - 1; the settop
                // below is reached only after a successful call.
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				// Removes the error handler and anything left above it, returning the stack to its
				// height before load_error_func ran.
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Returns a TweenFill built from the Lua function's single result. The float argument is
		/// widened to a Lua number without loss.
		/// </summary>
		public TweenFill __Gen_Delegate_Imp296(object p0, float p1)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.lua_pushnumber(L, p1);
				
				// Asking for exactly one result makes lua_pcall pad with nil or drop extras, so
				// the return value always sits at errFunc + 1, the slot the function itself
				// occupied.
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				// GetObject must run before settop, because trimming the stack discards the result
				// slot.
				TweenFill __gen_ret = (TweenFill)translator.GetObject(L, errFunc + 1, typeof(TweenFill));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Uses the same steps as the two-argument TweenFill bridge, with three floats pushed in
		/// order after the object, so lua_pcall is told four arguments.
		/// </summary>
		public TweenFill __Gen_Delegate_Imp297(object p0, float p1, float p2, float p3)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.lua_pushnumber(L, p1);
				LuaDLL.Lua.lua_pushnumber(L, p2);
				LuaDLL.Lua.lua_pushnumber(L, p3);
				
				// Before the call the function and four arguments fill errFunc + 1 to errFunc + 5;
				// afterwards only the single result remains at errFunc + 1.
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				TweenFill __gen_ret = (TweenFill)translator.GetObject(L, errFunc + 1, typeof(TweenFill));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Takes the object and two floats as three arguments and converts the single result at
		/// errFunc + 1 to TweenFill.
		/// </summary>
		public TweenFill __Gen_Delegate_Imp298(object p0, float p1, float p2)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.lua_pushnumber(L, p1);
				LuaDLL.Lua.lua_pushnumber(L, p2);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				TweenFill __gen_ret = (TweenFill)translator.GetObject(L, errFunc + 1, typeof(TweenFill));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Pushes the float as a Lua number and the int as a Lua integer, then converts the single
		/// result to TweenNum.
		/// </summary>
		public TweenNum __Gen_Delegate_Imp299(object p0, float p1, int p2)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.lua_pushnumber(L, p1);
				LuaDLL.Lua.xlua_pushinteger(L, p2);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				TweenNum __gen_ret = (TweenNum)translator.GetObject(L, errFunc + 1, typeof(TweenNum));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Takes one object and returns one Transform, the smallest form of the convert-before-trim
		/// steps.
		/// </summary>
		public UnityEngine.Transform __Gen_Delegate_Imp300(object p0)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				UnityEngine.Transform __gen_ret = (UnityEngine.Transform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Transform));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Passes three objects and returns the result read as an integer.
		/// </summary>
		public int __Gen_Delegate_Imp301(object p0, object p1, object p2)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				translator.PushAny(L, p2);
				
				// Before the call the function and three arguments fill errFunc + 1 to errFunc +
				// 4; afterwards only the result remains at errFunc + 1.
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Returns the Lua truthiness of the result.
		/// </summary>
		public bool __Gen_Delegate_Imp302(object p0, object p1, int p2)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				LuaDLL.Lua.xlua_pushinteger(L, p2);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				// lua_toboolean gives false only for nil and false, so a Lua 0 or an empty string
				// returned here becomes true.
				bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Returns the single result read with lua_tostring.
		/// </summary>
		public string __Gen_Delegate_Imp303(object p0, int p1)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				// The string is read before settop discards its slot.
				string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Reads the single result as an unsigned 32-bit value through xlua_touint.
		/// </summary>
		public uint __Gen_Delegate_Imp304(object p0)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				uint __gen_ret = LuaDLL.Lua.xlua_touint(L, errFunc + 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// The uint goes through xlua_pushuint instead of the int push used elsewhere. No result is
		/// requested, so only settop follows a successful call.
		/// </summary>
		public void __Gen_Delegate_Imp305(object p0, uint p1)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushuint(L, p1);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Converts the single result into a Dictionary&lt;string, Transform&gt; through GetObject,
		/// with the dictionary type as the target.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, UnityEngine.Transform> __Gen_Delegate_Imp306(object p0)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				System.Collections.Generic.Dictionary<string, UnityEngine.Transform> __gen_ret = (System.Collections.Generic.Dictionary<string, UnityEngine.Transform>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<string, UnityEngine.Transform>));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Passes two objects and converts the single result to a Transform.
		/// </summary>
		public UnityEngine.Transform __Gen_Delegate_Imp307(object p0, object p1)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				UnityEngine.Transform __gen_ret = (UnityEngine.Transform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Transform));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Passes two objects and converts the single result to MeshHelper.SkinnedMeshInfo.
		/// </summary>
		public MeshHelper.SkinnedMeshInfo __Gen_Delegate_Imp308(object p0, object p1)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				MeshHelper.SkinnedMeshInfo __gen_ret = (MeshHelper.SkinnedMeshInfo)translator.GetObject(L, errFunc + 1, typeof(MeshHelper.SkinnedMeshInfo));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Passes one object and converts the single result to a Mesh.
		/// </summary>
		public UnityEngine.Mesh __Gen_Delegate_Imp309(object p0)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				UnityEngine.Mesh __gen_ret = (UnityEngine.Mesh)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Mesh));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Passes one object and converts the single result to MeshHelper.MeshInfo.
		/// </summary>
		public MeshHelper.MeshInfo __Gen_Delegate_Imp310(object p0)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				MeshHelper.MeshInfo __gen_ret = (MeshHelper.MeshInfo)translator.GetObject(L, errFunc + 1, typeof(MeshHelper.MeshInfo));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Passes two objects and converts the single result to MeshHelper.MeshInfo.
		/// </summary>
		public MeshHelper.MeshInfo __Gen_Delegate_Imp311(object p0, object p1)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				MeshHelper.MeshInfo __gen_ret = (MeshHelper.MeshInfo)translator.GetObject(L, errFunc + 1, typeof(MeshHelper.MeshInfo));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Passes two objects and converts the single result to a Mesh.
		/// </summary>
		public UnityEngine.Mesh __Gen_Delegate_Imp312(object p0, object p1)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				UnityEngine.Mesh __gen_ret = (UnityEngine.Mesh)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Mesh));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Takes no arguments, so lua_pcall gets 0 and the function alone sits above the handler.
		/// The translator is still fetched because the result needs GetObject.
		/// </summary>
		public TaskSinglePath __Gen_Delegate_Imp313()
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				TaskSinglePath __gen_ret = (TaskSinglePath)translator.GetObject(L, errFunc + 1, typeof(TaskSinglePath));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Has no arguments and reads its result straight from the stack, so this bridge never
		/// touches the translator.
		/// </summary>
		public bool __Gen_Delegate_Imp314()
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
				LuaDLL.Lua.lua_getref(L, luaReference);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				// A Lua function that returns nothing yields false here, since the missing result
				// is padded with nil.
				bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Has no arguments and returns the single result read as an integer, without using the
		/// translator.
		/// </summary>
		public int __Gen_Delegate_Imp315()
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
				LuaDLL.Lua.lua_getref(L, luaReference);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Pushes an int, a Vector3 through the translator's dedicated Vector3 push and an
		/// ActionTypeAfterReach through the general Push. It then returns the truthiness of the
		/// result.
		/// </summary>
		public bool __Gen_Delegate_Imp316(int p0, UnityEngine.Vector3 p1, ActionTypeAfterReach p2)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				LuaDLL.Lua.xlua_pushinteger(L, p0);
				translator.PushUnityEngineVector3(L, p1);
				translator.Push(L, p2);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Passes one int and returns the truthiness of the result; no translator is needed.
		/// </summary>
		public bool __Gen_Delegate_Imp317(int p0)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
				LuaDLL.Lua.lua_getref(L, luaReference);
				LuaDLL.Lua.xlua_pushinteger(L, p0);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Passes an int and a Vector3 and requests no result.
		/// </summary>
		public void __Gen_Delegate_Imp318(int p0, UnityEngine.Vector3 p1)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				LuaDLL.Lua.xlua_pushinteger(L, p0);
				translator.PushUnityEngineVector3(L, p1);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Bridges a signature with two ref lists. Lua receives both lists as arguments and is
		/// expected to return three values: the boolean first, then the two replacement lists.
		/// </summary>
		public bool __Gen_Delegate_Imp319(int p0, int p1, ref System.Collections.Generic.List<int> p2, ref System.Collections.Generic.List<int> p3)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				LuaDLL.Lua.xlua_pushinteger(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
				translator.Push(L, p2);
				translator.Push(L, p3);
				
				// Three results are requested so the lists can be read back, and missing ones are
				// padded with nil. For example, if errFunc is 6, the boolean lands at 7 and the
				// lists at 8 and 9.
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 3, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				// The caller's ref variables are replaced by what GetObject produces from the
				// returned values at errFunc + 2 and errFunc + 3.
				p2 = (System.Collections.Generic.List<int>)translator.GetObject(L, errFunc + 2, typeof(System.Collections.Generic.List<int>));
				p3 = (System.Collections.Generic.List<int>)translator.GetObject(L, errFunc + 3, typeof(System.Collections.Generic.List<int>));
				// The boolean is read after the lists, which is harmless because all three slots
				// stay until settop.
				bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Passes one int and returns the single result read with lua_tostring.
		/// </summary>
		public string __Gen_Delegate_Imp320(int p0)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
				LuaDLL.Lua.lua_getref(L, luaReference);
				LuaDLL.Lua.xlua_pushinteger(L, p0);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// The long goes through lua_pushint64, so the full 64-bit value is pushed instead of being
		/// narrowed to int.
		/// </summary>
		public string __Gen_Delegate_Imp321(long p0)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
				LuaDLL.Lua.lua_getref(L, luaReference);
				LuaDLL.Lua.lua_pushint64(L, p0);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Passes a long and returns a DateTime obtained through the translator's Get overload with
		/// an out parameter, instead of GetObject and a cast.
		/// </summary>
		public System.DateTime __Gen_Delegate_Imp322(long p0)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				LuaDLL.Lua.lua_pushint64(L, p0);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				// The declaration and the Get call share one line. The out call fills __gen_ret
				// before settop discards the slot.
				System.DateTime __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Passes an int and reads the result back as a DateTime through the same out-parameter
		/// Get.
		/// </summary>
		public System.DateTime __Gen_Delegate_Imp323(int p0)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				LuaDLL.Lua.xlua_pushinteger(L, p0);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				System.DateTime __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Pushes both DateTime values through the translator and returns the result read as an
		/// integer.
		/// </summary>
		public int __Gen_Delegate_Imp324(System.DateTime p0, System.DateTime p1)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.Push(L, p0);
				translator.Push(L, p1);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Pushes an object, two floats and a bool, then requests no result.
		/// </summary>
		public void __Gen_Delegate_Imp325(object p0, float p1, float p2, bool p3)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.lua_pushnumber(L, p1);
				LuaDLL.Lua.lua_pushnumber(L, p2);
				LuaDLL.Lua.lua_pushboolean(L, p3);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Pushes an object, a bool and a float, then requests no result.
		/// </summary>
		public void __Gen_Delegate_Imp326(object p0, bool p1, float p2)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.lua_pushboolean(L, p1);
				LuaDLL.Lua.lua_pushnumber(L, p2);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
		}
		
		/// <summary>
		/// Passes an object and an int and returns the result read as an integer.
		/// </summary>
		public int __Gen_Delegate_Imp327(object p0, int p1)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.xlua_pushinteger(L, p1);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Passes two objects and converts the single result to a GameObject.
		/// </summary>
		public UnityEngine.GameObject __Gen_Delegate_Imp328(object p0, object p1)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Passes four objects, so lua_pcall is told four arguments, and converts the single result
		/// to UILabel.
		/// </summary>
		public UILabel __Gen_Delegate_Imp329(object p0, object p1, object p2, object p3)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				translator.PushAny(L, p1);
				translator.PushAny(L, p2);
				translator.PushAny(L, p3);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				UILabel __gen_ret = (UILabel)translator.GetObject(L, errFunc + 1, typeof(UILabel));
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
		
		/// <summary>
		/// Passes an object and a float and returns the result as a float.
		/// </summary>
		public float __Gen_Delegate_Imp330(object p0, float p1)
		{
			lock (luaEnv.luaEnvLock)
            {
                RealStatePtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, this.errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
				LuaDLL.Lua.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaDLL.Lua.lua_pushnumber(L, p1);
				
				int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0) 
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
				// lua_tonumber yields a double that is narrowed to float, so precision beyond
				// float is lost. For example, a Lua 0.1 comes back as the nearest float, about
				// 0.100000001.
				float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
				LuaDLL.Lua.lua_settop(L, errFunc - 1);
				
				return __gen_ret;
            }
		}
	}
}
