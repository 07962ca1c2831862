/*
 * Manages the single UI_RankList instance: Cleanup destroys and clears it, GetInstance returns it
 * or null, and OnDestroy clears it so LoadSelf builds a new one.
 */
using UnityEngine;

public partial class UI_RankList : UIWindow
{
    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }


    public static UI_RankList GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy(); _instance = null;
    }

	static UI_RankList _instance = null;
}
