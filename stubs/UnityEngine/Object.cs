// Stand-in for UnityEngine.Object: names, Unity's fake null (a destroyed object equals null),
// Instantiate (clones a hierarchy, remapping references into the clone), Destroy and
// DontDestroyOnLoad.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool m_Destroyed;
        internal string m_Name = "";

        public string name { get { return GetName(); } set { SetName(value); } }
        internal virtual string GetName() { return m_Name; }
        internal virtual void SetName(string value) { m_Name = value; }

        public static bool operator ==(Object x, Object y)
        {
            bool xn = (object)x == null || x.m_Destroyed, yn = (object)y == null || y.m_Destroyed;
            return xn || yn ? xn && yn : ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) { return !(x == y); }
        public static implicit operator bool(Object o) { return (object)o != null && !o.m_Destroyed; }
        /// <summary>
        /// A destroyed receiver equals null here, but two distinct destroyed objects are unequal.
        /// Unity's Equals, like ==, treats them as equal.
        /// </summary>
        public override bool Equals(object other) { return other == null ? m_Destroyed : ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (obj) EngineHost.QueueDestroy(obj, Time.time + t); }
        public static void DestroyImmediate(Object obj) { if (obj) EngineHost.DestroyNow(obj); }

        // only root objects are kept over a scene load, so the mark goes on the root
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target is Component ? ((Component)target).gameObject : null);
            if (go) go.transform.root.gameObject.m_DontDestroy = true;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }
        public static Object Instantiate(Object original) { return Clone(original, null, null, Quaternion.identity); }
        public static Object Instantiate(Object original, Transform parent) { return Clone(original, parent, null, Quaternion.identity); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, null, position, rotation); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) { return Clone(original, parent, position, rotation); }

        private static Object Clone(Object original, Transform parent, Vector3? position, Quaternion rotation)
        {
            if (!original)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
            if (src == null)
            {
                // The copy takes every field in a shallow memberwise copy, private and
                // non-serialized fields included. Unity clones such a non-GameObject asset through
                // its serialization, which leaves out fields it does not serialize.
                Object copy = (Object)original.MemberwiseClone();
                copy.m_Name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject root = CloneTree(src, map);
            root.m_Name = src.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component && !(pair.Key is Transform))
                    CopyFields((Component)pair.Key, (Component)pair.Value, map);
            Transform t = root.transform, st = src.transform;
            if (parent == null)
            {
                t.m_LocalPosition = position ?? st.position;
                t.m_LocalRotation = position.HasValue ? rotation : st.rotation;
            }
            else
            {
                t.Attach(parent);
                if (position.HasValue)
                {
                    t.position = position.Value;
                    t.rotation = rotation;
                }
            }
            root.SetInScene(parent == null || parent.gameObject.m_InScene);
            EngineHost.Refresh(root);
            return map[original];
        }

        private static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(src.name, false);
            go.m_ActiveSelf = src.m_ActiveSelf;
            go.tag = src.tag;
            go.layer = src.layer;
            Transform st = src.transform, t = go.transform;
            t.m_LocalPosition = st.m_LocalPosition;
            t.m_LocalRotation = st.m_LocalRotation;
            t.m_LocalScale = st.m_LocalScale;
            map[src] = go;
            map[st] = t;
            foreach (Component c in src.m_Components)
                if (!(c is Transform))
                    map[c] = go.Attach((Component)Activator.CreateInstance(c.GetType(), true));
            foreach (Transform child in st.m_Children)
            {
                GameObject cc = CloneTree(child.gameObject, map);
                cc.transform.m_Parent = t;
                t.m_Children.Add(cc.transform);
            }
            return go;
        }

        // as the engine serializes a component: public and [SerializeField] fields, the enabled flag
        internal static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            if (src is Behaviour)
                ((Behaviour)dst).m_Enabled = ((Behaviour)src).m_Enabled;
            for (Type k = src.GetType(); k != typeof(MonoBehaviour) && k != typeof(Behaviour) && k != typeof(Component); k = k.BaseType)
                foreach (FieldInfo f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v;
                    if (IsSerialized(f) && TryCopy(f.GetValue(src), map, out v))
                        f.SetValue(dst, v);
                }
        }

        internal static bool IsSerialized(FieldInfo f)
        {
            // A private readonly field marked SerializeField counts as serialized here, though
            // Unity never serializes readonly fields.
            return f.IsPublic ? !f.IsInitOnly && !f.IsNotSerialized : f.IsDefined(typeof(SerializeField), true);
        }

        private static bool TryCopy(object v, Dictionary<Object, Object> map, out object r)
        {
            r = v;
            Object o;
            // Any struct is copied here, even a custom one without [Serializable]. Unity would
            // leave such a field at its default value in the clone.
            if (v == null || v is string || v.GetType().IsValueType)
                return true;
            if ((o = v as Object) != null)
            {
                Object m;
                if (map.TryGetValue(o, out m))
                    r = m;
                return true;
            }
            Type t = v.GetType();
            if (t.IsArray || t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList src = (IList)v, dst = t.IsArray ? Array.CreateInstance(t.GetElementType(), src.Count) : (IList)Activator.CreateInstance(t);
                for (int i = 0; i < src.Count; i++)
                {
                    object e;
                    TryCopy(src[i], map, out e);
                    if (t.IsArray) dst[i] = e; else dst.Add(e);
                }
                r = dst;
                return true;
            }
            if (!t.IsSerializable || v is Delegate || v is IDictionary)
                return false;
            // A [Serializable] class value is copied only one level deep: collections inside it
            // stay shared with the source, and its Object references are not remapped. Unity
            // copies and remaps all of its nested contents.
            r = s_MemberwiseClone.Invoke(v, null);
            return true;
        }

        private static readonly MethodInfo s_MemberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
    }
}
