/*
 * Shows the result of attending a party feast: a localized description, a brief HUD with the
 * score, and the host's name, avatar and body picture. LoadSelf reuses one static instance,
 * assigns the room info and refreshes with the score on every call. Any of three click targets
 * closes it. Closing refreshes the open party view with the same room info, or loads a new view
 * when none exists, and then destroys this alert.
 */
using GameServer_Player_Messages;
using UnityEngine;

public class UI_PartyFeastAlert : UIWindow
{
    PartyRoomDetailInfo roomDetailInfo;
    ushort Score;
    private static UI_PartyFeastAlert _instance;
    private ShowNetImage UserPic;
    private ShowNetImage UserHead;
    private UILabel descLab;
    private UILabel nameLab;

    public UI_PartyFeastAlert()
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

    public static UI_PartyFeastAlert GetInstance()
    {
        return _instance;
    }

    public static UI_PartyFeastAlert LoadSelf(PartyRoomDetailInfo roomDetailInfo, ushort Score)
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_PartyFeastAlert>("Prefabs/UI/Party/UI_PartyFeastAlert.prefab", true, false);
        }
        // RefreshUI reads Nickname, Avatar, Title and Level from the room info, so it must be set
        // first.
        _instance.roomDetailInfo = roomDetailInfo;
        _instance.RefreshUI(Score);
        return _instance;
    }

    public override void OnInit()
    {
        descLab = FindChildComponent<UILabel>("descLab");
        nameLab = FindChildComponent<UILabel>("nameLab");
        UserPic = FindChildComponent<ShowNetImage>("UserPic");
        UserHead = FindChildComponent<ShowNetImage>("UserHead");
    }

    public void RefreshUI(ushort Score)
    {
        descLab.text = TableManager.LangTable.GetLang(815);
        // The HUD shows text 816 with the score inserted for 1.5 seconds.
        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(816, Score), 1.5f, true);
        nameLab.text = roomDetailInfo.Nickname;
        UserHead.StartCorTexture(roomDetailInfo.Avatar);

        // A title above zero takes its skin from the title table, and that title ID must exist
        // there. Otherwise the picture is chosen by the host's level.
        if (roomDetailInfo.Title > 0)
        {
            TitleConfig titleInfo = TableManager.titleTable.dic[(int)roomDetailInfo.Title];
            UserPic.StartCorTexture(titleInfo.Skin);
        }
        else
        {
            // Every player-experience entry is scanned, and a texture load starts for each one
            // whose Lv equals the room's level. If none matches, UserPic is not given a new
            // texture.
            foreach (int key in TableManager.PlayerExpTable.dic.Keys)
            {
                PlayerExpConfig HeroHeadInfo = TableManager.PlayerExpTable.dic[key];
                if (roomDetailInfo.Level == HeroHeadInfo.Lv)
                {
                    UserPic.StartCorTexture(HeroHeadInfo.Cloth);
                }
            }
        }
    }

    public override void AttachEvent()
    {
        AddChildMouseClickEvent("clickObj", OnBackBtn);
        AddChildMouseClickEvent("UserPic", OnBackBtn);
        AddChildMouseClickEvent("bg", OnBackBtn);
    }

    public void OnBackBtn(object sender, System.EventArgs e)
    {
        // An open party view is refreshed in place. Otherwise a view is loaded and initialized
        // with this room.
        if (UI_PartyView.GetInstance() != null)
        {
            UI_PartyView.GetInstance().RefreshUI(roomDetailInfo);
        }
        else
        {
            UI_PartyView.LoadSelf(false).InitUI(false, roomDetailInfo);
        }
        Cleanup();
    }
}
