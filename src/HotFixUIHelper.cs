/// <summary>
/// the extension method helper for ui setting.
/// </summary>
public static class HotFixUIHelper
{
    /// <summary>
    /// Asks the hot-fix class's static LoadSelf to build the window. The class name may omit the
    /// HotFix_Project. prefix.
    /// </summary>
    public static UIWindow LoadWindow(string windowClassName)
    {
        return HotfixContext.GetSharedContext().CallHotfixStaticFunction<UIWindow>(windowClassName, "LoadSelf", null);
    }

    public static void ShowWindow(string windowClassName)
    {
        // Throws if LoadSelf returns null.
        LoadWindow(windowClassName).ShowWindow();
    }
}
