#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using System;
using System.Collections.Generic;


namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        public MountIllusionRef __Gen_Delegate_Imp769 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MountIllusionRef __gen_ret = (MountIllusionRef)translator.GetObject(L, errFunc + 1, typeof(MountIllusionRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public MilitarySkillRef __Gen_Delegate_Imp770 (object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MilitarySkillRef __gen_ret = (MilitarySkillRef)translator.GetObject(L, errFunc + 1, typeof(MilitarySkillRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public MilitaryLevelRef __Gen_Delegate_Imp771 (object p0, int p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                int __gen_error = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MilitaryLevelRef __gen_ret = (MilitaryLevelRef)translator.GetObject(L, errFunc + 1, typeof(MilitaryLevelRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public MoveSandRef __Gen_Delegate_Imp772 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MoveSandRef __gen_ret = (MoveSandRef)translator.GetObject(L, errFunc + 1, typeof(MoveSandRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public SourceRef __Gen_Delegate_Imp773 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SourceRef __gen_ret = (SourceRef)translator.GetObject(L, errFunc + 1, typeof(SourceRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public MainCityHangUpRef __Gen_Delegate_Imp774 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MainCityHangUpRef __gen_ret = (MainCityHangUpRef)translator.GetObject(L, errFunc + 1, typeof(MainCityHangUpRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public SceneNPCRef __Gen_Delegate_Imp775 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                SceneNPCRef __gen_ret = (SceneNPCRef)translator.GetObject(L, errFunc + 1, typeof(SceneNPCRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public NPCTypeRef __Gen_Delegate_Imp776 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                NPCTypeRef __gen_ret = (NPCTypeRef)translator.GetObject(L, errFunc + 1, typeof(NPCTypeRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public NPCActionRef __Gen_Delegate_Imp777 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                NPCActionRef __gen_ret = (NPCActionRef)translator.GetObject(L, errFunc + 1, typeof(NPCActionRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public NPCAIRef __Gen_Delegate_Imp778 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                NPCAIRef __gen_ret = (NPCAIRef)translator.GetObject(L, errFunc + 1, typeof(NPCAIRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public NewGuideRef __Gen_Delegate_Imp779 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                NewGuideRef __gen_ret = (NewGuideRef)translator.GetObject(L, errFunc + 1, typeof(NewGuideRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public List<NewGuideRef> __Gen_Delegate_Imp780 (object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                int __gen_error = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                List<NewGuideRef> __gen_ret = (List<NewGuideRef>)translator.GetObject(L, errFunc + 1, typeof(List<NewGuideRef>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public List<int> __Gen_Delegate_Imp781 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                List<int> __gen_ret = (List<int>)translator.GetObject(L, errFunc + 1, typeof(List<int>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public EnterNameRef __Gen_Delegate_Imp782 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                EnterNameRef __gen_ret = (EnterNameRef)translator.GetObject(L, errFunc + 1, typeof(EnterNameRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public OnlineRewardRef __Gen_Delegate_Imp783 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                OnlineRewardRef __gen_ret = (OnlineRewardRef)translator.GetObject(L, errFunc + 1, typeof(OnlineRewardRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public PlayerConfig __Gen_Delegate_Imp784 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PlayerConfig __gen_ret = (PlayerConfig)translator.GetObject(L, errFunc + 1, typeof(PlayerConfig));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public PlayerExpRef __Gen_Delegate_Imp785 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PlayerExpRef __gen_ret = (PlayerExpRef)translator.GetObject(L, errFunc + 1, typeof(PlayerExpRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public BubbleRef __Gen_Delegate_Imp786 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                BubbleRef __gen_ret = (BubbleRef)translator.GetObject(L, errFunc + 1, typeof(BubbleRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public PetRef __Gen_Delegate_Imp787 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PetRef __gen_ret = (PetRef)translator.GetObject(L, errFunc + 1, typeof(PetRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public skillBookRef __Gen_Delegate_Imp788 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                skillBookRef __gen_ret = (skillBookRef)translator.GetObject(L, errFunc + 1, typeof(skillBookRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public PetCollectRef __Gen_Delegate_Imp789 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PetCollectRef __gen_ret = (PetCollectRef)translator.GetObject(L, errFunc + 1, typeof(PetCollectRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public ParaConfigRef __Gen_Delegate_Imp790 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ParaConfigRef __gen_ret = (ParaConfigRef)translator.GetObject(L, errFunc + 1, typeof(ParaConfigRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public ParaConfigRef __Gen_Delegate_Imp791 (object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                ParaConfigRef __gen_ret = (ParaConfigRef)translator.GetObject(L, errFunc + 1, typeof(ParaConfigRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public PassiveSkillRef __Gen_Delegate_Imp792 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PassiveSkillRef __gen_ret = (PassiveSkillRef)translator.GetObject(L, errFunc + 1, typeof(PassiveSkillRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public PeakLevelRef __Gen_Delegate_Imp793 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PeakLevelRef __gen_ret = (PeakLevelRef)translator.GetObject(L, errFunc + 1, typeof(PeakLevelRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public PostWeekRewardRef __Gen_Delegate_Imp794 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                PostWeekRewardRef __gen_ret = (PostWeekRewardRef)translator.GetObject(L, errFunc + 1, typeof(PostWeekRewardRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public RelationCompareRef __Gen_Delegate_Imp795 (object p0, int p1, int p2, SceneType p3)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                translator.Push(L, p3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                RelationCompareRef __gen_ret = (RelationCompareRef)translator.GetObject(L, errFunc + 1, typeof(RelationCompareRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public RelationType __Gen_Delegate_Imp796 (object p0, int p1, int p2, SceneType p3)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                translator.Push(L, p3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                RelationType __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public UnityEngine.Color __Gen_Delegate_Imp797 (object p0, int p1, int p2, SceneType p3)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                translator.Push(L, p3);
                
                int __gen_error = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Color __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public RankElementRef __Gen_Delegate_Imp798 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                RankElementRef __gen_ret = (RankElementRef)translator.GetObject(L, errFunc + 1, typeof(RankElementRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public RelicRef __Gen_Delegate_Imp799 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                RelicRef __gen_ret = (RelicRef)translator.GetObject(L, errFunc + 1, typeof(RelicRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public RelicRecoveredRef __Gen_Delegate_Imp800 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                RelicRecoveredRef __gen_ret = (RelicRecoveredRef)translator.GetObject(L, errFunc + 1, typeof(RelicRecoveredRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public GlorySword __Gen_Delegate_Imp801 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                GlorySword __gen_ret = (GlorySword)translator.GetObject(L, errFunc + 1, typeof(GlorySword));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        public RelicRecoverLvRef __Gen_Delegate_Imp802 (object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
			    var L = luaEnv.rawL;
			    var translator = luaEnv.translator;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                int __gen_error = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if(__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                RelicRecoverLvRef __gen_ret = (RelicRecoverLvRef)translator.GetObject(L, errFunc + 1, typeof(RelicRecoverLvRef));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
    }
}
