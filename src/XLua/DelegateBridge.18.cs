#pragma warning disable 414, 219
using System;
using System.Collections.Generic;
using XLua;
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Returns a RelicWndPropItem. The enum ActorPropertyTag is pushed with translator.Push
        /// rather than PushAny, and the int with xlua_pushinteger, so each argument reaches Lua
        /// through the push that matches its static type instead of going through object.
        /// </summary>
        public RelicWndPropItem __Gen_Delegate_Imp1309(ActorPropertyTag p0, int p1, object p2)
        {
            // The lock covers the pushes, the call and the stack reset. Without it, another thread
            // could push onto L between load_error_func and lua_settop and shift the indices this
            // method reads from.
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                // errFunc is the stack index of the pushed error handler. Example: with 4 values
                // already on the stack, the handler lands at 5, the function at 6 and p0, p1, p2
                // at 7, 8 and 9.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
// The function has to go on right after the handler and before its arguments, because lua_pcall
// finds the function directly below the number of arguments it is told about.
LuaDLL.Lua.lua_getref(L, luaReference);
translator.Push(L, p0);
LuaDLL.Lua.xlua_pushinteger(L, p1);
translator.PushAny(L, p2);
                
                // This passes 3 arguments and asks for 1 result. Lua pops the function and its
                // three arguments and leaves exactly one value at errFunc + 1, padding with nil if
                // the function returns nothing and dropping any extra values.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                // A nonzero status means the Lua side raised an error. errFunc - 1 is the stack
                // height before this call, and it is handed to the error path so that path knows
                // how far the stack extends below the failed call.
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The single result sits where the function was, one slot above the handler.
                // GetObject converts it to the requested type while it is still on the stack.
                RelicWndPropItem __gen_ret = ( RelicWndPropItem )translator.GetObject(L, errFunc + 1, typeof(RelicWndPropItem));
                // Setting the top to errFunc - 1 pops the result and the error handler together,
                // so the result must be read first. In the example above, the top goes back to 4.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same sequence with three untyped arguments. Each goes through PushAny, so the translator
        /// chooses the Lua form from the value's runtime type.
        /// </summary>
        public PlayCheckRecordSingle __Gen_Delegate_Imp1310(object p0, object p1, object p2)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
translator.PushAny(L, p2);
                
                // Three pushes after the function, so the argument count here is 3; this count
                // must always equal the number of values pushed after lua_getref.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PlayCheckRecordSingle __gen_ret = ( PlayCheckRecordSingle )translator.GetObject(L, errFunc + 1, typeof(PlayCheckRecordSingle));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument form. Before the call, the handler is at errFunc, the function at errFunc +
        /// 1 and p0 at errFunc + 2.
        /// </summary>
        public NewBigLuckWheelRef __Gen_Delegate_Imp1311(object p0)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
                
                // The argument count 1 matches the single PushAny above. The result still lands at
                // errFunc + 1, the function's old slot.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                NewBigLuckWheelRef __gen_ret = ( NewBigLuckWheelRef )translator.GetObject(L, errFunc + 1, typeof(NewBigLuckWheelRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a generic list. GetObject is asked for the closed type
        /// List&lt;NewBigLuckWheelRef&gt;, so the Lua value must be something the translator can
        /// turn into that exact list type.
        /// </summary>
        public System.Collections.Generic.List<NewBigLuckWheelRef> __Gen_Delegate_Imp1312(object p0)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The typeof argument and the cast name the same closed generic type, so the
                // conversion target and the declared return type agree.
                System.Collections.Generic.List<NewBigLuckWheelRef> __gen_ret = ( System.Collections.Generic.List<NewBigLuckWheelRef> )translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<NewBigLuckWheelRef>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One argument in, one RandomChestInfo out, using the same handler, function and result
        /// slots as the other one-argument methods.
        /// </summary>
        public RandomChestInfo __Gen_Delegate_Imp1313(object p0)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                RandomChestInfo __gen_ret = ( RandomChestInfo )translator.GetObject(L, errFunc + 1, typeof(RandomChestInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls a Lua function only for its effect, with four arguments. The Vector3 goes through
        /// PushUnityEngineVector3 instead of PushAny, which takes the translator's dedicated
        /// Vector3 path rather than boxing it as object.
        /// </summary>
        public void __Gen_Delegate_Imp1314(object p0, object p1, object p2, UnityEngine.Vector3 p3)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
translator.PushAny(L, p2);
translator.PushUnityEngineVector3(L, p3);
                
                // nresults is 0, so on success lua_pcall leaves nothing above the handler and
                // there is no result to read.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The reset is still needed with no result, to pop the error handler that
                // load_error_func pushed. Without it, each call would leave one extra value on L.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same one-argument pattern, converting the single result at errFunc + 1 to
        /// SearchTreasureInfo.
        /// </summary>
        public SearchTreasureInfo __Gen_Delegate_Imp1315(object p0)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SearchTreasureInfo __gen_ret = ( SearchTreasureInfo )translator.GetObject(L, errFunc + 1, typeof(SearchTreasureInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Mixed arguments: two objects through PushAny and an int through xlua_pushinteger. They
        /// are pushed in parameter order, p0 first, which is also the order the Lua function
        /// receives them.
        /// </summary>
        public TargetItemSubUI __Gen_Delegate_Imp1316(object p0, object p1, int p2)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                // Three values were pushed after the function, so the count is 3, and the one
                // result replaces the function at errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                TargetItemSubUI __gen_ret = ( TargetItemSubUI )translator.GetObject(L, errFunc + 1, typeof(TargetItemSubUI));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Three untyped arguments and a TargetMainUI result, following the same push, call, read
        /// and reset order.
        /// </summary>
        public TargetMainUI __Gen_Delegate_Imp1317(object p0, object p1, object p2)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
translator.PushAny(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                TargetMainUI __gen_ret = ( TargetMainUI )translator.GetObject(L, errFunc + 1, typeof(TargetMainUI));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One argument in and one HornorKillItem out.
        /// </summary>
        public HornorKillItem __Gen_Delegate_Imp1318(object p0)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                HornorKillItem __gen_ret = ( HornorKillItem )translator.GetObject(L, errFunc + 1, typeof(HornorKillItem));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two arguments and one MasterySingle result. The result is at errFunc + 1 whatever the
        /// argument count, because lua_pcall replaces the function and all its arguments with the
        /// results.
        /// </summary>
        public MasterySingle __Gen_Delegate_Imp1319(object p0, object p1)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MasterySingle __gen_ret = ( MasterySingle )translator.GetObject(L, errFunc + 1, typeof(MasterySingle));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object plus int in, SkillInscriptionUIInfo out. The int is pushed as a Lua integer
        /// rather than through PushAny.
        /// </summary>
        public SkillInscriptionUIInfo __Gen_Delegate_Imp1320(object p0, int p1)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SkillInscriptionUIInfo __gen_ret = ( SkillInscriptionUIInfo )translator.GetObject(L, errFunc + 1, typeof(SkillInscriptionUIInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns InscriptionConfigRef from an object and an int. A separate one-argument method
        /// further down returns the same type, so the parameter list is what tells these two apart.
        /// </summary>
        public InscriptionConfigRef __Gen_Delegate_Imp1321(object p0, int p1)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                InscriptionConfigRef __gen_ret = ( InscriptionConfigRef )translator.GetObject(L, errFunc + 1, typeof(InscriptionConfigRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns a plain int. The result is read with xlua_tointeger instead of GetObject, so no
        /// object conversion or cast is involved.
        /// </summary>
        public int __Gen_Delegate_Imp1322(object p0, object p1, int p2)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The int is copied out of the stack slot before lua_settop below discards it.
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Float in, float out. p1 is widened to a Lua number by lua_pushnumber, and the number
        /// lua_tonumber returns is narrowed back with a cast, so any precision beyond float is
        /// lost. Example: a Lua result of 0.1 comes back as the nearest float, 0.100000001.
        /// </summary>
        public float __Gen_Delegate_Imp1323(object p0, float p1, int p2)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
LuaDLL.Lua.lua_pushnumber(L, p1);
LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The cast to float happens after the call succeeds and before the stack is reset,
                // while the number is still at errFunc + 1.
                float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and int in, List&lt;InscriptionClassRef&gt; out, converted by GetObject into that
        /// exact closed list type.
        /// </summary>
        public System.Collections.Generic.List<InscriptionClassRef> __Gen_Delegate_Imp1324(object p0, int p1)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.List<InscriptionClassRef> __gen_ret = ( System.Collections.Generic.List<InscriptionClassRef> )translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<InscriptionClassRef>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One-argument counterpart of the InscriptionConfigRef method above. Only the argument
        /// count passed to lua_pcall, 1 here instead of 2, differs in the call.
        /// </summary>
        public InscriptionConfigRef __Gen_Delegate_Imp1325(object p0)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                InscriptionConfigRef __gen_ret = ( InscriptionConfigRef )translator.GetObject(L, errFunc + 1, typeof(InscriptionConfigRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One argument in, InscriptionGrowStepRef out. The next method returns the same type but
        /// also takes an int.
        /// </summary>
        public InscriptionGrowStepRef __Gen_Delegate_Imp1326(object p0)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                InscriptionGrowStepRef __gen_ret = ( InscriptionGrowStepRef )translator.GetObject(L, errFunc + 1, typeof(InscriptionGrowStepRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and int in, InscriptionGrowStepRef out. The int is pushed last, so the Lua
        /// function sees it as its second argument.
        /// </summary>
        public InscriptionGrowStepRef __Gen_Delegate_Imp1327(object p0, int p1)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                InscriptionGrowStepRef __gen_ret = ( InscriptionGrowStepRef )translator.GetObject(L, errFunc + 1, typeof(InscriptionGrowStepRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Object and int in, TaskItemUI out.
        /// </summary>
        public TaskItemUI __Gen_Delegate_Imp1328(object p0, int p1)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
LuaDLL.Lua.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                TaskItemUI __gen_ret = ( TaskItemUI )translator.GetObject(L, errFunc + 1, typeof(TaskItemUI));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects and an int in, TaskListSingle out. The count 3 in lua_pcall covers all three
        /// pushes.
        /// </summary>
        public TaskListSingle __Gen_Delegate_Imp1329(object p0, object p1, int p2)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                TaskListSingle __gen_ret = ( TaskListSingle )translator.GetObject(L, errFunc + 1, typeof(TaskListSingle));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns Dictionary&lt;int, TaskInfo&gt;. GetObject must be able to build that exact
        /// closed dictionary type from the Lua value.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, TaskInfo> __Gen_Delegate_Imp1330(object p0, object p1, object p2)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
translator.PushAny(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Generic.Dictionary<int, TaskInfo> __gen_ret = ( System.Collections.Generic.Dictionary<int, TaskInfo> )translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.Dictionary<int, TaskInfo>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One argument in, NearTeamInfo out.
        /// </summary>
        public NearTeamInfo __Gen_Delegate_Imp1331(object p0)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                NearTeamInfo __gen_ret = ( NearTeamInfo )translator.GetObject(L, errFunc + 1, typeof(NearTeamInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects and an int in, TeamMemberListSingle out.
        /// </summary>
        public TeamMemberListSingle __Gen_Delegate_Imp1332(object p0, object p1, int p2)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                TeamMemberListSingle __gen_ret = ( TeamMemberListSingle )translator.GetObject(L, errFunc + 1, typeof(TeamMemberListSingle));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One argument in, TeamMenberInfo out, with the type name used as declared.
        /// </summary>
        public TeamMenberInfo __Gen_Delegate_Imp1333(object p0)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                TeamMenberInfo __gen_ret = ( TeamMenberInfo )translator.GetObject(L, errFunc + 1, typeof(TeamMenberInfo));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects and an int in, TeamMemberSingle out. Apart from the result type, this has
        /// the same shape as the TeamMemberListSingle method.
        /// </summary>
        public TeamMemberSingle __Gen_Delegate_Imp1334(object p0, object p1, int p2)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                TeamMemberSingle __gen_ret = ( TeamMemberSingle )translator.GetObject(L, errFunc + 1, typeof(TeamMemberSingle));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// One argument in, RoyalBoxRef out.
        /// </summary>
        public RoyalBoxRef __Gen_Delegate_Imp1335(object p0)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                RoyalBoxRef __gen_ret = ( RoyalBoxRef )translator.GetObject(L, errFunc + 1, typeof(RoyalBoxRef));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the enum TFBoxInfo.State. Enums are read with translator.Get into an out
        /// variable instead of GetObject plus a cast.
        /// </summary>
        public TFBoxInfo.State __Gen_Delegate_Imp1336(object p0)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Get writes the converted enum into __gen_ret while the value is still at errFunc
                // + 1; the stack is cut only after that.
                TFBoxInfo.State __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes the enum p1 with translator.Push, the typed counterpart of the Get used by the
        /// State-returning methods, and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp1337(object p0, TFBoxInfo.State p1)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.Push(L, p1);
                
                // Two arguments and 0 results, so the only thing lua_settop has to remove
                // afterwards is the error handler.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two untyped arguments in and a TFBoxInfo.State out, read with the same out-parameter Get
        /// as the one-argument State method.
        /// </summary>
        public TFBoxInfo.State __Gen_Delegate_Imp1338(object p0, object p1)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                TFBoxInfo.State __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the enum TFBoxInfo.Type, read through the typed Get in the same way as the State
        /// results.
        /// </summary>
        public TFBoxInfo.Type __Gen_Delegate_Imp1339(object p0)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                TFBoxInfo.Type __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects in, GmRankUI out.
        /// </summary>
        public GmRankUI __Gen_Delegate_Imp1340(object p0, object p1)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GmRankUI __gen_ret = ( GmRankUI )translator.GetObject(L, errFunc + 1, typeof(GmRankUI));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Five arguments and no result: two objects first, then three ints through
        /// xlua_pushinteger. The count 5 passed to lua_pcall has to match these five pushes.
        /// </summary>
        public void __Gen_Delegate_Imp1341(object p0, object p1, int p2, int p3, int p4)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
LuaDLL.Lua.xlua_pushinteger(L, p2);
LuaDLL.Lua.xlua_pushinteger(L, p3);
LuaDLL.Lua.xlua_pushinteger(L, p4);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // With no result requested, this only drops the error handler and restores the
                // stack height from before the call.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Two objects in, RechargeLevelUI out.
        /// </summary>
        public RechargeLevelUI __Gen_Delegate_Imp1342(object p0, object p1)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                RechargeLevelUI __gen_ret = ( RechargeLevelUI )translator.GetObject(L, errFunc + 1, typeof(RechargeLevelUI));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Two objects in, ContinueItemGetUI out.
        /// </summary>
        public ContinueItemGetUI __Gen_Delegate_Imp1343(object p0, object p1)
        {
            lock ( luaEnv.luaEnvLock )
            {
                var L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
ObjectTranslator translator = luaEnv.translator;
LuaDLL.Lua.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ContinueItemGetUI __gen_ret = ( ContinueItemGetUI )translator.GetObject(L, errFunc + 1, typeof(ContinueItemGetUI));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
