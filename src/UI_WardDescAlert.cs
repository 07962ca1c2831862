using UnityEngine;

/// <summary>
/// 牢房-犯人详情
/// </summary>
public class UI_WardDescAlert : UIWindow
{
	private static UI_WardDescAlert _instance;
	private UILabel titleLabel;//姓名
	public int prisonerId;

	private ShowNetImage wardIcon;
	private UILabel name;
	private UILabel useLab;
	private UILabel upLab;
	private UILabel getTitleLab;
	private UILabel getItemLab;
	/// <summary>
	/// The window.
	/// </summary>
	public UI_WardDescAlert()
	{
		WindowLayer = UIManager.LayerID.main;
	}

	/// <summary>
	/// Cleanup window.
	/// </summary>
	public static void Cleanup()
	{
		if (_instance != null)
		{
			_instance.Destroy(true, true);
			_instance = null;
		}
	}

	/// <summary>
	/// Raises the destroy event.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		_instance = null;
	}

	/// <summary>
	/// returns ui_WardDescAlert instance
	/// </summary>
	/// <returns>The instance.</returns>
	public static UI_WardDescAlert GetInstance()
	{
		return _instance;
	}

	/// <summary>
	/// Loads the self.
	/// </summary>
	/// <returns>The self.</returns>
	/// <param name="pId">P identifier.</param>
	public static UI_WardDescAlert LoadSelf(int pId)
	{
		if (_instance == null)
		{
			_instance = UIManager.Singleton.LoadUI<UI_WardDescAlert>("Prefabs/UI/LaoFang/UI_WardDescAlert.prefab");
		}
		// The id must be set before RefreshUI, which looks the prisoner up at once.
		_instance.prisonerId = pId;
		_instance.RefreshUI();
		return _instance;
	}

	/// <summary>
	/// Raises the init event.
	/// </summary>
	public override void OnInit()
	{
		titleLabel = this.FindChildComponent<UILabel>("titleLabel");
		wardIcon = this.FindChildComponent<ShowNetImage>("wardIcon");
		name = this.FindChildComponent<UILabel>("name");
		useLab = this.FindChildComponent<UILabel>("useLab");
		upLab = this.FindChildComponent<UILabel>("upLab");
		getTitleLab = this.FindChildComponent<UILabel>("getTitleLab");
		getItemLab = this.FindChildComponent<UILabel>("getItemLab");

		titleLabel.text = TableManager.LangTable.GetLang(963);//战报-> 使用
	}

	/// <summary>
	/// Refreshs the ui.
	/// </summary>
	public void RefreshUI()
	{
		// Unlike UI_WardAlert there is no ContainsKey guard: an id missing from prisonDic throws
		// KeyNotFoundException. RefreshUI also runs from LoadSelf straight after load, with
		// prisonerId still 0 if OnInit refreshed earlier; this class, however, does not call it
		// from OnInit.
		PrisonConfig pc = TableManager.PrisonTable.prisonDic[prisonerId];
		name.text = TableManager.LangTable.GetLang(pc.Name);
		wardIcon.StartCorTexture(pc.Picture);
		// Cost is passed as the format argument of the cost line text.
		useLab.text = TableManager.LangTable.GetLang(964, pc.Cost);//使用耐力
		getTitleLab.text = TableManager.LangTable.GetLang(965);//使用有几率获得
		getItemLab.text = TableManager.LangTable.GetLang(pc.Txt4);
	}

	/// <summary>
	/// Attaches the event.
	/// </summary>
	public override void AttachEvent()
	{
		base.AttachEvent();
		AddChildMouseClickEvent("closeBtn", OnBackBtn);
	}

	/// <summary>
	/// Raises the back button event.
	/// </summary>
	/// <param name="sender">Sender.</param>
	/// <param name="e">E.</param>
	public void OnBackBtn(object sender, System.EventArgs e)
	{
		Cleanup();
	}
}
