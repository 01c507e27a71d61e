// Stand-in for the Unity engine (not the real engine): Component, Behaviour and Transform.
// Transform keeps parent/child order and local position/rotation/scale; world values are derived
// through the parent chain (position = parent.TransformPoint(localPosition)) and set back the same way.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public class Component : Object
{
    internal GameObject go;

    public GameObject gameObject => go;
    public Transform transform => go?.tr;
    public override string name { get => go != null ? go.name : base.name; set { if (go != null) go.name = value; else base.name = value; } }
    public string tag { get => go.tag; set => go.tag = value; }
    public bool CompareTag(string t) => go.CompareTag(t);

    public T GetComponent<T>() => go.GetComponent<T>();
    public Component GetComponent(Type type) => go.GetComponent(type);
    public T[] GetComponents<T>() => go.GetComponents<T>();
    public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>(false);
    public T GetComponentInChildren<T>(bool includeInactive) => go.GetComponentInChildren<T>(includeInactive);
    public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>(false);
    public T[] GetComponentsInChildren<T>(bool includeInactive) => go.GetComponentsInChildren<T>(includeInactive);
    public T GetComponentInParent<T>() => go.GetComponentInParent<T>();

    public void SendMessage(string methodName) => go.SendMessage(methodName);
    public void SendMessage(string methodName, object value) => go.SendMessage(methodName, value);
    public void SendMessage(string methodName, SendMessageOptions options) => go.SendMessage(methodName, options);
    public void SendMessage(string methodName, object value, SendMessageOptions options) => go.SendMessage(methodName, value, options);
    public void BroadcastMessage(string methodName) => go.BroadcastMessage(methodName);
    public void BroadcastMessage(string methodName, object value) => go.BroadcastMessage(methodName, value);
    public void BroadcastMessage(string methodName, object value, SendMessageOptions options) => go.BroadcastMessage(methodName, value, options);

    // Brings lifecycle state in line with enabled/active (MonoBehaviour overrides).
    internal virtual void Sync() { }
    // Called on a fresh member-wise clone made by Instantiate.
    internal virtual void ResetClone() { }
}

public class Behaviour : Component
{
    bool on = true;
    public bool enabled { get => on; set { if (on == value) return; on = value; Sync(); } }
    public bool isActiveAndEnabled => on && go != null && go.activeInHierarchy;
}

public class Transform : Component, IEnumerable
{
    internal Transform parentT;
    internal readonly List<Transform> children = new();
    internal Vector3 lp, ls = Vector3.one;
    internal Quaternion lr = Quaternion.identity;

    internal Transform() { }

    public Vector3 localPosition { get => lp; set => lp = value; }
    public Quaternion localRotation { get => lr; set => lr = value; }
    public Vector3 localScale { get => ls; set => ls = value; }
    public Vector3 localEulerAngles { get => lr.eulerAngles; set => lr = Quaternion.Euler(value); }
    public Vector3 position
    {
        get => parentT == null ? lp : parentT.TransformPoint(lp);
        set => lp = parentT == null ? value : parentT.InverseTransformPoint(value);
    }
    public Quaternion rotation
    {
        get => parentT == null ? lr : parentT.rotation * lr;
        set => lr = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
    }
    public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
    /// <summary>
    /// lossyScale multiplies local scales down the parent chain and ignores rotation, so
    /// TransformPoint and InverseTransformPoint can differ from Unity's world matrix under a
    /// rotated parent with uneven scale.
    /// </summary>
    public Vector3 lossyScale => parentT == null ? ls : Vector3.Scale(parentT.lossyScale, ls);

    public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
    public Vector3 TransformPoint(float x, float y, float z) => TransformPoint(new Vector3(x, y, z));
    public Vector3 InverseTransformPoint(Vector3 p) => Unscale(Quaternion.Inverse(rotation) * (p - position), lossyScale);
    public Vector3 InverseTransformPoint(float x, float y, float z) => InverseTransformPoint(new Vector3(x, y, z));
    static Vector3 Unscale(Vector3 v, Vector3 s) =>
        new Vector3(s.x == 0f ? 0f : v.x / s.x, s.y == 0f ? 0f : v.y / s.y, s.z == 0f ? 0f : v.z / s.z);

    public Transform parent { get => parentT; set => SetParent(value, true); }
    public Transform root { get { var t = this; while (t.parentT != null) t = t.parentT; return t; } }
    public int childCount => children.Count;
    public Transform GetChild(int index)
    {
        if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
        return children[index];
    }
    public bool IsChildOf(Transform p)
    {
        for (var t = this; t != null; t = t.parentT) if (ReferenceEquals(t, p)) return true;
        return false;
    }

    public void SetParent(Transform p) => SetParent(p, true);
    public void SetParent(Transform p, bool worldPositionStays)
    {
        if (IsNull(p)) p = null;
        if (ReferenceEquals(p, parentT)) return;
        if (p != null && p.IsChildOf(this)) { Debug.LogError("Cannot make a transform a child of itself or of its children"); return; }
        Vector3 wp = position, ws = lossyScale;
        Quaternion wr = rotation;
        bool wasActive = go.activeInHierarchy;
        if (parentT != null) parentT.children.Remove(this); else Engine.roots.Remove(go);
        parentT = p;
        if (p != null) p.children.Add(this); else if (!go.destroyed && !go.dying) Engine.roots.Add(go);
        if (worldPositionStays)
        {
            position = wp;
            rotation = wr;
            ls = p == null ? ws : Unscale(ws, p.lossyScale);
        }
        if (wasActive != go.activeInHierarchy) Engine.SyncTree(go);
    }
    public void DetachChildren()
    {
        foreach (var c in children.ToArray()) c.SetParent(null, true);
    }

    // Direct-child search per '/'-separated segment, inactive children included.
    public Transform Find(string path)
    {
        if (path == null) return null;
        var t = this;
        foreach (var part in path.Split('/'))
        {
            if (part.Length == 0) continue;
            Transform next = null;
            foreach (var c in t.children) if (c.name == part && !c.destroyed) { next = c; break; }
            if (next == null) return null;
            t = next;
        }
        return t;
    }
    public Transform FindChild(string path) => Find(path);

    List<Transform> Siblings => parentT != null ? parentT.children : null;
    public int GetSiblingIndex() => Siblings?.IndexOf(this) ?? Engine.roots.IndexOf(go);
    public void SetSiblingIndex(int index)
    {
        var sib = Siblings;
        if (sib == null) { Engine.roots.Remove(go); Engine.roots.Insert(Math.Clamp(index, 0, Engine.roots.Count), go); return; }
        sib.Remove(this);
        sib.Insert(Math.Clamp(index, 0, sib.Count), this);
    }
    public void SetAsFirstSibling() => SetSiblingIndex(0);
    public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);

    // Index-based like Unity: children re-parented during the loop shift the ones after them.
    public IEnumerator GetEnumerator()
    {
        for (int i = 0; i < children.Count; i++) yield return children[i];
    }
}
