// Stand-in for NGUI's animation parts: AnimationOrTween, UITweener with TweenPosition, TweenScale,
// TweenAlpha and TweenRotation, UIPlayTween, UISpriteAnimation and SpringPanel.
// Kept: tweens run linearly over frames on Time.deltaTime (after their delay), in the Once, Loop and
// PingPong styles, set the transform/alpha they drive and run onFinished at the end; Begin, Play,
// PlayForward, PlayReverse and ResetToBeginning as in NGUI. Since the art is missing, every tween
// and sprite animation the code finds is a blank one, so:
// - a blank tween (from/to never given by the code or Begin) changes nothing while it runs;
// - UIPlayTween with no tweens to play finishes on its next frame (its onFinished runs);
// - UISpriteAnimation plays at least one frame and does not loop unless the code asks for it,
//   so the windows that wait for isPlaying to fall see it end.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AnimationOrTween
{
    public enum Trigger { OnClick, OnHover, OnPress, OnHoverTrue, OnHoverFalse, OnPressTrue, OnPressFalse, OnActivate, OnActivateTrue, OnActivateFalse, OnDoubleClick, OnSelect, OnSelectTrue, OnSelectFalse, None }
    public enum Direction { Reverse = -1, Toggle = 0, Forward = 1 }
    public enum EnableCondition { DoNothing = 0, EnableThenPlay, IgnoreDisabledState }
    public enum DisableCondition { DisableAfterReverse = -1, DoNotDisable = 0, DisableAfterForward = 1 }
}

public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop, PingPong }

    public static UITweener current;

    public Style style = Style.Once;
    public float delay;
    public float duration = 1f;
    public int tweenGroup;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    bool mStarted;
    float mDelayLeft;
    float mSign = 1f;
    float mFactor;

    /// <summary>Factor change per second: 1/duration, negative while playing in reverse.</summary>
    public float amountPerDelta { get { return (duration > 0f ? 1f / duration : 1000f) * mSign; } }

    public float tweenFactor { get { return mFactor; } set { mFactor = Mathf.Clamp01(value); } }

    public AnimationOrTween.Direction direction
    {
        get { return amountPerDelta < 0f ? AnimationOrTween.Direction.Reverse : AnimationOrTween.Direction.Forward; }
    }

    protected virtual void Update()
    {
        // Tweens advance on scaled game time, so they stop while Time.timeScale is 0. NGUI, with
        // its default ignoreTimeScale, advances them on unscaled real time.
        float delta = Time.deltaTime;
        if (!mStarted)
        {
            mStarted = true;
            mDelayLeft = delay;
        }
        if (mDelayLeft > 0f)
        {
            mDelayLeft -= delta;
            return;
        }

        mFactor += amountPerDelta * delta;

        if (style == Style.Loop)
        {
            if (mFactor > 1f) mFactor -= (float)Math.Floor(mFactor);
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f) { mFactor = 1f - (mFactor - (float)Math.Floor(mFactor)); mSign = -mSign; }
            else if (mFactor < 0f) { mFactor = -mFactor; mFactor -= (float)Math.Floor(mFactor); mSign = -mSign; }
        }

        if (style == Style.Once && (duration == 0f || mFactor > 1f || mFactor < 0f))
        {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor, true);
            enabled = false;

            UITweener was = current;
            current = this;
            try { EventDelegate.Execute(onFinished); }
            finally { current = was; }
        }
        else Sample(mFactor, false);
    }

    public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }
    public void SetOnFinished(EventDelegate del) { EventDelegate.Set(onFinished, del); }
    public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }
    public void AddOnFinished(EventDelegate del) { EventDelegate.Add(onFinished, del); }
    public void RemoveOnFinished(EventDelegate del) { EventDelegate.Remove(onFinished, del); }

    /// <summary>
    /// The clamped factor reaches OnUpdate unshaped, so every tween here is linear. NGUI first
    /// passes it through the tween's method and animation curve, which this stub lacks.
    /// </summary>
    public void Sample(float factor, bool isFinished) { OnUpdate(Mathf.Clamp01(factor), isFinished); }

    public void PlayForward() { Play(true); }
    public void PlayReverse() { Play(false); }

    public void Play(bool forward)
    {
        mSign = forward ? 1f : -1f;
        enabled = true;
        Update();
    }

    public void Toggle()
    {
        mSign = mFactor > 0f ? -mSign : 1f;
        enabled = true;
    }

    /// <summary>Back to the start of the current direction, to be played again (the delay too).</summary>
    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = amountPerDelta < 0f ? 1f : 0f;
        Sample(mFactor, false);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    /// <summary>Gets or adds the tween on the object and sets it to play forward once over duration.</summary>
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null) comp = go.AddComponent<T>();
        comp.mStarted = false;
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.mSign = 1f;
        comp.style = Style.Once;
        comp.enabled = true;
        return comp;
    }

    /// <summary>Ends at once when duration is not positive.</summary>
    protected static T Finish<T>(T comp, float duration) where T : UITweener
    {
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}

