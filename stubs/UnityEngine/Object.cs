// Stand-in for the Unity engine (not the real engine): UnityEngine.Object.
// A destroyed object compares equal to null; Instantiate deep-clones a GameObject hierarchy and
// re-points references inside it at the clones; Destroy runs OnDisable/OnDestroy and detaches.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine;

public class Object
{
    static int lastId;
    internal int id = Interlocked.Increment(ref lastId);
    internal bool destroyed;
    string objName = "";

    public virtual string name { get => objName; set => objName = value ?? ""; }
    public int GetInstanceID() => id;
    public override string ToString() => name + " (" + GetType().FullName + ")";
    public override bool Equals(object other) => other is Object o ? this == o : other == null && destroyed;
    public override int GetHashCode() => id;

    internal static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
    public static bool operator ==(Object a, Object b)
    {
        bool an = IsNull(a), bn = IsNull(b);
        return an || bn ? an && bn : ReferenceEquals(a, b);
    }
    public static bool operator !=(Object a, Object b) => !(a == b);
    public static implicit operator bool(Object o) => !IsNull(o);

    public static Object Instantiate(Object original) => Cloner.Clone(original);
    public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Clone(original);

    public static void Destroy(Object obj) => Destroy(obj, 0f);
    public static void Destroy(Object obj, float t)
    {
        if (IsNull(obj)) return;
        if (t > 0f) Engine.DestroyLater(obj, Time.time + t);
        else Engine.DestroyNow(obj);
    }
    public static void DestroyImmediate(Object obj) => Destroy(obj, 0f);
    /// <summary>
    /// The allowDestroyingAssets flag is ignored in this stub, and the call goes down the same path
    /// as Destroy. In Unity, that flag must be true before an asset can be destroyed.
    /// </summary>
    public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) => Destroy(obj, 0f);

    public static T FindObjectOfType<T>() where T : Object
    {
        foreach (var o in Engine.Live<T>()) return o;
        return null;
    }
    public static T[] FindObjectsOfType<T>() where T : Object => new List<T>(Engine.Live<T>()).ToArray();

    // Assets (materials, textures...) are cloned member by member.
    internal virtual Object CloneAsset()
    {
        var c = (Object)MemberwiseClone();
        c.id = Interlocked.Increment(ref lastId);
        c.name = name + "(Clone)";
        return c;
    }
    internal void NewId() => id = Interlocked.Increment(ref lastId);
}

// Instantiate: copies every GameObject, Transform and component of a hierarchy, then re-points each
// component field (arrays, List<T> and [Serializable] nested classes too) that names something inside
// the original hierarchy at its clone. Delegates get the value a fresh instance would have (Unity does
// not copy them). Awake/OnEnable then run on the active clones.
internal static class Cloner
{
    static readonly Dictionary<Type, FieldInfo[]> fieldCache = new();
    static readonly Dictionary<Type, object> freshCache = new();
    static readonly MethodInfo memberwise =
        typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

    internal static Object Clone(Object original)
    {
        if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
        GameObject src = original as GameObject ?? (original as Component)?.gameObject;
        if (src == null) return original.CloneAsset();
        var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
        GameObject root = CopyTree(src, map);
        root.name = src.name + "(Clone)";
        Transform st = src.transform, rt = root.transform;
        rt.lp = st.position; rt.lr = st.rotation; rt.ls = st.localScale;
        foreach (var v in new List<object>(map.Values))
            if (v is Component c && !(c is Transform)) Remap(c, map, 0);
        Engine.roots.Add(root);
        Engine.SyncTree(root);
        return (Object)map[original];
    }

    static GameObject CopyTree(GameObject src, Dictionary<object, object> map)
    {
        var go = new GameObject(src.name, false) { tag = src.tag, layer = src.layer };
        go.selfActive = src.activeSelf;
        map[src] = go;
        Transform st = src.transform, t = go.transform;
        t.lp = st.lp; t.lr = st.lr; t.ls = st.ls;
        map[st] = t;
        foreach (var c in src.comps)
        {
            if (c is Transform || c.destroyed) continue;
            var k = (Component)memberwise.Invoke(c, null);
            k.NewId();
            k.destroyed = false;
            k.go = go;
            k.ResetClone();
            go.comps.Add(k);
            map[c] = k;
        }
        foreach (var ch in st.children)
        {
            if (ch.destroyed) continue;
            var cg = CopyTree(ch.gameObject, map);
            cg.transform.parentT = t;
            t.children.Add(cg.transform);
        }
        return go;
    }

