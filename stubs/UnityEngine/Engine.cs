// Stand-in for the Unity engine (not the real engine): the frame loop and Time.
// Unity drives this itself; here the player (or a test) calls Engine.Frame once per frame.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public static class Engine
{
    internal static readonly List<GameObject> roots = new();
    internal static readonly List<Coroutine> routines = new();
    internal static readonly List<Timer> invokes = new();
    static readonly List<(Object obj, float at)> doomed = new();

    internal sealed class Timer { public MonoBehaviour owner; public string method; public float at, repeat; }

    /// <summary>The live scene-root GameObjects (a copy).</summary>
    public static GameObject[] RootObjects => roots.ToArray();

    /// <summary>Called with every exception logged through Debug.LogException, which is where exceptions
    /// thrown by game code inside lifecycle calls, SendMessage, Invoke and coroutines end up (the loop
    /// goes on, as in Unity). A test may set it to record them, or to rethrow.</summary>
    public static Action<Exception> ExceptionHandler;

    /// <summary>One frame: Time advances, then Start (first time), Update, Invoke timers,
    /// coroutines, LateUpdate, end-of-frame coroutines and due delayed Destroy calls.</summary>
    public static void Frame(float deltaSeconds)
    {
        Time.Advance(deltaSeconds);
        var live = new List<MonoBehaviour>();
        foreach (var r in roots.ToArray()) GatherLive(r, live);
        foreach (var mb in live) if (mb.live && !mb.started && !mb.destroyed) { mb.started = true; mb.Life("Start"); }
        foreach (var mb in live) if (mb.live && mb.started && !mb.destroyed) mb.Life("Update");
        RunInvokes();
        RunRoutines(false);
        foreach (var mb in live) if (mb.live && mb.started && !mb.destroyed) mb.Life("LateUpdate");
        RunRoutines(true);
        foreach (var d in doomed.ToArray())
            if (d.at <= Time.time) { doomed.Remove(d); DestroyNow(d.obj); }
    }

    /// <summary>Destroys every live object (OnDisable/OnDestroy run), drops coroutines, timers and
    /// pending destroys, resets Time, the quit flag and the loaded PlayerPrefs (the file stays).</summary>
    public static void Reset()
    {
        foreach (var r in roots.ToArray())
        {
            try { DestroyNow(r); } catch (Exception e) { Debug.LogException(e); }
        }
        roots.Clear(); routines.Clear(); invokes.Clear(); doomed.Clear();
        Time.Reset();
        Application.quitRequested = false;
        PlayerPrefs.Unload();
    }

    static void RunInvokes()
    {
        foreach (var t in invokes.ToArray())
        {
            if (!invokes.Contains(t)) continue;
            if (t.owner.destroyed) { invokes.Remove(t); continue; }
            if (Time.time < t.at) continue;
            if (t.repeat > 0f) t.at += t.repeat; else invokes.Remove(t);
            var m = Reflect.Find(t.owner.GetType(), t.method, 0);
            if (m == null) Debug.LogError("Trying to Invoke method: " + t.owner.GetType().Name + "." + t.method + " couldn't be called.");
            else Reflect.Call(t.owner, m, null);
        }
    }

    static void RunRoutines(bool endOfFrame)
    {
        foreach (var c in routines.ToArray())
        {
            if (c.done) continue;
            if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.Stop(); continue; }
            if (c.Ready(endOfFrame)) c.Step();
        }
        routines.RemoveAll(c => c.done);
    }

    internal static Coroutine StartRoutine(MonoBehaviour owner, System.Collections.IEnumerator routine, string name)
    {
        if (routine == null) return null;
        if (owner.destroyed || owner.go == null || !owner.go.activeInHierarchy)
        {
            Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
            return null;
        }
        var c = new Coroutine { owner = owner, routine = routine, methodName = name };
        (owner.routines ??= new List<Coroutine>()).Add(c);
        routines.Add(c);
        c.Step();
        return c;
    }

    // Brings every component of g and of its children in line with their active state.
    internal static void SyncTree(GameObject g)
    {
        foreach (var c in g.comps.ToArray()) c.Sync();
        foreach (var ch in g.tr.children.ToArray())
            if (ch.gameObject.selfActive || ch.gameObject.dying) SyncTree(ch.gameObject);
    }

    internal static void DestroyLater(Object obj, float at) => doomed.Add((obj, at));

    internal static void DestroyNow(Object obj)
    {
        if (obj == null) return;
        switch (obj)
        {
            case GameObject g:
                if (g.dying) return;
                var all = new List<GameObject>();
                GatherAll(g, all);
                foreach (var x in all) x.dying = true;
                SyncTree(g);                                   // OnDisable, coroutines stop
                foreach (var x in all)
                    foreach (var c in x.comps.ToArray())
                        if (c is MonoBehaviour mb && mb.awoken) mb.Life("OnDestroy");
                var p = g.tr.parentT;
                if (p != null) p.children.Remove(g.tr); else roots.Remove(g);
                g.tr.parentT = null;
                foreach (var x in all)
                {
                    x.destroyed = true;
                    foreach (var c in x.comps) c.destroyed = true;
                }
                invokes.RemoveAll(t => t.owner.destroyed);
                break;
            case Transform:
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                break;
            case Component comp:
                if (comp is MonoBehaviour b)
                {
                    if (b.live) { b.live = false; b.Life("OnDisable"); }
                    b.StopAllCoroutines();
                    if (b.awoken) b.Life("OnDestroy");
                    b.CancelInvoke();
                }
                comp.gameObject?.comps.Remove(comp);
                comp.destroyed = true;
                break;
            default:
                obj.destroyed = true;
                break;
        }
    }

    static void GatherAll(GameObject g, List<GameObject> into)
    {
        into.Add(g);
        foreach (var ch in g.tr.children) GatherAll(ch.gameObject, into);
    }
    // Enabled behaviours on active objects.
    static void GatherLive(GameObject g, List<MonoBehaviour> into)
    {
        if (!g.selfActive || g.destroyed) return;
        foreach (var c in g.comps) if (c is MonoBehaviour mb && mb.live) into.Add(mb);
        foreach (var ch in g.tr.children) GatherLive(ch.gameObject, into);
    }

    // Objects of type T (GameObjects or components) on active GameObjects.
    internal static List<T> Live<T>() where T : Object
    {
        var list = new List<T>();
        foreach (var r in roots.ToArray()) LiveIn(r, list);
        return list;
    }
    static void LiveIn<T>(GameObject g, List<T> list) where T : Object
    {
        if (!g.activeInHierarchy) return;
        if (g is T self) list.Add(self);
        foreach (var c in g.comps) if (c is T t && !c.destroyed) list.Add(t);
        foreach (var ch in g.tr.children) LiveIn(ch.gameObject, list);
    }
}

public static class Time
{
    static readonly System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
    static float scale = 1f;

    public static float time { get; private set; }
    public static float deltaTime { get; private set; }
    public static float unscaledTime { get; private set; }
    public static float unscaledDeltaTime { get; private set; }
    public static float timeSinceLevelLoad => time;
    public static float fixedDeltaTime { get; set; } = 0.02f;
    public static float timeScale { get => scale; set => scale = Math.Max(0f, value); }
    public static int frameCount { get; private set; }
    public static float realtimeSinceStartup => (float)watch.Elapsed.TotalSeconds;

    internal static void Advance(float dt)
    {
        if (dt < 0f) dt = 0f;
        frameCount++;
        unscaledDeltaTime = dt;
        unscaledTime += dt;
        deltaTime = dt * scale;
        time += deltaTime;
    }

    internal static void Reset()
    {
        time = deltaTime = unscaledTime = unscaledDeltaTime = 0f;
        frameCount = 0;
        scale = 1f;
        watch.Restart();
    }
}
