// Stand-in for the Unity engine (not the real engine): WWW over System.Net.Http, and WWWForm.
// The request starts at once on a background task. WWW.HostMap (plus the WWW_HOST_MAP environment
// variable) rewrites the hosts the game names so that they reach loopback servers instead.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace UnityEngine;

public sealed class WWW : IDisposable
{
    /// <summary>host -> "127.0.0.1:port" or "127.0.0.1" (then the URL's port is kept). A key may also
    /// be "host:port" (tried first) or "*" (any non-loopback host). Applied before each request. Entries from WWW_HOST_MAP
    /// ("host=127.0.0.1:8081;otherhost=127.0.0.1:8081") are added at first use unless set here.</summary>
    public static Dictionary<string, string> HostMap = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>Seconds before a request gives up with an error.</summary>
    public static int TimeoutSeconds = 10;

    static readonly HttpClient client = new(new SocketsHttpHandler { UseProxy = false }) { Timeout = Timeout.InfiniteTimeSpan };
    static bool envRead;

    readonly CancellationTokenSource cts = new();
    volatile bool done;
    byte[] body = Array.Empty<byte>();
    string err;

    public WWW(string url) : this(url, null, null) { }
    public WWW(string url, byte[] postData) : this(url, postData, null) { }
    public WWW(string url, WWWForm form) : this(url, form?.data, form?.headers) { }
    public WWW(string url, byte[] postData, Dictionary<string, string> headers)
    {
        this.url = url;
        Task.Run(() => Run(url, postData, headers));
    }

    public string url { get; }
    public bool isDone => done;
    /// <summary>
    /// Progress here only jumps from 0 to 1 when the request ends, and so does uploadProgress
    /// below. Unity reports fractions between 0 and 1 while data is moving.
    /// </summary>
    public float progress => done ? 1f : 0f;
    public float uploadProgress => done ? 1f : 0f;
    /// <summary>null on success, otherwise a message ("404 Not Found", a connection failure...).</summary>
    public string error => done ? err : null;
    public byte[] bytes => done ? body : Array.Empty<byte>();
    public int bytesDownloaded => bytes.Length;
    public string text
    {
        get
        {
            if (!done) return "";
            var s = Encoding.UTF8.GetString(body);
            return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
        }
    }
    public Dictionary<string, string> responseHeaders { get; } = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// This is always null in this stub, whereas Unity builds a Texture2D from downloaded image
    /// data.
    /// </summary>
    public Texture2D texture => null;
    /// <summary>
    /// This is always null here, whereas Unity loads an AssetBundle from the downloaded bytes.
    /// </summary>
    public AssetBundle assetBundle => null;

    public void Dispose()
    {
        if (!done) { err = "aborted"; cts.Cancel(); }
    }

    public static string EscapeURL(string s) => s == null ? null : HttpUtility.UrlEncode(s, Encoding.UTF8);
    public static string UnEscapeURL(string s) => s == null ? null : HttpUtility.UrlDecode(s, Encoding.UTF8);

    /// <summary>The URL a request really goes to once HostMap is applied.</summary>
    public static string MapUrl(string url)
    {
        ReadEnvironment();
        if (!Uri.TryCreate(url, UriKind.Absolute, out var uri) || uri.IsFile) return url;
        string to;
        lock (HostMap)
            if (!HostMap.TryGetValue(uri.Host + ":" + uri.Port, out to) && !HostMap.TryGetValue(uri.Host, out to)
                && !(HostMap.TryGetValue("*", out to) && !uri.IsLoopback)) return url;
        var b = new UriBuilder(uri);
        int colon = to.LastIndexOf(':');
        if (colon > 0 && int.TryParse(to.Substring(colon + 1), out int port)) { b.Host = to.Substring(0, colon); b.Port = port; }
        else b.Host = to;
        return b.Uri.AbsoluteUri;
    }

    static void ReadEnvironment()
    {
        lock (HostMap)
        {
            if (envRead) return;
            envRead = true;
            var env = Environment.GetEnvironmentVariable("WWW_HOST_MAP");
            if (string.IsNullOrWhiteSpace(env)) return;
            foreach (var pair in env.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0) HostMap.TryAdd(pair.Substring(0, eq).Trim(), pair.Substring(eq + 1).Trim());
            }
        }
    }

    async Task Run(string rawUrl, byte[] postData, Dictionary<string, string> headers)
    {
        try
        {
            if (string.IsNullOrEmpty(rawUrl) || !Uri.TryCreate(rawUrl, UriKind.Absolute, out var raw)) { err = "malformed URL: " + rawUrl; return; }
            if (raw.IsFile)
            {
                var path = raw.LocalPath;
                if (File.Exists(path)) body = await File.ReadAllBytesAsync(path, cts.Token);
                else err = "Couldn't open file " + path;
                return;
            }
            using var timeout = CancellationTokenSource.CreateLinkedTokenSource(cts.Token);
            timeout.CancelAfter(TimeSpan.FromSeconds(TimeoutSeconds));
            var req = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, MapUrl(rawUrl));
            if (postData != null) req.Content = new ByteArrayContent(postData);
            bool typed = false;
            if (headers != null)
                foreach (var h in headers)
                {
                    if (h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase) && req.Content != null) { req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value); typed = true; }
                    else if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value)) req.Content?.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }
            if (req.Content != null && !typed) req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
            using var resp = await client.SendAsync(req, timeout.Token);
            body = await resp.Content.ReadAsByteArrayAsync(timeout.Token);
            foreach (var h in resp.Headers) responseHeaders[h.Key] = string.Join(", ", h.Value);
            foreach (var h in resp.Content.Headers) responseHeaders[h.Key] = string.Join(", ", h.Value);
            responseHeaders["STATUS"] = "HTTP/" + resp.Version + " " + (int)resp.StatusCode + " " + resp.ReasonPhrase;
            if (!resp.IsSuccessStatusCode) err = (int)resp.StatusCode + " " + resp.ReasonPhrase;
        }
        catch (OperationCanceledException) { err ??= "Request timeout"; }
        catch (Exception e) { err = e.InnerException != null ? e.Message + " (" + e.InnerException.Message + ")" : e.Message; }
        finally { done = true; }
    }
}

/// <summary>Fields sent as application/x-www-form-urlencoded (UTF-8).</summary>
public sealed class WWWForm
{
    readonly StringBuilder sb = new();
    public void AddField(string fieldName, string value)
    {
        if (sb.Length > 0) sb.Append('&');
        sb.Append(WWW.EscapeURL(fieldName)).Append('=').Append(WWW.EscapeURL(value ?? ""));
    }
    public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString(System.Globalization.CultureInfo.InvariantCulture));
    public byte[] data => Encoding.UTF8.GetBytes(sb.ToString());
    public Dictionary<string, string> headers => new() { ["Content-Type"] = "application/x-www-form-urlencoded" };
}
