using System;

/// <summary>
/// 标记不导出给 Lua 的成员（只是标记，运行时不做事）
/// </summary>
[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
public class NoToLuaAttribute : Attribute
{
}
