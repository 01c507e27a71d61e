// Stand-in for the XLua runtime: LuaBase and the C# handles on Lua values it keeps in the
// registry (LuaTable, LuaFunction, and DelegateBridgeBase, the base of the generated bridges).
using System;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public abstract class LuaBase : IDisposable
    {
        protected bool disposed;
        protected readonly int luaReference;
        protected readonly LuaEnv luaEnv;

        protected LuaBase(int reference, LuaEnv luaenv)
        {
            luaReference = reference;
            luaEnv = luaenv;
        }

        ~LuaBase() { Dispose(false); }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        public virtual void Dispose(bool disposeManagedResources)
        {
            if (disposed || luaEnv == null) return;
            disposed = true;
            if (disposeManagedResources)
            {
                lock (luaEnv.luaEnvLock)
                    if (luaEnv.rawL != IntPtr.Zero) LuaAPI.luaL_unref(luaEnv.rawL, luaReference);
            }
            else luaEnv.EnqueueUnref(luaReference);
        }

        /// <summary>Pushes the referenced value.</summary>
        internal virtual void push(IntPtr L) { LuaAPI.lua_getref(L, luaReference); }

        /// <summary>Calls the referenced value with the error handler in place.</summary>
        protected object[] call(object[] args, Type[] returnTypes)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var translator = luaEnv.translator;
                int oldTop = LuaAPI.lua_gettop(L);
                int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
                push(L);
                int n = args == null ? 0 : args.Length;
                for (int i = 0; i < n; i++) translator.PushAny(L, args[i]);
                if (LuaAPI.lua_pcall(L, n, LuaAPI.LUA_MULTRET, errFunc) != 0)
                    luaEnv.ThrowExceptionFromError(oldTop);
                object[] ret;
                if (returnTypes == null) ret = translator.PopValues(L, errFunc);
                else
                {
                    ret = new object[returnTypes.Length];
                    for (int i = 0; i < ret.Length; i++)
                        ret[i] = translator.GetObject(L, errFunc + 1 + i, returnTypes[i]);
                }
                LuaAPI.lua_settop(L, oldTop);
                return ret;
            }
        }

        public override bool Equals(object o)
        {
            var other = o as LuaBase;
            if (other == null || other.luaEnv != luaEnv) return false;
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                push(L);
                other.push(L);
                bool eq = LuaAPI.S(L).RawEqual(-1, -2);
                LuaAPI.lua_pop(L, 2);
                return eq;
            }
        }

        public override int GetHashCode() { return luaReference; }
    }

    public class LuaTable : LuaBase
    {
        public LuaTable(int reference, LuaEnv luaenv) : base(reference, luaenv) { }

        public TValue Get<TKey, TValue>(TKey key)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int oldTop = LuaAPI.lua_gettop(L);
                push(L);
                luaEnv.translator.Push(L, key);
                LuaAPI.S(L).GetTable(-2);
                TValue v;
                luaEnv.translator.Get(L, -1, out v);
                LuaAPI.lua_settop(L, oldTop);
                return v;
            }
        }

        public T Get<T>(string key) { return Get<string, T>(key); }

        public void Get<TKey, TValue>(TKey key, out TValue value) { value = Get<TKey, TValue>(key); }

        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                int oldTop = LuaAPI.lua_gettop(L);
                push(L);
                luaEnv.translator.Push(L, key);
                luaEnv.translator.Push(L, value);
                LuaAPI.S(L).SetTable(-3);
                LuaAPI.lua_settop(L, oldTop);
            }
        }

        public int Length
        {
            get
            {
                lock (luaEnv.luaEnvLock)
                {
                    var L = luaEnv.rawL;
                    push(L);
                    int n = LuaAPI.S(L).RawLen(-1);
                    LuaAPI.lua_pop(L, 1);
                    return n;
                }
            }
        }

        public override string ToString() { return "table :" + luaReference; }
    }

    public class LuaFunction : LuaBase
    {
        public LuaFunction(int reference, LuaEnv luaenv) : base(reference, luaenv) { }

        /// <summary>Calls the function; the results come back converted to the given types (all, as object, when null).</summary>
        public object[] Call(object[] args, Type[] returnTypes) { return call(args, returnTypes); }

        public object[] Call(params object[] args) { return Call(args, null); }

        /// <summary>
        /// This stub does not check that T is a delegate type. XLua throws
        /// InvalidOperationException when Cast is given a T that is not a delegate.
        /// </summary>
        public T Cast<T>() where T : class
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                push(L);
                T d = luaEnv.translator.GetDelegate<T>(L, -1);
                LuaAPI.lua_pop(L, 1);
                return d;
            }
        }

        public override string ToString() { return "function :" + luaReference; }
    }

    /// <summary>Base of the generated DelegateBridge: one Lua function called through typed entry points.</summary>
    /// <summary>A bridge with no generated entry points, used while XLua.DelegateBridge is not built.</summary>
    internal sealed class PlainBridge : DelegateBridgeBase
    {
        public PlainBridge(int reference, LuaEnv luaenv) : base(reference, luaenv) { }
    }

    public abstract class DelegateBridgeBase : LuaBase
    {
        protected int errorFuncRef;

        protected DelegateBridgeBase(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
            errorFuncRef = luaenv.errorFuncRef;
        }

        /// <summary>Entry point for delegate types the generated bridge has no method for.</summary>
        internal object InvokeAny(object[] args, Type returnType)
        {
            var types = returnType == typeof(void) ? new Type[0] : new[] { returnType };
            var ret = call(args, types);
            return ret.Length == 0 ? null : ret[0];
        }
    }
}
