// Stand-in for NGUI's interaction parts: EventDelegate, UIEventListener, UIButtonColor, UIButton,
// UIButtonScale, UIToggle, UIToggledObjects, UIInput, UIPopupList, UIProgressBar, UISlider.
// Kept: the NGUI messages (OnClick, OnPress, OnDrag, OnDoubleClick, sent with SendMessage as NGUI's
// camera does) reach UIEventListener's delegates, UIButton's onClick list and UIToggle; setting a
// toggle, input, popup list or slider value fires its onChange list (with the static current set),
// and a toggle group keeps one toggle on. Looks (button colours, scale tweens) are not kept.
using System.Collections.Generic;
using UnityEngine;

/// <summary>A callback kept in NGUI's lists (onChange, onClick, onFinished).</summary>
public class EventDelegate
{
    public delegate void Callback();

    Callback mCallback;
    public bool oneShot;

    public EventDelegate() { }
    public EventDelegate(Callback call) { mCallback = call; }

    public bool isValid { get { return mCallback != null; } }

    public bool Execute()
    {
        if (mCallback == null) return false;
        mCallback();
        return true;
    }

    public override bool Equals(object obj)
    {
        if (obj is Callback c) return mCallback != null && mCallback.Equals(c);
        if (obj is EventDelegate d) return ReferenceEquals(this, d) || (mCallback != null && mCallback.Equals(d.mCallback));
        return false;
    }

    public override int GetHashCode() { return mCallback != null ? mCallback.GetHashCode() : 0; }

    /// <summary>Runs the delegates that are in the list now; those added meanwhile wait for the next run.
    /// One-shot delegates are taken off after they ran.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null || list.Count == 0) return;
        List<EventDelegate> now = new List<EventDelegate>(list);
        foreach (EventDelegate del in now)
        {
            if (del == null) continue;
            del.Execute();
            if (del.oneShot) list.Remove(del);
        }
    }

    public static bool IsValid(List<EventDelegate> list)
    {
        if (list != null)
            foreach (EventDelegate del in list)
                if (del != null && del.isValid) return true;
        return false;
    }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return null;
        EventDelegate del = new EventDelegate(callback);
        list.Clear();
        list.Add(del);
        return del;
    }

    public static void Set(List<EventDelegate> list, EventDelegate del)
    {
        if (list == null) return;
        list.Clear();
        list.Add(del);
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null) return null;
        foreach (EventDelegate d in list)
            if (d != null && d.Equals(callback)) return d;
        EventDelegate del = new EventDelegate(callback) { oneShot = oneShot };
        list.Add(del);
        return del;
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev) { Add(list, ev, ev != null && ev.oneShot); }

    public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
    {
        if (list == null || ev == null) return;
        foreach (EventDelegate d in list)
            if (d != null && d.Equals(ev)) return;
        ev.oneShot = oneShot;
        list.Add(ev);
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return false;
        for (int i = 0; i < list.Count; ++i)
            if (list[i] != null && list[i].Equals(callback)) { list.RemoveAt(i); return true; }
        return false;
    }

    public static bool Remove(List<EventDelegate> list, EventDelegate ev)
    {
        if (list == null) return false;
        for (int i = 0; i < list.Count; ++i)
            if (list[i] != null && list[i].Equals(ev)) { list.RemoveAt(i); return true; }
        return false;
    }
}

/// <summary>Hands the NGUI messages an object receives to plain delegates.</summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public object parameter;
    public VoidDelegate onClick;
    public VoidDelegate onDoubleClick;
    public BoolDelegate onPress;
    public VectorDelegate onDrag;

    void OnClick() { if (onClick != null) onClick(gameObject); }
    void OnDoubleClick() { if (onDoubleClick != null) onDoubleClick(gameObject); }
    void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
    void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}

public class UIButtonColor : MonoBehaviour
{
    [SerializeField] bool mIsEnabled = true;

    /// <summary>A disabled button ignores clicks.</summary>
    public virtual bool isEnabled
    {
        get { return enabled && mIsEnabled; }
        set { mIsEnabled = value; }
    }
}

public class UIButton : UIButtonColor
{
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();
    [SerializeField] string mNormalSprite;
    public string pressedSprite;

    /// <summary>The sprite shown in the normal state: setting it shows it on the button's sprite.</summary>
    public string normalSprite
    {
        get { return mNormalSprite; }
        set
        {
            mNormalSprite = value;
            UISprite sprite = GetComponent<UISprite>();
            if (sprite != null) sprite.spriteName = value;
        }
    }

    void OnClick()
    {
        if (!isEnabled) return;
        UIButton was = current;
        current = this;
        try { EventDelegate.Execute(onClick); }
        finally { current = was; }
    }
}

/// <summary>Scales the button while pressed in NGUI; here it keeps its settings only.</summary>
public class UIButtonScale : MonoBehaviour
{
    public Transform tweenTarget;
    public Vector3 hover = new Vector3(1.1f, 1.1f, 1.1f);
    public Vector3 pressed = new Vector3(1.05f, 1.05f, 1.05f);
    public float duration = 0.2f;
}

