// Stand-in for the XLua runtime: ObjectTranslator, which moves values between C# and one Lua state.
// Numbers, booleans, strings, enums (as integers), byte[] (as Lua strings), Lua handles and the
// Unity maths structs (as tables {x=,y=,...}) travel as Lua values; any other object travels as a
// full userdata holding an index into this translator's object table. The userdata is cached
// (weakly) so the same object is the same Lua value, and its __gc frees the slot.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using LuaAPI = XLua.LuaDLL.Lua;
using KLua = KeraLua.Lua;

namespace XLua
{
    public class ObjectTranslator
    {
        const string MetaName = "xlua_csobject";
        static readonly List<ObjectTranslator> translators = new List<ObjectTranslator>();
        static readonly KeraLua.LuaFunction gcFunction = ObjectGc;
        static readonly KeraLua.LuaFunction toStringFunction = ObjectToString;
        static readonly Dictionary<Type, MethodInfo> bridgeMethods = new Dictionary<Type, MethodInfo>();

        readonly LuaEnv luaEnv;
        readonly int id;
        readonly int cacheRef;
        readonly List<object> objects = new List<object>();
        readonly Stack<int> freeSlots = new Stack<int>();
        readonly Dictionary<object, int> reverseMap = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);

        public ObjectTranslator(LuaEnv luaenv, IntPtr L)
        {
            luaEnv = luaenv;
            lock (translators) { id = translators.Count; translators.Add(this); }
            var s = LuaAPI.S(L);
            s.NewTable();                       // index -> userdata, weak values
            s.NewTable();
            s.PushString("v");
            s.SetField(-2, "__mode");
            s.SetMetaTable(-2);
            cacheRef = s.Ref(KeraLua.LuaRegistry.Index);
            s.NewMetaTable(MetaName);           // metatable of object handles
            s.PushInteger(id);
            s.PushCClosure(gcFunction, 1);
            s.SetField(-2, "__gc");
            s.PushInteger(id);
            s.PushCClosure(toStringFunction, 1);
            s.SetField(-2, "__tostring");
            s.Pop(1);
        }

        internal void Release() { lock (translators) translators[id] = null; }

        static ObjectTranslator FromUpValue(KLua s)
        {
            lock (translators) return translators[(int)s.ToInteger(KLua.UpValueIndex(1))];
        }

        static int ObjectGc(IntPtr L)
        {
            var s = LuaAPI.S(L);
            var t = FromUpValue(s);
            IntPtr p = s.ToUserData(1);
            if (t != null && p != IntPtr.Zero) t.RemoveObject(Marshal.ReadInt32(p));
            return 0;
        }

        static int ObjectToString(IntPtr L)
        {
            var s = LuaAPI.S(L);
            var t = FromUpValue(s);
            IntPtr p = s.ToUserData(1);
            object o = t == null || p == IntPtr.Zero ? null : t.objects[Marshal.ReadInt32(p)];
            // Only ToString() is given; XLua's __tostring adds ": " and the object's hash code.
            LuaAPI.lua_pushstring(L, o == null ? "(released C# object)" : o.ToString());
            return 1;
        }

        int AddObject(object o)
        {
            int index;
            if (freeSlots.Count > 0) { index = freeSlots.Pop(); objects[index] = o; }
            else { index = objects.Count; objects.Add(o); }
            if (!o.GetType().IsValueType) reverseMap[o] = index;
            return index;
        }

        void RemoveObject(int index)
        {
            if (index < 0 || index >= objects.Count || objects[index] == null) return;
            object o = objects[index];
            objects[index] = null;
            freeSlots.Push(index);
            int current;
            if (reverseMap.TryGetValue(o, out current) && current == index) reverseMap.Remove(o);
        }

        /// <summary>Pushes any other object as a userdata handle, reusing its live userdata.</summary>
        void PushObject(IntPtr L, object o)
        {
            var s = LuaAPI.S(L);
            int index;
            if (reverseMap.TryGetValue(o, out index))
            {
                s.RawGetInteger(LuaAPI.LUA_REGISTRYINDEX, cacheRef);
                if (s.RawGetInteger(-1, index) != KeraLua.LuaType.Nil) { s.Remove(-2); return; }
                s.Pop(2);                       // collected, its __gc still pending: take a new slot
            }
            index = AddObject(o);
            Marshal.WriteInt32(s.NewUserData(4), index);
            s.SetMetaTable(MetaName);
            s.RawGetInteger(LuaAPI.LUA_REGISTRYINDEX, cacheRef);
            s.PushCopy(-2);
            s.RawSetInteger(-2, index);
            s.Pop(1);
        }

