// Stand-in for UnityEngine's animation: legacy Animation/AnimationState/AnimationClip and Animator/
// AnimatorStateInfo/RuntimeAnimatorController. Nothing moves: they keep which clip/state plays, its time and
// speed; a non-looping clip stops playing once its length has passed in game time.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
    public enum AnimationBlendMode { Blend = 0, Additive = 1 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
    public enum AnimationCullingType { AlwaysAnimate = 0, BasedOnRenderers = 1 }

    public sealed class AnimationEvent
    {
        public float time;
        public string functionName;
        public string stringParameter;
        public float floatParameter;
        public int intParameter;
        public Object objectReferenceParameter;
    }

    public sealed class AnimationClip : Object
    {
        readonly List<AnimationEvent> m_Events = new List<AnimationEvent>();
        /// <summary>
        /// Length is settable here and starts at one second, whereas Unity derives a clip's length
        /// from its curves and exposes it read-only.
        /// </summary>
        public float length { get; set; } = 1f;
        public float frameRate { get; set; } = 30f;
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; } = true;
        public bool isLooping { get { return wrapMode == WrapMode.Loop; } }
        public Bounds localBounds { get; set; }
        public AnimationEvent[] events { get { return m_Events.ToArray(); } set { m_Events.Clear(); if (value != null) m_Events.AddRange(value); } }
        public void AddEvent(AnimationEvent evt) { m_Events.Add(evt); }
        public void SampleAnimation(GameObject go, float time) { }
        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve) { }
        public void ClearCurves() { }
    }

    [Serializable]
    public sealed class AnimationState
    {
        internal Animation m_Owner;
        internal double m_StartTime;
        public AnimationClip clip { get; internal set; }
        public string name { get; set; }
        public bool enabled { get; set; }
        public float weight { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }
        public float speed { get; set; } = 1f;
        public int layer { get; set; }
        public AnimationBlendMode blendMode { get; set; }
        public float length { get { return clip != null ? clip.length : 0f; } }
        public float time
        {
            // Time is game time since play multiplied by the current speed, so changing speed
            // rescales time already played: started at 2 s, now 5 s, speed 2 gives 6, speed 1
            // gives 3. Unity instead advances time frame by frame.
            get { return enabled ? (float)(Time.s_Time - m_StartTime) * speed : 0f; }
            set { m_StartTime = Time.s_Time - (speed != 0f ? value / speed : 0f); }
        }
        public float normalizedTime { get { return length > 0f ? time / length : 0f; } set { time = value * length; } }
        public void AddMixingTransform(Transform mix) { }
        public void AddMixingTransform(Transform mix, bool recursive) { }
        public void RemoveMixingTransform(Transform mix) { }
        internal bool Finished
        {
            get
            {
                WrapMode w = wrapMode != WrapMode.Default ? wrapMode : m_Owner != null ? m_Owner.wrapMode : WrapMode.Default;
                if (w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever) return false;
                return length > 0f && speed != 0f && time >= length;
            }
        }
    }

    public sealed class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> m_States = new List<AnimationState>();
        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public bool animatePhysics { get; set; }
        public AnimationCullingType cullingType { get; set; }
        public Bounds localBounds { get; set; }

        AnimationState Find(string name)
        {
            foreach (AnimationState s in m_States) if (s.name == name) return s;
            return null;
        }
        public AnimationState this[string name] { get { return Find(name); } }
        public IEnumerator GetEnumerator() { return m_States.ToArray().GetEnumerator(); }
        public int GetClipCount() { return m_States.Count; }
        public AnimationClip GetClip(string name) { AnimationState s = Find(name); return s != null ? s.clip : null; }
        public void AddClip(AnimationClip clip, string newName)
        {
            RemoveClip(newName);
            m_States.Add(new AnimationState { m_Owner = this, clip = clip, name = newName, wrapMode = clip != null ? clip.wrapMode : WrapMode.Default });
        }
        /// <summary>
        /// The frame range is ignored and the whole clip is added, unlike Unity, which builds a
        /// clip from only those frames.
        /// </summary>
        public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame) { AddClip(clip, newName); }
        public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame, bool addLoopFrame) { AddClip(clip, newName); }
        public void RemoveClip(string clipName) { m_States.RemoveAll(s => s.name == clipName); }
        public void RemoveClip(AnimationClip clip) { m_States.RemoveAll(s => s.clip == clip); }

        public bool isPlaying { get { foreach (AnimationState s in m_States) if (s.enabled && !s.Finished) return true; return false; } }
        public bool IsPlaying(string name) { AnimationState s = Find(name); return s != null && s.enabled && !s.Finished; }

        public bool Play() { return clip != null ? Play(clip.name) : m_States.Count > 0 && Play(m_States[0].name); }
        public bool Play(PlayMode mode) { return Play(); }
        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
        public bool Play(string animation, PlayMode mode)
        {
            AnimationState s = Find(animation);
            if (s == null)
            {
                if (clip == null || clip.name != animation) return false;
                AddClip(clip, animation);
                s = Find(animation);
            }
            foreach (AnimationState o in m_States)
                if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) o.enabled = false;
            s.enabled = true;
            s.time = 0f;
            return true;
        }
        public void CrossFade(string animation) { Play(animation); }
        /// <summary>
        /// Switches at once without fading. The queued variants below also play immediately,
        /// instead of waiting for the current clip to end as Unity does.
        /// </summary>
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation, mode); }
        public void Blend(string animation) { AnimationState s = Find(animation); if (s != null && !s.enabled) { s.enabled = true; s.time = 0f; } }
        public void Blend(string animation, float targetWeight) { Blend(animation); }
        public void Blend(string animation, float targetWeight, float fadeLength) { Blend(animation); }
        public AnimationState PlayQueued(string animation) { Play(animation); return Find(animation); }
        public AnimationState PlayQueued(string animation, QueueMode queue) { Play(animation); return Find(animation); }
        public AnimationState CrossFadeQueued(string animation) { Play(animation); return Find(animation); }
        public AnimationState CrossFadeQueued(string animation, float fadeLength) { Play(animation); return Find(animation); }
        public void Stop() { foreach (AnimationState s in m_States) s.enabled = false; }
        public void Stop(string name) { AnimationState s = Find(name); if (s != null) s.enabled = false; }
        public void Rewind() { foreach (AnimationState s in m_States) s.time = 0f; }
        public void Rewind(string name) { AnimationState s = Find(name); if (s != null) s.time = 0f; }
        public void Sample() { }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }
    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        /// <summary>
        /// Reading an override gives null and setting one is ignored here, unlike Unity, which
        /// swaps the named clip.
        /// </summary>
        public AnimationClip this[string name] { get { return null; } set { } }
    }

    public struct AnimatorStateInfo
    {
        internal int m_Hash;
        internal float m_Length, m_NormalizedTime, m_Speed;
        internal bool m_Loop;
        public int fullPathHash { get { return m_Hash; } }
        public int shortNameHash { get { return m_Hash; } }
        public int nameHash { get { return m_Hash; } }
        public float length { get { return m_Length; } }
        public float normalizedTime { get { return m_NormalizedTime; } }
        public float speed { get { return m_Speed; } }
        public float speedMultiplier { get { return 1f; } }
        public bool loop { get { return m_Loop; } }
        public int tagHash { get { return 0; } }
        public bool IsName(string name) { return Animator.StringToHash(name) == m_Hash; }
        public bool IsTag(string tag) { return false; }
    }

    public enum AnimatorCullingMode { AlwaysAnimate = 0, CullUpdateTransforms = 1, CullCompletely = 2 }
    public enum AnimatorUpdateMode { Normal = 0, AnimatePhysics = 1, UnscaledTime = 2 }

    /// <summary>Keeps the state last played per layer (length 1 s, as no clips are read) and the parameters.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<int, int> m_State = new Dictionary<int, int>();
        readonly Dictionary<int, double> m_StateStart = new Dictionary<int, double>();
        readonly Dictionary<int, object> m_Params = new Dictionary<int, object>();
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;
        public bool applyRootMotion { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }
        public AnimatorUpdateMode updateMode { get; set; }
        public Avatar avatar { get; set; }
        public bool isInitialized { get { return true; } }
        public int layerCount { get { return 1; } }
        public bool hasBoundPlayables { get { return false; } }

        public static int StringToHash(string name)
        {
            unchecked
            {
                int h = (int)2166136261;
                foreach (char c in name ?? "") h = (h ^ c) * 16777619;
                return h;
            }
        }
        public void Play(string stateName) { Play(StringToHash(stateName), -1, 0f); }
        public void Play(string stateName, int layer) { Play(StringToHash(stateName), layer, 0f); }
        public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName), layer, normalizedTime); }
        public void Play(int stateNameHash) { Play(stateNameHash, -1, 0f); }
        public void Play(int stateNameHash, int layer) { Play(stateNameHash, layer, 0f); }
        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            int l = Math.Max(0, layer);
            m_State[l] = stateNameHash;
            m_StateStart[l] = Time.s_Time - (float.IsInfinity(normalizedTime) ? 0f : normalizedTime);
        }
        public void CrossFade(string stateName, float transitionDuration) { Play(stateName); }
        public void CrossFade(string stateName, float transitionDuration, int layer) { Play(stateName, layer); }
        public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime) { Play(stateName, layer, normalizedTime); }
        public void CrossFade(int stateNameHash, float transitionDuration) { Play(stateNameHash); }
        public void CrossFadeInFixedTime(string stateName, float transitionDuration) { Play(stateName); }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            int h; double start;
            m_State.TryGetValue(layerIndex, out h);
            m_StateStart.TryGetValue(layerIndex, out start);
            // Normalized time is seconds since play multiplied by speed, because the state length
            // is fixed at one second; Unity divides by the state's real length.
            return new AnimatorStateInfo { m_Hash = h, m_Length = 1f, m_Speed = speed, m_NormalizedTime = (float)(Time.s_Time - start) * speed };
        }
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
        /// <summary>
        /// No state is ever in transition here, because every cross-fade jumps straight to the new
        /// state; in Unity a cross-fade stays in transition for its duration.
        /// </summary>
        public bool IsInTransition(int layerIndex) { return false; }
        public bool HasState(int layerIndex, int stateID) { return true; }
        public string GetLayerName(int layerIndex) { return "Base Layer"; }
        public int GetLayerIndex(string layerName) { return 0; }
        public float GetLayerWeight(int layerIndex) { return 1f; }
        public void SetLayerWeight(int layerIndex, float weight) { }

        T Param<T>(int id) { object v; return m_Params.TryGetValue(id, out v) && v is T ? (T)v : default(T); }
        public void SetBool(string name, bool value) { m_Params[StringToHash(name)] = value; }
        public void SetBool(int id, bool value) { m_Params[id] = value; }
        public bool GetBool(string name) { return Param<bool>(StringToHash(name)); }
        public bool GetBool(int id) { return Param<bool>(id); }
        public void SetFloat(string name, float value) { m_Params[StringToHash(name)] = value; }
        public void SetFloat(int id, float value) { m_Params[id] = value; }
        public void SetFloat(string name, float value, float dampTime, float deltaTime) { SetFloat(name, value); }
        public float GetFloat(string name) { return Param<float>(StringToHash(name)); }
        public float GetFloat(int id) { return Param<float>(id); }
        public void SetInteger(string name, int value) { m_Params[StringToHash(name)] = value; }
        public void SetInteger(int id, int value) { m_Params[id] = value; }
        public int GetInteger(string name) { return Param<int>(StringToHash(name)); }
        public int GetInteger(int id) { return Param<int>(id); }
        /// <summary>
        /// A trigger stays set until ResetTrigger, unlike Unity, where the transition that uses it
        /// clears it.
        /// </summary>
        public void SetTrigger(string name) { m_Params[StringToHash(name)] = true; }
        public void SetTrigger(int id) { m_Params[id] = true; }
        public void ResetTrigger(string name) { m_Params.Remove(StringToHash(name)); }
        public void ResetTrigger(int id) { m_Params.Remove(id); }
        public void Rebind() { m_State.Clear(); m_StateStart.Clear(); }
        /// <summary>
        /// Does nothing here, unlike Unity, which advances the animator by the given time.
        /// </summary>
        public void Update(float deltaTime) { }
        public void StopPlayback() { }
    }
    public class Avatar : Object { public bool isValid { get { return true; } } public bool isHuman { get { return false; } } }
}
