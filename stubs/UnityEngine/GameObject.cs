// Stand-in for UnityEngine.GameObject: its components, active state and the life-cycle calls that
// activation sends (through EngineHost); Find by name or path among the scene's active objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true, m_InScene, m_DontDestroy, m_Dying;
        private readonly Transform m_Transform;

        /// <summary>
        /// This stub accepts any string, unlike Unity, which throws when the tag is not defined in
        /// the project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        /// <summary>
        /// This stub accepts any int, unlike Unity, which only takes layers 0 to 31.
        /// </summary>
        public int layer { get; set; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }

        // inScene false: an object of a loaded prefab, dormant until instantiated
        internal GameObject(string name, bool inScene)
        {
            m_Name = name;
            m_InScene = inScene;
            m_Transform = (Transform)Attach(new Transform());
            if (inScene)
                EngineHost.s_Roots.Add(m_Transform);
        }

        internal Component Attach(Component c)
        {
            c.m_GameObject = this;
            m_Components.Add(c);
            return c;
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_ActiveSelf; } }
        public bool activeInHierarchy
        {
            get { return m_ActiveSelf && (m_Transform.m_Parent == null || m_Transform.m_Parent.gameObject.activeInHierarchy); }
        }
        // in the scene, active and not being destroyed: the life cycle runs
        internal bool IsLive { get { return m_InScene && !m_Destroyed && !m_Dying && activeInHierarchy; } }

        internal void SetInScene(bool value)
        {
            if (m_InScene == value)
                return;
            if (m_Transform.m_Parent == null)
            {
                if (value)
                    EngineHost.s_Roots.Add(m_Transform);
                else
                    EngineHost.s_Roots.Remove(m_Transform);
            }
            SetInSceneTree(value);
        }

        private void SetInSceneTree(bool value)
        {
            m_InScene = value;
            foreach (Transform t in m_Transform.m_Children)
                t.gameObject.SetInSceneTree(value);
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value)
                return;
            m_ActiveSelf = value;
            EngineHost.Refresh(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent r in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.m_Type0) == null)
                    AddComponent(r.m_Type0);
            Component c = Attach((Component)Activator.CreateInstance(componentType, true));
            if (c is MonoBehaviour && IsLive)
                EngineHost.Wake((MonoBehaviour)c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c))
                    return c;
            return null;
        }
        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> list = new List<T>();
            Collect(list, includeInactive);
            return list.ToArray();
        }

        private void Collect<T>(List<T> list, bool includeInactive)
        {
            if (includeInactive || activeInHierarchy)
                foreach (Component c in m_Components)
                    if (!c.m_Destroyed && c is T)
                        list.Add((T)(object)c);
            foreach (Transform t in m_Transform.m_Children)
                t.gameObject.Collect(list, includeInactive);
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { Send(methodName, value, options, 0); }
        public void SendMessage(string methodName, SendMessageOptions options) { Send(methodName, null, options, 0); }
        public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { Send(methodName, parameter, options, 1); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { Send(methodName, null, options, 1); }
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { Send(methodName, value, options, -1); }
        public void SendMessageUpwards(string methodName, SendMessageOptions options) { Send(methodName, null, options, -1); }

        // to this object's scripts (way 0), with its children's (1) or its parents' (-1); active objects only
        private void Send(string methodName, object value, SendMessageOptions options, int way)
        {
            List<GameObject> targets = new List<GameObject>();
            if (way > 0)
                foreach (Transform t in m_Transform.GetComponentsInChildren<Transform>())
                    targets.Add(t.gameObject);
            else
                for (Transform t = m_Transform; t != null && (way < 0 || t == m_Transform); t = t.m_Parent)
                    if (t.gameObject.activeInHierarchy)
                        targets.Add(t.gameObject);
            bool received = false;
            foreach (GameObject go in targets)
                foreach (Component c in go.m_Components.ToArray())
                {
                    System.Reflection.MethodInfo m = c.m_Destroyed ? null : EngineHost.FindMethod(c.GetType(), methodName, value != null);
                    if (m == null)
                        continue;
                    received = true;
                    EngineHost.Invoke(c, m, value);
                }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // "name": the first active object of that name; "a/b/c": a path (from a root when it starts with "/")
        public static GameObject Find(string name)
        {
            bool anchored = name.StartsWith("/");
            string path = anchored ? name.Substring(1) : name;
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            foreach (Transform r in EngineHost.s_Roots.ToArray())
            {
                GameObject found = FindFrom(r, first, slash < 0 ? null : path.Substring(slash + 1), anchored);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static GameObject FindFrom(Transform t, string first, string rest, bool rootOnly)
        {
            if (!t.gameObject.IsLive)
                return null;
            if (t.gameObject.m_Name == first)
            {
                Transform hit = rest == null ? t : t.Find(rest);
                if (hit != null && hit.gameObject.IsLive)
                    return hit.gameObject;
            }
            if (!rootOnly)
                foreach (Transform c in t.m_Children)
                {
                    GameObject found = FindFrom(c, first, rest, false);
                    if (found != null)
                        return found;
                }
            return null;
        }
    }
}
