// Part of the engine stand-in (not a Unity type): reads a ".view" file, the text form of a UI
// prefab, into a dormant GameObject hierarchy, filling the components' serialized fields as the
// engine does from a prefab. Format: one object per line, two spaces of indent per level, "#"
// comment lines, "-Name" inactive, "Name : Comp, Comp(field=value; field=value)"; values: text
// (may be "quoted"), numbers, bool, enum names, "0 1 0" vectors/colours, @path references from the
// root, [a, b] lists/arrays.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class ViewLoader
    {
        internal static GameObject Load(string file)
        {
            GameObject root = null;
            List<GameObject> path = new List<GameObject>();
            List<Action> fields = new List<Action>();
            string[] lines = File.ReadAllLines(file);
            for (int n = 0; n < lines.Length; n++)
            {
                string body = lines[n].Trim();
                if (body.Length == 0 || body[0] == '#')
                    continue;
                string where = file + ":" + (n + 1);
                int depth = (lines[n].Length - lines[n].TrimStart(' ').Length) / 2;
                if (depth > path.Count || depth > 0 && root == null)
                {
                    Debug.LogError(where + ": bad indent");
                    continue;
                }
                int colon = body.IndexOf(':');
                string name = (colon < 0 ? body : body.Substring(0, colon)).Trim();
                GameObject go = new GameObject(name.TrimStart('-').Trim(), false);
                go.m_ActiveSelf = name[0] != '-';
                path.RemoveRange(depth, path.Count - depth);
                if (depth > 0)
                    go.transform.Attach(path[depth - 1].transform);
                path.Add(go);
                root = root ?? go;
                if (colon >= 0)
                    foreach (string spec in Split(body.Substring(colon + 1), ','))
                        AddComponent(go, spec, fields, where, () => root);
            }
            foreach (Action a in fields)
                a();
            return root;
        }

        private static void AddComponent(GameObject go, string spec, List<Action> fields, string where, Func<GameObject> root)
        {
            int open = spec.IndexOf('(');
            string typeName = (open < 0 ? spec : spec.Substring(0, open)).Trim();
            Type t = Resources.FindType(typeName, typeof(Component));
            if (t == null)
            {
                Debug.LogError(where + ": no component type " + typeName);
                return;
            }
            Component c = t == typeof(Transform) ? go.transform : go.AddComponent(t);
            if (open < 0)
                return;
            foreach (string field in Split(spec.Substring(open + 1, spec.LastIndexOf(')') - open - 1), ';'))
            {
                int eq = field.IndexOf('=');
                string member = eq < 0 ? field : field.Substring(0, eq).Trim(), value = eq < 0 ? "" : field.Substring(eq + 1).Trim();
                fields.Add(() =>
                {
                    try
                    {
                        Set(c, member, value, root());
                    }
                    catch (Exception e)
                    {
                        Debug.LogError(where + ": " + typeName + "." + member + ": " + (e.InnerException ?? e).Message);
                    }
                });
            }
        }

        private static void Set(Component c, string member, string value, GameObject root)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type k = c.GetType(); k != null; k = k.BaseType)
            {
                FieldInfo f = k.GetField(member, all);
                if (f != null && Object.IsSerialized(f))
                {
                    f.SetValue(c, Parse(value, f.FieldType, root));
                    return;
                }
                // Unity's deserialization writes only serialized fields and never calls setters.
                // This stub also sets a property that has a setter when no serialized field has
                // the name.
                PropertyInfo p = k.GetProperty(member, all);
                if (p != null && p.GetSetMethod(true) != null)
                {
                    p.SetValue(c, Parse(value, p.PropertyType, root));
                    return;
                }
            }
            // Unity skips serialized names that match no field without a word. Here the name
            // throws, and AddComponent logs it with the file and line.
            throw new MissingMemberException("no field or property");
        }

        private static object Parse(string v, Type t, GameObject root)
        {
            if (t == typeof(string))
                return v.Length >= 2 && v[0] == '"' && v[v.Length - 1] == '"' ? v.Substring(1, v.Length - 2) : v;
            if (v.StartsWith("@"))
            {
                Transform at = v.Length == 1 ? root.transform : root.transform.Find(v.Substring(1));
                if (at == null)
                    throw new FormatException("no object at " + v);
                if (t.IsAssignableFrom(typeof(GameObject)))
                    return at.gameObject;
                Component c = at.GetComponent(t);
                if (c == null)
                    throw new FormatException("no " + t.Name + " at " + v);
                return c;
            }
            if (v.StartsWith("[") && v.EndsWith("]"))
            {
                Type e = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                List<object> items = Split(v.Substring(1, v.Length - 2), ',').Select(s => Parse(s, e, root)).ToList();
                IList list = t.IsArray ? Array.CreateInstance(e, items.Count) : (IList)Activator.CreateInstance(t);
                for (int i = 0; i < items.Count; i++)
                    if (t.IsArray) list[i] = items[i]; else list.Add(items[i]);
                return list;
            }
            if (t.IsEnum)
                return Enum.Parse(t, v);
            if (t.IsPrimitive)
                return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
            // vectors and colours: the constructor that takes as many floats as there are numbers
            string[] parts = v.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (ConstructorInfo ctor in t.GetConstructors())
                if (ctor.GetParameters().Length == parts.Length && ctor.GetParameters().All(p => p.ParameterType == typeof(float)))
                    return ctor.Invoke(parts.Select(s => (object)float.Parse(s, CultureInfo.InvariantCulture)).ToArray());
            throw new FormatException("cannot read \"" + v + "\" as " + t.Name);
        }

        // splits at sep outside brackets, parentheses and quotes; trimmed, empty parts dropped
        private static List<string> Split(string s, char sep)
        {
            List<string> parts = new List<string>();
            int depth = 0, start = 0;
            bool quoted = false;
            for (int i = 0; i <= s.Length; i++)
            {
                char ch = i < s.Length ? s[i] : sep;
                if (ch == '"')
                    quoted = !quoted;
                else if (quoted && i < s.Length)
                    continue;
                else if (ch == '(' || ch == '[')
                    depth++;
                else if (ch == ')' || ch == ']')
                    depth--;
                else if (ch == sep && (depth == 0 || i == s.Length))
                {
                    string part = s.Substring(start, i - start).Trim();
                    if (part.Length > 0)
                        parts.Add(part);
                    start = i + 1;
                }
            }
            return parts;
        }
    }
}
