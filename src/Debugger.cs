/*
 * Wraps Unity's Debug logging so each message carries a bracketed prefix and an optional coloured
 * body, using Unity rich-text color tags. The constructors store the prefix and colours as names
 * or hex strings. Each log call builds its text through BuildPrefix and BuildContent and hands it
 * to Debug. The error and warning methods overwrite the stored content colour, so later plain Log
 * calls stay red or yellow. Calls to the logging methods are removed from builds unless the DEBUG
 * symbol is defined.
 */
using UnityEngine;
using System.Diagnostics;
using Debug = UnityEngine.Debug;

public class Debugger
{
    private string _prefix;
    private string _prefixColor;
    private string _contentColor;
    public Debugger(string prefix, string prefixColor = "white", string contentColor = "white")
    {
        _prefix = prefix;
        _prefixColor = prefixColor;
        _contentColor = contentColor;
    }

    public Debugger(string prefix, Color prefixColor)
        : this(prefix, "white", "white")
    {
        _prefixColor = ConvertColorToHex(prefixColor);
    }

    public Debugger(string prefix, Color prefixColor, Color contentColor)
        : this(prefix, "white", "white")
    {
        _prefixColor = ConvertColorToHex(prefixColor);
        _contentColor = ConvertColorToHex(contentColor);
    }

    /// <summary>
    /// Alpha is dropped and each channel is truncated, so (1, 0.5, 0) gives 255, 127, 0 and
    /// "#FF7F00".
    /// </summary>
    private string ConvertColorToHex(Color color)
    {
        return string.Format("#{0:X2}{1:X2}{2:X2}", (int)(color.r * 255), (int)(color.g * 255.0f), (int)(color.b * 255));
    }

    private static string prefixFormat = "<color={0}>[{1}]</color>";
    private static string contentFormat = "<color={0}>{1}</color>";
    private static string entireFormat = "{0}{1}";
    private string BuildPrefix()
    {
        // A null or empty prefix produces no brackets or tag at all.
        if (string.IsNullOrEmpty(_prefix))
            return string.Empty;
        return string.Format(prefixFormat, _prefixColor, _prefix);
    }
    private string BuildContent(string msg)
    {
        // The default "white" skips the tag and leaves the message uncoloured.
        if (_contentColor.CompareTo("white") == 0)
            return msg;
        return string.Format(contentFormat, _contentColor, msg);
    }
    private string BuildEntireMessage(string msg)
    {
        return string.Format(entireFormat, BuildPrefix(), BuildContent(msg));
    }

    [Conditional("DEBUG")]
    public void Log(string msg)
    {
        Debug.Log(BuildEntireMessage(msg));
    }
    
    [Conditional("DEBUG")]
    public void LogError(string msg)
    {
        _contentColor = "red";
        Debug.LogError(BuildEntireMessage(msg));
    }

    [Conditional("DEBUG")]
    public void LogWarning(string msg)
    {
        _contentColor = "yellow";
        Debug.LogWarning(BuildEntireMessage(msg));
    }

    [Conditional("DEBUG")]
    public void LogWarningFormat(string msg, params object[] args)
    {
        _contentColor = "yellow";

        // The colour tags are added before Unity applies args, so placeholders in msg still
        // expand.
        Debug.LogWarningFormat(BuildEntireMessage(msg), args);
    }

    [Conditional("DEBUG")]
    public void LogFormat(string msg, params object[] args)
    {
        Debug.LogFormat(BuildEntireMessage(msg), args);
    }

    [Conditional("DEBUG")]
    public void LogErrorFormat(string msg, params object[] args)
    {
        _contentColor = "red";
        Debug.LogErrorFormat(BuildEntireMessage(msg), args);
    }

    [Conditional("DEBUG")]
    public void LogExeception(System.Exception e)
    {
        // The exception is passed on without prefix or colour.
        Debug.LogException(e);
    }
}
