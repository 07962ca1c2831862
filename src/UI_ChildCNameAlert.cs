/*
 * A name-entry dialog that proposes random names from the child name table and sends the chosen
 * text to the server. mType selects one of three cases: the default 0 names a child, while
 * RefreshAllianceUI sets 1 for a guild rename and 2 for a player rename. LoadSelf(ChildrenData)
 * stores the child and proposes a name at once, but the parameterless LoadSelf only creates or
 * returns the window and leaves the mode to the caller. Confirm sends the request for the current
 * mode and then destroys the window, and Cancel destroys it too.
 */
using System;
using UnityEngine;

public class UI_ChildCNameAlert : UIWindow
{
    public ChildrenData children;
    private static UI_ChildCNameAlert _instance;
    public string nameStr;
    private UIInput NameInput;
    private UILabel titleLabel;
    private UILabel determineLab;
    private UILabel cancleLab;

    private GameObject changeNameObj;  //消耗道具改名
    private GameObject ChangeName;
    private UILabel useLab;
    private UILabel numLab;

    private int mType;

    public UI_ChildCNameAlert()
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
    public static UI_ChildCNameAlert GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }
    /// <summary>
    /// Unlike the parameterless overload, this one replaces children and rerolls the name on every
    /// call, even when the window is already open.
    /// </summary>
    static public UI_ChildCNameAlert LoadSelf(ChildrenData childData)
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_ChildCNameAlert>("Prefabs/UI/ZiSi/UI_ChildCNameAlert.prefab", false, false);
        }
        _instance.children = childData;
        _instance.updateName();
        return _instance;
    }

    static public UI_ChildCNameAlert LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_ChildCNameAlert>("Prefabs/UI/ZiSi/UI_ChildCNameAlert.prefab", false, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        ChangeName = FindChild("ChangeName");  //改名显示
        useLab = FindChildComponent<UILabel>("useLab");
        numLab = FindChildComponent<UILabel>("numLab");

        NameInput = FindChildComponent<UIInput>("NameInput");
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        determineLab = FindChildComponent<UILabel>("determineLab");
        cancleLab = FindChildComponent<UILabel>("cancleLab");

        changeNameObj = FindChild("changeNameObj");
        // Stays hidden until updateName sees that the child already has a name. Its visibility
        // later decides whether a child rename costs diamonds.
        changeNameObj.SetActive(false);

        titleLabel.text = Language(LangKey.UIChildAlert_GiveTheName);
        determineLab.text = Language(LangKey.UI_Confirm);
        cancleLab.text = Language(LangKey.UI_Cancel);
    }

    /// <summary>
    /// Only types 1 and 2 change the layout. Any other value just stores mType and keeps the child
    /// layout, in which Confirm renames the child.
    /// </summary>
    public void RefreshAllianceUI(int type, string msg)
    {
        mType = type;
        if (type == 1)  //修改联盟名字
        {
            ChangeName.SetActive(false);
            useLab.text = "Whether to use";
            numLab.text = "[8ac52f]500[c7c7c6] to modify nicknames";
        }
        else if (type == 2)  //修改人物名字
        {
            ChangeName.SetActive(false);
            useLab.text = string.Empty;
            numLab.text = string.Empty;
            // Retitles the dialog with language entry 748 in the TitleLiang color.
            titleLabel.text = TableManager.LangTable.ColorLang(748, LangTable.TitleLiang);
        }
    }

    public string Language(int key)
    {
        return TableManager.LangTable.GetLang(key);
    }
    public override void AttachEvent()
    {
        AddChildMouseClickEvent("ChangeName", OnChangeName);
        AddChildMouseClickEvent("determineBtn", OnDetermineBtn);
        AddChildMouseClickEvent("cancleBtn", OnCancleBtn);
    }

    public void OnChangeName(object sender, EventArgs e)
    {

        updateName();
    }

    /// <summary>
    /// Draws a uniform random row. Random.Range with int arguments excludes its upper bound, so
    /// maxNum + 1 lets the last row be picked; with 5 rows the draw is 0 to 4. isBoy 0 reads the
    /// first column pair and any other value reads the second pair, while isCN chooses the Chinese
    /// or the English column.
    /// </summary>
    public string GetChildName(int isBoy, bool isCN)
    {
        int maxNum = TableManager.ChildNameTable.nameList.Count - 1;
        int ed = UnityEngine.Random.Range(0, maxNum + 1);
        ChildNameConfig name = TableManager.ChildNameTable.nameList[ed];
        if (isBoy == 0)
        {
            return isCN ? name.ChildChinese : name.ChildEnglish;
        }
        else
        {
            return isCN ? name.ChildChinese2 : name.ChildEnglish2;
        }
    }

    /// <summary>
    /// A null Name keeps the paid-rename marker hidden, so naming stays free. The loop rerolls
    /// while the drawn cell is null or empty, then writes the result into the input field.
    /// </summary>
    public void updateName()
    {
        if (_instance.children.Name == null)
        {
            changeNameObj.SetActive(false);
        }
        else
        {
            changeNameObj.SetActive(true);
        }

        do
        {
            nameStr = GetChildName(_instance.children.Sex, LangTable.CurLang.Equals("CN"));
        } while (string.IsNullOrEmpty(nameStr));
        NameInput.value = nameStr;
    }

    public void OnDetermineBtn(object sender, EventArgs e)
    {
        // Mode 1 sends only when the player holds at least 500 diamonds. With fewer, nothing is
        // sent, yet the dialog still closes below.
        if (mType == 1)  //改联盟名字
        {
            if (PropStatic.userInfo.Diamond >= 500)
            {
                AG_TcpManager.Singleton.SendModifyGuildName(NameInput.value);    
            }
        }
        else if (mType == 2)   //改玩家名字
        {
            AG_TcpManager.Singleton.SendPlayerRename(NameInput.value);
        }
        else  //孩子的名字
        {
            // A visible changeNameObj means the child already had a name, so a rename needs at
            // least 20 diamonds. With fewer, no request is sent; a two-button prompt offers to
            // open the charge window, and either button just closes the prompt.
            if (changeNameObj.activeSelf)
            {
                if (PropStatic.userInfo.Diamond < 20)
                {
                    string mess = TableManager.LangTable.GetLang(744);
                    string str2 = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                    string str3 = TableManager.LangTable.GetLang(LangKey.UI_Cancel);

                    UIMessage.ShowTwo(0, mess, str2, str3, (btText) =>
                    {
                        UI_Charge.LoadSelf().ShowWindow();
                        return true;
                    }, (bnText) =>{
                        return true;
                    });
                }
                else
                {
                    AG_TcpManager.Singleton.SendChangeChildName(children.ChildID, NameInput.value);
                }
            }
            else
            {
                AG_TcpManager.Singleton.SendChangeChildName(children.ChildID, NameInput.value);
            }
        }
        // Runs for every mode and outcome, so the dialog closes even when no request was sent.
        Cleanup();
    }

    public void OnCancleBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
}
