// Stand-in for the Unity engine (not the real engine): MonoBehaviour lifecycle, coroutines and Invoke.
// Event methods (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy) are found by name
// through reflection, public or not, like Unity does; the frame loop lives in Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
    internal bool awoken, started, live;
    internal List<Coroutine> routines;

    internal override void ResetClone() { awoken = started = live = false; routines = null; }

    internal override void Sync()
    {
        if (destroyed || go == null) return;
        bool act = go.activeInHierarchy;
        if (act && !awoken)
        {
            awoken = true;
            Life("Awake");
            if (destroyed) return;
            act = go.activeInHierarchy;
        }
        bool want = act && enabled;
        if (want != live)
        {
            live = want;
            Life(want ? "OnEnable" : "OnDisable");
        }
        if (!go.activeInHierarchy) StopAllCoroutines();
    }

    internal void Life(string method)
    {
        var m = Reflect.Find(GetType(), method, 0);
        if (m == null) return;
        if (Reflect.Call(this, m, null) is IEnumerator e && method == "Start") StartCoroutine(e);
    }

    // ---- coroutines ----
    public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine, null);
    public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
    public Coroutine StartCoroutine(string methodName, object value)
    {
        MethodInfo m = Reflect.Find(GetType(), methodName, value == null ? 0 : 1) ?? Reflect.Find(GetType(), methodName, 1);
        if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
        {
            Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
            return null;
        }
        var e = Reflect.Call(this, m, m.GetParameters().Length == 1 ? new[] { value } : null) as IEnumerator;
        return e == null ? null : Engine.StartRoutine(this, e, methodName);
    }
    public void StopCoroutine(IEnumerator routine)
    {
        if (routines == null || routine == null) return;
        foreach (var c in routines.ToArray()) if (ReferenceEquals(c.routine, routine)) c.Stop();
    }
    public void StopCoroutine(Coroutine routine)
    {
        if (routine != null && ReferenceEquals(routine.owner, this)) routine.Stop();
    }
    public void StopCoroutine(string methodName)
    {
        if (routines == null) return;
        foreach (var c in routines.ToArray()) if (c.methodName == methodName) c.Stop();
    }
    public void StopAllCoroutines()
    {
        if (routines == null) return;
        foreach (var c in routines.ToArray()) c.Stop();
    }

    // ---- Invoke ----
    public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0f);
    public void InvokeRepeating(string methodName, float time, float repeatRate) =>
        Engine.invokes.Add(new Engine.Timer { owner = this, method = methodName, at = Time.time + Math.Max(0f, time), repeat = repeatRate });
    public void CancelInvoke() => Engine.invokes.RemoveAll(t => ReferenceEquals(t.owner, this));
    public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(t => ReferenceEquals(t.owner, this) && t.method == methodName);
    public bool IsInvoking() => Engine.invokes.Exists(t => ReferenceEquals(t.owner, this));
    public bool IsInvoking(string methodName) => Engine.invokes.Exists(t => ReferenceEquals(t.owner, this) && t.method == methodName);

    public static void print(object message) => Debug.Log(message);
}

public class YieldInstruction { }

public sealed class WaitForSeconds : YieldInstruction
{
    internal readonly float seconds;
    public WaitForSeconds(float seconds) { this.seconds = seconds; }
}
/// <summary>
/// Coroutine.Ready has no case for this type, so a routine yielding it resumes on the next frame
/// like yield return null; Unity resumes it after the next FixedUpdate step.
/// </summary>
public sealed class WaitForFixedUpdate : YieldInstruction { }
public sealed class WaitForEndOfFrame : YieldInstruction { }

// A running coroutine: the routine, what it currently waits for, and its owner.
public sealed class Coroutine : YieldInstruction
{
    internal MonoBehaviour owner;
    internal IEnumerator routine;
    internal string methodName;
    internal object wait;
    internal int yieldFrame;
    internal float until;
    internal bool done;

    internal Coroutine() { }

    internal void Stop()
    {
        if (done) return;
        done = true;
        owner.routines?.Remove(this);
        if (wait is Coroutine child && ReferenceEquals(child.owner, owner)) child.Stop();
    }

    internal bool Ready(bool endOfFrame)
    {
        switch (wait)
        {
            case WaitForEndOfFrame: return endOfFrame;
            case WaitForSeconds: return !endOfFrame && Time.frameCount > yieldFrame && Time.time >= until;
            case Coroutine c: return c.done;
            case WWW w: return w.isDone;
            default: return !endOfFrame && Time.frameCount > yieldFrame;
        }
    }

    // Runs the routine to its next yield and records what it waits for.
    internal void Step()
    {
        bool more;
        try { more = routine.MoveNext(); }
        catch (Exception e) { Debug.LogException(e); more = false; }
        if (done) return;
        if (!more) { Stop(); return; }
        object y = routine.Current;
        yieldFrame = Time.frameCount;
        if (y is WaitForSeconds ws) until = Time.time + ws.seconds;
        if (y is IEnumerator nested && !(y is WWW)) y = Engine.StartRoutine(owner, nested, null) ?? (object)new Coroutine { done = true };
        wait = y;
    }
}

// Reflection lookups shared by lifecycle calls, SendMessage, Invoke and StartCoroutine(string).
internal static class Reflect
{
    static readonly Dictionary<(Type, string), MethodInfo[]> cache = new();

    // Instance methods of that name, most derived first, any visibility, base-class privates included.
    internal static MethodInfo[] Methods(Type type, string name)
    {
        lock (cache)
        {
            if (cache.TryGetValue((type, name), out var ms)) return ms;
            var list = new List<MethodInfo>();
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && !m.IsGenericMethodDefinition && !m.IsAbstract) list.Add(m);
            return cache[(type, name)] = list.ToArray();
        }
    }

    static readonly Dictionary<(Type, string, int), MethodInfo> found = new();
    internal static MethodInfo Find(Type type, string name, int paramCount)
    {
        lock (found)
        {
            if (found.TryGetValue((type, name, paramCount), out var hit)) return hit;
            foreach (var m in Methods(type, name)) if (m.GetParameters().Length == paramCount) { hit = m; break; }
            return found[(type, name, paramCount)] = hit;
        }
    }

    // Exceptions from game code are logged and the loop goes on, as in Unity.
    internal static object Call(object target, MethodInfo m, object[] args)
    {
        try { return m.Invoke(target, args); }
        catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
        catch (ArgumentException e) { Debug.LogException(e); }
        return null;
    }
}
