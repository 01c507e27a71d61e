// Stand-in for the XLua runtime: the marker attributes the game puts on its types, methods and
// delegates. They only mark code for XLua's generator; at run time nothing reads them.
using System;

namespace XLua
{
    /// <summary>Marks a type or member whose C# body may be replaced by a Lua patch.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class HotfixAttribute : Attribute
    {
        public HotfixFlag Flag { get; private set; }
        public HotfixAttribute() : this(HotfixFlag.Stateless) { }
        public HotfixAttribute(HotfixFlag flag) { Flag = flag; }
    }

    /// <summary>Marks a delegate signature that a hot-fix patch may be bound to.</summary>
    [AttributeUsage(AttributeTargets.Delegate, AllowMultiple = false, Inherited = false)]
    public class HotfixDelegateAttribute : Attribute { }

    /// <summary>Marks a type that Lua code may call into.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class LuaCallCSharpAttribute : Attribute
    {
        public GenFlag Flag { get; private set; }
        public LuaCallCSharpAttribute() : this(GenFlag.No) { }
        public LuaCallCSharpAttribute(GenFlag flag) { Flag = flag; }
    }

    /// <summary>Marks a delegate or interface type that C# code may obtain from a Lua value.</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public class CSharpCallLuaAttribute : Attribute { }
}
