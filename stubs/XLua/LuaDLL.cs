// Stand-in for the XLua runtime: LuaDLL.Lua, the native Lua C API as XLua exposes it. Every call is
// handed on to KeraLua (real Lua 5.4). Strings cross the boundary as UTF-8.
using System;
using System.Collections.Generic;
using System.Text;
using KLua = KeraLua.Lua;

namespace XLua.LuaDLL
{
    public delegate int lua_CSFunction(IntPtr L);

    public static class Lua
    {
        public const int LUA_REGISTRYINDEX = (int)KeraLua.LuaRegistry.Index;
        public const int LUA_MULTRET = -1;

        // KeraLua only keeps a weak handle to its wrapper inside the state, so the states made
        // here are held until lua_close.
        static readonly Dictionary<IntPtr, KLua> states = new Dictionary<IntPtr, KLua>();

        internal static KLua S(IntPtr L)
        {
            var s = KLua.FromIntPtr(L);
            if (s == null) throw new InvalidOperationException("XLua: not a live Lua state");
            return s;
        }

        public static IntPtr luaL_newstate()
        {
            var s = new KLua(false);
            lock (states) states[s.Handle] = s;
            return s.Handle;
        }

        public static void lua_close(IntPtr L)
        {
            KLua s;
            // A state that luaL_newstate here did not create is left open by this stub. The Lua C
            // API's lua_close closes any state it is given.
            lock (states) { if (!states.Remove(L, out s)) return; }
            s.Close();
        }

        public static void luaL_openlibs(IntPtr L) { S(L).OpenLibs(); }

        public static int luaL_loadbuffer(IntPtr L, byte[] buff, int size, string name)
        {
            if (size != buff.Length) Array.Resize(ref buff, size);
            return (int)S(L).LoadBuffer(buff, name);
        }

        public static int luaL_loadbuffer(IntPtr L, string buff, string name)
        {
            var bytes = Encoding.UTF8.GetBytes(buff);
            return luaL_loadbuffer(L, bytes, bytes.Length, name);
        }

        public static int lua_pcall(IntPtr L, int nArgs, int nResults, int errfunc)
        {
            return (int)S(L).PCall(nArgs, nResults, errfunc);
        }

        public static int lua_gettop(IntPtr L) { return S(L).GetTop(); }
        public static void lua_settop(IntPtr L, int newTop) { S(L).SetTop(newTop); }
        public static void lua_pop(IntPtr L, int amount) { S(L).Pop(amount); }
        public static void lua_pushvalue(IntPtr L, int idx) { S(L).PushCopy(idx); }
        public static void lua_remove(IntPtr L, int idx) { S(L).Remove(idx); }
        public static LuaTypes lua_type(IntPtr L, int idx) { return (LuaTypes)(int)S(L).Type(idx); }
        public static bool lua_isinteger(IntPtr L, int idx) { return S(L).IsInteger(idx); }

        /// <summary>Pops the top value into the registry and returns its reference.</summary>
        public static int luaL_ref(IntPtr L) { return S(L).Ref(KeraLua.LuaRegistry.Index); }
        public static void luaL_unref(IntPtr L, int reference) { S(L).Unref(KeraLua.LuaRegistry.Index, reference); }
        public static void lua_unref(IntPtr L, int reference) { luaL_unref(L, reference); }

        /// <summary>Pushes the registry value <paramref name="reference"/>.</summary>
        public static void lua_getref(IntPtr L, int reference)
        {
            S(L).RawGetInteger(LUA_REGISTRYINDEX, reference);
        }

        /// <summary>Pushes the error handler kept in the registry and returns its stack index.</summary>
        public static int load_error_func(IntPtr L, int Ref)
        {
            var s = S(L);
            s.RawGetInteger(LUA_REGISTRYINDEX, Ref);
            return s.GetTop();
        }

        public static void lua_pushnil(IntPtr L) { S(L).PushNil(); }
        public static void xlua_pushinteger(IntPtr L, int n) { S(L).PushInteger(n); }
        public static void xlua_pushuint(IntPtr L, uint n) { S(L).PushInteger(n); }
        public static void lua_pushint64(IntPtr L, long n) { S(L).PushInteger(n); }
        public static void lua_pushuint64(IntPtr L, ulong n) { S(L).PushInteger(unchecked((long)n)); }
        public static void lua_pushboolean(IntPtr L, bool b) { S(L).PushBoolean(b); }
        public static void lua_pushnumber(IntPtr L, double n) { S(L).PushNumber(n); }
        public static void lua_pushlightuserdata(IntPtr L, IntPtr p) { S(L).PushLightUserData(p); }

        public static void lua_pushstring(IntPtr L, string str)
        {
            if (str == null) S(L).PushNil();
            else S(L).PushBuffer(Encoding.UTF8.GetBytes(str));
        }

        public static void lua_pushstring(IntPtr L, byte[] str)
        {
            if (str == null) S(L).PushNil();
            else S(L).PushBuffer(str);
        }

        public static bool lua_toboolean(IntPtr L, int idx) { return S(L).ToBoolean(idx); }
        public static double lua_tonumber(IntPtr L, int idx) { return S(L).ToNumber(idx); }

        public static long lua_toint64(IntPtr L, int idx)
        {
            var s = S(L);
            return s.IsInteger(idx) ? s.ToInteger(idx) : (long)s.ToNumber(idx);
        }

        public static ulong lua_touint64(IntPtr L, int idx) { return unchecked((ulong)lua_toint64(L, idx)); }
        public static int xlua_tointeger(IntPtr L, int idx) { return unchecked((int)lua_toint64(L, idx)); }
        public static uint xlua_touint(IntPtr L, int idx) { return unchecked((uint)lua_toint64(L, idx)); }

        /// <summary>The string (or number, as a string) at idx; null for any other value.</summary>
        public static string lua_tostring(IntPtr L, int idx)
        {
            var bytes = lua_tobytes(L, idx);
            return bytes == null ? null : Encoding.UTF8.GetString(bytes);
        }

        public static byte[] lua_tobytes(IntPtr L, int idx)
        {
            var s = S(L);
            return s.IsStringOrNumber(idx) ? s.ToBuffer(idx, false) : null;
        }

        public static IntPtr lua_touserdata(IntPtr L, int idx) { return S(L).ToUserData(idx); }
    }
}
