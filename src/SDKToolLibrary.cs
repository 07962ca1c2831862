/// <summary>
/// 工具SDK
/// </summary>
public class SDKToolLibrary
{
    /* 以上方法和平台SDK是对应关系，因此在公用SDK文件是空实现 */
    public static void install_apk(string file_path)
    {

    }

    public static bool CheckPermissionIsApply(int index)
    {
        // Always returns false, so callers treat every permission index as not applied.
        return false;
    }
}
