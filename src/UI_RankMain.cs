/*
 * Ranking entry window with two tab-like buttons, server and cross-server. One is enlarged in
 * front and the other shrunk to the side. CurType records which one is in front: 1 for server, 2
 * for cross-server. Clicking the front button acts on it, opening the ranking list for server or a
 * not-open notice for cross-server. Clicking the back button swaps the two buttons' positions and
 * scales over 0.5 seconds, then reorders their depths when the tween finishes. OnInit also
 * requests the player's own info from the server.
 */
using GameServer_Player_Messages;
using UnityEngine;

public class UI_RankMain : UIWindow
{
    private static UI_RankMain _instance;
    private GameObject ServerBtn;
    private UITexture ServerTex;
    private UIButton ServerTexBtn;
    private UISprite ServerPic;
    private UIButton ServerPicBtn;

    private GameObject CrossServerBtn;
    private UITexture CrossServerTex;
    private UIButton CrossServerTexBtn;
    private UISprite CrossServerPic;
    private UIButton CrossServerPicBtn;

    private Color anan = new Color(0.3f, 0.3f, 0.3f);
    /// <summary>
    /// Starts at 1 to match OnInit, which leaves the server button in front.
    /// </summary>
    int CurType= 1;

    /// <summary>
    /// Opaque black, applied to the cross-server texture and sprite at startup.
    /// </summary>
    Color TmpColor = new Color(0.0f, 0f, 0.0f, 1f);
    public UI_RankMain()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_RankMain GetInstance()
    {
        return _instance;
    }

    public static UI_RankMain LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_RankMain>("Prefabs/UI/Palace/UI_RankMain.prefab", false, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        ServerBtn = FindChild("ServerBtn");
        // The same child, "ServerBtn", is queried for its GameObject, texture and button.
        ServerTex = FindChildComponent<UITexture>("ServerBtn");
        ServerTexBtn = FindChildComponent<UIButton>("ServerBtn");
        ServerPic = FindChildComponent<UISprite>("ServerPic");
        ServerPicBtn = FindChildComponent<UIButton>("ServerPic");

        CrossServerBtn = FindChild("CrossServerBtn");
        CrossServerTex = FindChildComponent<UITexture>("CrossServerBtn");
        CrossServerTexBtn = FindChildComponent<UIButton>("CrossServerBtn");
        CrossServerPic = FindChildComponent<UISprite>("CrossServerPic");
        CrossServerPicBtn = FindChildComponent<UIButton>("CrossServerPic");

        // The server pair starts white and the cross-server pair starts tinted TmpColor.
        ServerTex.color = Color.white;
        ServerPic.color = Color.white;
        CrossServerTex.color = TmpColor;
        CrossServerPic.color = TmpColor;
        AG_TcpManager.Singleton.SendGetPlayerInfo(PropStatic.userInfo.PlayerID);
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
        AddChildMouseClickEvent("ServerBtn", OnServerBtn);
        AddChildMouseClickEvent("CrossServerBtn", OnCrossServerBtn);
    }

    public void OnServerBtn(object sender, System.EventArgs e)
    {
        // CurType 1 means server is already in front, so the click opens the ranking list instead
        // of swapping.
        if (CurType == 1)
        {
            UI_RankList.LoadSelf(true).HideWindow();
        }
        else
        {
            CurType = 1;
            // The front slot is at (-70, -131) at full scale and the back slot is at (173, -131)
            // at 0.75 scale; the two buttons trade these slots.
            TweenPosition.Begin(ServerBtn, 0.5f, new Vector3(-70f, -131f, 1f));
            TweenPosition.Begin(CrossServerBtn, 0.5f, new Vector3(173f, -131f, 1f));
            TweenScale.Begin(ServerBtn, 0.5f, new Vector3(1f, 1f, 1f));
            TweenScale t = TweenScale.Begin(CrossServerBtn, 0.5f, new Vector3(0.75f, 0.75f, 1f));
            // Only the cross-server scale tween gets the callback. All four tweens last 0.5
            // seconds, so depths change when the swap finishes.
            t.SetOnFinished(TweenResult);
        }
    }

    /// <summary>
    /// The front pair gets depths 8 and 9 and the back pair 6 and 7. Each picture sits just above
    /// its texture, and the front pair draws over the back pair.
    /// </summary>
    private void TweenResult()
    {
        if (CurType == 1)
        {
            ServerTex.depth = 8;
            ServerPic.depth = 9;

            CrossServerTex.depth = 6;
            CrossServerPic.depth = 7;
        }
        else
        {
            ServerTex.depth = 6;
            ServerPic.depth = 7;

            CrossServerTex.depth = 8;
            CrossServerPic.depth = 9;
        }
    }

    public void OnCrossServerBtn(object sender, System.EventArgs e)
    {
        if (CurType == 2)
        {
            // A cross-server click while it is already in front only shows this fixed notice for
            // 1.5 seconds.
            UI_ProgressHUD.ShowHud("Function Has Not Open!", 1.5f, true);
        }
        else
        {
            CurType = 2;
            TweenPosition.Begin(ServerBtn, 0.5f, new Vector3(173f, -131f, 1f));
            TweenPosition.Begin(CrossServerBtn, 0.5f, new Vector3(-70f, -131f, 1f));
            TweenScale.Begin(ServerBtn, 0.5f, new Vector3(0.75f, 0.75f, 1f));
            TweenScale t = TweenScale.Begin(CrossServerBtn, 0.5f, new Vector3(1f, 1f, 1f));
            t.SetOnFinished(TweenResult);
        }
    }

    public void OnCloseBtn(object sender, System.EventArgs e)
    {
        Cleanup();
    }
}
