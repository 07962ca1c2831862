/*
 * Shows a short-lived popup after a hero's rank goes up. It compares the old rank with the hero's
 * current rank: the rank name, the hero level cap, the book cap and a reward line. One instance is
 * kept in a static field. LoadSelf creates it on first use, stores the old rank id and the hero,
 * and fills it at once through RefreshUI, which writes to the widgets OnInit looked up. When the
 * reward item entry exists, RefreshUI also schedules Cleanup, so the window closes by itself.
 */
using UnityEngine;

public class UI_HeroRankSuccess: UIWindow {

	public UI_HeroRankSuccess()
	{
		WindowLayer = UIManager.LayerID.level2;
	}

	private int oldRankId; 
	private HeroData newHero;

	/// <summary>
	/// Destroys the window and clears the static reference so the next LoadSelf builds a new one;
	/// does nothing when no window is open.
	/// </summary>
	public static void Cleanup()
	{
		if (_instance != null) {
			_instance.Destroy(true,true);
			_instance = null;
		}
	}

	private static UI_HeroRankSuccess _instance;
	
	public static UI_HeroRankSuccess GetInstance()
	{
		return _instance;
	}
	
	/// <summary>
	/// Also clears the static reference when the window is destroyed without going through Cleanup,
	/// so GetInstance does not return a destroyed window.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		_instance = null;
	}

	/// <summary>
	/// An open window is reused rather than loaded again. Both fields are set before RefreshUI
	/// because it reads them; quaExp is only displayed, not stored.
	/// </summary>
	public static UI_HeroRankSuccess LoadSelf(int oldRankId, HeroData newHero, int quaExp)
	{
		if (_instance == null) {
			_instance = UIManager.Singleton.LoadUI<UI_HeroRankSuccess>("Prefabs/UI/UI_HeroRankSuccess.prefab", true, false);
		}
		_instance.oldRankId = oldRankId;
		_instance.newHero = newHero;
		_instance.RefreshUI(quaExp);
		return _instance;
	}
	
	public override void OnInit()
	{
		heroBg = this.FindChildComponent<UISprite>("heroBg");
		heroIcon = this.FindChildComponent<ShowNetImage>("heroIcon");
		heroNameLab = this.FindChildComponent<UILabel>("heroNameLab");
		heroNameLab2 = this.FindChildComponent<UILabel>("heroNameLab2");
		lvLabel = this.FindChildComponent<UILabel>("lvLabel");
		rankSp = this.FindChildComponent<UISprite>("rankSp");
		rankLab = this.FindChildComponent<UILabel>("rankLab");

		// Each of the four rows has its own detailLabel and titleLabel children, so the names are
		// searched under each row object: rank, level cap, book cap, reward.
		GameObject detailObj1 = this.FindChild("descLabObj1");
		GameObject detailObj2 = this.FindChild("descLabObj2");
		GameObject detailObj3 = this.FindChild("descLabObj3");
		GameObject detailObj4 = this.FindChild("descLabObj4");

		idDescLabel = this.FindChild("detailLabel", detailObj1).GetComponent<UILabel>();
		levelCapDescLabel = this.FindChild("detailLabel", detailObj2).GetComponent<UILabel>();
		booksCapDescLabel = this.FindChild("detailLabel", detailObj3).GetComponent<UILabel>();
		rewardDescLabel = this.FindChild("detailLabel", detailObj4).GetComponent<UILabel>();

		UILabel titleLabel1 = this.FindChild("titleLabel", detailObj1).GetComponent<UILabel>();
		UILabel titleLabel2 = this.FindChild("titleLabel", detailObj2).GetComponent<UILabel>();
		UILabel titleLabel3 = this.FindChild("titleLabel", detailObj3).GetComponent<UILabel>();
		UILabel titleLabel4 = this.FindChild("titleLabel", detailObj4).GetComponent<UILabel>();

		titleLabel1.text = TableManager.LangTable.GetLang(LangKey.UIHero_MenKeShenFen);
		titleLabel2.text = TableManager.LangTable.GetLang(LangKey.UIHero_DengJiShangXian);
		titleLabel3.text = TableManager.LangTable.GetLang(LangKey.UIHero_BookShangXian);
		titleLabel4.text = TableManager.LangTable.GetLang(LangKey.UIHero_TiBaReward);
	}

	public UISprite heroBg;
	public ShowNetImage heroIcon;
	public UILabel heroNameLab;
	public UILabel heroNameLab2;
	public UISprite rankSp;
	public UILabel rankLab;
	public UILabel idDescLabel;
	public UILabel levelCapDescLabel;
	public UILabel booksCapDescLabel;
	public UILabel rewardDescLabel;
	private UILabel lvLabel;

	public void RefreshUI(int quaExp)
	{
		// oldRankId is the rank before promotion and newHero.RankID the rank after; both configs
		// feed the "old → new" rows below.
		RankConfig oldRankConfig = TableManager.RankTabel.GetRankOnRankId(oldRankId);
		RankConfig newRankConfig = TableManager.RankTabel.GetRankOnRankId(newHero.RankID);
		HeroConfig heroConfig = TableManager.HeroTable.GetHeroInfoOnId(newHero.HeroID);

		heroBg.spriteName = RankTable.GetRankIconStrOnId(newRankConfig.Rank);
		heroIcon.StartCorTexture (heroConfig.Icon2);
		heroIcon.gameObject.transform.localPosition = new Vector3(heroConfig.TransformX, heroConfig.TransformY, 0);
		heroIcon.m_uiTexture.width = heroConfig.Size1;
		heroIcon.m_uiTexture.height = heroConfig.Size2;

		rankSp.spriteName = RankTable.GetRankTagIconStrOnId (newRankConfig.Rank);
		heroNameLab.text = TableManager.LangTable.GetLang (heroConfig.Name);
		heroNameLab2.text = TableManager.LangTable.GetLang (heroConfig.Name);

		var oldRankStr = (RankTable.GetRankStrOnId (oldRankConfig.Rank));
		var newRankStr = (RankTable.GetRankStrOnId (newRankConfig.Rank));
		idDescLabel.text = oldRankStr + " → " + newRankStr;
		rankLab.text = newRankStr;
		// For example, an old HeroMaxLv of 40 and a new one of 50 make this row read "40 → 50".
		levelCapDescLabel.text = oldRankConfig.HeroMaxLv + " → " + newRankConfig.HeroMaxLv;
		booksCapDescLabel.text = oldRankConfig.QuaMaxLv + " → " + newRankConfig.QuaMaxLv;

		// Without item entry 132 the method returns here, so the reward and level labels keep
		// their previous text and the automatic close below is never scheduled.
		if (!TableManager.ItemTable.ItemDic.ContainsKey (132)) {
			return;
		}
		ItemConfig quaExpCfg = TableManager.ItemTable.ItemDic [132];
		rewardDescLabel.text = string.Format ("{0} +{1}", TableManager.LangTable.GetLang (quaExpCfg.Name), quaExp);
		lvLabel.text = string.Format ("Lv.{0}", newHero.Level);

		// Passes Cleanup to Invoke with a delay of 1.8, so the popup dismisses itself with no
		// input from the player.
		Invoke (Cleanup, 1.8f);
	}

		
}
