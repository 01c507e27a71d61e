// Stand-in for the XLua runtime: LuaEnv, one real Lua 5.4 state (through KeraLua) with the
// standard libraries, its translator, and the error handler the delegate bridges use.
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
        public LuaException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class LuaEnv : IDisposable
    {
        public IntPtr rawL;
        public readonly object luaEnvLock = new object();
        public ObjectTranslator translator;
        /// <summary>Registry reference of the error handler (debug.traceback).</summary>
        internal int errorFuncRef;
        readonly Queue<int> refQueue = new Queue<int>();
        LuaTable global;

        public LuaEnv()
        {
            lock (luaEnvLock)
            {
                // Only the standard libraries are opened; XLua's LuaEnv also sets up globals such
                // as CS and its own require loaders.
                rawL = LuaAPI.luaL_newstate();
                LuaAPI.luaL_openlibs(rawL);
                translator = new ObjectTranslator(this, rawL);
                if (LuaAPI.luaL_loadbuffer(rawL, "return debug.traceback", "errorfunc") != 0
                    || LuaAPI.lua_pcall(rawL, 0, 1, 0) != 0)
                    ThrowExceptionFromError(0);
                errorFuncRef = LuaAPI.luaL_ref(rawL);
            }
        }

        public LuaTable Global
        {
            get
            {
                lock (luaEnvLock)
                {
                    if (global == null)
                    {
                        LuaDLL.Lua.S(rawL).PushGlobalTable();
                        global = new LuaTable(LuaAPI.luaL_ref(rawL), this);
                    }
                    return global;
                }
            }
        }

        /// <summary>Reads the error at the top of the stack, restores the top and throws it.</summary>
        public void ThrowExceptionFromError(int oldTop)
        {
            object err = translator.GetObject(rawL, -1, typeof(object));
            LuaAPI.lua_settop(rawL, oldTop);
            var inner = err as Exception;
            if (inner != null) throw new LuaException(inner.Message, inner);
            throw new LuaException(err == null ? "unknown Lua error" : err.ToString());
        }

        public object[] DoString(byte[] chunk, string chunkName = "chunk", LuaTable env = null)
        {
            lock (luaEnvLock)
            {
                var L = rawL;
                int oldTop = LuaAPI.lua_gettop(L);
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                if (LuaAPI.luaL_loadbuffer(L, chunk, chunk.Length, chunkName) != 0)
                    ThrowExceptionFromError(oldTop);
                if (env != null)
                {
                    env.push(L);
                    if (LuaDLL.Lua.S(L).SetUpValue(-2, 1) == null) LuaAPI.lua_pop(L, 1);
                }
                if (LuaAPI.lua_pcall(L, 0, LuaAPI.LUA_MULTRET, errFunc) != 0)
                    ThrowExceptionFromError(oldTop);
                var ret = translator.PopValues(L, errFunc);
                LuaAPI.lua_settop(L, oldTop);
                return ret;
            }
        }

        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            return DoString(System.Text.Encoding.UTF8.GetBytes(chunk), chunkName, env);
        }

        /// <summary>Called by finalizers of LuaBase objects; the reference is released on Tick.</summary>
        internal void EnqueueUnref(int reference)
        {
            lock (refQueue) refQueue.Enqueue(reference);
        }

        public void Tick()
        {
            lock (luaEnvLock)
            {
                if (rawL == IntPtr.Zero) return;
                lock (refQueue)
                    while (refQueue.Count > 0) LuaAPI.luaL_unref(rawL, refQueue.Dequeue());
            }
        }

        public void GC()
        {
            Tick();
            lock (luaEnvLock) LuaDLL.Lua.S(rawL).GarbageCollector(KeraLua.LuaGC.Collect, 0);
        }

        /// <summary>
        /// Closes even while delegate bridges still hold Lua functions, whereas XLua's Dispose
        /// throws InvalidOperationException in that case.
        /// </summary>
        public virtual void Dispose()
        {
            lock (luaEnvLock)
            {
                if (rawL == IntPtr.Zero) return;
                translator.Release();
                LuaAPI.lua_close(rawL);
                rawL = IntPtr.Zero;
            }
        }
    }
}
