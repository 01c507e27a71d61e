/*
 * Config contract listing the types xLua should reach through reflection.
 */
using System.Collections.Generic;
using System;

namespace XLua
{
    public interface ReflectionConfig
    {
        List<Type> ReflectionUse { get; }
    }
}
