/*
 * Plays a scripted two-player duel between the local user and another team player, then hands off
 * to a result window. LoadSelf creates or reuses the single instance, stores the outcome and the
 * opponent, and calls RefreshUI. RefreshUI fills in names, level titles and character textures,
 * builds five dialogue lines (four from the language table plus a closing line naming the winner),
 * creates one hidden log row per line, and starts PlayTheBattle. PlayTheBattle calls itself again
 * every 3.0 units of delay, moving the speech bubble and revealing log rows up to the current
 * index. Once every line has been shown, it opens UI_HLPkResult, whose callback closes this
 * window.
 */
using GameServer_Player_Messages;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class UI_HLPkView : UIWindow
{
    /// <summary>
    /// Single live window; LoadSelf sets it, and both Cleanup and OnDestroy clear it, so
    /// GetInstance returns null once the window is gone.
    /// </summary>
    private static UI_HLPkView _instance;

    /// <summary>
    /// Must be set before RefreshUI runs, because RefreshUI looks up its Level and Title in the
    /// tables.
    /// </summary>
    public SocietyTeamPlayerInfo oldPlayerInfo;

    /// <summary>
    /// Dialogue lines in playback order: even indices are spoken by the user, odd ones by the
    /// opponent, and the last entry is the closing line.
    /// </summary>
    List<string> talkList = new List<string>();
    public bool win;
    UILabel fightInfoLab;

    GameObject labObj;

    /// <summary>
    /// One entry per talkList line, in the same order, so UpdateFinghtCell can compare each item's
    /// position with indexPath.
    /// </summary>
    List<FinghtDescItem> finghtDescItems = new List<FinghtDescItem>();

    UIScrollView ScrollView;
    UIGrid LGrid;
  
    UISprite VS;

    ShowNetImage ToPlayer;
    ShowNetImage toUserHead;
    UISprite toTalkSp;
    UILabel toTalkLab;
    UILabel ToNameLab;
    UILabel ToTitleLab;
    
    ShowNetImage MyPlayer;
    ShowNetImage myUserHead;
    UISprite myTalkSp;
    UILabel myTalkLab;
    UILabel MyNameLab;
    UILabel MyTitleLab;

    /// <summary>
    /// Index of the line being played. RefreshUI resets it to 0 and each PlayTheBattle step
    /// increments it.
    /// </summary>
    int indexPath;

    public UI_HLPkView()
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

    public static UI_HLPkView GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        _instance = null;
    }

    /// <summary>
    /// Reuses an existing window if there is one. The new outcome and opponent replace the old
    /// ones, and playback restarts from the first line.
    /// </summary>
    public static UI_HLPkView LoadSelf(SocietyTeamPlayerInfo oldPlayerInfo, bool win)
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_HLPkView>("Prefabs/UI/NeiGeHanLin/UI_HLPkView.prefab", true, false);
        }
        _instance.win = win;
        _instance.oldPlayerInfo = oldPlayerInfo;
        _instance.RefreshUI();
        
        return _instance;
    }

    public override void OnInit()
    {
        fightInfoLab = FindChildComponent<UILabel>("fightInfoLab");
        labObj = FindChild("labObj");
        // The row template itself stays hidden; only its clones under LGrid are shown.
        labObj.SetActive(false);
        ScrollView = FindChildComponent<UIScrollView>("ScrollView");
        LGrid = FindChildComponent<UIGrid>("LGrid");
        VS = FindChildComponent<UISprite>("VS");

        ToPlayer = FindChildComponent<ShowNetImage>("ToPlayer");
        toUserHead = FindChildComponent<ShowNetImage>("toUserHead");
        toTalkSp = FindChildComponent<UISprite>("toTalkSp");
        toTalkLab = FindChildComponent<UILabel>("toTalkLab");
        ToNameLab = FindChildComponent<UILabel>("ToNameLab");
        ToTitleLab = FindChildComponent<UILabel>("ToTitleLab");

        MyPlayer = FindChildComponent<ShowNetImage>("MyPlayer");
        myUserHead = FindChildComponent<ShowNetImage>("myUserHead");
        myTalkSp = FindChildComponent<UISprite>("myTalkSp");
        myTalkLab = FindChildComponent<UILabel>("myTalkLab");
        MyNameLab = FindChildComponent<UILabel>("MyNameLab");
        MyTitleLab = FindChildComponent<UILabel>("MyTitleLab");

        fightInfoLab.text = TableManager.LangTable.GetLang(9029);
    }
    public override void OnUpdate()
    {
        base.OnUpdate();
    }

    public void RefreshUI()
    {
        PlayerExpConfig MyLvMess = TableManager.PlayerExpTable.dic[(int)PropStatic.userInfo.Level];
        PlayerExpConfig OldLvMess = TableManager.PlayerExpTable.dic[(int)oldPlayerInfo.Level];
        MyNameLab.text = PropStatic.userInfo.Nickname;
        MyTitleLab.text =  TableManager.LangTable.GetLang(MyLvMess.PlayerLvDes);

        ToNameLab.text = oldPlayerInfo.Nickname;
        ToTitleLab.text = TableManager.LangTable.GetLang(OldLvMess.PlayerLvDes);

        // A positive Title selects that title's skin for the full-body image; otherwise the
        // level's default cloth is used. The opponent is handled the same way below.
        if (PropStatic.userInfo.Title > 0)
        {
            TitleConfig MyTitleConfig = TableManager.titleTable.dic[(int)PropStatic.userInfo.Title];
            MyPlayer.StartCorTexture(MyTitleConfig.Skin);
        }
        else
        {
            MyPlayer.StartCorTexture(MyLvMess.Cloth);
        }
        myUserHead.StartCorTexture(PropStatic.userInfo.Avatar);

        if (oldPlayerInfo.Title > 0)
        {
            TitleConfig OldTitleConfig = TableManager.titleTable.dic[(int)oldPlayerInfo.Title];
            ToPlayer.StartCorTexture(OldTitleConfig.Skin);
        }
        else
        {
            ToPlayer.StartCorTexture(OldLvMess.Cloth);
        }
        toUserHead.StartCorTexture(oldPlayerInfo.Avatar);

        indexPath = 0;
        talkList.Clear();
        // A win uses lang keys 9021 to 9024 and a loss uses 9011 to 9014 (9021 + i for i = 0..3).
        // Both outcomes end with key 9015 formatted with the winner's nickname, so talkList always
        // holds 5 entries.
        if (win)
        {
            for (int i = 0; i < 4; i++)
            {
                string m_LangValue = TableManager.LangTable.GetLang(9021 + i);
                talkList.Add(m_LangValue);
            }
            string overStr = "[CE473AFF]" + TableManager.LangTable.GetLang(9015, PropStatic.userInfo.Nickname);
            talkList.Add(overStr);
        }
        else
        {
            for (int i = 0; i < 4; i++)
            {
                string m_LangValue = TableManager.LangTable.GetLang(9011 + i);
                talkList.Add(m_LangValue);
            }
            string overStr = "[CE473AFF]" + TableManager.LangTable.GetLang(9015, oldPlayerInfo.Nickname);
            talkList.Add(overStr);
        }
        CreatFinghtDesc();
        PlayTheBattle();
    }

    public override void AttachEvent()
    {
        AddChildMouseClickEvent("closeBtn", OnBackBtn);
    }

    public void OnBackBtn(object sender, System.EventArgs e)
    {
        Cleanup();
    }

    /// <summary>
    /// Trace with 5 lines: at steps 0 and 2 the user's bubble shows, at steps 1 and 3 the
    /// opponent's bubble shows, and at step 4 (the closing line) both bubbles are hidden. Each step
    /// reveals log rows 0..indexPath. When indexPath reaches 5, the result window opens instead of
    /// another step being scheduled.
    /// </summary>
    public void PlayTheBattle()
    {
        if (indexPath < talkList.Count)
        {
            if (indexPath < talkList.Count-1)
            {
                if (indexPath % 2 == 0)
                {
                    myTalkSp.gameObject.SetActive(true);
                    toTalkSp.gameObject.SetActive(false);
                    myTalkLab.text = talkList[indexPath];
                }
                else
                {
                    myTalkSp.gameObject.SetActive(false);
                    toTalkSp.gameObject.SetActive(true);
                    toTalkLab.text = talkList[indexPath];
                }
            }
            else
            {
                myTalkSp.gameObject.SetActive(false);
                toTalkSp.gameObject.SetActive(false);
            }
            UpdateFinghtCell();
            indexPath++;
            // Schedules the next step after a 3.0 delay; the recursion stops only in the else
            // branch.
            Invoke(PlayTheBattle, 3.0f);
        }
        else
        {
            UI_HLPkResult.LoadSelf().ShowResult(win,()=> 
            {
                Cleanup();
            });
        }
    }

    /// <summary>
    /// Destroys any earlier rows first, so repeated RefreshUI calls replace the log rather than
    /// append to it. The first four lines get a nickname prefix, with one colour tag for the user
    /// (even index) and another for the opponent (odd index). The closing line already carries its
    /// own colour tag and is added unchanged.
    /// </summary>
    public void CreatFinghtDesc()
    {
        LGrid.transform.DestroyChildren();
        finghtDescItems.Clear();

        for (int i = 0; i < talkList.Count; i++)
        {
            GameObject citeObj = Object.Instantiate(labObj) as GameObject;
            citeObj.transform.SetParent(LGrid.gameObject.transform);
            FinghtDescItem citeItem = new FinghtDescItem();
            if (i < 4)
            {
                if (i % 2 == 0)
                {
                    string desc = string.Format("[5B9FBCFF]{0}: {1}", PropStatic.userInfo.Nickname, talkList[i]);
                    citeItem.InitFinghtDescItem(citeObj, desc);
                }
                else
                {
                    string desc = string.Format("[CE473AFF]{0}: {1}", oldPlayerInfo.Nickname, talkList[i]);
                    citeItem.InitFinghtDescItem(citeObj, desc);
                }
            }
            else
            {
                citeItem.InitFinghtDescItem(citeObj, talkList[i]);
            }
            finghtDescItems.Add(citeItem);
        }
        // The grid is laid out only after all clones are parented, and the scroll view is then
        // reset to its start.
        LGrid.Reposition();
        ScrollView.ResetPosition();
    }

    /// <summary>
    /// Shows rows whose index is at most indexPath and hides the rest. For example, with indexPath
    /// 2, rows 0, 1 and 2 are visible and row 3 onward is hidden.
    /// </summary>
    public void UpdateFinghtCell()
    {
        for (int i = 0; i < finghtDescItems.Count; i++)
        {
            FinghtDescItem cell = finghtDescItems[i];
            if (i <= indexPath)
            {
                cell.UpdateDescCell(true);
            }
            else
            {
                cell.UpdateDescCell(false);
            }
        }
    }

    /// <summary>
    /// Wraps one cloned log row. The row stays inactive until UpdateDescCell(true) is called.
    /// </summary>
    public class FinghtDescItem
    {
        private UILabel DescLab;
        private GameObject labObj;

        public FinghtDescItem()
        {

        }

        public void InitFinghtDescItem(GameObject labObj, string msgStr)
        {
            labObj.SetActive(false);
            // SetParent(parent) keeps the world transform by default, so the local position and
            // scale are reset here for the grid to lay the row out.
            labObj.transform.localPosition = Vector3.zero;
            labObj.transform.localScale = Vector3.one;
            this.labObj = labObj;
            DescLab = UnityUtil.FindChild(labObj.transform, "finghtDescLab").GetComponent<UILabel>();
            DescLab.text = msgStr;
        }
        public void UpdateDescCell(bool show)
        {
            labObj.SetActive(show);
        }
    }
}
