/*
 * Each method here calls one Lua function, the one this bridge holds through luaReference, as a
 * strongly typed C# call. It takes the environment lock, pushes the error handler and then the
 * function, pushes the C# arguments left to right, and runs lua_pcall. It then converts the single
 * return value, if there is one, and sets the Lua stack back to the height it had on entry. All
 * methods share the Lua state rawL, the translator and the handler reference errorFuncRef. They
 * differ only in argument count, in the push call each argument needs, and in how the result is
 * read back. A Lua error becomes a C# exception through ThrowExceptionFromError.
 */
namespace XLua
{
    using System;
    using System.Collections.Generic;
    using LuaAPI = XLua.LuaDLL.Lua;


    public partial class DelegateBridge : DelegateBridgeBase
    {
        
        /// <summary>
        /// Calls the Lua function with one argument of any type and reads back one result as a list
        /// of st.net.NetBase.item_list. The steps below are the same in every method of this class,
        /// so later methods comment only on where they differ.
        /// </summary>
        public System.Collections.Generic.List<st.net.NetBase.item_list> __Gen_Delegate_Imp909(object p0)
        {
            // The Lua state is one shared stack, so each method holds luaEnvLock from the first
            // push to the final settop. If two threads interleaved here, each would read results
            // at stack slots the other had shifted.
            lock (luaEnv.luaEnvLock)
            {
                // rawL is the native Lua state pointer that every LuaAPI call below works on.
                System.IntPtr L = luaEnv.rawL;
                // load_error_func pushes the error handler and returns its stack index. Example:
                // with 3 values already on the stack, the handler lands at slot 4, so errFunc is
                // 4.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // Pushes the Lua function stored under luaReference, so it sits directly above the
                // handler. In the example it is at slot 5.
                LuaAPI.lua_getref(L, luaReference);
                // p0 is typed object, so PushAny picks the Lua representation from its runtime
                // type. In the example it is at slot 6.
                translator.PushAny(L, p0);
                
                // Calls with 1 argument and asks for exactly 1 result. If the function raises an
                // error, the handler at errFunc runs first and the return code is nonzero.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                // errFunc - 1 is the stack height on entry (3 in the example), which is passed to
                // the error path along with the failure.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // After a successful call, pcall removes the function and its argument and leaves
                // the one result at errFunc + 1 (slot 5 in the example). GetObject converts it to
                // the requested type, and the cast narrows the object it returns.
                System.Collections.Generic.List<st.net.NetBase.item_list> __gen_ret = (System.Collections.Generic.List<st.net.NetBase.item_list>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<st.net.NetBase.item_list>));
                // Setting the top to errFunc - 1 drops both the result and the handler. In the
                // example it goes from 5 back to 3, so repeated calls do not grow the stack.
                LuaAPI.lua_settop(L, errFunc - 1);
                // The converted value is a C# object, so it stays valid after its Lua slot has
                // been popped.
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same one-argument call as the method above, but the result is read as a list of
        /// st.net.NetBase.id_list.
        /// </summary>
        public System.Collections.Generic.List<st.net.NetBase.id_list> __Gen_Delegate_Imp910(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                // One argument in, one result out. The result slot is errFunc + 1 because the
                // function slot at errFunc + 1 is replaced by the first result.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Converts the Lua value at the result slot to the list type named here.
                System.Collections.Generic.List<st.net.NetBase.id_list> __gen_ret = (System.Collections.Generic.List<st.net.NetBase.id_list>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<st.net.NetBase.id_list>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one argument and reads back a HeroExpeditionMng object through GetObject.
        /// </summary>
        public HeroExpeditionMng __Gen_Delegate_Imp911(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                // The argument count of 1 must match the single PushAny above, or Lua would take
                // the function itself as an argument.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                HeroExpeditionMng __gen_ret = (HeroExpeditionMng)translator.GetObject(L, errFunc + 1, typeof(HeroExpeditionMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one argument and reads back a list of st.net.NetBase.rent_entourage_list.
        /// </summary>
        public System.Collections.Generic.List<st.net.NetBase.rent_entourage_list> __Gen_Delegate_Imp912(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<st.net.NetBase.rent_entourage_list> __gen_ret = (System.Collections.Generic.List<st.net.NetBase.rent_entourage_list>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<st.net.NetBase.rent_entourage_list>));
                // Restores the entry height on the success path. The error path hands that same
                // height to ThrowExceptionFromError.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one argument and reads back a HeroKillerMng object.
        /// </summary>
        public HeroKillerMng __Gen_Delegate_Imp913(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject receives the target type so the translator can choose a conversion for
                // it. The cast then gives the declared return type.
                HeroKillerMng __gen_ret = (HeroKillerMng)translator.GetObject(L, errFunc + 1, typeof(HeroKillerMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one argument and reads back a HeroDekaronRef object.
        /// </summary>
        public HeroDekaronRef __Gen_Delegate_Imp914(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                // Asks for exactly one result. Lua pads with nil or drops extras, so errFunc + 1
                // always holds a value to read.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                HeroDekaronRef __gen_ret = (HeroDekaronRef)translator.GetObject(L, errFunc + 1, typeof(HeroDekaronRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes two arguments: an untyped object and a HeroKillerPlayerInfo.PlayerType. The Lua
        /// function receives them in that order.
        /// </summary>
        public HeroKillerPlayerInfo __Gen_Delegate_Imp915(object p0, HeroKillerPlayerInfo.PlayerType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // The untyped first argument goes through PushAny, which dispatches on its runtime
                // type.
                translator.PushAny(L, p0);
                // p1 has a declared type, so the typed Push overload is used instead of PushAny.
                translator.Push(L, p1);
                
                // The argument count is 2 here to match the two pushes. The function slot and both
                // arguments give way to the single result.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Reads the result as HeroKillerPlayerInfo at the usual errFunc + 1 slot.
                HeroKillerPlayerInfo __gen_ret = (HeroKillerPlayerInfo)translator.GetObject(L, errFunc + 1, typeof(HeroKillerPlayerInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one argument and reads back an InventoryMng object.
        /// </summary>
        public InventoryMng __Gen_Delegate_Imp916(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Converts the single Lua result to InventoryMng through the translator.
                InventoryMng __gen_ret = (InventoryMng)translator.GetObject(L, errFunc + 1, typeof(InventoryMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one argument and reads back a Dictionary keyed by int with EquipmentInfo values.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, EquipmentInfo> __Gen_Delegate_Imp917(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The translator builds or unwraps the dictionary from the Lua value at errFunc +
                // 1.
                System.Collections.Generic.Dictionary<int, EquipmentInfo> __gen_ret = (System.Collections.Generic.Dictionary<int, EquipmentInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, EquipmentInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an untyped object and an int, and returns an EquipmentInfo.
        /// </summary>
        public EquipmentInfo __Gen_Delegate_Imp918(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The int goes straight onto the stack as a Lua integer through xlua_pushinteger,
                // with no translator lookup.
                LuaAPI.xlua_pushinteger(L, p1);
                
                // Two arguments, one result, matching the PushAny and xlua_pushinteger calls
                // above.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                EquipmentInfo __gen_ret = (EquipmentInfo)translator.GetObject(L, errFunc + 1, typeof(EquipmentInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one argument and returns a BagFunType value.
        /// </summary>
        public BagFunType __Gen_Delegate_Imp919(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // This type is read with the translator's typed Get overload into an out variable,
                // instead of GetObject plus a cast.
                BagFunType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object and a BagFunType, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp920(object p0, BagFunType p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The typed Push overload matches the typed Get used for the same type in the
                // method above.
                translator.Push(L, p1);
                
                // Asks for zero results, so after the call the stack top is errFunc and there is
                // nothing to read.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Drops only the handler, since no result was requested. The top falls from
                // errFunc to errFunc - 1.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one argument and reads back a PowerPotInfo object.
        /// </summary>
        public PowerPotInfo __Gen_Delegate_Imp921(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Converts the result at errFunc + 1 to PowerPotInfo.
                PowerPotInfo __gen_ret = (PowerPotInfo)translator.GetObject(L, errFunc + 1, typeof(PowerPotInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one argument and reads back a BuyGoldRef object.
        /// </summary>
        public BuyGoldRef __Gen_Delegate_Imp922(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Reads the single result as BuyGoldRef through GetObject and a cast.
                BuyGoldRef __gen_ret = (BuyGoldRef)translator.GetObject(L, errFunc + 1, typeof(BuyGoldRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one argument and returns a SwitchLimit value, read with the typed Get overload.
        /// </summary>
        public SwitchLimit __Gen_Delegate_Imp923(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The typed Get writes directly into the out local, so no cast is needed.
                SwitchLimit __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object and a SwitchLimit, returning nothing.
        /// </summary>
        public void __Gen_Delegate_Imp924(object p0, SwitchLimit p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                // Two arguments and zero results. Only the handler is left above the entry height.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Takes two untyped objects and a TFBoxInfo.State, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp925(object p0, object p1, TFBoxInfo.State p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // Both object arguments go through PushAny in declaration order, so Lua sees p0
                // first and p1 second.
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // The state argument is typed, so it uses Push.
                translator.Push(L, p2);
                
                // The argument count of 3 covers the two PushAny calls and the one Push.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one argument and reads back a TFBoxInfo object.
        /// </summary>
        public TFBoxInfo __Gen_Delegate_Imp926(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Converts the single result to TFBoxInfo.
                TFBoxInfo __gen_ret = (TFBoxInfo)translator.GetObject(L, errFunc + 1, typeof(TFBoxInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an object, an EquipSlot and an int, and returns the Lua result as a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp927(object p0, EquipSlot p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // EquipSlot is pushed through the typed Push overload, between the object and the
                // integer.
                translator.Push(L, p1);
                // The int is pushed as a plain Lua integer.
                LuaAPI.xlua_pushinteger(L, p2);
                
                // Three arguments and one result.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_toboolean follows Lua truthiness. Only nil and false give false, so a
                // returned 0 or empty string gives true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one argument and reads back a List of ActivereMinderInfo.
        /// </summary>
        public System.Collections.Generic.List<ActivereMinderInfo> __Gen_Delegate_Imp928(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The list is produced by the translator from the Lua value at errFunc + 1.
                System.Collections.Generic.List<ActivereMinderInfo> __gen_ret = (System.Collections.Generic.List<ActivereMinderInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<ActivereMinderInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and reads back a KingSquareMng object.
        /// </summary>
        public KingSquareMng __Gen_Delegate_Imp929()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // Nothing is pushed after the function, so it is directly above the handler at
                // errFunc + 1.
                LuaAPI.lua_getref(L, luaReference);
                
                // Zero arguments and one result. The result replaces the function at errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Converts the sole result to KingSquareMng.
                KingSquareMng __gen_ret = (KingSquareMng)translator.GetObject(L, errFunc + 1, typeof(KingSquareMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one argument and reads back a Dictionary from int to ActiveTime.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, ActiveTime> __Gen_Delegate_Imp930(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The translator converts the Lua value at errFunc + 1 to the dictionary type.
                System.Collections.Generic.Dictionary<int, ActiveTime> __gen_ret = (System.Collections.Generic.Dictionary<int, ActiveTime>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, ActiveTime>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one argument and returns an ActiveTime value, read with the typed Get overload.
        /// </summary>
        public ActiveTime __Gen_Delegate_Imp931(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The typed Get fills the out local from the result slot.
                ActiveTime __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one argument and reads back a LargeMapMng object.
        /// </summary>
        public LargeMapMng __Gen_Delegate_Imp932(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Converts the single result to LargeMapMng.
                LargeMapMng __gen_ret = (LargeMapMng)translator.GetObject(L, errFunc + 1, typeof(LargeMapMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one argument and reads back a Dictionary from int to LargeMapInfo.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, LargeMapInfo> __Gen_Delegate_Imp933(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The dictionary is read from errFunc + 1, the only result requested.
                System.Collections.Generic.Dictionary<int, LargeMapInfo> __gen_ret = (System.Collections.Generic.Dictionary<int, LargeMapInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, LargeMapInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one argument and reads back a BigMapRef object.
        /// </summary>
        public BigMapRef __Gen_Delegate_Imp934(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Converts the result to BigMapRef through GetObject and a cast.
                BigMapRef __gen_ret = (BigMapRef)translator.GetObject(L, errFunc + 1, typeof(BigMapRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one argument and returns an UnlockType value through the typed Get overload.
        /// </summary>
        public UnlockType __Gen_Delegate_Imp935(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The typed Get reads into the out local, and the stack is then trimmed as usual.
                UnlockType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one argument and returns the Lua result as a byte array.
        /// </summary>
        public byte[] __Gen_Delegate_Imp936(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_tobytes reads the raw bytes of the Lua value at errFunc + 1 directly,
                // without the translator, so the array must be made before settop pops the value.
                byte[] __gen_ret = LuaAPI.lua_tobytes(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one argument and returns a LoginMng.SDKPlatform value through the typed Get
        /// overload.
        /// </summary>
        public LoginMng.SDKPlatform __Gen_Delegate_Imp937(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Reads the nested LoginMng.SDKPlatform type from the result slot into the out
                // local.
                LoginMng.SDKPlatform __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with an object and a LoginMng.SDKPlatform, and returns nothing.
        /// </summary>
        public void __Gen_Delegate_Imp938(object p0, LoginMng.SDKPlatform p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.Push(L, p1);
                
                // Two arguments and no results, so only the handler remains to drop.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one argument and returns a LoginMng.ConnectServerType value through the typed Get
        /// overload.
        /// </summary>
        public LoginMng.ConnectServerType __Gen_Delegate_Imp939(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Typed Get into the out local, from errFunc + 1.
                LoginMng.ConnectServerType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and reads back a LoginMng object.
        /// </summary>
        public LoginMng __Gen_Delegate_Imp940()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                // Zero arguments and one result.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Converts the sole result to LoginMng.
                LoginMng __gen_ret = (LoginMng)translator.GetObject(L, errFunc + 1, typeof(LoginMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes six arguments of mixed kinds and returns nothing. Each kind uses its own push
        /// call, in declaration order.
        /// </summary>
        public void __Gen_Delegate_Imp941(object p0, int p1, object p2, SeverStatusType p3, object p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // The first argument is untyped and goes through PushAny.
                translator.PushAny(L, p0);
                // The int goes in as a Lua integer.
                LuaAPI.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);
                // SeverStatusType is pushed through the typed Push overload. The remaining object
                // arguments go through PushAny.
                translator.Push(L, p3);
                translator.PushAny(L, p4);
                translator.PushAny(L, p5);
                
                // The argument count of 6 must equal the six pushes above. Zero results are
                // requested.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Only the handler is above the entry height after a void call, and this removes
                // it.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and reads back a LoginNoticeMng object.
        /// </summary>
        public LoginNoticeMng __Gen_Delegate_Imp942()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                // No arguments are pushed, and one result is requested.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Converts the result to LoginNoticeMng.
                LoginNoticeMng __gen_ret = (LoginNoticeMng)translator.GetObject(L, errFunc + 1, typeof(LoginNoticeMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and reads back a MailBoxMng object.
        /// </summary>
        public MailBoxMng __Gen_Delegate_Imp943()
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                // Zero arguments and one result, which lands at errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Converts the sole result to MailBoxMng.
                MailBoxMng __gen_ret = (MailBoxMng)translator.GetObject(L, errFunc + 1, typeof(MailBoxMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one argument and reads back a MainPlayerMng object.
        /// </summary>
        public MainPlayerMng __Gen_Delegate_Imp944(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Converts the single result to MainPlayerMng.
                MainPlayerMng __gen_ret = (MainPlayerMng)translator.GetObject(L, errFunc + 1, typeof(MainPlayerMng));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one argument and reads back a List of FunctionType.
        /// </summary>
        public System.Collections.Generic.List<FunctionType> __Gen_Delegate_Imp945(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The translator produces the list from the Lua value at errFunc + 1.
                System.Collections.Generic.List<FunctionType> __gen_ret = (System.Collections.Generic.List<FunctionType>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<FunctionType>));
                // Restores the entry height after the list has been converted, which matches the
                // other methods.
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
	}
}