    static FieldInfo[] Fields(Type type)
    {
        lock (fieldCache)
        {
            if (fieldCache.TryGetValue(type, out var fs)) return fs;
            var list = new List<FieldInfo>();
            for (var t = type; t != null && t.Assembly != typeof(Object).Assembly && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.FieldType.IsPointer && !f.FieldType.IsByRefLike) list.Add(f);
            return fieldCache[type] = list.ToArray();
        }
    }

    static object Fresh(Type t)
    {
        lock (freshCache)
        {
            if (freshCache.TryGetValue(t, out var o)) return o;
            try { o = Activator.CreateInstance(t, true); } catch { o = null; }
            return freshCache[t] = o;
        }
    }

    // Like Unity, a clone keeps only serialized fields (public or [SerializeField], of a serializable
    // type); every other field gets the value a newly constructed instance has (its own collections).
    static void Remap(object obj, Dictionary<object, object> map, int depth)
    {
        object fresh = null;
        foreach (var f in Fields(obj.GetType()))
        {
            object v = f.GetValue(obj);
            if (v == null) continue;
            object n;
            if (v is Delegate) n = Fresh(obj.GetType()) is object proto ? f.GetValue(proto) : null;
            else if (!Serialized(f)) n = f.GetValue(fresh ??= NewInstance(obj.GetType()) ?? obj);
            else n = RemapValue(v, map, depth);
            if (!ReferenceEquals(n, v)) f.SetValue(obj, n);
        }
    }

    static object NewInstance(Type t)
    {
        try { return Activator.CreateInstance(t, true); } catch { return null; }
    }

    static bool Serialized(FieldInfo f)
    {
        if (f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true))) return false;
        return SerializableType(f.FieldType);
    }

    static bool SerializableType(Type t)
    {
        if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
        if (t.IsArray) return SerializableType(t.GetElementType());
        if (t.IsGenericType) return t.GetGenericTypeDefinition() == typeof(List<>) && SerializableType(t.GetGenericArguments()[0]);
        // Any struct counts as serializable here, even without [Serializable]. Unity serializes
        // only marked structs and its own built-in value types, so in Unity such a field of a
        // clone holds the value its constructor gives.
        return t.IsValueType || t.IsDefined(typeof(SerializableAttribute), false);
    }

    static object RemapValue(object v, Dictionary<object, object> map, int depth)
    {
        if (v == null || v is string || v is Delegate) return v;
        if (v is Object o) return map.TryGetValue(o, out var n) ? n : v;
        Type t = v.GetType();
        if (t.IsValueType) return v;
        if (v is Array a)
        {
            // In this stub, a multidimensional array in a serialized field stays shared between
            // original and clone. Unity does not serialize such arrays, so in Unity the clone gets
            // the field's constructed value.
            if (a.Rank != 1) return v;
            var c = (Array)a.Clone();
            if (!t.GetElementType().IsValueType)
                for (int i = 0; i < c.Length; i++) c.SetValue(RemapValue(c.GetValue(i), map, depth), i);
            return c;
        }
        if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
        {
            var l = (IList)Activator.CreateInstance(t, v);
            if (!t.GetGenericArguments()[0].IsValueType)
                for (int i = 0; i < l.Count; i++) l[i] = RemapValue(l[i], map, depth);
            return l;
        }
        // Nested [Serializable] objects are copied only three levels down here, and deeper ones
        // stay shared with the original. Unity copies such objects by value down to its
        // serialization depth limit of ten.
        if (depth < 3 && t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly && t.Assembly != typeof(Object).Assembly)
        {
            object c = memberwise.Invoke(v, null);
            Remap(c, map, depth + 1);
            return c;
        }
        return v;
    }
}