        object ToObjectHandle(IntPtr L, int idx)
        {
            IntPtr p = LuaAPI.S(L).TestUserData(idx, MetaName);
            return p == IntPtr.Zero ? null : objects[Marshal.ReadInt32(p)];
        }

        public void Push(IntPtr L, object o)
        {
            if (o == null) { LuaAPI.lua_pushnil(L); return; }
            var lb = o as LuaBase;
            if (lb != null) { lb.push(L); return; }
            // Enums go to Lua as integers here, while XLua pushes enum values as userdata.
            switch (Convert.GetTypeCode(o))    // an enum reports its underlying type
            {
                case TypeCode.Boolean: LuaAPI.lua_pushboolean(L, (bool)o); return;
                case TypeCode.Char: case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16:
                case TypeCode.UInt16: case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64:
                    LuaAPI.lua_pushint64(L, Convert.ToInt64(o)); return;
                case TypeCode.UInt64: LuaAPI.lua_pushuint64(L, Convert.ToUInt64(o)); return;
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    LuaAPI.lua_pushnumber(L, Convert.ToDouble(o)); return;
                case TypeCode.String: LuaAPI.lua_pushstring(L, (string)o); return;
            }
            if (o is byte[]) LuaAPI.lua_pushstring(L, (byte[])o);
            else if (o is IntPtr) LuaAPI.lua_pushlightuserdata(L, (IntPtr)o);
            else if (o is UnityEngine.Vector3) PushUnityEngineVector3(L, (UnityEngine.Vector3)o);
            else if (o is UnityEngine.Vector2) PushUnityEngineVector2(L, (UnityEngine.Vector2)o);
            else if (o is UnityEngine.Color) PushUnityEngineColor(L, (UnityEngine.Color)o);
            else if (o is UnityEngine.Quaternion) PushUnityEngineQuaternion(L, (UnityEngine.Quaternion)o);
            else PushObject(L, o);
        }

        public void PushAny(IntPtr L, object o) { Push(L, o); }

        void PushFields(IntPtr L, string names, float a, float b, float c = 0, float d = 0)
        {
            var s = LuaAPI.S(L);
            s.CreateTable(0, names.Length);
            float[] values = { a, b, c, d };
            for (int i = 0; i < names.Length; i++)
            {
                s.PushNumber(values[i]);
                s.SetField(-2, names[i].ToString());
            }
        }

        /// <summary>
        /// These structs go to Lua as plain tables of numbers and carry none of their methods; XLua
        /// pushes them as userdata whose metatable reaches those methods.
        /// </summary>
        public void PushUnityEngineVector2(IntPtr L, UnityEngine.Vector2 v) { PushFields(L, "xy", v.x, v.y); }
        public void PushUnityEngineVector3(IntPtr L, UnityEngine.Vector3 v) { PushFields(L, "xyz", v.x, v.y, v.z); }
        public void PushUnityEngineColor(IntPtr L, UnityEngine.Color c) { PushFields(L, "rgba", c.r, c.g, c.b, c.a); }
        public void PushUnityEngineQuaternion(IntPtr L, UnityEngine.Quaternion q) { PushFields(L, "xyzw", q.x, q.y, q.z, q.w); }

        float Field(KLua s, int idx, string name)
        {
            s.GetField(idx, name);
            float f = (float)s.ToNumber(-1);
            s.Pop(1);
            return f;
        }

        public void Get<T>(IntPtr L, int index, out T v) { v = (T)GetObject(L, index, typeof(T)); }