public class TweenPosition : UITweener
{
    [SerializeField] Vector3 mFrom;
    [SerializeField] Vector3 mTo;
    [SerializeField] bool mSet;

    public Vector3 from { get { return mFrom; } set { mFrom = value; mSet = true; } }
    public Vector3 to { get { return mTo; } set { mTo = value; mSet = true; } }

    public Vector3 value
    {
        get { return transform.localPosition; }
        set { transform.localPosition = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { if (mSet) value = from * (1f - factor) + to * factor; }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = Begin<TweenPosition>(go, duration);
        comp.from = comp.value;
        comp.to = pos;
        return Finish(comp, duration);
    }
}

public class TweenScale : UITweener
{
    [SerializeField] Vector3 mFrom = Vector3.one;
    [SerializeField] Vector3 mTo = Vector3.one;
    [SerializeField] bool mSet;

    public Vector3 from { get { return mFrom; } set { mFrom = value; mSet = true; } }
    public Vector3 to { get { return mTo; } set { mTo = value; mSet = true; } }

    public Vector3 value
    {
        get { return transform.localScale; }
        set { transform.localScale = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { if (mSet) value = from * (1f - factor) + to * factor; }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        TweenScale comp = Begin<TweenScale>(go, duration);
        comp.from = comp.value;
        comp.to = scale;
        return Finish(comp, duration);
    }
}

public class TweenRotation : UITweener
{
    [SerializeField] Vector3 mFrom;
    [SerializeField] Vector3 mTo;
    [SerializeField] bool mSet;

    public Vector3 from { get { return mFrom; } set { mFrom = value; mSet = true; } }
    public Vector3 to { get { return mTo; } set { mTo = value; mSet = true; } }

    public Quaternion value
    {
        get { return transform.localRotation; }
        set { transform.localRotation = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { if (mSet) value = Quaternion.Euler(from * (1f - factor) + to * factor); }
}

/// <summary>Fades the object's widget or panel (its UIRect).</summary>
public class TweenAlpha : UITweener
{
    [SerializeField] float mFrom = 1f;
    [SerializeField] float mTo = 1f;
    [SerializeField] bool mSet;

    public float from { get { return mFrom; } set { mFrom = value; mSet = true; } }
    public float to { get { return mTo; } set { mTo = value; mSet = true; } }
    UIRect mRect;
    float mAlpha = 1f;

    public float value
    {
        get
        {
            if (mRect == null) mRect = GetComponent<UIRect>();
            return mRect != null ? mRect.alpha : mAlpha;
        }
        set
        {
            if (mRect == null) mRect = GetComponent<UIRect>();
            if (mRect != null) mRect.alpha = value;
            mAlpha = value;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished) { if (mSet) value = Mathf.Lerp(from, to, factor); }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration);
        comp.from = comp.value;
        comp.to = alpha;
        return Finish(comp, duration);
    }
}

/// <summary>Plays the tweens of its target (of one tween group) on click or when Play is called, and runs
/// onFinished once all of them have finished.</summary>
public class UIPlayTween : MonoBehaviour
{
    public static UIPlayTween current;

    public GameObject tweenTarget;
    public int tweenGroup;
    public AnimationOrTween.Trigger trigger = AnimationOrTween.Trigger.OnClick;
    public AnimationOrTween.Direction playDirection = AnimationOrTween.Direction.Forward;
    public bool resetOnPlay;
    public bool resetIfDisabled;
    public AnimationOrTween.EnableCondition ifDisabledOnPlay = AnimationOrTween.EnableCondition.DoNothing;
    public AnimationOrTween.DisableCondition disableWhenFinished = AnimationOrTween.DisableCondition.DoNotDisable;
    public bool includeChildren;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    int mActive;
    bool mFinishNextFrame;
    bool mForward;

    /// <summary>
    /// Only the OnClick trigger starts playback. NGUI's UIPlayTween also answers hover, press,
    /// double-click, select and activate messages for those triggers.
    /// </summary>
    void OnClick() { if (enabled && trigger == AnimationOrTween.Trigger.OnClick) Play(true); }

