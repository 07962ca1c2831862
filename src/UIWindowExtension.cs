/*
 * Extension methods on UIWindow that look up a named child object's component of a fixed type, one
 * method per widget or helper type. Each method forwards its name and optional parent to the
 * window's generic FindChildComponent with its own type argument, so call sites name the type in
 * the method rather than as a generic argument. The search itself lives entirely in
 * FindChildComponent.
 */
using UnityEngine;

public static class UIWindowExtension
{

    /// <summary>
    /// objName and fromParent reach FindChildComponent unchanged; when fromParent is omitted it is
    /// passed as null, and that call alone decides what a null parent means.
    /// </summary>
    public static UILabel FindLabel(this UIWindow w, string objName, GameObject fromParent = null)
    {
        // The result is whatever FindChildComponent returns for UILabel, with no check or fallback
        // added here.
        return w.FindChildComponent<UILabel>(objName, fromParent);
    }

    public static UIPanel FindPanel(this UIWindow w, string objName, GameObject fromParent = null)
    {
        return w.FindChildComponent<UIPanel>(objName, fromParent);
    }

    public static UIGrid FindGrid(this UIWindow w, string objName, GameObject fromParent = null)
    {
        return w.FindChildComponent<UIGrid>(objName, fromParent);
    }

    public static UIScrollView FindScrollView(this UIWindow w, string objName, GameObject fromParent = null)
    {
        return w.FindChildComponent<UIScrollView>(objName, fromParent);
    }

    public static UIPopupList FindPopupList(this UIWindow w, string objName, GameObject fromParent = null)
    {
        return w.FindChildComponent<UIPopupList>(objName, fromParent);
    }

    public static UIInput FindInput(this UIWindow w, string objName, GameObject fromParent = null)
    {
        return w.FindChildComponent<UIInput>(objName, fromParent);
    }

    /// <summary>
    /// Same forwarding as the widget lookups, with UIAtlas as the requested type.
    /// </summary>
    public static UIAtlas FindAtlas(this UIWindow w, string objName, GameObject fromParent = null)
    {
        return w.FindChildComponent<UIAtlas>(objName, fromParent);
    }

    public static UISprite FindSprite(this UIWindow w, string objName, GameObject fromParent = null)
    {
        return w.FindChildComponent<UISprite>(objName, fromParent);
    }

    public static UIButton FindButton(this UIWindow w, string objName, GameObject fromParent = null)
    {
        return w.FindChildComponent<UIButton>(objName, fromParent);
    }

    public static UISlider FindSlider(this UIWindow w, string objName, GameObject fromParent = null)
    {
        return w.FindChildComponent<UISlider>(objName, fromParent);
    }

    public static UIToggle FindToggle(this UIWindow w, string objName, GameObject fromParent = null)
    {
        return w.FindChildComponent<UIToggle>(objName, fromParent);
    }

    public static TweenAlpha FindTweenAlpha(this UIWindow w, string objName, GameObject fromParent = null)
    {
        return w.FindChildComponent<TweenAlpha>(objName, fromParent);
    }

    /// <summary>
    /// ShowNetImage and SoundPlay go through the same generic lookup as the built-in widgets.
    /// </summary>
    public static ShowNetImage FindNetImage(this UIWindow w, string objName, GameObject fromParent = null)
    {
        return w.FindChildComponent<ShowNetImage>(objName, fromParent);
    }

    /// <summary>
    /// To add another typed lookup, copy this pattern and change the type argument only.
    /// </summary>
    public static SoundPlay FindSoundPlay(this UIWindow w, string objName, GameObject fromParent = null)
    {
        return w.FindChildComponent<SoundPlay>(objName, fromParent);
    }
}
