// Stand-in for UnityEngine.Resources and the asset types it gives: Load reads Resources/ beside the
// program: <path>.view is a prefab (ViewLoader), <path>.asset a blank art placeholder (the file
// names its type), <path>.xml/.txt/.bytes or <path> a TextAsset; nothing found gives null.
// Asset bundles are not built: AssetBundle.LoadFromFile gives null.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();
        private static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        /// <summary>
        /// Load&lt;T&gt; takes the one object that Read finds for the path and casts it to T, so an
        /// object of another type gives null. Unity's Load&lt;T&gt; instead looks among the assets
        /// at that path for one of type T.
        /// </summary>
        public static T Load<T>(string path) where T : Object { return Load(path) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            Object o = Load(path);
            return systemTypeInstance.IsInstanceOfType(o) ? o : null;
        }
        public static Object Load(string path)
        {
            Object o;
            if (!s_Loaded.TryGetValue(path, out o) || !o)
                s_Loaded[path] = o = Read(path);
            return o;
        }

        private static Object Read(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path), name = Path.GetFileName(path);
            if (File.Exists(file + ".view"))
                return ViewLoader.Load(file + ".view");
            if (File.Exists(file + ".asset"))
                return Placeholder(File.ReadAllText(file + ".asset").Trim(), name);
            foreach (string ext in new[] { ".xml", ".txt", ".bytes", "" })
                if (File.Exists(file + ext))
                    return new TextAsset(File.ReadAllBytes(file + ext)) { name = name };
            return null;
        }

        private static Object Placeholder(string typeName, string name)
        {
            Type t = FindType(typeName, typeof(Object));
            if (t == null)
            {
                Debug.LogError("Resources: no asset type " + typeName + " for " + name);
                return null;
            }
            ConstructorInfo ctor = t.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .OrderBy(c => c.GetParameters().Length).First();
            Object o = (Object)ctor.Invoke(ctor.GetParameters().Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray());
            o.name = name;
            return o;
        }

        // a type of the engine, the plug-ins or the game by (full or simple) name; the global
        // namespace, then UnityEngine's, wins a clash of simple names
        internal static Type FindType(string name, Type baseType)
        {
            Type found;
            if (!s_Types.TryGetValue(name, out found))
            {
                foreach (string a in new[] { "Plugins", "Assembly-CSharp" })
                    try { Assembly.Load(a); } catch (Exception) { }
                int best = -1;
                foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (asm != typeof(Object).Assembly && !asm.GetReferencedAssemblies().Any(r => r.Name == "UnityEngine"))
                        continue;
                    Type[] types;
                    try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
                    foreach (Type t in types)
                    {
                        if (t.Name != name && t.FullName != name || !typeof(Object).IsAssignableFrom(t))
                            continue;
                        int rank = t.FullName == name ? 3 : t.Namespace == null ? 2 : t.Namespace == "UnityEngine" ? 1 : 0;
                        if (rank > best)
                        {
                            best = rank;
                            found = t;
                        }
                    }
                }
                s_Types[name] = found;
            }
            return found != null && baseType.IsAssignableFrom(found) ? found : null;
        }

        internal static void Reset() { s_Loaded.Clear(); }
    }

    public class TextAsset : Object
    {
        private readonly byte[] m_Bytes;

        internal TextAsset(byte[] bytes) { m_Bytes = bytes; }

        public byte[] bytes { get { return m_Bytes; } }
        public string text { get { return new StreamReader(new MemoryStream(m_Bytes), Encoding.UTF8).ReadToEnd(); } }
    }

    public class AssetBundle : Object
    {
        public static AssetBundle LoadFromFile(string path) { return null; }
        public Object LoadAsset(string name) { return null; }
    }

    public class AssetBundleManifest : Object
    {
        /// <summary>
        /// This always gives an empty array. Unity returns the bundle's dependencies as recorded in
        /// the manifest.
        /// </summary>
        public string[] GetAllDependencies(string assetBundleName) { return new string[0]; }
    }
}
