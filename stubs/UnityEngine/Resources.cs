// Stand-in for UnityEngine's asset loading: Resources (reads <program dir>/Resources), TextAsset,
// AssetBundle/AssetBundleManifest, AsyncOperation/ResourceRequest/AssetBundleRequest, WWW (file:// URLs
// read the file, other URLs end with an error) and WWWForm. A data file asked for as a TextAsset (or as a
// plain Object) is read; a missing data file is null, as in Unity. Missing art of any other type is a blank
// placeholder of the type asked for; a prefab placeholder is a GameObject with isPlaceholder set. A typeless
// Load asks for the type its caller casts the result to (`(GUISkin)Resources.Load(p)`, `... as TextAsset`):
// in Unity the asset has its own type and the cast names it; with no cast it asks for a plain Object.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        byte[] m_Bytes;
        string m_Text;
        public TextAsset() : this("") { }
        public TextAsset(string text) { m_Text = text ?? ""; m_Bytes = Encoding.UTF8.GetBytes(m_Text); }
        internal TextAsset(string name, byte[] bytes) { m_Name = name; m_Bytes = bytes; }
        public string text
        {
            get
            {
                if (m_Text == null)
                {
                    int skip = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                    m_Text = Encoding.UTF8.GetString(m_Bytes, skip, m_Bytes.Length - skip);
                }
                return m_Text;
            }
        }
        public byte[] bytes { get { return m_Bytes; } }
        public long dataSize { get { return m_Bytes.Length; } }
        public override string ToString() { return text; }
    }

    public static class Resources
    {
        static readonly string[] s_DataExtensions = { ".txt", ".json", ".bytes", ".xml", ".csv", ".html", ".htm", ".yaml", ".fnt", ".lua" };
        static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

        internal static string Root { get { return Path.Combine(Application.ProgramDir, "Resources"); } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Object Load(string path) { return Load(path, CallerCast(new StackFrame(1)) ?? typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            Type type = systemTypeInstance ?? typeof(Object);
            string key = type.FullName + "|" + path.ToLowerInvariant();
            Object cached;
            if (s_Cache.TryGetValue(key, out cached) && cached) return cached;
            Object result;
            if (type.IsAssignableFrom(typeof(TextAsset)))
            {
                string file = FindDataFile(path);
                if (file != null) result = new TextAsset(Path.GetFileName(path), File.ReadAllBytes(file));
                else if (type == typeof(TextAsset)) return null;
                else result = MakePlaceholder(typeof(GameObject), Path.GetFileName(path));
            }
            else result = MakePlaceholder(type, Path.GetFileName(path));
            if (result != null) s_Cache[key] = result;
            return result;
        }
        /// <summary>
        /// LoadAll always gives an empty array in this stub, while Unity gives every asset found at
        /// that Resources path.
        /// </summary>
        public static Object[] LoadAll(string path) { return new Object[0]; }
        public static T[] LoadAll<T>(string path) where T : Object { return new T[0]; }
        public static Object[] LoadAll(string path, Type systemTypeInstance) { return new Object[0]; }
        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
        /// <summary>
        /// The request is finished before it is returned, and its completed handlers have already
        /// run; in Unity a ResourceRequest finishes on a later frame.
        /// </summary>
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest r = new ResourceRequest { m_Asset = Load(path, type) };
            r.Complete();
            return r;
        }
        public static T GetBuiltinResource<T>(string path) where T : Object { return (T)MakePlaceholder(typeof(T), path); }
        /// <summary>
        /// Nothing is freed in this stub; the operation only reports itself done. Unity unloads
        /// assets that are no longer referenced.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { AsyncOperation op = new AsyncOperation(); op.Complete(); return op; }
        /// <summary>
        /// Unity unloads the given asset from memory; this stub ignores it.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }

        /// <summary>The file Resources/&lt;path&gt;.&lt;data extension&gt;, looked up ignoring case as Unity does; null if none.</summary>
        internal static string FindDataFile(string path)
        {
            string dir = Root;
            string[] parts = path.Replace('\\', '/').Trim('/').Split('/');
            for (int i = 0; i < parts.Length - 1; i++)
            {
                dir = FindEntry(dir, parts[i], true);
                if (dir == null) return null;
            }
            string last = parts[parts.Length - 1];
            foreach (string ext in s_DataExtensions)
            {
                string f = FindEntry(dir, last + ext, false);
                if (f != null) return f;
            }
            return null;
        }
        static string FindEntry(string dir, string name, bool directory)
        {
            string exact = Path.Combine(dir, name);
            if (directory ? Directory.Exists(exact) : File.Exists(exact)) return exact;
            if (!Directory.Exists(dir)) return null;
            foreach (string e in directory ? Directory.GetDirectories(dir) : Directory.GetFiles(dir))
                if (string.Equals(Path.GetFileName(e), name, StringComparison.OrdinalIgnoreCase)) return e;
            return null;
        }

        /// <summary>A blank asset of the type asked for: a placeholder prefab for GameObject (or a component type), else an empty object.</summary>
        internal static Object MakePlaceholder(Type type, string name)
        {
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject go = new GameObject(name, true);
                go.isPlaceholder = true;
                if (type == typeof(Object) || type == typeof(GameObject)) return go;
                if (typeof(Transform).IsAssignableFrom(type)) return go.transform;
                return go.GetComponent(type);
            }
            if (type == typeof(TextAsset)) return null;
            if (type == typeof(Texture)) type = typeof(Texture2D);
            if (type.IsAbstract || type.IsInterface || !typeof(Object).IsAssignableFrom(type)) return null;
            Object o = typeof(ScriptableObject).IsAssignableFrom(type) ? ScriptableObject.CreateInstance(type) : (Object)Object.CreateInstanceOf(type);
            o.m_Name = name;
            return o;
        }

        /// <summary>
        /// The type of a castclass/isinst that directly follows the caller's call of Load(string), found in its
        /// IL from the frame's offset on; null when the result is not cast.
        /// </summary>
        static Type CallerCast(StackFrame frame)
        {
            MethodBase caller = frame.GetMethod();
            MethodBody body = caller == null ? null : caller.GetMethodBody();
            if (body == null) return null;
            byte[] il = body.GetILAsByteArray();
            MethodInfo load = new Func<string, Object>(Load).Method;
            for (int i = Math.Max(0, frame.GetILOffset()); i + 10 <= il.Length; i++)
            {
                if (il[i] != 0x28) continue;   // call
                try
                {
                    if (caller.Module.ResolveMethod(BitConverter.ToInt32(il, i + 1)) != load) continue;
                    if (il[i + 5] != 0x74 && il[i + 5] != 0x75) return null;   // castclass, isinst
                    return caller.Module.ResolveType(BitConverter.ToInt32(il, i + 6),
                        caller.DeclaringType != null ? caller.DeclaringType.GetGenericArguments() : null,
                        caller.IsGenericMethod ? caller.GetGenericArguments() : null);
                }
                catch (ArgumentException) { }
            }
            return null;
        }

        internal static void ResetAll() { s_Cache.Clear(); }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool m_Done;
        internal float m_Progress;
        Action<AsyncOperation> m_Completed;
        public bool isDone { get { return m_Done; } }
        public float progress { get { return m_Done ? 1f : m_Progress; } }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;
        public event Action<AsyncOperation> completed
        {
            add { if (m_Done) value(this); else m_Completed += value; }
            remove { m_Completed -= value; }
        }
        internal void Complete()
        {
            m_Done = true;
            m_Progress = 1f;
            Action<AsyncOperation> c = m_Completed;
            m_Completed = null;
            if (c != null) c(this);
        }
    }
    public class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;
        public Object asset { get { return m_Asset; } }
    }
    public class AssetBundleRequest : AsyncOperation
    {
        internal Object m_Asset;
        public Object asset { get { return m_Asset; } }
        public Object[] allAssets { get { return m_Asset != null ? new[] { m_Asset } : new Object[0]; } }
    }
    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle m_Bundle;
        public AssetBundle assetBundle { get { return m_Bundle; } }
    }

    /// <summary>An asset bundle: its content (engine art) is not read; assets come out as placeholders, text assets as null.</summary>
    public class AssetBundle : Object
    {
        static readonly List<AssetBundle> s_Loaded = new List<AssetBundle>();
        readonly Dictionary<string, Object> m_Assets = new Dictionary<string, Object>();
        string m_Path;

        static AssetBundle Open(string name)
        {
            AssetBundle b = new AssetBundle { m_Name = name };
            s_Loaded.Add(b);
            return b;
        }
        public static AssetBundle LoadFromFile(string path) { return LoadFromFile(path, 0, 0); }
        public static AssetBundle LoadFromFile(string path, uint crc) { return LoadFromFile(path, crc, 0); }
        /// <summary>
        /// The crc and offset are ignored, and the file's content is never read; Unity checks the
        /// CRC and reads the bundle from that offset.
        /// </summary>
        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset)
        {
            if (path == null || !File.Exists(path)) { Debug.LogError("Unable to open archive file: " + path); return null; }
            AssetBundle b = Open(Path.GetFileName(path));
            b.m_Path = path;
            return b;
        }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path) { return LoadFromFileAsync(path, 0, 0); }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc, ulong offset = 0)
        {
            AssetBundleCreateRequest r = new AssetBundleCreateRequest { m_Bundle = LoadFromFile(path, crc, offset) };
            r.Complete();
            return r;
        }
        public static AssetBundle LoadFromMemory(byte[] binary) { return LoadFromMemory(binary, 0); }
        public static AssetBundle LoadFromMemory(byte[] binary, uint crc) { return binary == null ? null : Open("memory"); }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) { return LoadFromMemoryAsync(binary, 0); }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary, uint crc)
        {
            AssetBundleCreateRequest r = new AssetBundleCreateRequest { m_Bundle = LoadFromMemory(binary, crc) };
            r.Complete();
            return r;
        }
        public static AssetBundle[] GetAllLoadedAssetBundles() { s_Loaded.RemoveAll(b => !b); return s_Loaded.ToArray(); }
        public static void UnloadAllAssetBundles(bool unloadAllObjects) { foreach (AssetBundle b in s_Loaded.ToArray()) b.Unload(unloadAllObjects); }

        public Object mainAsset { get { return LoadAsset(name, typeof(GameObject)); } }
        public bool isStreamedSceneAssetBundle { get { return false; } }
        /// <summary>
        /// Unity tells whether the bundle holds the named asset; this stub always answers false.
        /// </summary>
        public bool Contains(string name) { return false; }
        /// <summary>
        /// Unity lists the asset names in the bundle; this stub gives an empty array.
        /// </summary>
        public string[] GetAllAssetNames() { return new string[0]; }
        public string[] GetAllScenePaths() { return new string[0]; }
        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
        public Object LoadAsset(string name, Type type)
        {
            if (type == typeof(AssetBundleManifest)) return new AssetBundleManifest { m_Name = name };
            // A bundle file that holds one text asset of its own name (a hot-fix assembly) gives its bytes.
            if (type == typeof(TextAsset) && m_Path != null && Path.GetFileName(name) == Path.GetFileName(m_Path))
                return new TextAsset(name, File.ReadAllBytes(m_Path));
            string key = type.FullName + "|" + name;
            Object o;
            if (m_Assets.TryGetValue(key, out o) && o) return o;
            o = Resources.MakePlaceholder(type, Path.GetFileNameWithoutExtension(name ?? ""));
            if (o != null) m_Assets[key] = o;
            return o;
        }
        public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }
        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object { return LoadAssetAsync(name, typeof(T)); }
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            AssetBundleRequest r = new AssetBundleRequest { m_Asset = LoadAsset(name, type) };
            r.Complete();
            return r;
        }
        /// <summary>
        /// Unity loads every asset in the bundle; this stub gives an empty array.
        /// </summary>
        public Object[] LoadAllAssets() { return new Object[0]; }
        public T[] LoadAllAssets<T>() where T : Object { return new T[0]; }
        public Object[] LoadAllAssets(Type type) { return new Object[0]; }
        public AssetBundleRequest LoadAllAssetsAsync() { AssetBundleRequest r = new AssetBundleRequest(); r.Complete(); return r; }
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (Object o in m_Assets.Values) DestroyImmediate(o);
            m_Assets.Clear();
            s_Loaded.Remove(this);
            m_Destroyed = true;
        }
    }

    public class AssetBundleManifest : Object
    {
        /// <summary>
        /// Unity's manifest lists the bundles and their dependencies; this stub gives empty arrays.
        /// </summary>
        public string[] GetAllAssetBundles() { return new string[0]; }
        public string[] GetAllAssetBundlesWithVariant() { return new string[0]; }
        public string[] GetAllDependencies(string assetBundleName) { return new string[0]; }
        public string[] GetDirectDependencies(string assetBundleName) { return new string[0]; }
        public Hash128 GetAssetBundleHash(string assetBundleName) { return new Hash128(); }
    }

    public struct Hash128
    {
        public bool isValid { get { return false; } }
        public override string ToString() { return "00000000000000000000000000000000"; }
        public static Hash128 Parse(string hashString) { return new Hash128(); }
    }

    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();
        public Dictionary<string, string> headers { get; } = new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } };
        public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
        /// <summary>
        /// Unity sends a form with binary data as multipart/form-data; this stub adds the bytes as
        /// a Base64 text field, so the headers keep the urlencoded content type.
        /// </summary>
        public void AddBinaryData(string fieldName, byte[] contents) { AddField(fieldName, Convert.ToBase64String(contents)); }
        public byte[] data
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> f in m_Fields)
                {
                    if (sb.Length > 0) sb.Append('&');
                    sb.Append(Uri.EscapeDataString(f.Key)).Append('=').Append(Uri.EscapeDataString(f.Value ?? ""));
                }
                return Encoding.UTF8.GetBytes(sb.ToString());
            }
        }
    }

    /// <summary>
    /// WWW: a file:// URL or a rooted local path (as Application.streamingAssetsPath + "/x"; Unity takes it as a
    /// file URL) reads the file at once; any other URL finishes at once with an error (no network).
    /// </summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        byte[] m_Bytes = new byte[0];
        string m_Error;
        AssetBundle m_Bundle;
        Texture2D m_Texture;

        public WWW(string url) : this(url, (byte[])null) { }
        public WWW(string url, WWWForm form) : this(url, form != null ? form.data : null) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        /// <summary>
        /// The postData and headers are ignored, and nothing is sent; in Unity, post data makes the
        /// request a POST.
        /// </summary>
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            if (url != null && !url.Contains("://") && Path.IsPathRooted(url)) url = "file://" + url;
            if (url != null && url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                string path = Uri.UnescapeDataString(url.Substring(7));
                if (path.StartsWith("/") && path.Length > 2 && path[2] == ':') path = path.Substring(1);
                if (File.Exists(path)) m_Bytes = File.ReadAllBytes(path);
                else m_Error = "Couldn't open file " + path;
            }
            else m_Error = "Cannot resolve destination host";
        }
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return new WWW(url); }
        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash) { return new WWW(url); }
        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash, uint crc) { return new WWW(url); }
        public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
        public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s); }

        public string url { get; private set; }
        public bool isDone { get { return true; } }
        public float progress { get { return 1f; } }
        public float uploadProgress { get { return 1f; } }
        public int bytesDownloaded { get { return m_Bytes.Length; } }
        public string error { get { return m_Error; } }
        public byte[] bytes { get { return m_Bytes; } }
        public string text
        {
            get
            {
                int skip = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_Bytes, skip, m_Bytes.Length - skip);
            }
        }
        /// <summary>
        /// Unity gives the headers of the response; this stub always gives an empty dictionary.
        /// </summary>
        public Dictionary<string, string> responseHeaders { get { return new Dictionary<string, string>(); } }
        /// <summary>
        /// Unity decodes the downloaded image; this stub gives an 8x8 texture that it creates once
        /// and keeps.
        /// </summary>
        public Texture2D texture { get { return m_Texture ?? (m_Texture = new Texture2D(8, 8)); } }
        public Texture2D textureNonReadable { get { return texture; } }
        public AssetBundle assetBundle
        {
            get
            {
                if (m_Error != null) return null;
                if (m_Bundle == null) m_Bundle = AssetBundle.LoadFromMemory(m_Bytes);
                return m_Bundle;
            }
        }
        /// <summary>
        /// Unity decodes the downloaded audio; this stub gives an empty clip whatever the
        /// arguments.
        /// </summary>
        public AudioClip GetAudioClip() { return AudioClip.Create("", 0, 1, 44100, false); }
        public AudioClip GetAudioClip(bool threeD) { return GetAudioClip(); }
        public AudioClip GetAudioClip(bool threeD, bool stream) { return GetAudioClip(); }
        /// <summary>
        /// Unity decodes the downloaded image into the given texture; this stub leaves the texture
        /// unchanged.
        /// </summary>
        public void LoadImageIntoTexture(Texture2D tex) { }
        public override bool keepWaiting { get { return !isDone; } }
        /// <summary>
        /// Unity aborts the request and frees its data; this stub does nothing.
        /// </summary>
        public void Dispose() { }
    }
}
