/*
 * Config contract giving xLua's Lua-to-C# and C#-to-Lua type lists, plus a member blacklist.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace XLua
{
    public interface GenConfig
    {
        List<Type> LuaCallCSharp { get; }
        List<Type> CSharpCallLua { get; }
        List<List<string>> BlackList { get; }
    }
}
