/*
 * Shows the arena chase window, kept as one cached instance, and fills it from arena and launch
 * data cached in PropStatic. LoadSelf creates or reuses the window, then calls RequestData. A
 * false argument only sends a launch request, while true redraws everything through RefreshUI.
 * RefreshUI copies both data objects into fields and rebuilds up to three opponent hero items.
 * Each item is set up by a ChaseClass, whose click handler reads launch data back through the
 * static instance and picks one of three paths before opening the fighting view.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using ProtoBuf;
public class UI_YMChaseView:UIWindow
{
	/// <summary>
	/// Set by LoadSelf and cleared by Cleanup and OnDestroy; ChaseClass click handlers read
	/// launchData and arenaInfo through it at click time.
	/// </summary>
	private static UI_YMChaseView _instance;
	private UILabel    TitleLab;
	private UILabel    toPlayerLab;
	private UILabel    heroNumLab;
	private GameObject chaseItem;
	private UIGrid     mGrid;
	private UILabel    OneClickLab;
	private UILabel    TemporaryLab;
	private ShowNetImage mHeroPic;
	private UISlider   bloodSlider;
	private UILabel    bloodLab;
	private UILabel    mName;
	private UILabel    HeroName;
	private UILabel    HeroQuality;
	private UILabel    AttackAdd;
	private UILabel    SkillAdd;
	
	/// <summary>
	/// These empty objects are replaced by PropStatic data on each RefreshUI; until then they are
	/// what OnTemporaryBtn sees.
	/// </summary>
	private ArenaGetInfoData arenaInfo= new ArenaGetInfoData();
	private ArenaLaunchData  launchData = new ArenaLaunchData();

//=================================================================
// 构造, 释放
//=================================================================
	public UI_YMChaseView()
	{	
		WindowLayer = UIManager.LayerID.main;
	}

	public static void Cleanup ()
	{
		// The field is nulled here as well as in OnDestroy, so the next LoadSelf loads the prefab
		// again.
		if (_instance != null)
		{
			_instance.Destroy (true, true);
		}
		_instance = null;
	}

	public static UI_YMChaseView GetInstance ()
	{
		return _instance;
	}

	public override void OnDestroy ()
	{
		base.OnDestroy ();
		_instance = null;
	}
	
	/// <summary>
	/// An existing window is reused, but RequestData runs on every call.
	/// </summary>
	public static UI_YMChaseView LoadSelf (bool WinShow)
	{
		if (_instance == null)
		{
			_instance = UIManager.Singleton.LoadUI<UI_YMChaseView> ("Prefabs/UI/YaMen/UI_YMChaseView.prefab");
		}
		_instance.RequestData (WinShow);
		return _instance;
	}
	
	public override void OnInit ()
	{
		TitleLab                    = FindChildComponent<UILabel>("TitleLab");
		toPlayerLab                 = FindChildComponent<UILabel>("toPlayerLab");
		heroNumLab                  = FindChildComponent<UILabel>("heroNumLab");
		chaseItem                   = FindChild("chaseItem");
		// The template stays hidden; each clone is activated in InitChaseClass.
		chaseItem.SetActive(false);
		mGrid                       = FindChildComponent<UIGrid>("mGrid");
		OneClickLab                 = FindChildComponent<UILabel>("OneClickLab");
		TemporaryLab                = FindChildComponent<UILabel>("TemporaryLab");
		mHeroPic                    = FindChildComponent<ShowNetImage>("mHeroPic");
		bloodSlider                 = FindChildComponent<UISlider>("bloodSlider");
		bloodLab                    = FindChildComponent<UILabel>("bloodLab");
		mName                       = FindChildComponent<UILabel>("mName");
		HeroName                    = FindChildComponent<UILabel>("HeroName");
		HeroQuality                 = FindChildComponent<UILabel>("HeroQuality");
		AttackAdd                   = FindChildComponent<UILabel>("AttackAdd");
		SkillAdd                    = FindChildComponent<UILabel>("SkillAdd");
	}
	
	public void RequestData(bool WinShow)
	{
		// True draws from cached data, while false only sends the launch request and draws
		// nothing.
		if (WinShow)
		{
			RefreshUI();
			// RefreshUI has run just before, so the alert gets the freshly copied Addtion.
			if (PropStatic.propCollection.showtemporary == 1) 
			{
				UI_YMTemporaryAlert.LoadSelf(launchData.Addtion).ShowWindow();
			}
		}
		else
		{
			AG_TcpManager.Singleton.SendArenaLaunch();
		}
	}
	
	public void RefreshUI()
	{
		arenaInfo   = PropStatic.propCollection.arenaInfoData;
		launchData  = PropStatic.propCollection.launchData;

		TitleLab.text               = TableManager.LangTable.GetLang(LangKey.UIYM_Arrest);
		OneClickLab.text            = TableManager.LangTable.GetLang(LangKey.UIYM_FastArrest);
		TemporaryLab.text           = TableManager.LangTable.GetLang(LangKey.UIYM_TemporaryBonus);
		toPlayerLab.text            = TableManager.LangTable.GetLang(LangKey.UIYM_Score,arenaInfo.OpponentNickname,arenaInfo.OpponentArenaScore);
		heroNumLab.text             = TableManager.LangTable.GetLang(LangKey.UIYM_HeroNumber,launchData.HerosLeft,arenaInfo.OpponentHeros);
		bloodLab.text               = string.Format ("{0}/{1}",arenaInfo.HeroStatus.HPLeft,arenaInfo.HeroStatus.HP);
		// Both values are cast to float so the division is not done in integers; 300 of 1200 HP
		// gives 0.25 rather than 0.
		bloodSlider.value           = (float)arenaInfo.HeroStatus.HPLeft/(float)arenaInfo.HeroStatus.HP;
		mName.text                  = TableManager.LangTable.GetLang(LangKey.UIYM_Score,PropStatic.userInfo.Nickname,arenaInfo.ArenaScore);
		HeroConfig config           = TableManager.HeroTable.GetHeroInfoOnId((int)arenaInfo.HeroID);
		string name                 = TableManager.LangTable.GetLang(config.Name);
		HeroName.text               = TableManager.LangTable.GetLang(LangKey.UIYM_Level,name,arenaInfo.HeroLevel);
		mHeroPic.StartCorTexture(config.Icon2);
		HeroQuality.text            = TableManager.LangTable.GetLang(LangKey.UIYM_TotalQualification,arenaInfo.HeroQua);
		// The stored bonus is divided by 100 before formatting, so 250 shows as 2.5; the bracketed
		// prefix is an NGUI colour tag.
		AttackAdd.text              = "[BBA579]"+TableManager.LangTable.GetLang(LangKey.UIYM_AttackBonus,(float)arenaInfo.HeroStatus.AttackAddtion/100);
		SkillAdd.text               = "[BBA579]"+TableManager.LangTable.GetLang(LangKey.UIYM_SkillBonus,(float)arenaInfo.HeroStatus.SkillAddtion/100);
		UpdateChaseItem();
	}

	/// <summary>
	/// Only the two score labels are redrawn, using the arenaInfo kept from the last RefreshUI, not
	/// a fresh PropStatic copy.
	/// </summary>
	public void RefreshArenaScore()
	{
		mName.text                  = TableManager.LangTable.GetLang(LangKey.UIYM_Score,PropStatic.userInfo.Nickname,arenaInfo.ArenaScore);
		toPlayerLab.text            = TableManager.LangTable.GetLang(LangKey.UIYM_Score,arenaInfo.OpponentNickname,arenaInfo.OpponentArenaScore);
	}
	
	public override void AttachEvent()
	{
		AddChildMouseClickEvent("backBtn",     OnBackBtn);
		AddChildMouseClickEvent("OneClickBtn", OnOneClickBtn);
		AddChildMouseClickEvent("Temporary",   OnTemporaryBtn);
	}

	public void OnBackBtn(object sender,EventArgs e)
	{
		// Going back destroys the window instead of hiding it.
		Cleanup();
	}

	public void OnOneClickBtn(object sender,EventArgs e)
	{
		// Only VIP levels above 5 pass; lower levels get a hint shown for 1.5 seconds.
		if (PropStatic.userInfo.VIP > 5)
		{

		}
		else
		{
			UI_ProgressHUD.ShowHud (TableManager.LangTable.GetLang (LangKey.UIYM_VIPUnlockFastArrest), 1.5f);
		}
	}

	public void OnTemporaryBtn(object sender,EventArgs e)
	{
		UI_YMTemporaryAlert.LoadSelf(launchData.Addtion).ShowWindow();
	}

	public void UpdateChaseItem()
	{
		// The count is capped at three, so 5 heroes give 3 items, 2 give 2 and none give an empty
		// grid.
		int maxCount = launchData.Heros.Count > 3?3:launchData.Heros.Count;
		// Old clones are removed first so repeated refreshes do not stack items.
		NGUITools.DestroyChildren (mGrid.gameObject.transform);
		for (int i = 0; i < maxCount; i++) 
		{
			AddChaseItem (i);
		}
		// Reposition runs after all items are added so the grid lays them out together.
		mGrid.Reposition ();
	}

	public void AddChaseItem( int index)
	{
		GameObject obj = UnityEngine.Object.Instantiate<GameObject> (chaseItem);
		// SetParent keeps world position by default, which is why InitChaseClass resets local
		// scale and position.
		obj.transform.SetParent (mGrid.gameObject.transform);
		ChaseClass itemClass= new ChaseClass ();
		itemClass.InitChaseClass (obj, index);
	}

	/// <summary>
	/// The instance is not stored anywhere; it stays alive only through the click closure it
	/// registers.
	/// </summary>
	public class ChaseClass
	{
		private UISprite heroBg;
		private ShowNetImage heroIcon;

		public void InitChaseClass(GameObject obj,int index)
		{
			obj.SetActive (true);
			obj.transform.localScale  = Vector3.one;
			obj.transform.localPosition = Vector3.zero;
			heroIcon                  =UnityUtil.FindChild (obj.transform, "heroIcon").GetComponent<ShowNetImage> ();
			heroBg                    = obj.GetComponent<UISprite> ();
			// The index is always below Heros.Count because UpdateChaseItem caps the loop.
			GameServer_Player_Messages.ArenaOpponentHeroInfo heroInfo = UI_YMChaseView._instance.launchData.Heros [index];
			// An unknown hero id leaves the clone active with the template's look and no click
			// handler.
			if (!TableManager.HeroTable.heroDic.ContainsKey ((int)heroInfo.HeroID)) 
			{
				return;
			}
			HeroConfig heroConfig     = TableManager.HeroTable.heroDic [(int)heroInfo.HeroID];
			RankConfig rankConfig     = TableManager.RankTabel.GetRankOnRankId((int)heroInfo.RankID);
			heroBg.spriteName         = RankTable.GetRankIconStrOnId (rankConfig.Rank);
			heroIcon.StartCorTexture(heroConfig.Icon2);
			// The icon offset and size come per hero from its config row.
			heroIcon.gameObject.transform.localPosition = new Vector3((float)heroConfig.TransformX,(float)heroConfig.TransformY,0);
			heroIcon.m_uiTexture.width = heroConfig.Size1;
			heroIcon.m_uiTexture.height = heroConfig.Size2;
			AddMouseClickEvent(obj, (object sender, System.EventArgs e) => 
			{
				// With Bonus equal to 1, the reward alert is shown first and the fighting view
				// opens from its callback.
				if (UI_YMChaseView._instance.launchData.Bonus == 1) 
				{
					UI_YMRewardAlert.LoadSelf().ShowReward(delegate 
					{
						UI_YMFightingView.LoadSelf (heroInfo).ShowWindow ();
					});
				}
				else
				{
					// If HerosLeft equals the opponent's hero count and no bonus was chosen, a
					// confirmation appears; only its confirm button opens the fight.
					if (UI_YMChaseView._instance.launchData.HerosLeft == UI_YMChaseView._instance.arenaInfo.OpponentHeros && UI_YMChaseView._instance.launchData.ChoiceAddtion == 0)
					{
						string message = TableManager.LangTable.GetLang(LangKey.UIYM_ShiFouNakedFight);
						string confirm = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
						string cancel = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
						UIMessage.ShowTwo(0, message, confirm, cancel, (string btnText) => 
						{
							UI_YMFightingView.LoadSelf (heroInfo).ShowWindow ();
							return true;
						}, (string btnText) => 
						{
							return true;
						});
					}
					else
					{
						UI_YMFightingView.LoadSelf (heroInfo).ShowWindow ();
					}
				}
			});
		}
	}
}
