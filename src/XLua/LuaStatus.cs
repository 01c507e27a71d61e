/*
 * Integer codes mirroring the Lua C API's type tags, thread statuses and garbage-collector
 * options.
 */
namespace XLua
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TBOOLEAN = 1,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
        LUA_TLIGHTUSERDATA = 2
    }

    public enum LuaThreadStatus
    {
        LUA_RESUME_ERROR = -1,
        LUA_OK = 0,
        /// <summary>
        /// Implicit values continue from LUA_OK, giving LUA_YIELD 1 through LUA_ERRERR 5.
        /// </summary>
        LUA_YIELD,
        LUA_ERRRUN,
        LUA_ERRSYNTAX,
        LUA_ERRMEM,
        LUA_ERRERR
    }

    public enum LuaGCOptions
    {
        /// <summary>
        /// Implicit values run from 0 to 7 in declaration order, so inserting a member shifts every
        /// later code.
        /// </summary>
        LUA_GCSTOP,
        LUA_GCRESTART,
        LUA_GCCOLLECT,
        LUA_GCCOUNT,
        LUA_GCCOUNTB,
        LUA_GCSTEP,
        LUA_GCSETPAUSE,
        LUA_GCSETSTEPMUL
    }
}
