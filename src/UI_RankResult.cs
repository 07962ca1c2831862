/*
 * Fills a reward popup: a localized talk line, a diamond amount and a name, HUD prompts for the
 * gained amount, and a body picture from the ranked player's title or level plus a random head
 * icon. LoadSelf creates one static instance without filling it, so callers must then call
 * RefreshUI. RefreshUI reads UI_RankList's instance, so that window must exist while it runs.
 * Clicking the mask closes the popup.
 */
using GameServer_Player_Messages;
using System;
using UnityEngine;

public class UI_RankResult : UIWindow
{
    private static UI_RankResult _instance;
    private UILabel TalkLab;
    private UISprite MoneyPic;
    private UILabel MoneyLab;
    private UISprite ChengHao;
    private UILabel RewardLab;
    private ShowNetImage HeroPic;
    private ShowNetImage HeroHead;

    public UI_RankResult()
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

    public static UI_RankResult GetInstance()
    {
        return _instance;
    }

    public static UI_RankResult LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_RankResult>("Prefabs/UI/Palace/UI_RankResult.prefab", false, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        HeroPic = FindChildComponent<ShowNetImage>("HeroPic");
        HeroHead = FindChildComponent<ShowNetImage>("HeroHead");
        TalkLab = FindChildComponent<UILabel>("TalkLab");
        MoneyPic = FindChildComponent<UISprite>("MoneyPic");
        MoneyLab = FindChildComponent<UILabel>("MoneyLab");
        ChengHao = FindChildComponent<UISprite>("ChengHao");
        RewardLab = FindChildComponent<UILabel>("RewardLab");
    }
    /// <summary>
    /// The ref parameter is only read here, for its Title and Level.
    /// </summary>
    public void RefreshUI(int type, ulong num, string name, ref RankPlayerListInfo mRreply)
    {
        TalkLab.text = TableManager.LangTable.ColorLang(LangKey.UIRank_MoBaiTalk, LangTable.TextBai);
        if (type == 0)
            MoneyPic.spriteName = "z_zuanshi";
        else
            MoneyPic.spriteName = "z_zuanshi";

        // The amount and name are wrapped between the TextBai prefix and the E suffix.
        MoneyLab.text = LangTable.TextBai + "+" + num + LangTable.E;
        RewardLab.text = LangTable.TextBai + name + LangTable.E;

        // When mMiracle is 1 the gain is shown as two prompts, the remainder first and then the
        // base of 100. For example, num 350 gives prompts of 250 and 100. With num 60, the ulong
        // subtraction wraps and the int cast gives -40, so the first prompt falls back to 60.
        if (UI_RankList.GetInstance().mMiracle == 1)
        {
            int result = (int)(num - 100); //扣除奇迹的基础100钻石
            HUDTextManager.Instance.AddSystemPrompt_Item(4, result < 0 ? (int)num : result);
            HUDTextManager.Instance.AddSystemPrompt_Item(4, 100);
        }
        else
            HUDTextManager.Instance.AddSystemPrompt_Item(4, (int)num);

        // A titled player gets the title's skin and icon, and that title ID must exist in the
        // title table.
        if (mRreply.Title > 0)
        {
            TitleConfig titleInfo = TableManager.titleTable.dic[(int)mRreply.Title];
            HeroPic.StartCorTexture(titleInfo.Skin);
            ChengHao.spriteName = titleInfo.Icon;
        }
        else
        {
            // Without a title the level must be a key in the experience table, and the title
            // sprite is cleared.
            PlayerExpConfig heroHeadInfo = TableManager.PlayerExpTable.dic[(int)mRreply.Level];
            HeroPic.StartCorTexture(heroHeadInfo.Cloth);
            ChengHao.spriteName = string.Empty;
        }

        // The integer Range excludes its upper bound, giving 1 to 5, so the head is 11 to 15 and
        // loads "HeadIcon/11.png" through "HeadIcon/15.png".
        int head = UnityEngine.Random.Range(1, 6) + 10;
        HeroHead.StartCorTexture("HeadIcon/" + head + ".png");
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("Mask", OnCloseBtn);
    }

    public void OnCloseBtn(object sender, System.EventArgs e)
    {
        Cleanup();
    }
}
