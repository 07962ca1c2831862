/*
 * Shows a short notice naming a party room's host, then after 1.5 seconds opens the party view for
 * that room and destroys itself. A single static instance is reused. LoadSelf loads the prefab
 * only when no instance exists, then stores the room info and refreshes the label on every call.
 * Cleanup and OnDestroy both clear the static reference, so the next LoadSelf loads a fresh
 * window.
 */
using GameServer_Player_Messages;
using UnityEngine;

public class UI_GoPartyView : UIWindow
{
    PartyRoomDetailInfo roomDetailInfo;
    bool isShow = false;

    private static UI_GoPartyView _instance;
    private UILabel goLab;

    public UI_GoPartyView()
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

    public static UI_GoPartyView GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_GoPartyView LoadSelf(PartyRoomDetailInfo roomDetailInfo)
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GoPartyView>("Prefabs/UI/Party/UI_GoPartyView.prefab", true, false);
        }
        // The room info must be assigned before RefreshUI, which reads its Nickname.
        _instance.roomDetailInfo = roomDetailInfo;
        _instance.RefreshUI();
        return _instance;
    }

    public override void OnInit()
    {
        goLab = FindChildComponent<UILabel>("goLab");
    }

    public void RefreshUI()
    {
        // Text 810 is a localized template with the host's nickname inserted.
        goLab.text = TableManager.LangTable.GetLang(810, roomDetailInfo.Nickname);
        // Each refresh schedules another hand-off to the party view 1.5 seconds later.
        Invoke(EnabledButtonClick, 1.5f);
    }

    public void EnabledButtonClick()
    {
        UI_PartyView.LoadSelf(false).InitUI(false, roomDetailInfo);
        // The party view is opened before this window is destroyed, so the room info is passed on
        // while it is still held here.
        Cleanup();
    }

    public override void AttachEvent()
    {
        AddChildMouseClickEvent("background", OnBackBtn);
    }

    public void OnBackBtn(object sender, System.EventArgs e)
    {
        if (isShow)
        {
            Cleanup();
        }
    }
}