        /// <summary>Converts the Lua value at index to the requested C# type (nil gives null or default).</summary>
        public object GetObject(IntPtr L, int index, Type type)
        {
            var s = LuaAPI.S(L);
            index = s.AbsIndex(index);
            if (type == null || type.IsByRef) type = type == null ? typeof(object) : type.GetElementType();
            var lt = LuaAPI.lua_type(L, index);
            var underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null) { if (lt <= LuaTypes.LUA_TNIL) return null; type = underlying; }
            switch (lt)
            {
                case LuaTypes.LUA_TNONE:
                case LuaTypes.LUA_TNIL:
                    return type.IsValueType ? Activator.CreateInstance(type) : null;
                case LuaTypes.LUA_TNUMBER:
                    bool isInt = s.IsInteger(index);
                    if (type == typeof(string)) return LuaAPI.lua_tostring(L, index);
                    if (type.IsEnum) return Enum.ToObject(type, LuaAPI.lua_toint64(L, index));
                    if (type == typeof(object) || !(type.IsPrimitive || type == typeof(decimal)))
                        return isInt ? (object)s.ToInteger(index) : s.ToNumber(index);
                    if (isInt || type == typeof(float) || type == typeof(double) || type == typeof(decimal))
                        return Convert.ChangeType(isInt ? (object)s.ToInteger(index) : s.ToNumber(index), type);
                    return Convert.ChangeType(LuaAPI.lua_toint64(L, index), type);
                case LuaTypes.LUA_TSTRING:
                    if (type == typeof(byte[])) return LuaAPI.lua_tobytes(L, index);
                    string str = LuaAPI.lua_tostring(L, index);
                    if (type.IsPrimitive) return Convert.ChangeType(str, type, System.Globalization.CultureInfo.InvariantCulture);
                    return str;
                case LuaTypes.LUA_TBOOLEAN:
                    bool b = s.ToBoolean(index);
                    return type.IsPrimitive && type != typeof(bool) ? Convert.ChangeType(b, type) : b;
                case LuaTypes.LUA_TTABLE:
                    return TableToObject(L, index, type);
                case LuaTypes.LUA_TFUNCTION:
                    if (typeof(Delegate).IsAssignableFrom(type) && type != typeof(Delegate)) return GetDelegate(L, index, type);
                    LuaAPI.lua_pushvalue(L, index);
                    return new LuaFunction(LuaAPI.luaL_ref(L), luaEnv);
                case LuaTypes.LUA_TUSERDATA:
                    return ToObjectHandle(L, index);
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    return s.ToUserData(index);
                default:
                    return null;
            }
        }

        object TableToObject(IntPtr L, int index, Type type)
        {
            var s = LuaAPI.S(L);
            if (type.IsAssignableFrom(typeof(LuaTable)))
            {
                LuaAPI.lua_pushvalue(L, index);
                return new LuaTable(LuaAPI.luaL_ref(L), luaEnv);
            }
            if (type == typeof(UnityEngine.Vector3))
            { var v = new UnityEngine.Vector3(); v.x = Field(s, index, "x"); v.y = Field(s, index, "y"); v.z = Field(s, index, "z"); return v; }
            if (type == typeof(UnityEngine.Vector2))
            { var v = new UnityEngine.Vector2(); v.x = Field(s, index, "x"); v.y = Field(s, index, "y"); return v; }
            if (type == typeof(UnityEngine.Color))
            { var c = new UnityEngine.Color(); c.r = Field(s, index, "r"); c.g = Field(s, index, "g"); c.b = Field(s, index, "b"); c.a = Field(s, index, "a"); return c; }
            if (type == typeof(UnityEngine.Quaternion))
            { var q = new UnityEngine.Quaternion(); q.x = Field(s, index, "x"); q.y = Field(s, index, "y"); q.z = Field(s, index, "z"); q.w = Field(s, index, "w"); return q; }
            int len = s.RawLen(index);
            if (type.IsArray)
            {
                var arr = Array.CreateInstance(type.GetElementType(), len);
                for (int i = 0; i < len; i++) arr.SetValue(RawGetItem(L, index, i + 1, type.GetElementType()), i);
                return arr;
            }
            if (type.IsAbstract || (!type.IsValueType && type.GetConstructor(Type.EmptyTypes) == null)) return null;
            object obj = Activator.CreateInstance(type);
            Type[] args = type.IsGenericType ? type.GetGenericArguments() : null;
            if (obj is IDictionary && args != null && args.Length == 2)
            {
                var dict = (IDictionary)obj;
                s.PushNil();
                while (s.Next(index))
                {
                    dict[GetObject(L, -2, args[0])] = GetObject(L, -1, args[1]);
                    s.Pop(1);
                }
            }
            else if (obj is IList && args != null && args.Length == 1)
                for (int i = 1; i <= len; i++) ((IList)obj).Add(RawGetItem(L, index, i, args[0]));
            else
                foreach (var f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (s.GetField(index, f.Name) != KeraLua.LuaType.Nil) f.SetValue(obj, GetObject(L, -1, f.FieldType));
                    s.Pop(1);
                }
            return obj;
        }

        object RawGetItem(IntPtr L, int index, int i, Type type)
        {
            LuaAPI.S(L).RawGetInteger(index, i);
            object o = GetObject(L, -1, type);
            LuaAPI.lua_pop(L, 1);
            return o;
        }

        /// <summary>The values above <paramref name="errFunc"/>, as objects.</summary>
        internal object[] PopValues(IntPtr L, int errFunc)
        {
            var ret = new object[LuaAPI.lua_gettop(L) - errFunc];
            for (int i = 0; i < ret.Length; i++) ret[i] = GetObject(L, errFunc + 1 + i, typeof(object));
            return ret;
        }

        public T GetDelegate<T>(IntPtr L, int index) where T : class
        {
            return (T)GetDelegate(L, index, typeof(T));
        }

        /// <summary>Wraps the Lua function at index as a delegate of the given type (null for nil).</summary>
        public object GetDelegate(IntPtr L, int index, Type delegateType)
        {
            var lt = LuaAPI.lua_type(L, index);
            if (lt <= LuaTypes.LUA_TNIL) return null;
            if (lt == LuaTypes.LUA_TUSERDATA)
            {
                object o = ToObjectHandle(L, index);
                if (delegateType.IsInstanceOfType(o)) return o;
            }
            if (lt != LuaTypes.LUA_TFUNCTION)
                throw new InvalidCastException("XLua: a " + lt + " is not a function for " + delegateType);
            // Every call makes a new bridge and registry reference, even for a function already
            // wrapped; XLua reuses the bridge it holds for that function.
            LuaAPI.lua_pushvalue(L, index);
            // The generated XLua.DelegateBridge is found by reflection, as its parts come and go with the build.
            var bridge = bridgeType != null ? (DelegateBridgeBase)Activator.CreateInstance(bridgeType, LuaAPI.luaL_ref(L), luaEnv)
                : new PlainBridge(LuaAPI.luaL_ref(L), luaEnv);
            MethodInfo m;
            lock (bridgeMethods)
                if (!bridgeMethods.TryGetValue(delegateType, out m))
                    bridgeMethods[delegateType] = m = FindBridgeMethod(delegateType, bridge);
            // Where no generated method fits, a delegate is compiled that calls through InvokeAny;
            // XLua instead throws InvalidCastException asking for the type to be added to
            // CSharpCallLua.
            return m != null ? Delegate.CreateDelegate(delegateType, bridge, m) : BuildDynamic(delegateType, bridge);
        }

        /// <summary>The generated entry point for a delegate type: exact signature first, else any that binds.</summary>
        static readonly Type bridgeType = typeof(DelegateBridgeBase).Assembly.GetType("XLua.DelegateBridge");

        static MethodInfo FindBridgeMethod(Type delegateType, DelegateBridgeBase bridge)
        {
            var invoke = delegateType.GetMethod("Invoke");
            var ps = invoke.GetParameters();
            if (bridgeType == null) return null;
            var candidates = bridgeType.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m.Name.StartsWith("__Gen_Delegate_Imp") && m.GetParameters().Length == ps.Length).ToList();
            foreach (var m in candidates)
                if (m.ReturnType == invoke.ReturnType
                    && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(ps.Select(p => p.ParameterType)))
                    return m;
            foreach (var m in candidates)
                if (Delegate.CreateDelegate(delegateType, bridge, m, false) != null) return m;
            return null;
        }

        /// <summary>A delegate that passes its arguments to the Lua function as a list and converts the first result.</summary>
        static Delegate BuildDynamic(Type delegateType, DelegateBridgeBase bridge)
        {
            var invoke = delegateType.GetMethod("Invoke");
            var ps = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            var args = Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object))));
            var call = Expression.Call(Expression.Constant(bridge), typeof(DelegateBridgeBase).GetMethod("InvokeAny",
                BindingFlags.NonPublic | BindingFlags.Instance), args, Expression.Constant(invoke.ReturnType, typeof(Type)));
            Expression body = invoke.ReturnType == typeof(void) ? call : Expression.Convert(call, invoke.ReturnType);
            return Expression.Lambda(delegateType, body, ps).Compile();
        }
    }
}
