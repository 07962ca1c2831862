/*
 * Main palace screen with 22 room buttons, a ranking button and the network handler that fills the
 * palace windows. Room and rank clicks load their windows hidden. The replies arrive in
 * OnNetPropertyChanged, which shows and refreshes whichever window is still open, applies a
 * worship reward, and ignores player info meant for other screens. UI_PalaceInfo and
 * UI_PalaceInfoDetail are filled only through this handler, which is registered in AttachEvent.
 */
using GameServer_Player_Messages;
using System;
using UnityEngine;

    public class UI_PalaceMain : UIWindow
    {
        #region MemberVariables

        /// <summary>
        /// Single open instance, cleared by Cleanup and OnDestroy.
        /// </summary>
        private static UI_PalaceMain _instance;
        public UILabel labelRank;

        #endregion

        public UI_PalaceMain()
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

        public static UI_PalaceMain GetInstance()
        {
            return _instance;
        }

    public static UI_PalaceMain LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_PalaceMain>("Prefabs/UI/Palace/UI_PalaceMain.prefab", false, false);
        }

        return _instance;
    }

        public override void OnInit()
        {
            base.OnInit();
            labelRank = FindChildComponent<UILabel>("labelRank");
            // labelRank is found before RefreshUI runs, because RefreshUI writes to it.
            RefreshUI();
        }

        public void RefreshUI()
        {
            labelRank.text = TableManager.LangTable.ColorLang(LangKey.UIRank_RenQiRank, LangTable.BtnHei);
        }

        public override void AttachEvent()
        {
            base.AttachEvent();
            AddChildMouseClickEvent("closeBtn", OnCloseBtn);
            AddChildMouseClickEvent("RankBtn", OnRankBtn);
            // Buttons palaceBtn1 to palaceBtn22 all share OnPalaceBtn, which tells them apart by
            // name.
            for (int i = 1; i <= 22; i++)
            {
                AddChildMouseClickEvent("palaceBtn" + i, OnPalaceBtn);
            }
            AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnNetPropertyChanged);
        }

        public void OnPalaceBtn(object sender, EventArgs e)
        {
            GameObject o = sender as GameObject;
            // The room id is 1000 plus the numeric suffix of the button's name: palaceBtn7 gives
            // 1007. Only names ending in digits parse.
            uint pindex = (uint)(1000 + int.Parse(o.name.Substring("palaceBtn".Length)));
            UI_PalaceInfo.LoadSelf(pindex).HideWindow();
        }

        private void OnNetPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
        {
            // Each case casts eventObj to the reply type matching its eventType; other event types
            // are ignored.
            switch (eventType)
            {
                case NetworkConfig.RankGetPlayerListReply:
                    RankGetPlayerListReply rankGetPlayerListReply = (RankGetPlayerListReply)eventObj;
                    if (rankGetPlayerListReply.RetCode == 0)
                    {
                    // Only ranking 11005 opens the palace rank window; successful replies for
                    // other rankings are ignored here.
                    if (rankGetPlayerListReply.RankID == 11005){
                        UI_PalaceRank ui = UI_PalaceRank.LoadSelf();
                        ui.ShowWindow();
                        ui.RefreshUI(ref rankGetPlayerListReply);
                    }

                }
                else
                    {
                        Debug.LogError("RankGetPlayerListReply Error: " + rankGetPlayerListReply.RetCode);
                    }
                    break;
                case NetworkConfig.PalaceGetListReply:
                    PalaceGetListReply pg = (PalaceGetListReply)eventObj;
                    if (pg.RetCode == 0)
                    {
                        // A list reply that arrives after the info window has closed is dropped.
                        UI_PalaceInfo inst = UI_PalaceInfo.GetInstance();
                        if (inst != null)
                        {
                            inst.ShowWindow();
                            inst.RefreshUI(ref pg);
                        }
                    }
                    else
                    {
                        Debug.LogError("PalaceGetListReply Error: " + pg.RetCode);
                    }
                    break;
                case NetworkConfig.PalaceWorshipReply:
                    PalaceWorshipReply pw = (PalaceWorshipReply)eventObj;
                    if (pw.RetCode == 0)
                    {
                        // The diamonds in the reply are added locally and shown on the main screen
                        // at once. If the info window is open, its list is requested again so that
                        // RefreshUI shows the new worship state.
                        PropStatic.userInfo.Diamond += pw.Diamond;
                        UIMain.GetInstance().GoldVal.text = PropStatic.userInfo.GetDiamond();
                        if (UI_PalaceInfo.GetInstance() != null)
                        {
                            AG_TcpManager.Singleton.SendPalaceGetList(UI_PalaceInfo.GetInstance().roomId);
                        }

                    // Shows the diamond prompt and advances the main and daily task counters keyed
                    // 28 by one.
                    HUDTextManager.Instance.AddSystemPrompt_Item(4, pw.Diamond);
                    MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(28, true, 1ul);
                    PropStatic.propCollection.DailyTaskChanged(28, 1);
                }
                else
                    {
                        Debug.LogError("PalaceWorshipRepl Error: " + pw.RetCode);
                    }
                    break;
                case NetworkConfig.Msg_G_GetPlayerInfoReply:
                    GetPlayerInfoReply fg = (GetPlayerInfoReply)eventObj;
                    if (fg.RetCode == 0)
                    {
                        // Only the reply about the player the open detail window asked for is
                        // its own; other screens ask for player info too.
                        if (UI_PalaceInfoDetail.GetInstance() == null || fg.Player.Value.PlayerID != UI_PalaceInfoDetail.GetInstance().pid)
                        {
                            break;
                        }
                        UI_PalaceInfoDetail.GetInstance().ShowWindow();
                        UI_PalaceInfoDetail.GetInstance().RefreshUI(ref fg);
                    }
                    else
                    {
                        Debug.Log("GetPlayerInfoReply Code: " + fg.RetCode);
                        // On an error code the detail window is destroyed, whatever player it
                        // asked for.
                        UI_PalaceInfoDetail.Cleanup();
                    }
                    break;
            }
        }
        
        public void OnCloseBtn(object sender, EventArgs e)
        {
            Cleanup();
        }
        public void OnRankBtn(object sender, EventArgs e)
        {
            // The rank window stays hidden until a RankGetPlayerListReply with RankID 11005
            // reaches OnNetPropertyChanged.
            UI_PalaceRank.LoadSelf().HideWindow();
        }
    }
