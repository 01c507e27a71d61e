/*
 * Adapts Lua functions into typed C# methods. Each method calls the Lua function held by
 * luaReference with its parameters and, where one is requested, converts the single return value
 * to the declared C# type. Every method runs the same sequence under luaEnv.luaEnvLock: push the
 * error handler with load_error_func, push the referenced function, and push the arguments in
 * parameter order. It then runs lua_pcall, throws through luaEnv.ThrowExceptionFromError on a
 * nonzero status, reads any requested result and restores the stack with lua_settop. All methods
 * share the Lua state rawL, the translator, errorFuncRef and luaReference. They differ only in
 * argument count, how each parameter type is pushed and how the result is read.
 */
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the referenced Lua function with an object and a float and returns its one result
        /// as an IEnumerator. The stack layout built here is repeated by every method below, so the
        /// index arithmetic explained on these steps applies to all of them.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp227(object p0, float p1)
        {
            // Holding luaEnvLock keeps other threads off the shared Lua state from the first push
            // to the final settop. A C# lock is reentrant, so if the Lua function calls back into
            // another of these methods on the same thread, that call does not block on itself.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                // The value returned here is used as the error handler's stack index. It is passed
                // as the errfunc argument of lua_pcall, results are read from oldTop + 1, and
                // oldTop - 1 is the stack height before the handler was pushed.
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        // The Lua function lands at oldTop + 1, directly above the handler. lua_pcall
		        // expects the function below its arguments, so it must be pushed before any
		        // parameter.
		        LuaAPI.lua_getref(L, luaReference);
                // Arguments are pushed in parameter order and reach the Lua function as its
                // parameters from left to right. Parameters typed object go through PushAny.
                translator.PushAny(L, p0);
    // A C# float is pushed as a Lua number, widened to double on the way.
    LuaAPI.lua_pushnumber(L, p1);
          
                
                // With 2 arguments and 1 result requested, lua_pcall pops the function and both
                // arguments and leaves exactly one value at oldTop + 1. A missing return value is
                // padded with nil, and extra return values are dropped. Example: handler at index
                // 5, function at 6, arguments at 7 and 8; after the call the result sits at 6.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                // A nonzero status means the call raised an error after the handler at oldTop had
                // run. ThrowExceptionFromError receives oldTop - 1, the same height the success
                // path restores with settop.
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // The result is read while it is still on the stack. The explicit cast throws
                // InvalidCastException if the converted object is not an IEnumerator.
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, oldTop + 1, typeof(System.Collections.IEnumerator));
                // Setting the top to oldTop - 1 removes both the result and the error handler.
                // Continuing the example, settop(4) returns the stack to the height it had before
                // the call. Without this step the stack would grow by two slots on every call.
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Calls the Lua function with an object and a HeadTextCtrl.LeaderTagType and keeps nothing
        /// it returns.
        /// </summary>
        public void __Gen_Delegate_Imp228(object p0, HeadTextCtrl.LeaderTagType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    // The enum parameter uses the translator's Push overload chosen for its static type, not
    // PushAny.
    translator.Push(L, p1);
          
                
                // Requesting 0 results makes lua_pcall discard every return value, so after
                // success only the handler remains at oldTop and there is nothing to read.
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                LuaAPI.lua_settop(L, oldTop - 1);
            }
        }
        /// <summary>
        /// Passes an object, a float and a bool to the Lua function; any return values are
        /// discarded.
        /// </summary>
        public void __Gen_Delegate_Imp229(object p0, float p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    LuaAPI.lua_pushnumber(L, p1);
          // A C# bool becomes a Lua boolean, so the Lua side receives true or false, not a number.
          LuaAPI.lua_pushboolean(L, p2);
          
                
                // The count 3 must equal the number of values pushed after the function. Otherwise
                // lua_pcall would take the wrong slot as the function to call.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                LuaAPI.lua_settop(L, oldTop - 1);
            }
        }
        /// <summary>
        /// Passes an object, a float and a second object; no result is requested.
        /// </summary>
        public void __Gen_Delegate_Imp230(object p0, float p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    LuaAPI.lua_pushnumber(L, p1);
          // The third parameter is typed object, so like the first it is pushed through PushAny.
          translator.PushAny(L, p2);
          
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                LuaAPI.lua_settop(L, oldTop - 1);
            }
        }
        /// <summary>
        /// Passes an object and two bools and returns the Lua function's single result as a C#
        /// bool.
        /// </summary>
        public bool __Gen_Delegate_Imp231(object p0, bool p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    LuaAPI.lua_pushboolean(L, p1);
          LuaAPI.lua_pushboolean(L, p2);
          
                
                // Three arguments and one result: the function is at oldTop + 1, the arguments are
                // at oldTop + 2 to oldTop + 4, and afterwards only the result is at oldTop + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // lua_toboolean follows Lua truth rules, where only nil and false count as false.
                // A function that returns nothing, padded to nil, therefore yields false, while a
                // returned 0 or empty table yields true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes an object, an EquipSlot and another object; any return values are discarded.
        /// </summary>
        public void __Gen_Delegate_Imp232(object p0, EquipSlot p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    // EquipSlot goes through the typed Push overload. Position still follows parameter order, so
    // Lua receives it as its second parameter.
    translator.Push(L, p1);
          translator.PushAny(L, p2);
          
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                LuaAPI.lua_settop(L, oldTop - 1);
            }
        }
        /// <summary>
        /// Passes two objects, a UnityEngine.Color and a third object, with no result requested.
        /// </summary>
        public void __Gen_Delegate_Imp233(object p0, object p1, UnityEngine.Color p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    translator.PushAny(L, p1);
          // UnityEngine.Color is pushed with its own translator method instead of the general
          // object path.
          translator.PushUnityEngineColor(L, p2);
          translator.PushAny(L, p3);
          
                
                // Four arguments: with the handler at index h, the function is at h + 1 and the
                // arguments fill h + 2 to h + 5.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                LuaAPI.lua_settop(L, oldTop - 1);
            }
        }
        /// <summary>
        /// Passes an object, a UnityEngine.Color and a float; no result is kept.
        /// </summary>
        public void __Gen_Delegate_Imp234(object p0, UnityEngine.Color p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    // The Color uses the dedicated push method, and the float that follows is pushed as a Lua
    // number.
    translator.PushUnityEngineColor(L, p1);
          LuaAPI.lua_pushnumber(L, p2);
          
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                LuaAPI.lua_settop(L, oldTop - 1);
            }
        }
        /// <summary>
        /// Passes two objects, a Color and a float to the Lua function and discards its return
        /// values.
        /// </summary>
        public void __Gen_Delegate_Imp235(object p0, object p1, UnityEngine.Color p2, float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    translator.PushAny(L, p1);
          translator.PushUnityEngineColor(L, p2);
          LuaAPI.lua_pushnumber(L, p3);
          
                
                // The argument count 4 matches the four pushes: two objects, one Color and one
                // number.
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                LuaAPI.lua_settop(L, oldTop - 1);
            }
        }
        /// <summary>
        /// Passes two objects and returns the single Lua result converted to an IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp236(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    translator.PushAny(L, p1);
          
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // GetObject is given the target type, and the cast to IEnumerator throws if the
                // converted value is not one.
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, oldTop + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes one object and returns the Lua result as an array of UnityEngine.GameObject.
        /// </summary>
        public UnityEngine.GameObject[] __Gen_Delegate_Imp237(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    
                
                // One argument and one result: the function sits at oldTop + 1, its argument at
                // oldTop + 2, and the result replaces the function at oldTop + 1.
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // Both the requested type and the cast use the array type
                // UnityEngine.GameObject[], not the element type.
                UnityEngine.GameObject[] __gen_ret = (UnityEngine.GameObject[])translator.GetObject(L, oldTop + 1, typeof(UnityEngine.GameObject[]));
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes two objects, an EquipSlot and two more objects, and keeps nothing from the call.
        /// </summary>
        public void __Gen_Delegate_Imp238(object p0, object p1, EquipSlot p2, object p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    translator.PushAny(L, p1);
          translator.Push(L, p2);
          translator.PushAny(L, p3);
          translator.PushAny(L, p4);
          
                
                // Five arguments occupy oldTop + 2 to oldTop + 6; with 0 results requested, all of
                // them and the function are gone after the call.
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                LuaAPI.lua_settop(L, oldTop - 1);
            }
        }
        /// <summary>
        /// Passes an object, an EquipSlot and two objects; the call returns nothing to C#.
        /// </summary>
        public void __Gen_Delegate_Imp239(object p0, EquipSlot p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    // The EquipSlot is again the second argument, pushed through the typed overload between two
    // PushAny calls.
    translator.Push(L, p1);
          translator.PushAny(L, p2);
          translator.PushAny(L, p3);
          
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 0, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                LuaAPI.lua_settop(L, oldTop - 1);
            }
        }
        /// <summary>
        /// Passes an object, a UnityEngine.Vector3 and a float, with no result requested.
        /// </summary>
        public void __Gen_Delegate_Imp240(object p0, UnityEngine.Vector3 p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    // Vector3 has its own translator push method, as Color does.
    translator.PushUnityEngineVector3(L, p1);
          LuaAPI.lua_pushnumber(L, p2);
          
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                LuaAPI.lua_settop(L, oldTop - 1);
            }
        }
        /// <summary>
        /// Passes two objects, two floats and a Vector3, in that order, and discards any return
        /// values.
        /// </summary>
        public void __Gen_Delegate_Imp241(object p0, object p1, float p2, float p3, UnityEngine.Vector3 p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    translator.PushAny(L, p1);
          LuaAPI.lua_pushnumber(L, p2);
          LuaAPI.lua_pushnumber(L, p3);
          // The Vector3 is the last argument here, so Lua receives it as its fifth parameter,
          // after the two numbers.
          translator.PushUnityEngineVector3(L, p4);
          
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                LuaAPI.lua_settop(L, oldTop - 1);
            }
        }
        /// <summary>
        /// Passes two objects, a float, two bools and an int, and returns the single result as an
        /// AudioAutoPlayLoader.
        /// </summary>
        public AudioAutoPlayLoader __Gen_Delegate_Imp242(object p0, object p1, float p2, bool p3, bool p4, int p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    translator.PushAny(L, p1);
          LuaAPI.lua_pushnumber(L, p2);
          LuaAPI.lua_pushboolean(L, p3);
          LuaAPI.lua_pushboolean(L, p4);
          // The int goes through xlua_pushinteger, while the float parameters go through
          // lua_pushnumber.
          LuaAPI.xlua_pushinteger(L, p5);
          
                
                // Six arguments and one result: the function is at oldTop + 1, the arguments are
                // at oldTop + 2 to oldTop + 7, and afterwards only the result remains at oldTop +
                // 1.
                int __gen_error = LuaAPI.lua_pcall(L, 6, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // The explicit cast to AudioAutoPlayLoader throws InvalidCastException if the
                // converted object is some other type.
                AudioAutoPlayLoader __gen_ret = (AudioAutoPlayLoader)translator.GetObject(L, oldTop + 1, typeof(AudioAutoPlayLoader));
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes an object and two bools and returns the Lua result as a C# string.
        /// </summary>
        public string __Gen_Delegate_Imp243(object p0, bool p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    LuaAPI.lua_pushboolean(L, p1);
          LuaAPI.lua_pushboolean(L, p2);
          
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // The string is read from oldTop + 1 before settop discards that slot.
                string __gen_ret = LuaAPI.lua_tostring(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Treats p2 as an in-out string: its current value is sent to Lua as the third argument
        /// and replaced by the function's single return value.
        /// </summary>
        public void __Gen_Delegate_Imp244(object p0, object p1, ref string p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    translator.PushAny(L, p1);
          LuaAPI.lua_pushstring(L, p2);
          
                
                // One result is requested even though the method returns void, because that result
                // is what is written back to p2.
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // p2 is assigned only after a successful call. If lua_pcall fails, the exception
                // is thrown first and the caller's string keeps its old value.
                p2 = LuaAPI.lua_tostring(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
            }
        }
        /// <summary>
        /// Passes two objects and returns the Lua result converted to UnityEngine.Object.
        /// </summary>
        public UnityEngine.Object __Gen_Delegate_Imp245(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    translator.PushAny(L, p1);
          
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // Casting to the base type UnityEngine.Object accepts any converted object
                // deriving from it.
                UnityEngine.Object __gen_ret = (UnityEngine.Object)translator.GetObject(L, oldTop + 1, typeof(UnityEngine.Object));
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes two objects and returns the Lua result as a UnityEngine.AssetBundle.
        /// </summary>
        public UnityEngine.AssetBundle __Gen_Delegate_Imp246(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    translator.PushAny(L, p1);
          
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                UnityEngine.AssetBundle __gen_ret = (UnityEngine.AssetBundle)translator.GetObject(L, oldTop + 1, typeof(UnityEngine.AssetBundle));
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes two objects and returns the Lua result as a C# int.
        /// </summary>
        public int __Gen_Delegate_Imp247(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    translator.PushAny(L, p1);
          
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // The result is read with xlua_tointeger, the counterpart of xlua_pushinteger used
                // for int arguments.
                int __gen_ret = LuaAPI.xlua_tointeger(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Calls the Lua function with no arguments and returns its result as a SoundMng.
        /// </summary>
        public SoundMng __Gen_Delegate_Imp248()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        // With no parameters, the function is the only value above the handler.
		        LuaAPI.lua_getref(L, luaReference);

                
                // Zero arguments and one result: the function at oldTop + 1 is replaced by its
                // result in the same slot.
                int __gen_error = LuaAPI.lua_pcall(L, 0, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                SoundMng __gen_ret = (SoundMng)translator.GetObject(L, oldTop + 1, typeof(SoundMng));
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes an object, a SystemSettingType and a bool, and discards any return values.
        /// </summary>
        public void __Gen_Delegate_Imp249(object p0, SystemSettingType p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    // The SystemSettingType enum uses the typed Push overload, and the bool after it becomes a Lua
    // boolean.
    translator.Push(L, p1);
          LuaAPI.lua_pushboolean(L, p2);
          
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 0, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                LuaAPI.lua_settop(L, oldTop - 1);
            }
        }
        /// <summary>
        /// Passes a single SystemSound and returns the Lua result as a string.
        /// </summary>
        public string __Gen_Delegate_Imp250(SystemSound p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                // The enum is the only argument, so it becomes the Lua function's sole parameter
                // at oldTop + 2.
                translator.Push(L, p0);
          
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                string __gen_ret = LuaAPI.lua_tostring(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Takes the same six parameters as __Gen_Delegate_Imp242 but requests no result and
        /// returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp251(object p0, object p1, float p2, bool p3, bool p4, int p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    translator.PushAny(L, p1);
          LuaAPI.lua_pushnumber(L, p2);
          LuaAPI.lua_pushboolean(L, p3);
          LuaAPI.lua_pushboolean(L, p4);
          LuaAPI.xlua_pushinteger(L, p5);
          
                
                // The argument list matches __Gen_Delegate_Imp242, but the result count here is 0,
                // so any value the Lua function returns is dropped.
                int __gen_error = LuaAPI.lua_pcall(L, 6, 0, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                LuaAPI.lua_settop(L, oldTop - 1);
            }
        }
        /// <summary>
        /// Passes an object and a SystemSound; no result is requested.
        /// </summary>
        public void __Gen_Delegate_Imp252(object p0, SystemSound p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    translator.Push(L, p1);
          
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 0, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                LuaAPI.lua_settop(L, oldTop - 1);
            }
        }
        /// <summary>
        /// Passes two objects, a float and two bools, and discards any return values.
        /// </summary>
        public void __Gen_Delegate_Imp253(object p0, object p1, float p2, bool p3, bool p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    translator.PushAny(L, p1);
          LuaAPI.lua_pushnumber(L, p2);
          LuaAPI.lua_pushboolean(L, p3);
          LuaAPI.lua_pushboolean(L, p4);
          
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                LuaAPI.lua_settop(L, oldTop - 1);
            }
        }
        /// <summary>
        /// Passes two objects and a float and returns the Lua result as a float.
        /// </summary>
        public float __Gen_Delegate_Imp254(object p0, object p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    translator.PushAny(L, p1);
          LuaAPI.lua_pushnumber(L, p2);
          
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // lua_tonumber yields a double, and the cast narrows it to float, dropping
                // precision beyond float. Under the Lua C API, a result that is not a number or
                // numeric string reads as 0.
                float __gen_ret = (float)LuaAPI.lua_tonumber(L, oldTop + 1);
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes two objects, a float and two bools and returns the Lua result as a
        /// UnityEngine.AudioClip.
        /// </summary>
        public UnityEngine.AudioClip __Gen_Delegate_Imp255(object p0, object p1, float p2, bool p3, bool p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    translator.PushAny(L, p1);
          LuaAPI.lua_pushnumber(L, p2);
          LuaAPI.lua_pushboolean(L, p3);
          LuaAPI.lua_pushboolean(L, p4);
          
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                UnityEngine.AudioClip __gen_ret = (UnityEngine.AudioClip)translator.GetObject(L, oldTop + 1, typeof(UnityEngine.AudioClip));
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes two objects, a float, a bool and an int; nothing is returned.
        /// </summary>
        public void __Gen_Delegate_Imp256(object p0, object p1, float p2, bool p3, int p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    translator.PushAny(L, p1);
          LuaAPI.lua_pushnumber(L, p2);
          LuaAPI.lua_pushboolean(L, p3);
          // The int goes through xlua_pushinteger and the float through lua_pushnumber, so Lua
          // receives two separately converted numeric arguments.
          LuaAPI.xlua_pushinteger(L, p4);
          
                
                int __gen_error = LuaAPI.lua_pcall(L, 5, 0, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                LuaAPI.lua_settop(L, oldTop - 1);
            }
        }
        /// <summary>
        /// Passes an object, an AlertAreaType, a Color and four floats, with no result requested.
        /// </summary>
        public void __Gen_Delegate_Imp257(object p0, AlertAreaType p1, UnityEngine.Color p2, float p3, float p4, float p5, float p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    translator.Push(L, p1);
          translator.PushUnityEngineColor(L, p2);
          LuaAPI.lua_pushnumber(L, p3);
          LuaAPI.lua_pushnumber(L, p4);
          LuaAPI.lua_pushnumber(L, p5);
          LuaAPI.lua_pushnumber(L, p6);
          
                
                // Seven arguments: object, enum, Color, then four floats, each pushed as a Lua
                // number. The function therefore sits at oldTop + 1 and the arguments at oldTop +
                // 2 to oldTop + 8.
                int __gen_error = LuaAPI.lua_pcall(L, 7, 0, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                LuaAPI.lua_settop(L, oldTop - 1);
            }
        }
        /// <summary>
        /// Passes an object, a Vector3, an object, two floats and a final object, and discards any
        /// return values.
        /// </summary>
        public void __Gen_Delegate_Imp258(object p0, UnityEngine.Vector3 p1, object p2, float p3, float p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    translator.PushUnityEngineVector3(L, p1);
          translator.PushAny(L, p2);
          LuaAPI.lua_pushnumber(L, p3);
          LuaAPI.lua_pushnumber(L, p4);
          translator.PushAny(L, p5);
          
                
                int __gen_error = LuaAPI.lua_pcall(L, 6, 0, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                LuaAPI.lua_settop(L, oldTop - 1);
            }
        }
        /// <summary>
        /// Passes one object and returns the Lua result as a Trap.
        /// </summary>
        public Trap __Gen_Delegate_Imp259(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                Trap __gen_ret = (Trap)translator.GetObject(L, oldTop + 1, typeof(Trap));
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
        /// <summary>
        /// Passes an object, a Vector3, a Quaternion and another object, and returns the result as
        /// a ShadowEffecter.
        /// </summary>
        public ShadowEffecter __Gen_Delegate_Imp260(object p0, UnityEngine.Vector3 p1, UnityEngine.Quaternion p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                var oldTop = LuaAPI.load_error_func(L, errorFuncRef);
		        LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
    translator.PushUnityEngineVector3(L, p1);
          // UnityEngine.Quaternion uses its own translator push method, like Vector3 and Color.
          translator.PushUnityEngineQuaternion(L, p2);
          translator.PushAny(L, p3);
          
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, oldTop);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(oldTop - 1);
                // The result is read and cast before settop removes it together with the error
                // handler.
                ShadowEffecter __gen_ret = (ShadowEffecter)translator.GetObject(L, oldTop + 1, typeof(ShadowEffecter));
                LuaAPI.lua_settop(L, oldTop - 1);
                return __gen_ret;
            }
        }
    }
}
