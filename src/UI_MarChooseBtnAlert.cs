/*
 * Shows a small main-layer window with two marriage choices whose labels come from the language
 * table. A caller gets the single cached window from LoadSelf, then passes two callbacks to
 * ShowAlert. Pressing either choice button runs its callback and then destroys the window through
 * Cleanup, while the close button only destroys it. OnDestroy clears the static reference, so the
 * next LoadSelf loads the prefab again.
 */
using System;
using UnityEngine;
public class UI_MarChooseBtnAlert : UIWindow
{
	public ClickMarriageBtnDelegate zhaoQinDlegate;
	public ClickMarriageBtnDelegate tiQinDlegate;
	private static UI_MarChooseBtnAlert _instance;
	public UILabel zhaoQinLab;
	public UILabel tiQinLab;
	public UI_MarChooseBtnAlert()
	{
		this.WindowLayer = UIManager.LayerID.main;
	}
	public static void Cleanup()
	{
		if (UI_MarChooseBtnAlert._instance != null)
		{
			UI_MarChooseBtnAlert._instance.Destroy(true, true);
			UI_MarChooseBtnAlert._instance = null;
		}
	}
	public static UI_MarChooseBtnAlert GetInstance()
	{
		return UI_MarChooseBtnAlert._instance;
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		UI_MarChooseBtnAlert._instance = null;
	}
	/// <summary>
	/// Loads the prefab only when no window is cached, so repeated calls return the same window.
	/// </summary>
	public static UI_MarChooseBtnAlert LoadSelf()
	{
		if (UI_MarChooseBtnAlert._instance == null)
		{
			UI_MarChooseBtnAlert._instance = UIManager.Singleton.LoadUI<UI_MarChooseBtnAlert>("Prefabs/UI/ZiSi/UI_MarChooseBtnAlert.prefab", true, false);
		}
		return UI_MarChooseBtnAlert._instance;
	}
	public override void OnInit()
	{
		this.zhaoQinLab = this.FindChildComponent<UILabel>("zhaoQinLab", null);
		this.tiQinLab = this.FindChildComponent<UILabel>("tiQinLab", null);
		this.zhaoQinLab.text = this.Language(LangKey.UIMarriage_ZhaoQin);
		this.tiQinLab.text = this.Language(LangKey.UIMarriage_TiQin);
	}
	public void ShowAlert(ClickMarriageBtnDelegate zhaoDelegate, ClickMarriageBtnDelegate tiDelegate)
	{
		this.zhaoQinDlegate = zhaoDelegate;
		this.tiQinDlegate = tiDelegate;
		base.ShowWindow();
	}
	public string Language(int key)
	{
		return TableManager.LangTable.GetLang(key);
	}
	public override void AttachEvent()
	{
		base.AddChildMouseClickEvent("closeBtn", new EventHandler<EventArgs>(this.OnCloseBtn));
		base.AddChildMouseClickEvent("zhaoQinBtn", new EventHandler<EventArgs>(this.OnzhaoQinBtn));
		base.AddChildMouseClickEvent("tiQinBtn", new EventHandler<EventArgs>(this.OntiQinBtn));
	}
	public void OnCloseBtn(object sender, EventArgs e)
	{
		UI_MarChooseBtnAlert.Cleanup();
	}
	/// <summary>
	/// The callback runs before Cleanup, so ShowAlert must have set it first; invoking a null
	/// delegate here would throw before the window closes.
	/// </summary>
	public void OnzhaoQinBtn(object sender, EventArgs e)
	{
		this.zhaoQinDlegate();
		UI_MarChooseBtnAlert.Cleanup();
	}
	public void OntiQinBtn(object sender, EventArgs e)
	{
		this.tiQinDlegate();
		UI_MarChooseBtnAlert.Cleanup();
	}
}
