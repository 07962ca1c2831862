/*
 * Shows one girl's portrait, name, intimacy and charm, taken from the player's girl data and the
 * girl config table, in a single shared window on UI layer level2. LoadSelf builds the window only
 * when none exists and refreshes it for the given id on each call. A click on the Mask child
 * closes it through Cleanup, and OnDestroy clears the static reference so the next LoadSelf builds
 * a new one.
 */
using System;
using UnityEngine;
using GameServer_Player_Messages;


public class UI_GirlRecall : UIWindow
{
    private static UI_GirlRecall _instance;

    UILabel effectLabel1;
    UILabel effectLabel2;
    UILabel nameLabel;
    ShowNetImage girlPic;
    UILabel talkLab;

    public UI_GirlRecall()
    {
        this.WindowLayer = UIManager.LayerID.level2;
    }

    public static void Cleanup()
    {
        if (null != _instance)
        {
            _instance.Destroy(true);
            _instance = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_GirlRecall GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// A second call while the window is open reuses it and only overwrites its text and picture
    /// with the new girl's values.
    /// </summary>
    public static UI_GirlRecall LoadSelf(int girlId)
    {
        if (null == _instance)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GirlRecall>("Prefabs/UI/HongYan/UI_GirlRecall.prefab", true, false);
        }

        _instance.RefreshUI(girlId);
        return _instance;
    }

    public override void OnInit()
    {
        effectLabel1 = FindChildComponent<UILabel>("effectLabel1");
        effectLabel2 = FindChildComponent<UILabel>("effectLabel2");
        nameLabel = FindChildComponent<UILabel>("nameLabel");
        girlPic = FindChildComponent<ShowNetImage>("girlPic");
        talkLab = FindChildComponent<UILabel>("talkLab");
    }


    public void RefreshUI(int girlID)
    {
        // Both lookups index dictionaries directly, so the id must exist in the player's girl
        // data, keyed by uint, and in the girl table, keyed by int, or this throws.
        GirlData _data = PropStatic.propGirl.girlDic[(uint)girlID];
        GirlConfig cof = TableManager.GirlTable.dic[girlID];
        effectLabel1.text = TableManager.LangTable.GetLang(98) + " " + _data.Intimacy;
        effectLabel2.text = TableManager.LangTable.GetLang(99) + " " + _data.Charm;

        girlPic.StartCorTexture(cof.Icon1);
        nameLabel.text =TableManager.LangTable.GetLang( cof.Name); 
        talkLab.text = TableManager.LangTable.GetLang(9949);
    }
    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("Mask", OnCloseBtn);
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
}