/// <summary>A check box or, with a group number, a radio button (one toggle of a group is on).</summary>
public class UIToggle : MonoBehaviour
{
    static List<UIToggle> list = new List<UIToggle>();
    public static UIToggle current;

    public int group;
    public UIWidget activeSprite;
    public bool startsActive;
    public bool optionCanBeNone;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    bool mIsActive = true;
    bool mStarted;

    /// <summary>The first active toggle of the group that is on, or null.</summary>
    public static UIToggle GetActiveToggle(int group)
    {
        foreach (UIToggle toggle in list)
            if (toggle != null && toggle.group == group && toggle.value) return toggle;
        return null;
    }

    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set { Set(value, true); }
    }

    protected virtual void OnEnable() { if (!list.Contains(this)) list.Add(this); }
    protected virtual void OnDisable() { list.Remove(this); }

    /// <summary>At start the toggle takes startsActive, and its onChange runs with that value.</summary>
    protected virtual void Start()
    {
        if (mStarted) return;
        mIsActive = !startsActive;
        mStarted = true;
        Set(startsActive, true);
    }

    void OnClick()
    {
        if (!enabled) return;
        // A radio button that is on stays on when clicked again.
        if (value && group != 0 && !optionCanBeNone) return;
        value = !value;
    }

    public void Set(bool state, bool notify = true)
    {
        if (!mStarted)
        {
            mIsActive = state;
            startsActive = state;
            if (activeSprite != null) activeSprite.alpha = state ? 1f : 0f;
            return;
        }
        if (mIsActive == state) return;

        if (group != 0 && state)
        {
            foreach (UIToggle other in new List<UIToggle>(list))
                if (other != this && other != null && other.group == group) other.Set(false, notify);
        }

        mIsActive = state;
        if (activeSprite != null) activeSprite.alpha = state ? 1f : 0f;

        if (notify && current == null)
        {
            UIToggle was = current;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = was; }
        }
    }
}

/// <summary>Shows the activate objects (and hides the deactivate ones) while its toggle is on.</summary>
public class UIToggledObjects : MonoBehaviour
{
    public List<GameObject> activate = new List<GameObject>();
    public List<GameObject> deactivate = new List<GameObject>();

    protected virtual void Awake()
    {
        UIToggle toggle = GetComponent<UIToggle>();
        if (toggle != null) EventDelegate.Add(toggle.onChange, Toggle);
    }

    public void Toggle()
    {
        if (!enabled || UIToggle.current == null) return;
        bool val = UIToggle.current.value;
        foreach (GameObject go in activate) if (go != null) go.SetActive(val);
        foreach (GameObject go in deactivate) if (go != null) go.SetActive(!val);
    }
}

/// <summary>A text input: value (shown on its label), onChange when the value changes, onSubmit on Submit.</summary>
public class UIInput : MonoBehaviour
{
    public static UIInput current;

    public UILabel label;
    public string defaultText = "";
    public int characterLimit;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public List<EventDelegate> onSubmit = new List<EventDelegate>();

    [SerializeField] string mValue = "";

    public string value
    {
        get { return mValue; }
        set
        {
            if (value == null) value = "";
            if (characterLimit > 0 && value.Length > characterLimit) value = value.Substring(0, characterLimit);
            if (mValue == value) return;
            mValue = value;
            if (label != null) label.text = string.IsNullOrEmpty(value) ? defaultText : value;
            UIInput was = current;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = was; }
        }
    }

    public void Submit()
    {
        UIInput was = current;
        current = this;
        try { EventDelegate.Execute(onSubmit); }
        finally { current = was; }
    }
}

/// <summary>A drop-down list: items, the chosen value, onChange when it changes.</summary>
public class UIPopupList : MonoBehaviour
{
    public static UIPopupList current;

    public List<string> items = new List<string>();
    public List<EventDelegate> onChange = new List<EventDelegate>();
    [SerializeField] string mSelected;

    public string value
    {
        get { return mSelected; }
        set
        {
            if (mSelected == value) return;
            mSelected = value;
            UIPopupList was = current;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = was; }
        }
    }

    public void AddItem(string text) { items.Add(text); }
    public void Clear() { items.Clear(); }
}

/// <summary>A bar with a value from 0 to 1; onChange runs when the value changes.</summary>
public class UIProgressBar : MonoBehaviour
{
    public static UIProgressBar current;

    public List<EventDelegate> onChange = new List<EventDelegate>();
    [SerializeField] float mValue = 1f;

    public float value
    {
        get { return mValue; }
        set
        {
            float val = Mathf.Clamp01(value);
            if (mValue == val) return;
            mValue = val;
            UIProgressBar was = current;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = was; }
        }
    }
}

public class UISlider : UIProgressBar
{
}
