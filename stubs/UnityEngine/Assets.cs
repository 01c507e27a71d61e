// Stand-in for the Unity engine (not the real engine): assets and components that only hold state
// here (nothing is drawn or heard): textures, text, audio, animation, materials, renderers,
// colliders, cameras, meshes, shaders and asset bundles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine;

public class Texture : Object
{
    public virtual int width { get; set; }
    public virtual int height { get; set; }
}

public sealed class Texture2D : Texture
{
    public Texture2D(int width, int height) { this.width = width; this.height = height; }
}

public class TextAsset : Object
{
    readonly byte[] data;
    public TextAsset() : this("") { }
    public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text ?? ""); }
    public TextAsset(byte[] bytes) { data = bytes ?? Array.Empty<byte>(); }
    public string text => Encoding.UTF8.GetString(data);
    public byte[] bytes => (byte[])data.Clone();
    public override string ToString() => text;
}

public sealed class AudioClip : Object
{
    public float length { get; private set; }
    public int samples { get; private set; }
    public int channels { get; private set; }
    public int frequency { get; private set; }
    public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
        new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, length = frequency > 0 ? (float)lengthSamples / frequency : 0f };
}

/// <summary>Plays nothing; isPlaying is true from Play() until the clip's length has passed (or Stop).</summary>
public sealed class AudioSource : Behaviour
{
    float startedAt = -1f, vol = 1f;
    public AudioClip clip { get; set; }
    public float volume { get => vol; set => vol = Mathf.Clamp01(value); }
    public float pitch { get; set; } = 1f;
    public bool loop { get; set; }
    public bool mute { get; set; }
    public bool playOnAwake { get; set; } = true;
    /// <summary>
    /// isPlaying ends once clip.length seconds of Time.time have passed, whatever pitch is set,
    /// unlike Unity, where pitch changes how fast the clip plays.
    /// </summary>
    public bool isPlaying => startedAt >= 0f && clip != null && (loop || Time.time - startedAt < clip.length);
    public void Play() => startedAt = Time.time;
    public void Stop() => startedAt = -1f;
    /// <summary>
    /// Pause here does the same as Stop and drops the start time, unlike Unity, where a paused
    /// source keeps its place and can resume from it.
    /// </summary>
    public void Pause() => startedAt = -1f;
    /// <summary>
    /// Both PlayOneShot overloads play nothing and leave isPlaying untouched, unlike Unity, which
    /// plays the clip once at the given volume scale.
    /// </summary>
    public void PlayOneShot(AudioClip oneShot) { }
    public void PlayOneShot(AudioClip oneShot, float volumeScale) { }
}

public sealed class AnimationClip : Object
{
    public float length { get; set; }
    public float frameRate { get; set; } = 60f;
    public WrapMode wrapMode { get; set; }
    public bool legacy { get; set; } = true;
}

public sealed class AnimationState
{
    internal float startedAt = -1f;
    public string name { get; set; }
    public AnimationClip clip { get; internal set; }
    public bool enabled { get; set; }
    public float speed { get; set; } = 1f;
    public float weight { get; set; } = 1f;
    public WrapMode wrapMode { get; set; }
    public float length => clip != null ? clip.length : 0f;
    public float time { get => enabled && startedAt >= 0f ? (Time.time - startedAt) * speed : 0f; set => startedAt = Time.time - (speed != 0f ? value / speed : 0f); }
    public float normalizedTime { get => length > 0f ? time / length : 0f; set => time = value * length; }
    internal bool Running => enabled && (wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong || wrapMode == WrapMode.ClampForever || time < length);
}

/// <summary>Legacy animation: keeps its states; a played state runs for its clip's length.</summary>
public sealed class Animation : Behaviour, IEnumerable
{
    readonly List<AnimationState> states = new();
    public AnimationClip clip { get; set; }
    public bool playAutomatically { get; set; } = true;
    public WrapMode wrapMode { get; set; }
    public AnimationState this[string name] => states.Find(s => s.name == name);
    public int GetClipCount() => states.Count;
    public void AddClip(AnimationClip c, string newName)
    {
        states.RemoveAll(s => s.name == newName);
        states.Add(new AnimationState { name = newName, clip = c, wrapMode = c != null && c.wrapMode != WrapMode.Default ? c.wrapMode : wrapMode });
    }
    public bool isPlaying => states.Exists(s => s.Running);
    public bool IsPlaying(string name) => this[name]?.Running ?? false;
    public bool Play() => clip != null ? Play(clip.name) : states.Count > 0 && Play(states[0].name);
    public bool Play(string animation)
    {
        var s = this[animation];
        if (s == null && clip != null && clip.name == animation) { AddClip(clip, animation); s = this[animation]; }
        if (s == null) return false;
        foreach (var o in states) o.enabled = false;
        s.enabled = true;
        s.time = 0f;
        return true;
    }
    /// <summary>
    /// CrossFade switches at once with no blend, unlike Unity, which fades the weights over a
    /// default of 0.3 seconds.
    /// </summary>
    public void CrossFade(string animation) => Play(animation);
    public void Stop() { foreach (var s in states) s.enabled = false; }
    public void Stop(string name) { var s = this[name]; if (s != null) s.enabled = false; }
    public IEnumerator GetEnumerator() => states.GetEnumerator();
}

