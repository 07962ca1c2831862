using UnityEngine;

/// <summary>
/// 牢房-对话
/// </summary>
public class UI_WardAlert : UIWindow
{
	private static UI_WardAlert _instance;
	private UILabel titleLabel;//姓名
	public int prisonerId;

	private UILabel dialogueLab;
	private ShowNetImage wardIcon;

	private UILabel closeBtnLab;//确定按键文字
	/// <summary>
	/// The window.
	/// </summary>
	public UI_WardAlert()
	{
		// level2 layer, so this dialog sits above windows on the main layer.
		WindowLayer = UIManager.LayerID.level2;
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
	/// returns ui_WardAlert instance
	/// </summary>
	/// <returns>The instance.</returns>
	public static UI_WardAlert GetInstance()
	{
		return _instance;
	}

	/// <summary>
	/// Loads the self.
	/// </summary>
	/// <returns>The self.</returns>
	/// <param name="pId">P identifier.</param>
	public static UI_WardAlert LoadSelf(int pId)
	{
		if (_instance == null)
		{
			_instance = UIManager.Singleton.LoadUI<UI_WardAlert>("Prefabs/UI/LaoFang/UI_WardAlert.prefab");
		}
		// The id is set on every call and the UI is redrawn at once, so reusing an open dialog for
		// another prisoner replaces its content.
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

		dialogueLab = this.FindChildComponent<UILabel>("dialogueLab");
		closeBtnLab = this.FindChildComponent<UILabel>("closeBtnLab");

		// OnInit also calls RefreshUI because LoadUI can run OnInit before LoadSelf has set
		// prisonerId; the second call then fills the real data.
		RefreshUI();

		this.closeBtnLab.text = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
	}

	/// <summary>
	/// Refreshs the ui.
	/// </summary>
	public void RefreshUI()
	{
		// An id missing from the table leaves the previous name, picture and dialogue on screen.
		if (TableManager.PrisonTable.prisonDic.ContainsKey(prisonerId))
		{
			PrisonConfig pc = TableManager.PrisonTable.prisonDic[prisonerId];
			titleLabel.text = TableManager.LangTable.GetLang(pc.Name);
			wardIcon.StartCorTexture(pc.Picture);
			// The dialogue is built from the translated name already placed in titleLabel, so the
			// name must be set first.
			string decs = TableManager.LangTable.GetLang(LangKey.UIWard_FanRenYaSong, titleLabel.text);
			dialogueLab.text = decs;
		}
	}

	/// <summary>
	/// Attaches the event.
	/// </summary>
	public override void AttachEvent()
	{
		base.AttachEvent();
		AddChildMouseClickEvent("closeBtn1", OnBackBtn);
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
