// The engine's main loop, which the Unity player runs and this stand-in leaves to its host.
//
// How a host drives frames:
//   PlayerLoop.Frame()            one frame of PlayerLoop.FrameTime (1/30 s) game time: advances Time, runs
//                                 pending Awake/Start, FixedUpdate (as many fixed steps as fit, each followed by
//                                 WaitForFixedUpdate coroutines), Update, Invoke/InvokeRepeating, coroutines
//                                 (yield null, WaitForSeconds, WWW, AsyncOperation, nested IEnumerator/Coroutine,
//                                 CustomYieldInstruction), LateUpdate, OnGUI (one pass; see GUI.Drawn/GUI.Press),
//                                 WaitForEndOfFrame coroutines, deferred Destroy, then a scene load asked for by
//                                 SceneManager, then an Application.Quit.
//   PlayerLoop.Frames(n)          n frames.
//   PlayerLoop.RunFor(seconds, paced = false)           frames until that much game time has passed.
//   PlayerLoop.RunUntil(condition, maxSeconds = 10, paced = true)
//                                 frames until condition() is true (checked before each frame); false on timeout.
//   "paced" sleeps so that game time does not run ahead of the wall clock (use it while waiting on a server).
//   PlayerLoop.QuitRequested / PlayerLoop.ExitCode      set by Application.Quit (after OnApplicationQuit and
//                                 Application.quitting have run at the end of that frame); the host stops then.
//   PlayerLoop.GetRootGameObjects()                     the scene's root objects, in creation order (for a dump).
//   Call everything from one thread (the "main thread"); Frame() is not re-entrant.
//
// Time: Time.time/deltaTime are game time (scaled by Time.timeScale). Time.unscaledTime and
// Time.realtimeSinceStartup are unscaled game time too (sum of frame times, not the wall clock), so runs are
// repeatable; a host that wants real time paces its frames.
//
// How tests reset the scene: PlayerLoop.Reset() destroys every object without calling its messages, drops
// coroutines, invokes, pending destroys and scene loads, resets Time, the quit flag, the active scene, the
// Resources placeholder cache and the PlayerPrefs cache (re-read from disk on next use).
//
// Where files go: Application.persistentDataPath is $UNITY_PERSISTENT_DATA_PATH when set (read on every use,
// so a test can point it at its own folder), else <program dir>/PersistentData. PlayerPrefs live there in
// PlayerPrefs.txt. Resources.Load reads <program dir>/Resources; Application.streamingAssetsPath is
// <program dir>/StreamingAssets.
//
// Scene set-up notes: Camera.main is the first enabled Camera on an active object tagged "MainCamera";
// LayerMask.NameToLayer gives the built-in layers and hands out a free user layer (8..31) to any other name.
// Messages are found by reflection (private ones too); SendMessage skips inactive objects, as Unity does.
//
// Logging: Debug.Log* writes to standard error ("[Log] ...", "[Warning] ...", "[Error] ...") and raises
// Application.logMessageReceived; an exception thrown by a message or coroutine is logged as Unity does
// (Debug.LogException) and the loop goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Keeps the scene's state in static lists: game objects, behaviours waiting for Start,
    /// coroutines, pending invokes, timed destroys and scene loads. These lists are filled through
    /// the internal methods, and Frame drains them in a fixed order. Message methods are found once
    /// per type by exact name with no parameters, walking base classes up to but not including
    /// MonoBehaviour, and the result is cached. Each call goes through Call, which logs an
    /// exception and returns null. Activation and destruction walk the transform hierarchy over
    /// copies of the component and child lists. A coroutine that yields another coroutine or an
    /// enumerator resumes at once when that one finishes, if its owner is still active.
    /// </summary>
    public static class PlayerLoop
    {
        /// <summary>Game time of one frame, in seconds.</summary>
        public static float FrameTime = 1f / 30f;
        public static bool QuitRequested { get; private set; }
        public static int ExitCode { get; private set; }

        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> s_PendingStart = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, double>> s_Destroys = new List<KeyValuePair<Object, double>>();
        static readonly List<SceneManagement.SceneLoad> s_SceneLoads = new List<SceneManagement.SceneLoad>();
        static bool s_InFrame, s_QuitPending;

        sealed class InvokeEntry { public MonoBehaviour mb; public string name; public double time; public float rate; }

        internal const int WaitNextFrame = 0, WaitTime = 1, WaitFixed = 2, WaitEndOfFrame = 3, WaitCustom = 4, WaitAsync = 5, WaitCoroutine = 6;

        // ------------------------------------------------------------------ host API
        public static void Frame()
        {
            if (s_InFrame) throw new InvalidOperationException("PlayerLoop.Frame() is not re-entrant");
            s_InFrame = true;
            try
            {
                Time.BeginFrame(FrameTime);
                RunStarts();
                while (Time.s_FixedTime + Time.fixedDeltaTime <= Time.s_Time + 1e-6)
                {
                    Time.s_FixedTime += Time.fixedDeltaTime;
                    Time.s_InFixedStep = true;
                    try
                    {
                        CallAll(Msg.FixedUpdate);
                        RunCoroutines(WaitFixed);
                    }
                    finally { Time.s_InFixedStep = false; }
                }
                CallAll(Msg.Update);
                RunInvokes();
                RunCoroutines(WaitNextFrame);
                CallAll(Msg.LateUpdate);
                GUI.BeginPass();
                CallAll(Msg.OnGUI);
                GUI.EndPass();
                RunCoroutines(WaitEndOfFrame);
                // Objects given to Destroy earlier in the frame are removed only here, after the
                // WaitForEndOfFrame coroutines, so those coroutines still see them. Unity instead
                // destroys them before rendering, and so before its end-of-frame coroutines run.
                ProcessDestroys();
                ProcessSceneLoads();
                if (s_QuitPending) DoQuit();
                s_Objects.RemoveAll(o => o.m_Destroyed);
                s_Behaviours.RemoveAll(b => b.m_Destroyed);
                s_Coroutines.RemoveAll(c => c.m_Done);
            }
            finally { s_InFrame = false; }
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count && !QuitRequested; i++) Frame();
        }

        public static void RunFor(float seconds, bool paced = false)
        {
            int frames = Mathf.Max(1, Mathf.CeilToInt(seconds / FrameTime - 1e-4f));
            Stopwatch sw = Stopwatch.StartNew();
            for (int i = 0; i < frames && !QuitRequested; i++)
            {
                if (paced) Pace(sw, i);
                Frame();
            }
        }

        public static bool RunUntil(Func<bool> condition, float maxSeconds = 10f, bool paced = true)
        {
            int frames = Mathf.CeilToInt(maxSeconds / FrameTime);
            Stopwatch sw = Stopwatch.StartNew();
            for (int i = 0; i < frames; i++)
            {
                if (condition()) return true;
                if (QuitRequested) return false;
                if (paced) Pace(sw, i);
                Frame();
            }
            return condition();
        }

        static void Pace(Stopwatch sw, int frameIndex)
        {
            double ahead = frameIndex * (double)FrameTime * 1000.0 - sw.Elapsed.TotalMilliseconds;
            if (ahead > 1) System.Threading.Thread.Sleep((int)ahead);
        }

        public static GameObject[] GetRootGameObjects()
        {
            List<GameObject> r = new List<GameObject>();
            foreach (GameObject go in s_Objects)
                if (!go.m_Destroyed && go.m_Transform.m_Parent == null) r.Add(go);
            return r.ToArray();
        }

        public static void Reset()
        {
            foreach (GameObject go in s_Objects)
            {
                go.m_Destroyed = true;
                foreach (Component c in go.m_Components) c.m_Destroyed = true;
            }
            s_Objects.Clear(); s_Behaviours.Clear(); s_PendingStart.Clear(); s_Coroutines.Clear();
            s_Invokes.Clear(); s_Destroys.Clear(); s_SceneLoads.Clear();
            s_InFrame = false; s_QuitPending = false; QuitRequested = false; ExitCode = 0;
            Time.ResetAll();
            SceneManagement.SceneManager.ResetAll();
            Resources.ResetAll();
            PlayerPrefs.ResetCache();
            Input.ResetAll();
            GUI.ResetAll();
        }

        // ------------------------------------------------------------------ registry
        internal static IEnumerable<GameObject> SceneObjects()
        {
            GameObject[] all = s_Objects.ToArray();
            foreach (GameObject go in all)
                if (!go.m_Destroyed) yield return go;
        }

        internal static int RootIndex(Transform t)
        {
            int i = 0;
            foreach (GameObject go in s_Objects)
            {
                if (go.m_Destroyed || go.m_Transform.m_Parent != null) continue;
                if (go.m_Transform == t) return i;
                i++;
            }
            return -1;
        }

        internal static void RegisterHierarchy(GameObject go)
        {
            if (!go.m_InScene)
            {
                go.m_InScene = true;
                s_Objects.Add(go);
                foreach (Component c in go.m_Components)
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null) RegisterBehaviour(mb);
                }
            }
            foreach (Transform t in go.m_Transform.m_Children.ToArray()) RegisterHierarchy(t.m_GameObject);
        }

        internal static void RegisterBehaviour(MonoBehaviour mb)
        {
            if (mb.m_Registered) return;
            mb.m_Registered = true;
            s_Behaviours.Add(mb);
        }

        // ------------------------------------------------------------------ activation
        internal static void Activate(GameObject go)
        {
            if (go.m_Destroyed || !go.activeInHierarchy) return;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null) AwakeAndEnable(mb);
                if (!go.activeInHierarchy) return;
            }
            foreach (Transform t in go.m_Transform.m_Children.ToArray())
                if (t.m_GameObject.m_ActiveSelf) Activate(t.m_GameObject);
        }

        internal static void AwakeAndEnable(MonoBehaviour mb)
        {
            if (mb.m_Destroyed) return;
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Send(mb, Msg.Awake);
                s_PendingStart.Add(mb);
            }
            if (mb.m_Enabled && !mb.m_Live && !mb.m_Destroyed && mb.m_GameObject.activeInHierarchy)
            {
                mb.m_Live = true;
                Send(mb, Msg.OnEnable);
            }
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null) continue;
                StopCoroutines(mb, x => true);
                if (mb.m_Live) { mb.m_Live = false; Send(mb, Msg.OnDisable); }
            }
            foreach (Transform t in go.m_Transform.m_Children.ToArray())
                if (t.m_GameObject.m_ActiveSelf) Deactivate(t.m_GameObject);
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (!mb.m_Registered || mb.m_Destroyed || !mb.m_Awoken || !mb.m_GameObject.activeInHierarchy) return;
            if (mb.m_Enabled && !mb.m_Live) { mb.m_Live = true; Send(mb, Msg.OnEnable); }
            else if (!mb.m_Enabled && mb.m_Live) { mb.m_Live = false; Send(mb, Msg.OnDisable); }
        }

        static void RunStarts()
        {
            for (int pass = 0; pass < 8 && s_PendingStart.Count > 0; pass++)
            {
                MonoBehaviour[] pending = s_PendingStart.ToArray();
                bool any = false;
                foreach (MonoBehaviour mb in pending)
                {
                    if (mb.m_Destroyed) { s_PendingStart.Remove(mb); continue; }
                    if (!mb.m_Live) continue;
                    s_PendingStart.Remove(mb);
                    mb.m_Started = true;
                    any = true;
                    object r = Send(mb, Msg.Start);
                    IEnumerator e = r as IEnumerator;
                    if (e != null && mb.m_GameObject.activeInHierarchy) StartCoroutine(mb, e, null);
                }
                if (!any) break;
            }
        }

        // ------------------------------------------------------------------ messages
        internal enum Msg { Awake, OnEnable, Start, Update, FixedUpdate, LateUpdate, OnDisable, OnDestroy, OnApplicationQuit, OnGUI, Count }
        static readonly Dictionary<Type, MethodInfo[]> s_Messages = new Dictionary<Type, MethodInfo[]>();

        static MethodInfo[] MessagesOf(Type type)
        {
            MethodInfo[] table;
            if (s_Messages.TryGetValue(type, out table)) return table;
            table = new MethodInfo[(int)Msg.Count];
            for (int i = 0; i < table.Length; i++)
            {
                string name = ((Msg)i).ToString();
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && table[i] == null; t = t.BaseType)
                    table[i] = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            }
            s_Messages[type] = table;
            return table;
        }

        static object Send(MonoBehaviour mb, Msg msg)
        {
            MethodInfo m = MessagesOf(mb.GetType())[(int)msg];
            return m == null ? null : Call(mb, m, null);
        }

        internal static object Call(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) { Debug.LogException(e); }
            return null;
        }

        static void CallAll(Msg msg)
        {
            MonoBehaviour[] all = s_Behaviours.ToArray();
            foreach (MonoBehaviour mb in all)
            {
                if (mb.m_Destroyed || !mb.m_Started || !mb.m_Live) continue;
                MethodInfo m = MessagesOf(mb.GetType())[(int)msg];
                if (m != null) Call(mb, m, null);
            }
        }

        // ------------------------------------------------------------------ coroutines
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, Coroutine parent)
        {
            Coroutine c = new Coroutine { m_Routine = routine, m_Owner = owner };
            s_Coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            if (c.m_Done) return;
            c.m_LastStepFrame = Time.frameCount;
            object current;
            try
            {
                if (!c.m_Routine.MoveNext()) { Finish(c); return; }
                current = c.m_Routine.Current;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                Finish(c);
                return;
            }
            if (c.m_Done) return;
            SetWait(c, current);
        }

        static void SetWait(Coroutine c, object current)
        {
            c.m_Waiting = null;
            c.m_Child = null;
            c.m_Kind = WaitNextFrame;
            if (current == null) return;
            if (current is WaitForSeconds) { c.m_Kind = WaitTime; c.m_ResumeAt = Time.time + ((WaitForSeconds)current).m_Seconds; }
            else if (current is WaitForFixedUpdate) c.m_Kind = WaitFixed;
            else if (current is WaitForEndOfFrame) c.m_Kind = WaitEndOfFrame;
            else if (current is Coroutine)
            {
                Coroutine other = (Coroutine)current;
                if (!other.m_Done) { c.m_Kind = WaitCoroutine; c.m_Waiting = other; other.m_Waiters.Add(c); }
            }
            else if (current is AsyncOperation) { c.m_Kind = WaitAsync; c.m_Waiting = current; }
            else if (current is CustomYieldInstruction)
            {
                CustomYieldInstruction y = (CustomYieldInstruction)current;
                c.m_Kind = WaitCustom; c.m_Waiting = y;
                bool unused = y.keepWaiting;   // starts WaitForSecondsRealtime's clock now
            }
            else if (current is IEnumerator)
            {
                Coroutine child = StartCoroutine(c.m_Owner, (IEnumerator)current, c);
                if (!child.m_Done && !c.m_Done) { c.m_Child = child; c.m_Kind = WaitCoroutine; c.m_Waiting = child; child.m_Waiters.Add(c); }
            }
        }

        static void Finish(Coroutine c)
        {
            c.m_Done = true;
            foreach (Coroutine w in c.m_Waiters.ToArray())
                if (!w.m_Done && w.m_Kind == WaitCoroutine && w.m_Waiting == c && OwnerAlive(w)) Step(w);
            c.m_Waiters.Clear();
        }

        static bool OwnerAlive(Coroutine c)
        {
            return !c.m_Owner.m_Destroyed && c.m_Owner.m_GameObject != null && c.m_Owner.m_GameObject.activeInHierarchy;
        }

        static void RunCoroutines(int phase)
        {
            Coroutine[] all = s_Coroutines.ToArray();
            foreach (Coroutine c in all)
            {
                if (c.m_Done) continue;
                if (!OwnerAlive(c)) { Stop(c); continue; }
                bool resume;
                if (phase == WaitFixed) resume = c.m_Kind == WaitFixed;
                else if (phase == WaitEndOfFrame) resume = c.m_Kind == WaitEndOfFrame;
                else
                {
                    if (c.m_LastStepFrame == Time.frameCount) continue;
                    switch (c.m_Kind)
                    {
                        case WaitNextFrame: resume = true; break;
                        case WaitTime: resume = Time.time >= c.m_ResumeAt; break;
                        case WaitCustom: resume = !((CustomYieldInstruction)c.m_Waiting).keepWaiting; break;
                        case WaitAsync: resume = ((AsyncOperation)c.m_Waiting).isDone; break;
                        default: resume = false; break;
                    }
                }
                if (resume) Step(c);
            }
        }

        static void Stop(Coroutine c)
        {
            if (c.m_Done) return;
            c.m_Done = true;
            if (c.m_Child != null) Stop(c.m_Child);
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
                if (!c.m_Done && (c.m_Owner == owner || ReferenceEquals(c.m_Owner, owner)) && which(c)) Stop(c);
        }

        // ------------------------------------------------------------------ Invoke
        internal static void AddInvoke(MonoBehaviour mb, string name, float delay, float rate)
        {
            s_Invokes.Add(new InvokeEntry { mb = mb, name = name, time = Time.s_Time + delay, rate = rate });
        }
        internal static void CancelInvoke(MonoBehaviour mb, string name)
        {
            s_Invokes.RemoveAll(e => ReferenceEquals(e.mb, mb) && (name == null || e.name == name));
        }
        internal static bool IsInvoking(MonoBehaviour mb, string name)
        {
            return s_Invokes.Exists(e => ReferenceEquals(e.mb, mb) && (name == null || e.name == name));
        }
        static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (e.mb.m_Destroyed) { s_Invokes.Remove(e); continue; }
                if (e.time > Time.s_Time + 1e-6) continue;
                if (e.rate > 0f) e.time += e.rate; else s_Invokes.Remove(e);
                MethodInfo m = GameObject.FindMessage(e.mb.GetType(), e.name, null);
                if (m != null && m.GetParameters().Length == 0) Call(e.mb, m, null);
                else Debug.LogError("Trying to Invoke method: " + e.mb.GetType().Name + "." + e.name + " couldn't be called.");
            }
        }

        // ------------------------------------------------------------------ destruction
        internal static void QueueDestroy(Object obj, float delay)
        {
            if (obj.m_DestroyQueued && delay <= 0f) return;
            obj.m_DestroyQueued = true;
            s_Destroys.Add(new KeyValuePair<Object, double>(obj, Time.s_Time + delay));
        }

        static void ProcessDestroys()
        {
            for (int guard = 0; guard < 8 && s_Destroys.Count > 0; guard++)
            {
                List<KeyValuePair<Object, double>> due = s_Destroys.FindAll(d => d.Value <= Time.s_Time + 1e-6);
                if (due.Count == 0) break;
                s_Destroys.RemoveAll(d => d.Value <= Time.s_Time + 1e-6);
                foreach (KeyValuePair<Object, double> d in due) DestroyNow(d.Key);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed) return;
            GameObject go = obj as GameObject;
            if (go != null) { DestroyGameObject(go); return; }
            Component c = obj as Component;
            if (c != null)
            {
                if (c is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null) Teardown(mb);
                c.m_Destroyed = true;
                if (c.m_GameObject != null) c.m_GameObject.m_Components.Remove(c);
                return;
            }
            obj.m_Destroyed = true;
        }

        static void DestroyGameObject(GameObject go)
        {
            List<GameObject> subtree = new List<GameObject>();
            Collect(go, subtree);
            foreach (GameObject g in subtree)
                foreach (Component c in g.m_Components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb.m_Live) { mb.m_Live = false; Send(mb, Msg.OnDisable); }
                }
            foreach (GameObject g in subtree)
                foreach (Component c in g.m_Components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null) Teardown(mb);
                }
            foreach (GameObject g in subtree)
            {
                g.m_Destroyed = true;
                foreach (Component c in g.m_Components) c.m_Destroyed = true;
            }
            if (go.m_Transform.m_Parent != null) go.m_Transform.m_Parent.m_Children.Remove(go.m_Transform);
        }

        static void Collect(GameObject go, List<GameObject> into)
        {
            if (go.m_Destroyed) return;
            into.Add(go);
            foreach (Transform t in go.m_Transform.m_Children.ToArray()) Collect(t.m_GameObject, into);
        }

        static void Teardown(MonoBehaviour mb)
        {
            if (mb.m_Destroyed) return;
            StopCoroutines(mb, x => true);
            CancelInvoke(mb, null);
            if (mb.m_Live) { mb.m_Live = false; Send(mb, Msg.OnDisable); }
            if (mb.m_Awoken) Send(mb, Msg.OnDestroy);
            mb.m_Destroyed = true;
            s_PendingStart.Remove(mb);
        }

        // ------------------------------------------------------------------ scenes and quitting
        internal static void RequestSceneLoad(SceneManagement.SceneLoad load) { s_SceneLoads.Add(load); }

        static void ProcessSceneLoads()
        {
            foreach (SceneManagement.SceneLoad load in s_SceneLoads.ToArray())
            {
                if (load.operation != null && !load.operation.allowSceneActivation) { load.operation.m_Progress = 0.9f; continue; }
                s_SceneLoads.Remove(load);
                if (!load.additive)
                    foreach (GameObject root in GetRootGameObjects())
                        if (!root.m_DontDestroyOnLoad) DestroyNow(root);
                Time.s_LevelLoadTime = Time.s_Time;
                SceneManagement.SceneManager.Loaded(load);
            }
        }

        internal static void RequestQuit(int exitCode)
        {
            ExitCode = exitCode;
            if (s_InFrame) s_QuitPending = true;
            else DoQuit();
        }

        static void DoQuit()
        {
            s_QuitPending = false;
            if (QuitRequested) return;
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (!mb.m_Destroyed && mb.m_Awoken) Send(mb, Msg.OnApplicationQuit);
            Application.RaiseQuitting();
            PlayerPrefs.Save();
            QuitRequested = true;
        }
    }
}
