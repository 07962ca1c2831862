// Stand-in for UnityEngine.GameObject: name, active state (activeSelf/activeInHierarchy/SetActive with
// Awake/OnEnable/OnDisable), components (Add/Get, in children and parents), Find by name and by path,
// tags, layers and SendMessage/BroadcastMessage through reflection.
// A placeholder GameObject (isPlaceholder: a prefab whose art is missing, and its instances) makes a child
// the code looks up by name on the spot, and adds a component that the code gets and isn't there.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
    public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_ActiveSelf = true;
        internal bool m_InScene;
        internal bool m_DontDestroyOnLoad;
        internal int m_Layer;
        internal string m_Tag = "Untagged";

        /// <summary>Set on a blank stand-in for a prefab whose art is missing, its children and its instances.</summary>
        public bool isPlaceholder { get; set; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true)
        {
            PlayerLoop.RegisterHierarchy(this);
        }
        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type t in components) AddComponent(t);
        }
        // a GameObject outside the scene (prefab asset, or a clone being built)
        internal GameObject(string name, bool raw)
        {
            m_Name = name;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any int is stored; Unity accepts only layers 0 to 31 and logs an error for other values.
        /// </summary>
        public int layer { get { return m_Layer; } set { m_Layer = value; } }
        /// <summary>
        /// Any string is accepted, and null becomes Untagged; Unity throws for a tag that is not
        /// defined in the Tag Manager.
        /// </summary>
        public string tag { get { return m_Tag; } set { m_Tag = value ?? "Untagged"; } }
        public bool CompareTag(string tag) { return m_Tag == tag; }
        public bool isStatic { get; set; }
        /// <summary>
        /// Always gives the active scene; in Unity this is the scene the object belongs to, which
        /// can differ when several scenes are loaded.
        /// </summary>
        public SceneManagement.Scene scene { get { return SceneManagement.SceneManager.GetActiveScene(); } }

        public bool activeSelf { get { return m_ActiveSelf; } }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
        public bool activeInHierarchy
        {
            get
            {
                if (!m_InScene || m_Destroyed) return false;
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                    if (!t.m_GameObject.m_ActiveSelf) return false;
                return true;
            }
        }
        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value || m_Destroyed) return;
            bool before = activeInHierarchy;
            m_ActiveSelf = value;
            bool after = activeInHierarchy;
            if (!before && after) PlayerLoop.Activate(this);
            else if (before && !after) PlayerLoop.Deactivate(this);
        }
        public void SetActiveRecursively(bool state)
        {
            foreach (Transform c in m_Transform.m_Children.ToArray()) c.gameObject.SetActiveRecursively(state);
            SetActive(state);
        }

        // ---- components ----
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            if (typeof(Transform).IsAssignableFrom(componentType)) return m_Transform;
            foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (req != null && GetComponentNoCreate(req) == null && CanAdd(req)) AddComponent(req);
            Component c = (Component)CreateInstanceOf(componentType);
            c.m_GameObject = this;
            m_Components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && m_InScene)
            {
                PlayerLoop.RegisterBehaviour(mb);
                if (activeInHierarchy) PlayerLoop.AwakeAndEnable(mb);
            }
            return c;
        }

        internal static bool CanAdd(Type t)
        {
            return typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface && !t.ContainsGenericParameters && !typeof(Transform).IsAssignableFrom(t);
        }

        internal Component GetComponentNoCreate(Type type)
        {
            foreach (Component c in m_Components)
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            Component c = GetComponentNoCreate(type);
            if (c == null && isPlaceholder && CanAdd(type)) c = AddComponent(type);
            return c;
        }
        public Component GetComponent(string type)
        {
            foreach (Component c in m_Components)
                if (c.GetType().Name == type || c.GetType().FullName == type) return c;
            return null;
        }
        public bool TryGetComponent<T>(out T component) { component = (T)(object)GetComponentNoCreate(typeof(T)); return component != null; }

        public T[] GetComponents<T>()
        {
            List<T> r = new List<T>();
            GetComponents(r);
            return r.ToArray();
        }
        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            foreach (Component c in m_Components)
                if (c is T) results.Add((T)(object)c);
        }
        public Component[] GetComponents(Type type)
        {
            List<Component> r = new List<Component>();
            foreach (Component c in m_Components)
                if (type.IsInstanceOfType(c)) r.Add(c);
            return r.ToArray();
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            Component c = FindInChildren(this, type, includeInactive);
            if (c == null && isPlaceholder && CanAdd(type)) c = AddComponent(type);
            return c;
        }
        static Component FindInChildren(GameObject go, Type type, bool includeInactive)
        {
            if (includeInactive || go.activeInHierarchy || !go.m_InScene)
            {
                Component c = go.GetComponentNoCreate(type);
                if (c != null) return c;
            }
            foreach (Transform t in go.m_Transform.m_Children)
            {
                Component c = FindInChildren(t.m_GameObject, type, includeInactive);
                if (c != null) return c;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> r = new List<T>();
            GetComponentsInChildren(includeInactive, r);
            return r.ToArray();
        }
        public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren(false, results); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            Collect(this, includeInactive, results);
        }
        static void Collect<T>(GameObject go, bool includeInactive, List<T> results)
        {
            if (!includeInactive && go.m_InScene && !go.activeInHierarchy) return;
            foreach (Component c in go.m_Components)
                if (c is T) results.Add((T)(object)c);
            foreach (Transform t in go.m_Transform.m_Children) Collect(t.m_GameObject, includeInactive, results);
        }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            List<Component> r = new List<Component>();
            Collect(this, includeInactive, r);
            return r.FindAll(type.IsInstanceOfType).ToArray();
        }

        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
        /// <summary>
        /// Unlike GetComponent, this never adds a component to a placeholder, and it also returns
        /// components on inactive parents; Unity's GetComponentInParent skips inactive GameObjects
        /// unless includeInactive is set.
        /// </summary>
        public Component GetComponentInParent(Type type)
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                Component c = t.m_GameObject.GetComponentNoCreate(type);
                if (c != null) return c;
            }
            return null;
        }
        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            List<T> r = new List<T>();
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                if (!includeInactive && t.m_GameObject.m_InScene && !t.m_GameObject.activeInHierarchy) continue;
                foreach (Component c in t.m_GameObject.m_Components)
                    if (c is T) r.Add((T)(object)c);
            }
            return r.ToArray();
        }

        // ---- messages ----
        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (m_InScene && !activeInHierarchy) return;   // messages are not sent to inactive objects
            if (!Deliver(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            bool any = false;
            Broadcast(this, methodName, parameter, ref any);
            if (!any && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }
        static void Broadcast(GameObject go, string methodName, object parameter, ref bool any)
        {
            if (go.m_InScene && !go.activeInHierarchy) return;
            if (Deliver(go, methodName, parameter)) any = true;
            foreach (Transform t in go.m_Transform.m_Children.ToArray()) Broadcast(t.m_GameObject, methodName, parameter, ref any);
        }
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool any = false;
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
                if (Deliver(t.m_GameObject, methodName, value)) any = true;
            if (!any && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        internal static bool Deliver(GameObject go, string methodName, object value)
        {
            bool any = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_Destroyed) continue;
                MethodInfo m = FindMessage(mb.GetType(), methodName, value);
                if (m == null) continue;
                any = true;
                object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
                PlayerLoop.Call(mb, m, args);
            }
            return any;
        }

        static readonly Dictionary<string, MethodInfo[]> s_MessageCache = new Dictionary<string, MethodInfo[]>();
        internal static MethodInfo FindMessage(Type type, string name, object value)
        {
            MethodInfo[] candidates;
            string key = type.AssemblyQualifiedName + "::" + name;
            lock (s_MessageCache)
            {
                if (!s_MessageCache.TryGetValue(key, out candidates))
                {
                    List<MethodInfo> l = new List<MethodInfo>();
                    for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                        foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            if (m.Name == name && m.GetParameters().Length <= 1 && !m.ContainsGenericParameters) l.Add(m);
                    candidates = l.ToArray();
                    s_MessageCache[key] = candidates;
                }
            }
            MethodInfo noArgs = null;
            foreach (MethodInfo m in candidates)
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0) { if (noArgs == null) noArgs = m; continue; }
                Type pt = ps[0].ParameterType;
                if (value == null ? !pt.IsValueType : pt.IsInstanceOfType(value)) return m;
            }
            return noArgs;
        }

        // ---- finding ----
        public static GameObject Find(string name)
        {
            if (name == null) return null;
            if (name.IndexOf('/') < 0)
            {
                foreach (GameObject go in PlayerLoop.SceneObjects())
                    if (go.name == name && go.activeInHierarchy) return go;
                return null;
            }
            bool absolute = name.StartsWith("/");
            string trimmed = name.Trim('/');
            int slash = trimmed.IndexOf('/');
            string first = slash < 0 ? trimmed : trimmed.Substring(0, slash);
            string rest = slash < 0 ? null : trimmed.Substring(slash + 1);
            List<GameObject> starts = new List<GameObject>();
            foreach (GameObject go in PlayerLoop.SceneObjects())
                if (go.name == first && go.activeInHierarchy && (!absolute || go.m_Transform.m_Parent == null)) starts.Add(go);
            foreach (GameObject go in starts)
            {
                Transform t = rest == null ? go.m_Transform : go.m_Transform.FindPath(rest, false);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            foreach (GameObject go in starts)
            {
                Transform t = rest == null ? null : go.m_Transform.FindPath(rest, true);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        /// <summary>
        /// Gives null for a tag that is not defined; Unity throws a UnityException in that case.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in PlayerLoop.SceneObjects())
                if (go.m_Tag == tag && go.activeInHierarchy) return go;
            return null;
        }
        /// <summary>
        /// Gives an empty array for a tag that is not defined, where Unity throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> r = new List<GameObject>();
            foreach (GameObject go in PlayerLoop.SceneObjects())
                if (go.m_Tag == tag && go.activeInHierarchy) r.Add(go);
            return r.ToArray();
        }
        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            // Only a MeshFilter and a MeshRenderer are added, and the stub sets no mesh, material
            // or collider; Unity's primitive also gets its mesh, a default material and a collider
            // that matches its shape.
            GameObject go = new GameObject(type.ToString());
            go.AddComponent<MeshFilter>();
            go.AddComponent<MeshRenderer>();
            return go;
        }
    }
}
