/*
 * Drives the prison screen: it requests prison data from the server, shows the current prisoner's
 * health and counters, lists each prison table entry as a cell, and plays reward effects after
 * each torture request. LoadSelf creates the single instance and sends SendGetPrison. The
 * GetPrisonReply handler copies the reply into prisonData, assigns it to PropStatic.propHero, and
 * calls RefreshUI, which also shows the window. Clicking the icon sets Flag and sends
 * SendTorturePrisoner; that reply merges the rewards and starts BitAttack plus the CheckBit
 * coroutine, which then shows prompts, flies item sprites and refreshes. Flag blocks new requests
 * and leaving until a reply or an animation clears it.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using System.Linq;
using System;
using DG.Tweening;

public class UI_WardView : UIWindow
{
	static UI_WardView _instance;
	public UILabel naviLab,pLabel,pNumLabel;

	public UIScrollView scrollView;
	public UIGrid mGrid;

	public GameObject wardObj;
	public ShowNetImage wardIcon;
	public UIButton wardIconBtn;
	public UISprite talkDesc;
	public UILabel talk;
	public UILabel tapLab;

	public UILabel nameLabel;
	public UISlider BloodSlider;
	public UILabel bvLabel;
	public GameObject OneTouchObj;
	public UILabel OneTouchLab;
    public UISprite duigou;
    public UILabel currentFameLab;
    public UILabel dailyLab;
    public UILabel famedescLab;

	public GameObject wardCell;

	public GameObject WardNoneView;
	public UILabel noneDescLab;

	UISprite goSatge ;
	UILabel goSatgeLab;

	/// <summary>
	/// Set while a torture request or its reward effects are pending; the setter also disables the
	/// icon button, so code should set Flag rather than _flag.
	/// </summary>
	bool _flag ;
	public bool Flag{
		get{
			return _flag;
		}
		set{
			wardIconBtn.isEnabled = !value;
			_flag = value;
		}

	}

	UISpriteAnimation BitAttack;

	public UI_WardView()
	{
		WindowLayer = UIManager.LayerID.main;
	}

    /// <summary>
    /// Templates cloned by PlayAnimation, with their starting local positions read in OnInit.
    /// </summary>
    GameObject CoinTmp;
    Vector3 CoinPos;

    GameObject LiangTmp;
    Vector3 LiangPos;

    GameObject BingTmp;
    Vector3 BingPos;

	/// <summary>
	/// State for one reward burst: itemType picks the template, leftNum and rightNum hold how many
	/// clones each side spawns, and LCoinNum and RCoinNum count the clones that have finished
	/// flying, so each side knows when to clean up.
	/// </summary>
	public class AnimationManager
    {
        public int itemType;
        public int LCoinNum=0;
        public int RCoinNum=0;
        public int leftNum;
        public int rightNum;
        public List<GameObject> tmpLeftList=new List<GameObject>();
        public List<GameObject> tmpRightList=new List<GameObject>();

    }

    int mType=0;

    /// <summary>
    /// Spawns clones of the itemType template on both sides of CoinPos and hops each one up a
    /// little. It then flies each clone to TargetLeft or TargetRight. When every clone on a side
    /// has landed, that side is destroyed after 0.3 seconds and Flag is cleared.
    /// </summary>
    public void PlayAnimation(AnimationManager animationMg)
    {
        GameObject go=null;
        // Type 1 uses CoinTmp, type 2 uses LiangTmp, and any other value uses BingTmp.
        if(animationMg.itemType==1)
        {

            go=CoinTmp;
        }else if(animationMg.itemType==2)
        {
            
            go=LiangTmp;
        }else 
        {
            
            go=BingTmp;
        }

        // Integer Random.Range excludes its maximum, so each side gets 3 to 6 clones.
        animationMg.leftNum=UnityEngine.Random.Range(3,7);
        for (int i=0;i< animationMg.leftNum;i++)
        {
            GameObject item=GameObject.Instantiate(go);
            item.transform.SetParent(wardObj.transform);
            item.SetActive(true);
            item.transform.localScale = Vector3.one;
            // Left clones start -180 to -1 units from CoinPos in x and -40 to 39 in y; the right
            // side mirrors this with 0 to 179 in x.
            int pos_x=UnityEngine.Random.Range(-180, 0);
            int pos_y=UnityEngine.Random.Range(-40,40);
            item.transform.localPosition=new Vector3(CoinPos.x+pos_x,CoinPos.y+pos_y,CoinPos.z);
            animationMg.tmpLeftList.Add(item);
        }

        animationMg.rightNum=UnityEngine.Random.Range(3,7);
        for (int i=0;i< animationMg.rightNum;i++)
        {
            GameObject item=GameObject.Instantiate(go);
            item.transform.SetParent(wardObj.transform);
            item.SetActive(true);
            item.transform.localScale = Vector3.one;
            int pos_x=UnityEngine.Random.Range(0, 180);
            int pos_y=UnityEngine.Random.Range(-40,40);
            item.transform.localPosition=new Vector3(CoinPos.x+pos_x,CoinPos.y+pos_y,CoinPos.z);
            animationMg.tmpRightList.Add(item);
        }

        for (int i=0;i< animationMg.leftNum;i++)
        {
            int pos_x=UnityEngine.Random.Range(-50,50);
            int pos_y=UnityEngine.Random.Range(0,40);
            Vector3 sr=animationMg.tmpLeftList[i].transform.localPosition;
            GameObject go1=animationMg.tmpLeftList[i];;
            // First stage: a 0.2 second hop of -50 to 49 units sideways and 0 to 39 units up from
            // the spawn point.
            TweenPosition tp = TweenPosition.Begin(go1, 0.2f, new Vector3(sr.x+pos_x,sr.y+pos_y,sr.z));
            tp.SetOnFinished(()=>
            {
                int pos_x1=UnityEngine.Random.Range(-100,100);
                int pos_y1=UnityEngine.Random.Range(-20,20);

                // Second stage: a 0.2 second flight to TargetLeft, scattered by -100 to 99 units
                // in x and -20 to 19 in y.
                TweenPosition tp1 = TweenPosition.Begin(go1, 0.2f, new Vector3(TargetLeft.x+pos_x1,TargetLeft.y+pos_y1,TargetLeft.z));
                // tp1 is tp: Begin reuses the object's TweenPosition, so the handler set on tp
                // here runs as the fly stage ends.
                tp.SetOnFinished(()=>
                {
                    animationMg.LCoinNum++;
                    // The counter is compared with the list count, which equals leftNum because
                    // the list was filled with exactly leftNum clones.
                    if(animationMg.LCoinNum==animationMg.tmpLeftList.Count)
                    {
                        // The landed clones stay visible for 0.3 seconds, then the whole side is
                        // destroyed and the list cleared.
                        Invoke(()=>
                        {
                            for(int t=0;t<animationMg.tmpLeftList.Count;t++)
                            {
                                GameObject.Destroy(animationMg.tmpLeftList[t]);
                            }
                            animationMg.tmpLeftList.Clear();
                            Flag = false;
                        },0.3f);

                    }

                });
            });
        }

        for (int i=0;i< animationMg.rightNum;i++)
        {
            int pos_x=UnityEngine.Random.Range(-50,50);
            int pos_y=UnityEngine.Random.Range(0,40);
            Vector3 sr=animationMg.tmpRightList[i].transform.localPosition;
            GameObject go1=animationMg.tmpRightList[i];;
            TweenPosition tp = TweenPosition.Begin(go1, 0.2f, new Vector3(sr.x+pos_x,sr.y+pos_y,sr.z));
            tp.SetOnFinished(()=>
            {
                int pos_x1=UnityEngine.Random.Range(-100,100);
                int pos_y1=UnityEngine.Random.Range(-20,20);
                
                // The right side repeats the left side's two stages toward TargetRight, with its
                // own counter and cleanup.
                TweenPosition tp1 = TweenPosition.Begin(go1, 0.2f, new Vector3(TargetRight.x+pos_x1,TargetRight.y+pos_y1,TargetRight.z));
                tp.SetOnFinished(()=>
                {
                    animationMg.RCoinNum++;
                    if(animationMg.RCoinNum==animationMg.tmpRightList.Count)
                    {
                        Invoke(()=>
                        {
                            for(int t=0;t<animationMg.tmpRightList.Count;t++)
                            {
                                GameObject.Destroy(animationMg.tmpRightList[t]);
                            }
                            animationMg.tmpRightList.Clear();
                            Flag = false;

                        },0.3f);
       
                    }
                    
                });
            });
        }
    }
    /// <summary>
    /// Landing points in wardObj's local space, where the clones are parented.
    /// </summary>
    Vector3 TargetLeft = new Vector3(-136,-183,0);
    Vector3 TargetRight = new Vector3(150,-183,0);

    /// <summary>
    /// Latest prison state; each reply writes into this same object and assigns it to
    /// PropStatic.propHero.prisonData.
    /// </summary>
    PrisonData prisonData = new PrisonData();

    /// <summary>
    /// Rewards from the last torture reply, merged by item ID; CheckBit reads it once BitAttack
    /// stops.
    /// </summary>
    Dictionary<int, ItemData> RewardItemDic = new Dictionary<int, ItemData>();

	public void hideTalk()
	{
		// It is called through a delayed Invoke from the torture reply, so it first checks that
		// the window still exists.
		if (_instance == null) return;
		talkDesc.enabled = false;
		talk.enabled = talkDesc.enabled;
	}

	public static void Cleanup()
	{
		if (_instance != null)
		{
			_instance.Destroy( true ,true);
			_instance = null;
		}

		//老房面板退出，去拉一遍红点
		AG_TcpManager.Singleton.SendGetEventHint();
	}
	
	public static UI_WardView GetInstance()
	{
		return _instance;
	}
	
	/// <summary>
	/// Sends SendGetPrison on every call, even when the instance already exists; RefreshUI shows
	/// the window once GetPrisonReply arrives.
	/// </summary>
	public static UI_WardView LoadSelf( )
	{
		if (_instance ==null)
		{
			_instance = UIManager.Singleton.LoadUI<UI_WardView>("Prefabs/UI/LaoFang/UI_WardView.prefab",true,false);
		}
		AG_TcpManager.Singleton.SendGetPrison();
		return _instance;
	}

	/// <summary>
	/// Caches each widget and writes the fixed texts; BitAttack, wardCell and WardNoneView are
	/// hidden here.
	/// </summary>
	public override void OnInit()
	{

        CoinTmp=FindChild("CoinTmp");
        CoinPos=CoinTmp.transform.localPosition;

        LiangTmp=FindChild("LiangTmp");
        LiangPos=LiangTmp.transform.localPosition;

        BingTmp=FindChild("BingTmp");
        BingPos=BingTmp.transform.localPosition;

        BitAttack = this.FindChildComponent<UISpriteAnimation>("BitAttack");
        BitAttack.gameObject.SetActive(false);

		naviLab = this.FindChildComponent<UILabel>("naviLab");
		pLabel = this.FindChildComponent<UILabel>("pLabel");
		pNumLabel = this.FindChildComponent<UILabel>("pNumLabel");

		scrollView = this.FindChildComponent<UIScrollView>("scrollView");
		mGrid = this.FindChildComponent<UIGrid>("mGrid");
		wardCell = FindChild("wardCell");
		wardCell.SetActive(false);

		wardObj = FindChild("wardObj");
		wardIcon  = this.FindChildComponent<ShowNetImage>("wardIcon");
		wardIconBtn  = this.FindChildComponent<UIButton>("wardIcon");
		talkDesc = this.FindChildComponent<UISprite>("talkDesc");
		talk = this.FindChildComponent<UILabel>("talk");
		tapLab = this.FindChildComponent<UILabel>("tapLab");
		nameLabel = this.FindChildComponent<UILabel>("nameLabel");
		BloodSlider = this.FindChildComponent<UISlider>("BloodSlider");
		bvLabel = this.FindChildComponent<UILabel>("bvLabel");
		OneTouchObj = FindChild("OneTouch");
		OneTouchLab = this.FindChildComponent<UILabel>("OneTouchLab");
		duigou = this.FindChildComponent<UISprite>("duigou");
         currentFameLab = this.FindChildComponent<UILabel>("currentFameLab");
         dailyLab = this.FindChildComponent<UILabel>("dailyLab");
		famedescLab = this.FindChildComponent<UILabel>("famedescLab");
		talkDesc.enabled = false;
		talk.enabled = talkDesc.enabled;
		naviLab.text = TableManager.LangTable.GetLang(LangKey.UIWard_LaoFang);
        pLabel .text = TableManager.LangTable.GetLang(LangKey.UIWard_ShouYaFanRen);
        OneTouchLab.text = TableManager.LangTable.GetLang(LangKey.UIWard_OnJiaoYu);
        tapLab.text=TableManager.LangTable.GetLang(LangKey.UIWard_ClickJiaoYu);

    
        WardNoneView = FindChild("WardNoneView");
		WardNoneView.SetActive(false);
		noneDescLab = this.FindChildComponent<UILabel>("noneDescLab");
		noneDescLab.text = TableManager.LangTable.GetLang(LangKey.UIWard_ZhanShengGetMingWang);

		goSatgeLab = this.FindChildComponent<UILabel>("goSatgeLab");
		goSatgeLab.text =TableManager.LangTable.GetLang(723);

		famedescLab.text = TableManager.LangTable.GetLang(LangKey.UIWard_ZhanShengGetMingWang);
		
	}

    public override void OnShowWindow()
    {
        SoundManage.Instance.PlayBGSound("Audio/jianyu.mp3");
        base.OnShowWindow();
    }

	public void RefreshUI()
	{
		ShowWindow();
		duigou.enabled = OneTouch;
		// Shows PrisonerID over PrisonerNum, so ID 2 and count 5 give "2/5".
		string num = string.Format("{0}/{1}",prisonData.PrisonerID,prisonData.PrisonerNum);
		pNumLabel.text = num;

        // The times string is TimesAvailable over TimesLimit; the daily label uses TimesLimit / 2
        // in integer division, so a limit of 7 shows 3.
        string times = string.Format("{0}/{1}",prisonData.TimesAvailable,prisonData.TimesLimit);
        //当前加成(积分)
        currentFameLab.text =TableManager.LangTable.GetLang(LangKey.UIWard_CurrentFame,times);
        //每日产量(积分)
        dailyLab.text = TableManager.LangTable.GetLang(LangKey.UIWard_DailyOutput,prisonData.TimesLimit/2);

		// The one-touch toggle is offered only when PrisonerNum is at least 4.
		if(prisonData.PrisonerNum >= 4)
		{
			OneTouchObj.SetActive(true);
		}
		else
		{
			OneTouchObj.SetActive(false);
		}

		if(prisonData.PrisonerID == 0)
		{
			wardObj.SetActive(false);
		}
		else
		{
			wardObj.SetActive(true);
			if(TableManager.PrisonTable.prisonDic.ContainsKey((int)prisonData.PrisonerID))
			{
				PrisonConfig pConfig = TableManager.PrisonTable.prisonDic[(int)prisonData.PrisonerID];
				nameLabel.text = TableManager.LangTable.GetLang(pConfig.Name);
			}

			// PrisonerHP is scaled twice: HP 5000 gives bv 50, which shows as 50 in the label and
			// as 0.5 on the slider.
			float bv = prisonData.PrisonerHP/100.0f;
			string slider = string.Format("{0}%",bv);
			UIProgressBar progress = new UIProgressBar();
			BloodSlider.value = bv/100;
			bvLabel.text = TableManager.LangTable.GetLang(LangKey.UIWard_Blood,bv);
			// When PropHero.updatePrison is set (CheckBit sets it after a prisoner reaches 0 HP),
			// the next refresh with HP of at least 100 (bv >= 1) opens UI_WardAlert once and
			// clears the flag.
			if(PropHero.updatePrison && bv >= 1)
			{
				UI_WardAlert.LoadSelf((int)prisonData.PrisonerID).ShowWindow();
				PropHero.updatePrison = false;
			}
			if(prisonData.PrisonerHP != 0)
			{
				wardObj.SetActive(true);
				tapLab.text=TableManager.LangTable.GetLang(LangKey.UIWard_ClickJiaoYu);
			}
		}

		UpdateWardList();
	}

	public override void AttachEvent()
	{ 
		// Server replies reach OnPropertyNetChanged through this notification; the buttons below
		// are bound by child name.
		AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI,  new PropertyNotifyManager.OnPropertyChanged(OnPropertyNetChanged));

		AddChildMouseClickEvent("backBtn",new EventHandler<EventArgs>(OnBackBtn));
		AddChildMouseClickEvent("OneTouch",new EventHandler<EventArgs>(OnOneTouch));
		AddChildMouseClickEvent("wardIcon",new EventHandler<EventArgs>(OnWardIcon));
		AddChildMouseClickEvent("Nonebg",new EventHandler<EventArgs>(OnNonebg));
		AddChildMouseClickEvent("goSatge",new EventHandler<EventArgs>(OnGoSatge));
		
	}

	public void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, System.Object eventObj)
	{
		switch(eventType)
		{
			case NetworkConfig.GetPrisonReply:
			{
				GameServer_Player_Messages.GetPrisonReply ret = (GameServer_Player_Messages.GetPrisonReply)eventObj;
				if(ret.RetCode == 0)
				{
					// On success the reply is copied into prisonData before RefreshUI, because
					// RefreshUI and the list cells read only prisonData.
					prisonData.PrisonerNum = ret.PrisonerNum;
					prisonData.PrisonerID = ret.PrisonerID;
					prisonData.PrisonerHP = ret.PrisonerHP;
					prisonData.TimesLimit = ret.TimesLimit;
					prisonData.TimesAvailable = ret.TimesAvailable;
					PropStatic.propHero.prisonData = prisonData;
					RefreshUI();
					Flag = false;
					// RefreshUI leaves wardObj shown for any nonzero ID, so a prisoner at 0 HP is
					// hidden again here and the label switches to the UIWard_NoFanRen text.
					if(prisonData.PrisonerHP == 0)
					{
						wardObj.SetActive(false);
						tapLab.text = TableManager.LangTable.GetLang(LangKey.UIWard_NoFanRen);
					}
				}
				else if(ret.RetCode == 782)
				{
					// Code 782 closes the window, restores the main music and shows a short HUD
					// message instead of the screen.
					Cleanup();
					UIMain.GetInstance().PlayMainBgSound();
					UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UIWard_NoFanRen),1.5f);
				}
				else
				{
					Debug.LogError("GetPrisonReply ErrorCode: " + ret.RetCode);
				}
				break;
			}
			case NetworkConfig.TorturePrisonerReply:
			{
				GameServer_Player_Messages.TorturePrisonerReply ret = (GameServer_Player_Messages.TorturePrisonerReply)eventObj;
				if(ret.RetCode == 0)
				{
					// A successful torture updates HP, ID and counters, then passes TimesTorture
					// to the daily task, achievement and main task trackers.
					prisonData.PrisonerHP = ret.PrisonerHP;
					prisonData.PrisonerID = ret.PrisonerID;
					prisonData.TimesAvailable = ret.TimesAvailable;
					prisonData.TimesTorture = ret.TimesTorture;

					PropStatic.propCollection.DailyTaskChanged(13, ret.TimesTorture);

					AchievementTable.achievementRedNoti.AchievementChanged(13, ret.TimesTorture);
					MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(13, true, ret.TimesTorture);

					PropStatic.propHero.prisonData = prisonData;
					talkDesc.enabled = true;
					talk.enabled = talkDesc.enabled;

					if(TableManager.PrisonTable.prisonDic.ContainsKey((int)prisonData.PrisonerID))
					{
						PrisonConfig pConfig = TableManager.PrisonTable.prisonDic[(int)prisonData.PrisonerID];
						// Integer Random.Range(1,4) yields 1 to 3, so one of the three lines is
						// always chosen; hideTalk hides it a second later.
						switch(UnityEngine.Random.Range(1,4))
						{
							case 1 : talk.text = TableManager.LangTable.GetLang(pConfig.Txt1);
							break;
							case 2 : talk.text = TableManager.LangTable.GetLang(pConfig.Txt2);
							break;
							case 3 : talk.text = TableManager.LangTable.GetLang(pConfig.Txt3);
							break;
						}
						Invoke(hideTalk,1f);
					}
					List<GameServer_Player_Messages.ItemInfo> itemList = new List<GameServer_Player_Messages.ItemInfo>();
					// The dictionary is rebuilt for each reply and duplicate item IDs are summed,
					// so entries of 5 and 3 for one ID become a single entry of 8.
					RewardItemDic.Clear();
					for(int i = 0;i < ret.ItemLength;i++)
					{
						GameServer_Player_Messages.ItemInfo item = ret.Item(i).Value;
						mType =(int)item.ItemID;
						PropStatic.propItem.AddItemCount(ref item);

						ItemData itemData = new ItemData();
						itemData.ItemID  = (int)item.ItemID;
						itemData.ItemAmount = (int)item.ItemAmount;

						if(RewardItemDic.ContainsKey(itemData.ItemID))
						{
							RewardItemDic[itemData.ItemID].ItemAmount += itemData.ItemAmount;
						}
						else
						{
							RewardItemDic[itemData.ItemID] = itemData;
						}
					}

					BitAttack.gameObject.SetActive(true);
                    BitAttack.ResetToBeginning();
                    // The coroutine handle is kept in bitCo so OnDestroy can stop it.
                    bitCo=MainGame.Singleton.StartCoroutine(CheckBit());

                    SoundManage.Instance.PlaySound("Audio/Other/jiaoyufanren.mp3", false, 1, 0);

					if(UIMain.GetInstance() != null)
					{
						UIMain.GetInstance().RefreshUI();
					}
				}
				else if(ret.RetCode == 782)
				{
					// Code 782 leaves the window open but clears the prisoner in prisonData and
					// PropHero; 783 shows WardNoneView, and any other code only unlocks Flag.
					wardIcon.enabled = false;
					Flag = false;
					prisonData.PrisonerID = 0;
					prisonData.PrisonerHP = 0;
					PropStatic.propHero.prisonData = prisonData;
				}
				else if(ret.RetCode == 783)
				{
					WardNoneView.SetActive(true);
					Flag =false;
				}
				else
				{
					Flag =false;
				}
				break;
			}
		}
	}

	Coroutine bitCo;

	/// <summary>
	/// Polls once per frame until BitAttack stops, then makes a single pass and exits through
	/// break.
	/// </summary>
	System.Collections.IEnumerator CheckBit()
	{
		while(true)
		{
			if(!BitAttack.isPlaying)
			{
                BitAttack.gameObject.SetActive(false);

                bool flag=false;
                // Every reward gets a HUD prompt; only item IDs 1, 2 and 3 also start a
                // PlayAnimation burst, each with its own AnimationManager.
                foreach(ItemData itemdata in RewardItemDic.Values)
	            {
					HUDTextManager.Instance.AddSystemPrompt_Item(itemdata.ItemID,itemdata.ItemAmount);
                    if(itemdata.ItemID==1 || itemdata.ItemID==2 || itemdata.ItemID==3)
                    {
                        flag=true;
                        AnimationManager tmpAnimationManager=new AnimationManager();
                        tmpAnimationManager.itemType=itemdata.ItemID;
                        PlayAnimation(tmpAnimationManager);
                    }
                      
                    
	            }

                // Without a burst nothing else clears Flag, so it is cleared here; when bursts
                // run, their cleanup clears it.
                if(!flag)
                {
                    Flag =false;
                }

				// A prisoner at 0 HP triggers a new SendGetPrison after 1.5 seconds, and
				// updatePrison lets that reply's RefreshUI open UI_WardAlert.
				if(prisonData.PrisonerHP == 0) 
				{
					wardObj.SetActive(false);
					PropHero.updatePrison = true;
					Invoke(Prisoner,1.5f);
				}
				RefreshUI();
                break;
			}

			yield return null;
		}

	}
	public void Prisoner()
	{
		AG_TcpManager.Singleton.SendGetPrison();
	}
	public void OnBackBtn(object sender, EventArgs e )
	{
		// Leaving is blocked while a torture request or its effects are pending.
		if(Flag){
			return;
		}
		ShowReward.HideReward();
		Cleanup();
		UIMain.GetInstance().PlayMainBgSound();

	}

	public override void OnDestroy()
	{
		// The coroutine runs on MainGame.Singleton rather than this window, so it would keep
		// polling BitAttack after the window is gone unless it is stopped here.
		if(bitCo != null)
		{
			MainGame.Singleton.StopCoroutine(bitCo);
			bitCo = null;
		}
		base.OnDestroy();
		_instance = null;
	}

	public bool OneTouch = false;
	public void OnOneTouch(object sender, EventArgs e )
	{
		// This only toggles the choice; it is read when the icon is clicked.
		OneTouch = !OneTouch;
		duigou.enabled = OneTouch;
	}

	public void OnWardIcon(object sender, EventArgs e)
	{
		if(Flag){
			return;
		}
		Flag =true;
		// The request is sent only while the prisoner has HP; SendTorturePrisoner gets 1 when
		// one-touch is on and 0 otherwise.
		if(prisonData.PrisonerHP > 0)
		{
			if(OneTouch)
			{
				AG_TcpManager.Singleton.SendTorturePrisoner(1);
			}
			else
			{
				AG_TcpManager.Singleton.SendTorturePrisoner(0);
			}
		}
	}
	public void OnNonebg(object sender, EventArgs e )
	{
		WardNoneView.SetActive(false);
	}

	public void OnGoSatge(object sender, EventArgs e )
	{
		Cleanup();
		UIMain.GetInstance().PlayMainBgSound();
		AG_TcpManager.Singleton.SendGetStage();
	}

	/// <summary>
	/// Builds one cell per table entry, indexed 0 to Count - 1; the WardItem objects are not kept.
	/// </summary>
	public void UpdateWardList()
	{
		NGUITools.DestroyChildren(mGrid.gameObject.transform);
		for(int i=0; i < TableManager.PrisonTable.prisonDic.Count; i++){
			AddWardItem(i);
		}
        mGrid.Reposition();
        scrollView.ResetPosition();
	}

	public void AddWardItem(int index)
	{
		GameObject itemObj = GameObject.Instantiate(wardCell) as GameObject;
		itemObj.transform.SetParent(mGrid.transform);

		WardItem wardItem = new WardItem();
		wardItem.InitWardItem(itemObj,index);
	}

	/// <summary>
	/// Sets up one prison cell from the table entry with key index + 1. It reads the current state
	/// through UI_WardView._instance, so it works only while that instance is set.
	/// </summary>
	public class WardItem
	{
		private UISprite wardKuang;
		private UISprite headIcon;
		private UISprite cut;
		private TweenScale kuangTween;
		private UIPlayTween wardPlayTween;

		private UIButton kuangButton;
		private UISprite chain;
		public WardItem(){}

		public void InitWardItem(GameObject obj,int index)
		{
			obj.SetActive(true);
			obj.transform.localScale = Vector3.one;
			obj.transform.localPosition = Vector3.zero;
			wardKuang = UnityUtil.FindChild(obj.transform,"wardKuang").gameObject.GetComponent<UISprite>();
			headIcon = UnityUtil.FindChild(obj.transform,"headIcon").gameObject.GetComponent<UISprite>();
			cut = UnityUtil.FindChild(obj.transform,"cut").gameObject.GetComponent<UISprite>();
			kuangTween = UnityUtil.FindChild(obj.transform,"wardKuang").gameObject.GetComponent<TweenScale>();
			kuangButton = UnityUtil.FindChild(obj.transform,"wardKuang").gameObject.GetComponent<UIButton>();
			chain = UnityUtil.FindChild(obj.transform,"chain").gameObject.GetComponent<UISprite>();

			//最后一个隐藏chain
			if(index == (TableManager.PrisonTable.prisonDic.Count - 1))
			{
				chain.enabled = false;
			}

			// A cell whose index + 1 is not a table key stays as the template left it and gets no
			// click handler.
			if(TableManager.PrisonTable.prisonDic.ContainsKey(index+1))
			{
				PrisonConfig pConfig = TableManager.PrisonTable.prisonDic[index+1];

				cut.enabled = true;
				headIcon.enabled = true;
				kuangTween.enabled = false;
				headIcon.spriteName = pConfig.HeadIcon;



				// States are checked in this order. A cell beyond PrisonerNum is locked with its
				// head hidden. An ID below PrisonerID is grayed. The current ID is animated, or
				// grayed at 0 HP. Any later ID shows plain. With PrisonerNum 3 and PrisonerID 2,
				// the cell at index 3 is locked whatever its ID, while among the first three,
				// config ID 1 is gray, 2 animates and 3 is plain.
				if(UI_WardView._instance.prisonData.PrisonerNum < (index+1))
				{
					cut.spriteName = "zhujiemian_11";
					headIcon.enabled = false;
				}
				else if(UI_WardView._instance.prisonData.PrisonerID > pConfig.ID)
				{
					headIcon.color = Color.gray;
					cut.spriteName = "lf_1";
					
				}
				else if(UI_WardView._instance.prisonData.PrisonerID == pConfig.ID)
				{
					if(UI_WardView._instance.prisonData.PrisonerHP == 0)
					{
						headIcon.color = Color.gray;
						cut.spriteName = "lf_1";
					}
					else
					{
						kuangTween.enabled = true;
						
						headIcon.color = Color.white;
						cut.enabled = false;
					}
				}
				else
				{
					headIcon.color = Color.white;
					cut.enabled = false;
				}

				AddMouseClickEvent(obj,
	            (object sender, EventArgs e) =>
	            {
					// Opens UI_WardDescAlert for this cell's config ID, whatever state the cell
					// shows.
					UI_WardDescAlert.LoadSelf(pConfig.ID).ShowWindow();
	            }
	            );
			}
		}
	}
}
