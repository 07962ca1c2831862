/*
 * Shows the party ranking. On init it requests rank list 11007 and fills the static headers and
 * the player's own nickname. When a RankGetPlayerListReply with RetCode 0 and the same rank ID
 * arrives, it shows the window, writes the player's own rank and score, copies the reply entries
 * into a list and rebuilds the grid. Each row is a clone of the hidden RankItem template styled by
 * RankCell: the first three positions get a sprite and a highlight color, and the rest get a grey
 * numeric label. Cleanup and OnDestroy both clear _instance, so LoadSelf reloads the prefab next
 * time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 派对排行榜界面
/// </summary>
public class UI_PartyRankAlert : UIWindow
{
#region 成员变量
    private static UI_PartyRankAlert _instance;

    private UILabel titleLabel;
    //表头
    private UILabel TRankLab;
    private UILabel TNameLab;
    private UILabel TFractionLab;
    //自己
    private UILabel MnickNameLab;
    private UILabel MRankingLab;
    private UILabel MRankNumLab;
    //滚动界面
    private UIScrollView ScrollView;
    private UIGrid mGrid;
    private GameObject RankItem;
#endregion

	public UI_PartyRankAlert()
    {
        // Uses layer level2; the other party windows in this group use main.
        WindowLayer = UIManager.LayerID.level2;
    }

    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy();
            _instance = null;
        }
    }

    public static UI_PartyRankAlert GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_PartyRankAlert LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_PartyRankAlert>("Prefabs/UI/Party/UI_PartyRankAlert.prefab", true, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        //表头
        TRankLab = FindChildComponent<UILabel>("TRankLab");
        TNameLab = FindChildComponent<UILabel>("TNameLab");
        TFractionLab = FindChildComponent<UILabel>("TFractionLab");
        //滚动界面
        ScrollView = FindChildComponent<UIScrollView>("ScrollView");
        mGrid = FindChildComponent<UIGrid>("mGrid");
        //自己
        MnickNameLab = FindChildComponent<UILabel>("MnickNameLab");
        MRankingLab = FindChildComponent<UILabel>("MRankingLab");
        MRankNumLab = FindChildComponent<UILabel>("MRankNumLab");
        RankItem = FindChild("RankItem");
        // The template stays hidden; InitRankCell activates each clone.
        RankItem.SetActive(false);

        // The reply handler checks for this same rank ID before using a reply.
        AG_TcpManager.Singleton.SendRankGetPlayerList(11007);
        RefreshUI();
    }

    public void RefreshUI()
    {
        titleLabel.text = TableManager.LangTable.GetLang(162);

        TRankLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_PaiMing);
        TNameLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_Nickname);
        TFractionLab.text = TableManager.LangTable.GetLang(843);

        // The player's nickname is known locally and is written at once; rank and score wait for
        // the server reply.
        MnickNameLab.text = string.Format("[c7c7c6]{0}: [5b9fbc]{1}", 
                        TableManager.LangTable.GetLang(LangKey.UIYM_Nickname),
                        PropStatic.userInfo.Nickname);
    }

    public override void AttachEvent()
    {
        AddChildMouseClickEvent("closeBtn", OnBackBtn);
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
    }

    /// <summary>
    /// Only RankGetPlayerListReply is handled; every other notification falls through the switch.
    /// </summary>
    private void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        switch (eventType)
        {
            case NetworkConfig.RankGetPlayerListReply:
                {
                    GameServer_Player_Messages.RankGetPlayerListReply reply = (GameServer_Player_Messages.RankGetPlayerListReply)eventObj;
                
                    // Replies with a nonzero code or any other rank ID are ignored, so ShowWindow
                    // is never called for them.
                    if (reply.RetCode == 0 && reply.RankID == 11007)
                    {
                        ShowWindow();
                        MRankingLab.text = string.Format("{0}: [8ac52f]{1}",
                                    TableManager.LangTable.GetLang(LangKey.UIYM_PaiMing),
                                    reply.Rank);
                        MRankNumLab.text = string.Format("{0}: [8ac52f]{1}",
                                    TableManager.LangTable.GetLang(837),
                                    reply.Score);

                        // Entries are copied out of the reply into a List so that UpdateRankItem
                        // can work through them by position.
                        List<GameServer_Player_Messages.RankPlayerListInfo> list = new List<GameServer_Player_Messages.RankPlayerListInfo>();
                        for (int i=0; i<reply.RankListLength; i++)
                        {
                            GameServer_Player_Messages.RankPlayerListInfo rankPlayer = reply.RankList(i).Value;
                            list.Add(rankPlayer);
                        }
                        UpdateRankItem(list);
                    }
                }
                break;
        }
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    public void UpdateRankItem(List<GameServer_Player_Messages.RankPlayerListInfo> rankPlayers)
    {
        // Existing rows are destroyed first, so each reply replaces the list; an empty list leaves
        // the grid empty.
        NGUITools.DestroyChildren(mGrid.gameObject.transform);

        for(int i=0; i<rankPlayers.Count; i++)
        {
            AddChaseItem(i, rankPlayers[i]);
        }
        mGrid.Reposition();
        // After the grid is laid out, the scroll view is returned to its start.
        ScrollView.ResetPosition();
    }

    public void AddChaseItem(int index, GameServer_Player_Messages.RankPlayerListInfo rankPlayer)
    {
        GameObject obj = GameObject.Instantiate(RankItem) as GameObject;
        obj.transform.SetParent(mGrid.gameObject.transform);
        RankCell cell = new RankCell();
        cell.InitRankCell(obj, index, rankPlayer);
    }

    public class RankCell
    {
        private UISprite ItemKuang;
        private UISprite RankSp;
        private UILabel RankLab;
        private UILabel nameLab;
        private UILabel Fraction;

        public RankCell()
        {
        }

        /// <summary>
        /// The row's position in the list decides its styling, and the row number shown is index+1
        /// rather than a field of the entry.
        /// </summary>
        public void InitRankCell(GameObject obj, int index, GameServer_Player_Messages.RankPlayerListInfo rankPlayer)
        {
            obj.SetActive(true);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            ItemKuang = UnityUtil.FindChild(obj.transform, "ItemKuang").GetComponent<UISprite>();
            RankSp = UnityUtil.FindChild(obj.transform, "RankSp").GetComponent<UISprite>();
            RankLab = UnityUtil.FindChild(obj.transform, "RankLab").GetComponent<UILabel>();
            nameLab = UnityUtil.FindChild(obj.transform, "nameLab").GetComponent<UILabel>();
            Fraction = UnityUtil.FindChild(obj.transform, "Fraction").GetComponent<UILabel>();

            // Indices 0, 1 and 2 use the sprite, hide RankLab and use the highlight color; index
            // 0, index 1 and the remaining top-three index each get their own sprite name.
            if (index < 3)
            {
                Fraction.text = string.Format("[FFAE40FF]{0}", rankPlayer.Score);
                nameLab.text = "[FFAE40FF]" + rankPlayer.Nickname;
                ItemKuang.spriteName = "qiasan";
                RankSp.enabled = true;
                RankLab.enabled = false;
                if (index == 0)
                {
                    RankSp.spriteName = "jin";
                }
                else if (index == 1)
                {
                    RankSp.spriteName = "yin";
                }
                else
                {
                    RankSp.spriteName = "tong";
                }
            }
            else
            {
                // From index 3 on, the number label replaces the sprite; index 3 displays 4 and
                // index 9 displays 10.
                ItemKuang.spriteName = "4minghou";
                RankSp.enabled = false;
                RankLab.enabled = true;
                RankLab.text = string.Format("{0}", index+1);
                Fraction.text = string.Format("[c7c7c6]{0}", rankPlayer.Score);
                nameLab.text ="[c7c7c6]" + rankPlayer.Nickname;
            }
        }
    }
}