    public void Play(bool forward)
    {
        GameObject go = tweenTarget != null ? tweenTarget : gameObject;
        if (!go.activeInHierarchy)
        {
            if (ifDisabledOnPlay != AnimationOrTween.EnableCondition.EnableThenPlay) return;
            go.SetActive(true);
        }

        int dir = forward ? (int)playDirection : -(int)playDirection;
        mForward = dir != -1;
        UITweener[] tweens = includeChildren ? go.GetComponentsInChildren<UITweener>(true) : go.GetComponents<UITweener>();

        List<UITweener> toPlay = new List<UITweener>();
        foreach (UITweener tw in tweens)
            if (tw != null && tw.tweenGroup == tweenGroup) toPlay.Add(tw);

        mActive = toPlay.Count;
        mFinishNextFrame = toPlay.Count == 0;
        foreach (UITweener tw in toPlay)
        {
            if (resetOnPlay || (resetIfDisabled && !tw.enabled))
            {
                tw.Play(mForward);
                tw.ResetToBeginning();
            }
            EventDelegate.Add(tw.onFinished, OnTweenFinished, true);
            if (dir == 0) { tw.Toggle(); mForward = tw.amountPerDelta > 0f; }
            else tw.Play(mForward);
        }
    }

    protected virtual void Update()
    {
        if (!mFinishNextFrame) return;
        mFinishNextFrame = false;
        Finished();
    }

    void OnTweenFinished()
    {
        if (--mActive == 0) Finished();
    }

    void Finished()
    {
        UIPlayTween was = current;
        current = this;
        try { EventDelegate.Execute(onFinished); }
        finally { current = was; }

        GameObject go = tweenTarget != null ? tweenTarget : gameObject;
        if ((disableWhenFinished == AnimationOrTween.DisableCondition.DisableAfterForward && mForward) ||
            (disableWhenFinished == AnimationOrTween.DisableCondition.DisableAfterReverse && !mForward))
            go.SetActive(false);
    }
}

/// <summary>Runs the sprite names of the sprite's atlas that start with namePrefix, framesPerSecond.</summary>
public class UISpriteAnimation : MonoBehaviour
{
    public int framesPerSecond = 30;
    public string namePrefix = "";
    public bool loop;
    /// <summary>
    /// snap is never read here. NGUI makes the sprite pixel-perfect on each frame change when it is
    /// set.
    /// </summary>
    public bool snap = true;

    UISprite mSprite;
    List<string> mSpriteNames = new List<string>();
    int mIndex;
    float mDelta;
    bool mActive = true;
    bool mBuilt;

    public bool isPlaying { get { return mActive; } }
    public int frames { get { return mSpriteNames.Count; } }

    protected virtual void Start() { if (!mBuilt) RebuildSpriteList(); }

    protected virtual void Update()
    {
        if (!mActive || framesPerSecond <= 0) return;
        mDelta += Time.deltaTime;
        float rate = 1f / framesPerSecond;
        int count = Math.Max(mSpriteNames.Count, 1);
        while (mActive && mDelta >= rate)
        {
            mDelta -= rate;
            if (++mIndex >= count)
            {
                if (loop) mIndex = 0;
                else { mIndex = count - 1; mActive = false; }
            }
            ShowFrame();
        }
    }

    void ShowFrame()
    {
        if (mSprite != null && mIndex < mSpriteNames.Count) mSprite.spriteName = mSpriteNames[mIndex];
    }

    public void RebuildSpriteList()
    {
        mBuilt = true;
        if (mSprite == null) mSprite = GetComponent<UISprite>();
        mSpriteNames.Clear();
        if (mSprite != null && mSprite.atlas != null)
        {
            foreach (string name in mSprite.atlas.spriteNames)
                if (string.IsNullOrEmpty(namePrefix) || name.StartsWith(namePrefix, StringComparison.Ordinal))
                    mSpriteNames.Add(name);
            mSpriteNames.Sort(StringComparer.Ordinal);
        }
    }

    public void Play() { mActive = true; }
    public void Pause() { mActive = false; }

    public void ResetToBeginning()
    {
        mActive = true;
        mIndex = 0;
        mDelta = 0f;
        ShowFrame();
    }
}

/// <summary>Springs a scroll view's panel to a position, moving its clip offset the other way.</summary>
public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    protected virtual void Update()
    {
        Vector3 before = transform.localPosition;
        // This stands in for NGUI's spring lerp, which reads unscaled time, with 1 −
        // e^(−strength·dt) on scaled time. For example, strength 10 and dt 0.1 give t ≈ 0.63, so
        // the panel moves about 63% of the remaining way that frame.
        float t = 1f - (float)Math.Exp(-strength * Time.deltaTime);
        Vector3 after = before + (target - before) * t;
        bool done = (after - target).sqrMagnitude < 0.01f;
        if (done) after = target;
        transform.localPosition = after;

        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null)
        {
            Vector3 offset = after - before;
            panel.clipOffset = new Vector2(panel.clipOffset.x - offset.x, panel.clipOffset.y - offset.y);
        }

        if (done)
        {
            enabled = false;
            if (onFinished != null) onFinished();
        }
    }

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }
}
