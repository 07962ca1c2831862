/*
 * Lists the eleven titles a girl can be given, from 11 down to 1, each in its own prefab slot with
 * a name, a count of the girls holding it and a highlight on the girl's current title. RefreshUI
 * reads those slots from the loaded prefab, so it runs after LoadSelf has built and initialised
 * the window. Clicking a slot checks the girl's intimacy and charm against that title's conferring
 * config. If both pass and the title differs from her current one, it sends the change through
 * AG_TcpManager and closes the window through Cleanup, which also clears the static instance.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class UI_GirlCeFeng : UIWindow
{
    private static UI_GirlCeFeng _instance;
    public UILabel titleLabel;
    public UISprite closeBtn;
    private GameObject mLastBg;
    private UILabel mLastLab;

    public UI_GirlCeFeng()
    {
        WindowLayer = UIManager.LayerID.level2;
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

    public static UI_GirlCeFeng GetInstance()
    {
        return _instance;
    }

    public static UI_GirlCeFeng LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GirlCeFeng>("Prefabs/UI/HongYan/UI_GirlCeFeng.prefab");
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        titleLabel.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_CeFeng, LangTable.TitleLiang);
    }

    public void RefreshUI(GirlData data)
    {
        // Slot i shows how many girls hold title i against a cap of 12 - i. Title 11 shows x/1,
        // title 2 shows x/10, and title 1 shows only the count with no cap.
        for (int i = 11; i >= 1; i--)
        {
            List<GirlData> girlList = PropStatic.propGirl.GetGirlListByTitle(i);
            GameObject itemTmp = FindChild("ItemTmp" + i);
            UILabel itemTitleLab = FindChild(itemTmp.transform, "itemTitleLab").GetComponent<UILabel>();
            string curCount = girlList.Count + "/" + (11 - i + 1);
            if (i == 1)
            {
                curCount = girlList.Count.ToString();
            }
            // Title names sit at language key i + 112, the same offset UI_GirlDetail uses for its
            // title label.
            itemTitleLab.text = TableManager.LangTable.GetLang(i + 112) + "(" + curCount + ")";
            var selectBg = FindChild(itemTmp.transform, "selectBg").gameObject;

            if (data.Title == (UInt32)i)
            {
                selectBg.SetActive(true);
                itemTitleLab.color = Color.black;
            }
            else
            {
                selectBg.SetActive(false);
                itemTitleLab.color = Color.white;
            }
            // These copies are made inside each pass because the lambda would otherwise capture
            // the shared loop variable i, which is 0 once the loop ends. The title and id are
            // fixed here when the handler is added, while intimacy and charm are read from data
            // only when the click happens.
            var curTitle = i;
            var girlTitle = data.Title;
            var girlId = data.GirlID;
            AddMouseClickEvent(itemTmp, (sender, e) =>
            {
                var cfg = TableManager.GirlConferringTable.dic[curTitle];
                if (data.Intimacy < cfg.IntimacyCondition)
                {
                    UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UIHongYan_QinMiBuZu), 1.5f);
                    return;
                }
                if (data.Charm < cfg.CharmCondition)
                {
                    UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(746), 1.5f);
                    return;
                }
                // Clicking the title the girl already holds passes both checks but sends nothing
                // and leaves the window open.
                if (girlTitle != curTitle)
                {
                    AG_TcpManager.Singleton.SendChangeGirlTitle(girlId, (UInt32)curTitle);
                    Cleanup();
                }
            });
        }
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
}
