/*
 * Shows a popup for an attribute increase. One of two refresh methods writes the value and a
 * description, then slides attrBg to an x position chosen by the size of the value. When the
 * one-second slide ends, the window waits 0.3 seconds, destroys itself through Cleanup and asks
 * UI_GuanJiaMain to show the study result. The static _instance holds the single loaded window.
 * LoadSelf creates it on demand, and both Cleanup and OnDestroy set it back to null so the next
 * LoadSelf loads a fresh one.
 */
using UnityEngine;
using System;

public class UI_GuanJiaAttrsUp : UIWindow
{
    /// <summary>
    /// Shared by the static methods; it is null whenever no window of this type is loaded.
    /// </summary>
    private static UI_GuanJiaAttrsUp _instance;

    private UILabel attrLab;
    private UILabel desc;

    private GameObject attrBg;

    public UI_GuanJiaAttrsUp()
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

    public static UI_GuanJiaAttrsUp GetInstance()
    {
        return _instance;
    }

    public static UI_GuanJiaAttrsUp LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GuanJiaAttrsUp>("Prefabs/UI/GuanJia/UI_GuanJiaAttrsUp.prefab", false, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();

        attrLab = this.FindChildComponent<UILabel>("attrLab");

        desc = this.FindChildComponent<UILabel>("desc");

        attrBg = FindChild("attrBg");
        
    }

    public void RefreshGirlUI(ref GameServer_Player_Messages.RelationChildApproveReply reply)
    {
        attrLab.text = reply.Attrib.ToString();
        // Starts at x = -52 and shifts it by the magnitude of the value. For example, Attrib 50
        // gives -32, Attrib 5000 keeps -52, and Attrib 2000000 gives -72.
        int posX = -52;
        if (reply.Attrib < 100)
            posX += 20;
        if (reply.Attrib >= 1000000)
            posX -= 20;
        // GirlID is cast to int to index the girl table; an id missing from the dictionary makes
        // the indexer throw.
        string GirlName = TableManager.LangTable.GetLang(TableManager.GirlTable.dic[(int)reply.GirlID].Name);
        desc.text = TableManager.LangTable.ColorLang(798, LangTable.TextBai, GirlName, reply.Attrib);
        var tween = TweenPosition.Begin(attrBg, 1f, new Vector3(posX, -72, 0f));
        tween.SetOnFinished(TweenResult);
    }

    public void RefreshChildUI(StudyResult r)
    {
        attrLab.text = r.Attrs;
        // Attrs arrives as text and is parsed for the same position thresholds as RefreshGirlUI;
        // int.Parse throws if the text is not a plain integer.
        int attr = int.Parse(r.Attrs);
        int posX = -52;
        if (attr < 100)
            posX += 20;
        if (attr >= 1000000)
            posX -= 20;
        desc.text = TableManager.LangTable.ColorLang(799, LangTable.TextBai);
        var tween = TweenPosition.Begin(attrBg, 1f, new Vector3(posX, -72, 0f));
        tween.SetOnFinished(TweenResult); 
    }

    /// <summary>
    /// Runs when the tween finishes and waits 0.3 seconds before closing.
    /// </summary>
    private void TweenResult()
    {
        Invoke(CleanSelf,0.3f);
    }

    private void CleanSelf()
    {
        UI_GuanJiaAttrsUp.Cleanup();
        // Cleanup runs before this call, so the popup is already gone when the study result shows;
        // UI_GuanJiaMain must be loaded, or GetInstance returns null here.
        UI_GuanJiaMain.GetInstance().ShowStudyResult();
    }

    //点击其他Ui控件需要执行的方法
    public override void AttachEvent()
    {
        base.AttachEvent();
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        UI_GuanJiaAttrsUp.Cleanup();
    }
}
