// Stand-in for the Unity engine (not the real engine): UnityEngine.GameObject.
// Holds one Transform plus components; activation changes run Awake/OnEnable/OnDisable;
// SendMessage/BroadcastMessage call methods by name through reflection.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public sealed class GameObject : Object
{
    internal readonly List<Component> comps = new();
    internal readonly Transform tr;
    internal bool selfActive = true, dying;
    string tagName = "Untagged";

    public GameObject() : this("New Game Object") { }
    public GameObject(string name) : this(name, true) { }
    internal GameObject(string name, bool register)
    {
        this.name = name;
        tr = new Transform { go = this };
        comps.Add(tr);
        if (register) Engine.roots.Add(this);
    }

    public Transform transform => tr;
    public GameObject gameObject => this;
    /// <summary>
    /// Any string is stored as the tag here. Unity throws a UnityException when the tag is not
    /// defined in the project's tag list.
    /// </summary>
    public string tag { get => tagName; set => tagName = value ?? "Untagged"; }
    /// <summary>
    /// Any integer is stored here. Unity accepts only layers 0 to 31 and logs an error for any
    /// other value.
    /// </summary>
    public int layer { get; set; }
    /// <summary>
    /// This stub makes a plain string comparison. Unity logs an error when the tag asked for is not
    /// defined.
    /// </summary>
    public bool CompareTag(string t) => tagName == t;
    public bool activeSelf => selfActive;
    public bool activeInHierarchy => !destroyed && !dying && selfActive && (tr.parentT == null || tr.parentT.gameObject.activeInHierarchy);
    public bool active { get => activeInHierarchy; set => SetActive(value); }

    public void SetActive(bool value)
    {
        // A destroyed object returns here without doing anything. Unity throws a
        // MissingReferenceException when a destroyed GameObject is used.
        if (selfActive == value || destroyed) return;
        bool was = activeInHierarchy;
        selfActive = value;
        if (was != activeInHierarchy) Engine.SyncTree(this);
    }

    // ---- components ----
    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
    public Component AddComponent(Type type)
    {
        if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type == typeof(Transform))
        {
            Debug.LogError("AddComponent: cannot add " + type);
            return null;
        }
        // A destroyed object quietly gives null here. Unity throws a MissingReferenceException
        // instead.
        if (destroyed) return null;
        foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
            foreach (var need in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                if (need != null && !need.IsAbstract && GetComponent(need) == null) AddComponent(need);
        var c = (Component)Activator.CreateInstance(type, true);
        c.go = this;
        comps.Add(c);
        c.Sync();
        return c;
    }

    public T GetComponent<T>()
    {
        foreach (var c in comps) if (c is T t && !c.destroyed) return t;
        return default;
    }
    public Component GetComponent(Type type)
    {
        foreach (var c in comps) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
        return null;
    }
    public T[] GetComponents<T>()
    {
        var list = new List<T>();
        foreach (var c in comps) if (c is T t && !c.destroyed) list.Add(t);
        return list.ToArray();
    }
    public Component[] GetComponents(Type type)
    {
        var list = new List<Component>();
        foreach (var c in comps) if (type.IsInstanceOfType(c) && !c.destroyed) list.Add(c);
        return list.ToArray();
    }
    public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
    public T GetComponentInChildren<T>(bool includeInactive)
    {
        var list = new List<T>();
        Collect(this, includeInactive, list, true);
        return list.Count > 0 ? list[0] : default;
    }
    public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
    public T[] GetComponentsInChildren<T>(bool includeInactive)
    {
        var list = new List<T>();
        Collect(this, includeInactive, list, false);
        return list.ToArray();
    }
    public T GetComponentInParent<T>()
    {
        for (var t = tr; t != null; t = t.parentT)
            if (t.gameObject.activeInHierarchy && t.gameObject.GetComponent<T>() is T found) return found;
        return default;
    }
    static bool Collect<T>(GameObject g, bool inactive, List<T> list, bool firstOnly)
    {
        if (!inactive && !g.activeInHierarchy) return false;
        foreach (var c in g.comps)
            if (c is T t && !c.destroyed) { list.Add(t); if (firstOnly) return true; }
        foreach (var ch in g.tr.children.ToArray())
            if (Collect(ch.gameObject, inactive, list, firstOnly) && firstOnly) return true;
        return false;
    }

    // ---- messages ----
    public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
    public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
    public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
    public void SendMessage(string methodName, object value, SendMessageOptions options)
    {
        if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver)
            Debug.LogError("SendMessage " + methodName + " has no receiver!");
    }
    public void BroadcastMessage(string methodName) => BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
    public void BroadcastMessage(string methodName, object value) => BroadcastMessage(methodName, value, SendMessageOptions.RequireReceiver);
    public void BroadcastMessage(string methodName, SendMessageOptions options) => BroadcastMessage(methodName, null, options);
    public void BroadcastMessage(string methodName, object value, SendMessageOptions options)
    {
        if (!Broadcast(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
            Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
    }
    static bool Broadcast(GameObject g, string m, object v)
    {
        bool any = g.Deliver(m, v);
        foreach (var ch in g.tr.children.ToArray()) any |= Broadcast(ch.gameObject, m, v);
        return any;
    }

    // Calls the method of that name (any visibility, no or one parameter) on every MonoBehaviour.
    // Like Unity, inactive objects receive no messages; disabled behaviours do.
    internal bool Deliver(string methodName, object value)
    {
        if (!activeInHierarchy) return false;
        bool any = false;
        foreach (var c in comps.ToArray())
        {
            if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
            MethodInfo one = null, zero = null;
            foreach (var m in Reflect.Methods(mb.GetType(), methodName))
            {
                var ps = m.GetParameters();
                if (ps.Length == 0) zero ??= m;
                else if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) one ??= m;
            }
            var best = value != null ? one ?? zero : zero ?? one;
            if (best == null) continue;
            any = true;
            Reflect.Call(mb, best, best.GetParameters().Length == 1 ? new[] { value } : null);
        }
        return any;
    }

    // ---- lookup ----
    public static GameObject Find(string name)
    {
        if (string.IsNullOrEmpty(name)) return null;
        bool rootOnly = name.StartsWith("/");
        string path = name.TrimStart('/');
        int slash = path.IndexOf('/');
        string first = slash < 0 ? path : path.Substring(0, slash);
        foreach (var r in Engine.roots.ToArray())
        {
            var hit = FindIn(r, first, rootOnly, slash < 0 ? null : path.Substring(slash + 1));
            if (hit != null) return hit;
        }
        return null;
    }
    static GameObject FindIn(GameObject g, string first, bool rootOnly, string rest)
    {
        if (!g.activeInHierarchy) return null;
        if (g.name == first)
        {
            var t = rest == null ? g.tr : g.tr.Find(rest);
            if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
        }
        if (rootOnly) return null;
        foreach (var ch in g.tr.children.ToArray())
        {
            var hit = FindIn(ch.gameObject, first, false, rest);
            if (hit != null) return hit;
        }
        return null;
    }
    public static GameObject FindWithTag(string tag)
    {
        // A tag that is not defined simply gives null here. Unity throws a UnityException for an
        // undefined tag.
        foreach (var t in Engine.Live<Transform>()) if (t.gameObject.CompareTag(tag)) return t.gameObject;
        return null;
    }
}
