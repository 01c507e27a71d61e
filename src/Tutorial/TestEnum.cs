/*
 * Lua-callable two-member enum, flagged GenFlag.No, with implicit values 0 and 1.
 */
using UnityEngine;
using XLua;

namespace Tutorial
{
    [LuaCallCSharp(GenFlag.No)]
    public enum TestEnum
    {
        E1,
        E2
    }
}
