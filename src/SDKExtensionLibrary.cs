/// <summary>
/// 扩展的SDK接口
///  CP报给SDK的统一接口
/// </summary>
public class SDKExtensionLibrary
{
    // 调用SDK上层的方法
    public static void callFuncWithParam(string method, string param)
    {

    }

    // 调用SDK方法并获得Int类型返回结果
    public static int callIntFuncWithParam(string method, string param)
    {
        // Returns 0 for any method and param, so callers get the int default.
        return 0;
    }

    // 调用SDK方法并获得Float类型返回结果
    public static float callFloatFuncWithParam(string method, string param)
    {
        // Returns 0 as a float, whatever the input.
        return 0;
    }

    // 调用SDK方法并获得Bool类型返回结果
    public static bool callBoolFuncWithParam(string method, string param)
    {
        // Returns false for every request.
        return false;
    }

    // 调用SDK方法并获得String类型返回结果
    public static string callStringFuncWithParam(string method, string param)
    {
        // Returns an empty string, never null.
        return string.Empty;
    }
}