/// <summary>Keeps parameters and the last state played.</summary>
public sealed class Animator : Behaviour
{
    readonly Dictionary<string, object> parameters = new();
    public float speed { get; set; } = 1f;
    public string currentState { get; private set; }
    public void Play(string stateName) => currentState = stateName;
    public void Play(string stateName, int layer) => currentState = stateName;
    /// <summary>
    /// The layer and normalizedTime are ignored; only the state name is kept.
    /// </summary>
    public void Play(string stateName, int layer, float normalizedTime) => currentState = stateName;
    /// <summary>
    /// A trigger here stays true until ResetTrigger, since no transition ever uses it up, unlike
    /// Unity, where a transition consumes it.
    /// </summary>
    public void SetTrigger(string name) => parameters[name] = true;
    public void ResetTrigger(string name) => parameters[name] = false;
    public void SetBool(string name, bool value) => parameters[name] = value;
    public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v is bool b && b;
    public void SetInteger(string name, int value) => parameters[name] = value;
    public int GetInteger(string name) => parameters.TryGetValue(name, out var v) && v is int i ? i : 0;
    public void SetFloat(string name, float value) => parameters[name] = value;
    public float GetFloat(string name) => parameters.TryGetValue(name, out var v) && v is float f ? f : 0f;
}

/// <summary>No bundle format is read here: loading answers null, as Unity does for an unreadable bundle.</summary>
public sealed class AssetBundle : Object
{
    public static AssetBundle LoadFromFile(string path)
    {
        Debug.LogWarning("AssetBundle.LoadFromFile: bundles cannot be read by this stand-in: " + path);
        return null;
    }
    /// <summary>
    /// The flag is ignored and only this bundle is marked destroyed, unlike Unity, where true also
    /// destroys the assets loaded from it.
    /// </summary>
    public void Unload(bool unloadAllLoadedObjects) => destroyed = true;
}

public sealed class Mesh : Object
{
    public Vector3[] vertices { get; set; } = Array.Empty<Vector3>();
    public int[] triangles { get; set; } = Array.Empty<int>();
    public Bounds bounds
    {
        get
        {
            if (vertices.Length == 0) return default;
            var b = new Bounds(vertices[0], Vector3.zero);
            foreach (var v in vertices) b.Encapsulate(v);
            return b;
        }
    }
    public void Clear() { vertices = Array.Empty<Vector3>(); triangles = Array.Empty<int>(); }
}

public sealed class Shader : Object
{
    static readonly Dictionary<string, Shader> shaders = new();
    /// <summary>Every name resolves (no shader files here); the same name gives the same Shader.</summary>
    public static Shader Find(string name)
    {
        if (string.IsNullOrEmpty(name)) return null;
        lock (shaders) return shaders.TryGetValue(name, out var s) ? s : shaders[name] = new Shader { name = name };
    }
}

public class Material : Object
{
    Dictionary<string, object> props = new();
    public Material(Shader shader) { this.shader = shader; name = shader?.name ?? ""; }
    public Material(Material source) { shader = source.shader; name = source.name; props = new Dictionary<string, object>(source.props); renderQueue = source.renderQueue; }
    public Shader shader { get; set; }
    public int renderQueue { get; set; } = -1;
    public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
    public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
    /// <summary>
    /// HasProperty is true only for names already set on this material, unlike Unity, which checks
    /// the properties the shader declares.
    /// </summary>
    public bool HasProperty(string name) => props.ContainsKey(name);
    public void SetColor(string name, Color value) => props[name] = value;
    public Color GetColor(string name) => props.TryGetValue(name, out var v) && v is Color c ? c : Color.white;
    public void SetTexture(string name, Texture value) => props[name] = value;
    public Texture GetTexture(string name) => props.TryGetValue(name, out var v) ? v as Texture : null;
    public void SetFloat(string name, float value) => props[name] = value;
    public float GetFloat(string name) => props.TryGetValue(name, out var v) && v is float f ? f : 0f;
    internal override Object CloneAsset() { var m = new Material(this); m.name = name + "(Clone)"; return m; }
}

/// <summary>.material gives this renderer its own copy of the shared material on first use, as in Unity.</summary>
public class Renderer : Component
{
    Material shared, own;
    public bool enabled { get; set; } = true;
    public Material sharedMaterial { get => shared; set { shared = value; own = null; } }
    public Material material
    {
        get
        {
            if (own == null)
            {
                own = shared != null ? new Material(shared) { name = shared.name + " (Instance)" } : new Material(Shader.Find("Standard"));
                shared = own;
            }
            return own;
        }
        set { shared = value; own = value; }
    }
    /// <summary>This renderer's own material instances (one slot here).</summary>
    public Material[] materials { get => new[] { material }; set => material = value != null && value.Length > 0 ? value[0] : null; }
    internal override void ResetClone() => own = null;
}

public class SkinnedMeshRenderer : Renderer
{
    public Mesh sharedMesh;
}

public class Collider : Component
{
    public bool enabled { get; set; } = true;
    public bool isTrigger { get; set; }
    public virtual Bounds bounds => new(transform.position, Vector3.zero);
}

public class BoxCollider : Collider
{
    public Vector3 center { get; set; }
    public Vector3 size { get; set; } = Vector3.one;
    /// <summary>
    /// Rotation is not applied: the box is only scaled by lossyScale, so a turned collider gets a
    /// smaller box than Unity's world-axis bounds that enclose it.
    /// </summary>
    public override Bounds bounds => new(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale));
}

public class RenderTexture : Texture { }

public sealed class Camera : Behaviour
{
    /// <summary>Where the camera renders to (null: the screen); only held.</summary>
    public RenderTexture targetTexture;
    /// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
    public static Camera main
    {
        get
        {
            foreach (var c in Engine.Live<Camera>()) if (c.enabled && c.CompareTag("MainCamera")) return c;
            return null;
        }
    }
    public bool orthographic { get; set; }
    public float orthographicSize { get; set; } = 5f;
    public float fieldOfView { get; set; } = 60f;
    public float depth { get; set; }
    public int cullingMask { get; set; } = -1;
}
