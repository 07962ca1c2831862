using UnityEngine;

/// <summary>
/// The game's clock over UnityEngine.Time, with a timed slow motion: StartAutoTimeScale sets the
/// time scale and Update (called each frame by MainGame) puts it back to 1 once the given real
/// seconds have passed.
/// </summary>
public static class TimeWrap
{
    static float s_autoTimeScaleEnd = -1f;

    public static float time
    {
        get { return Time.time; }
    }

    public static float deltaTime
    {
        get { return Time.deltaTime; }
    }

    public static float realtimeSinceStartup
    {
        get { return Time.realtimeSinceStartup; }
    }

    public static int realMilliSecondtimeSinceStartup
    {
        get { return (int)(Time.realtimeSinceStartup * 1000f); }
    }

    public static void StartAutoTimeScale(float scale, float seconds)
    {
        Time.timeScale = scale;
        s_autoTimeScaleEnd = Time.realtimeSinceStartup + seconds;
    }

    public static void Update()
    {
        if (s_autoTimeScaleEnd >= 0 && Time.realtimeSinceStartup >= s_autoTimeScaleEnd)
        {
            Time.timeScale = 1f;
            s_autoTimeScaleEnd = -1f;
        }
    }
}
