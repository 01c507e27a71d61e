/*
 * Config contract naming types for xLua GC optimization, plus extra property names for each type.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using XLua;

namespace XLua
{
    public interface GCOptimizeConfig
    {
        List<Type> TypeList { get; }
        Dictionary<Type, List<string>> AdditionalProperties { get; }
    }

}
