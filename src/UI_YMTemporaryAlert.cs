/*
 * Shows the hero's current status alongside a list of additions that can be bought. LoadSelf
 * creates or reuses the single window, stores the given addition IDs and calls RefreshUI.
 * RefreshUI reads the chosen addition, currencies, bonuses and HP from PropStatic and rebuilds one
 * additionCell per ID. Each cell looks up its YaMen table row. If an addition is already chosen
 * (chooseId non-zero), buy buttons are hidden and the matching cell shows the received mark.
 * Otherwise its buy button sends the ID to the server, first asking for confirmation when an HP
 * addition would push HP past 100%. The fastBtn toggles showtemporary between 0 and 1, and the
 * check sprite is shown for 0.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using GameServer_Player_Messages;


public class UI_YMTemporaryAlert: UIWindow
{
	private static UI_YMTemporaryAlert _instance;  
    UILabel titleLabel;

    UILabel diamodLab;
    UILabel lvDouLab;

    UILabel attackAdd;
    UILabel skillAdd;
    UISlider bloodSlider;
    UILabel bloodNumLab;

    UIGrid mGrid;
    GameObject additionItem;
    UILabel fastLab;
    UISprite duigou;
    UILabel bloodLab;

    /// <summary>
    /// Zero means no addition has been chosen yet; any other value is the chosen addition's ID,
    /// compared against each cell's ID.
    /// </summary>
    public ushort chooseId;

    /// <summary>
    /// HP as a percentage capped at 100; the buy-button handlers read it later to test whether an
    /// HP addition would overflow.
    /// </summary>
    float HPFloat;

    /// <summary>
    /// Addition IDs used as keys into YanmenDic, one cell per entry.
    /// </summary>
    public List<ushort> Addtion = new List<ushort>();
    public ArenaHeroStatusData HeroSatus = new ArenaHeroStatusData() ;
    
    public UI_YMTemporaryAlert()
    {
        this.WindowLayer = UIManager.LayerID.level2;
    }

    public static void Cleanup()
	{
		if (_instance != null)
		{
			_instance.Destroy();
			_instance = null;	
		}
	}

    public static UI_YMTemporaryAlert GetInstance()
    {
        return _instance;
    }

    
    public override void OnDestroy()
    {
        base.OnDestroy();
        UI_YMTemporaryAlert._instance = null;
    }
	
	public static UI_YMTemporaryAlert LoadSelf(List<ushort> Addtion)
	{
		if (UI_YMTemporaryAlert._instance == null)
		{
			UI_YMTemporaryAlert._instance = UIManager.Singleton.LoadUI<UI_YMTemporaryAlert>("Prefabs/UI/YaMen/UI_YMTemporaryAlert.prefab");
        }
        // Replaced on every call, even when the window is reused, and RefreshUI then rebuilds the
        // cells from it.
        _instance.Addtion = Addtion;
        _instance.RefreshUI();

        return UI_YMTemporaryAlert._instance;
	}
	
	public override void OnInit()
	{
        titleLabel = FindChildComponent<UILabel>("titleLabel");


        diamodLab = FindChildComponent<UILabel>("diamodLab");
        lvDouLab = FindChildComponent<UILabel>("lvDouLab");

        attackAdd = FindChildComponent<UILabel>("attackAdd");
        skillAdd = FindChildComponent<UILabel>("skillAdd");
        bloodSlider = FindChildComponent<UISlider>("bloodSlider");
        bloodNumLab = FindChildComponent<UILabel>("bloodNumLab");
        bloodLab = FindChildComponent<UILabel>("bloodLab");

        mGrid = FindChildComponent<UIGrid>("mGrid");
        additionItem = FindChild("additionItem");
        additionItem.SetActive(false);

        fastLab = FindChildComponent<UILabel>("fastLab");
        duigou = FindChildComponent<UISprite>("duigou");


        fastLab.text = TableManager.LangTable.GetLang(LangKey.UI_NotRemindAgain);
        titleLabel.text = TableManager.LangTable.GetLang(LangKey.UI_AdditionTitle);
        bloodLab.text = TableManager.LangTable.GetLang(LangKey.UI_HP,  "");
    }

    public void RefreshUI()
    {
        _instance.chooseId = PropStatic.propCollection.launchData.ChoiceAddtion;
        
        ArenaGetInfoData ipData = PropStatic.propCollection.arenaInfoData;
        HeroSatus = ipData.HeroStatus;


        diamodLab.text = string.Format("{0}",PropStatic.userInfo.Diamond);
        lvDouLab.text = ipData.ArenaItem.ItemAmount.ToString();
        // Bonus values are divided by 100 before being passed to the language string.
        attackAdd.text = TableManager.LangTable.GetLang(LangKey.UIYM_AttackBonus, HeroSatus.AttackAddtion/100);
        skillAdd.text = TableManager.LangTable.GetLang(LangKey.UIYM_SkillBonus, HeroSatus.SkillAddtion / 100);
       
        // Example: HPLeft 1500 and HP 2000 give a slider value of 0.75 and an HPFloat of 75.
        bloodSlider.value = (float)HeroSatus.HPLeft / (float)HeroSatus.HP;
        HPFloat = (float)HeroSatus.HPLeft / (float)HeroSatus.HP * 100f;
        // The cap keeps the label and the overflow check in the buy handler at no more than 100.
        if (HPFloat > 100)
        { 
            HPFloat = 100f;
            Debug.LogError("UI_YMTemporaryAlert 血量超了。。。");
        }
        // The value goes through a string into CutDecimalWithN, so 66.66667 is shown as "66.66%",
        // truncated rather than rounded.
        bloodNumLab.text = string.Format("{0}%", CutDecimalWithN(Decimal.Parse(HPFloat.ToString()), 2));

        // The check sprite mirrors the flag that OnFastBtn toggles: it is shown when showtemporary
        // is 0.
        if (PropStatic.propCollection.showtemporary == 0)
        {
            duigou.enabled = true;
        }
        else
        {
            duigou.enabled = false;
        }

        UpdateAddition();
    }

    //自定义小数点
    public Decimal CutDecimalWithN(Decimal d, Int32 n)
    {
        String s = d.ToString();

        Int32 i = s.IndexOf(".");
        // With no decimal point or too few digits, the F format pads: for example 50 becomes
        // "50.00" and 12.5 with n = 2 becomes "12.50".
        if (i == -1 || (s.Length < i + n + 1))
        {
            s = string.Format("{0:F" + n + "}", d);
        }
        else
        {
            // Otherwise the string is cut n characters after the point: "66.66667" with n = 2 ends
            // at index 5, giving "66.66"; with n = 0 it cuts at the point itself.
            Int32 end = i;
            if (n != 0)
            {
                end = (i + n + 1);
            }
            s = s.Substring(0, end);
        }
        return Decimal.Parse(s);

    }

    public override void AttachEvent()
	{
        AddChildMouseClickEvent("closeBtn", OnBackBtn );
        AddChildMouseClickEvent("fastBtn", OnFastBtn);
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    public void OnFastBtn(object sender, EventArgs e)
    {
        if (PropStatic.propCollection.showtemporary == 0)
        {
            PropStatic.propCollection.showtemporary = 1;
            duigou.enabled = false;
        }
        else
        {
            PropStatic.propCollection.showtemporary = 0;
            duigou.enabled = true;
        }

    }


    public void UpdateAddition()
    {
        // Cells are rebuilt from scratch on every refresh and are not kept in a list; each one
        // wires its own click handler.
        NGUITools.DestroyChildren(mGrid.gameObject.transform);

        for (int i = 0; i < Addtion.Count; i++)
        {
            AddAdditionCell(i);
        }
        mGrid.Reposition();
    }

    public void AddAdditionCell(int index)
    {
        GameObject item = GameObject.Instantiate(additionItem) as GameObject;
        item.transform.SetParent(mGrid.gameObject.transform);

        additionCell pcClass = new additionCell();
        pcClass.InitadditionCell(item, index);

    }

    public class additionCell
    {
        UISprite BuyButton;
        UILabel BuyLab;

        UISprite Icon;
        UILabel addTitle;
        UILabel addDesc;
        UILabel conLab;
        UISprite ItemIcon;
        UILabel conNumLab;
        UISprite Received;

        public additionCell()
        {
            
        }

        public void InitadditionCell(GameObject obj, int index)
        {
            obj.SetActive(true);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;

            BuyButton = UnityUtil.FindChild(obj.transform, "BuyButton").GetComponent<UISprite>();
            BuyLab = UnityUtil.FindChild(obj.transform, "BuyLab").GetComponent<UILabel>();
            BuyLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_Buy);

            Icon = UnityUtil.FindChild(obj.transform, "Icon").GetComponent<UISprite>();
            addTitle = UnityUtil.FindChild(obj.transform, "addTitle").GetComponent<UILabel>();
            addDesc = UnityUtil.FindChild(obj.transform, "addDesc").GetComponent<UILabel>();
            conLab = UnityUtil.FindChild(obj.transform, "conLab").GetComponent<UILabel>();
            ItemIcon = UnityUtil.FindChild(obj.transform, "ItemIcon").GetComponent<UISprite>();
            conNumLab = UnityUtil.FindChild(obj.transform, "conNumLab").GetComponent<UILabel>();
            Received = UnityUtil.FindChild(obj.transform, "Received").GetComponent<UISprite>();
           

            Received.enabled = false;
            // Reads Addtion and chooseId from the instance, so LoadSelf must have assigned Addtion
            // and RefreshUI must have set chooseId before cells are built.
            YamenConfig yConf = TableManager.YaMenTable.YanmenDic[UI_YMTemporaryAlert.GetInstance().Addtion[index]];
             
            Icon.spriteName = yConf.Icon;
            


            if ( UI_YMTemporaryAlert.GetInstance().chooseId != 0)
            {
                BuyButton.gameObject.SetActive(false);
                if (UI_YMTemporaryAlert.GetInstance().chooseId == UI_YMTemporaryAlert.GetInstance().Addtion[index])
                {
                    Received.enabled = true;
                }
            }
            else
            {
                BuyButton.gameObject.SetActive(true);
                AddMouseClickEvent(BuyButton.gameObject, (sender, e) =>
                {
                    // AttrType 3 is the HP case. Example: an HPFloat of 95 and a Value of 1000
                    // give 95 + 10 = 105, above 100, so a confirm dialog opens. Confirm sends the
                    // ID and cancel does nothing.
                    if (yConf.AttrType == 3 && (  UI_YMTemporaryAlert.GetInstance().HPFloat + (yConf.Value / 100) > 100 ))
                    {
                        string desc = TableManager.LangTable.GetLang(LangKey.UIYM_HPtop);
                        string lang = TableManager.LangTable.GetLang(LangKey.UI_Confirm);//"确定";
                        string lang2 = TableManager.LangTable.GetLang(LangKey.UI_Cancel);//"取消";

                        UIMessage.ShowTwo(0, desc, lang, lang2,
                          (btnText) =>
                          {
                              AG_TcpManager.Singleton.SendArenaChoiceAddtion(UI_YMTemporaryAlert.GetInstance().Addtion[index]);
                              return true;
                          },
                            (btnText) =>
                            {
                                return true;
                            }
                              );

                    }
                    else
                    {
                        AG_TcpManager.Singleton.SendArenaChoiceAddtion(UI_YMTemporaryAlert.GetInstance().Addtion[index]);
                    }
             

                });

            }
            addTitle.text = TableManager.LangTable.GetLang(yConf.Name);
            addDesc.text = TableManager.LangTable.GetLang(yConf.Des);
            conLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_XiaoHao);
            // A CurType of 1 shows the z_ymicon cost icon; any other value shows z_zuanshi.
            if (yConf.CurType == 1)
            {
                ItemIcon.spriteName = "z_ymicon";
            }
            else
            {
                ItemIcon.spriteName = "z_zuanshi";
            }
            conNumLab.text = yConf.Number.ToString();
        }
    }

   
}
