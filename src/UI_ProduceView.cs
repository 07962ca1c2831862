/*
 * Runs the production screen, where the player collects coins, grain and soldiers, each on its own
 * cooldown, and watches reward icons fly to the resource counters. OnInit caches the child widgets
 * and template positions, asks the server for all three production states and starts a cleanup
 * coroutine. OnUpdate then polls the shared cooldown data in PropStatic each frame and either
 * calls RefreshUI or asks for one type again when its countdown has run out. Clicks go through
 * RecoveryProduce, which either sends a take request or opens the bag dialog to spend a restore
 * item. PlayAnimation fills three lists that CheckDeleteObj drains as tweens finish, and the back
 * button stays blocked until the lists are empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 农业界面
/// </summary>
public class UI_ProduceView : UIWindow
{
	/// <summary>
	/// The single live window: LoadSelf sets it, and Cleanup and OnDestroy clear it, so GetInstance
	/// returns null once the window is gone.
	/// </summary>
	private static UI_ProduceView _instance;
	private UILabel naviLab;//导航文字
	private UILabel CoinVal;//铜钱的数量
	private UILabel LiangVal;//粮草的数量
	private UILabel BingVal;//兵种的数量
	private UILabel produceDescLab;//描述节点10级之前显示，10级自动领取
	private UILabel moneyTitle;//经营商贸时显示标题
	private UISprite moneyBtn;//经营商贸按键
	private UILabel mBtnLab;//经营商贸按键文字
	private UILabel IntelligenceLab;//经营商贸时显示当前智力
	private UILabel mIncomeLab;//经营商贸时显示预计收益
	private UILabel farmTitle;//经营农业显示标题
	private UISprite farmBtn;//经营农业按键
	private UILabel fBtnLab;//经营农业按键文字
	private UILabel politicsLab;//经营农业显示当前政治
	private UILabel fIncomeLab;//经营农业显示预计收益
	private UILabel soldierTitle;//招募士兵显示标题
	private UISprite soldierBtn;//招募士兵按键
	private UILabel sBtnLab;//招募士兵按键文字
	private UILabel charmLab;//招募士兵显示当前魅力
	private UILabel sIncomeLab;//招募士兵显示预计收益
	private UILabel sCostLab;//招募士兵显示预计耗粮
	private GameObject yellowBtn;//手动征收按键
	private UILabel yellowLab;//手动征收按键文字

	/// <summary>
	/// Each picture loads its texture by path in OnInit through StartCorTexture.
	/// </summary>
	private ShowNetImage moneyPic;//tnd-[配图]
	private ShowNetImage foodPic;//tnd-[配图]
	private ShowNetImage soldierPic;//tnd-[配图]

	/// <summary>
	/// One cached wait object is reused on every pass of CheckDeleteObj, so the loop allocates
	/// nothing per wait and polls about every 0.02 seconds.
	/// </summary>
	private readonly WaitForSeconds wfs = new WaitForSeconds(0.02f);//用于检测

	private Coroutine playCo;

	/// <summary>
	/// Each list holds fly-in icons in spawn order, oldest first. CheckDeleteObj relies on this
	/// order, because it only ever removes from the front.
	/// </summary>
	private List<ItemObj> coinList = new List<ItemObj>();//tnd-[铜钱相关]
	private List<ItemObj> liangList = new List<ItemObj>();//tnd-[粮草相关]
	private List<ItemObj> bingList = new List<ItemObj>();//tnd-[兵士相关]

	/// <summary>
	/// These are the local positions of the three counter backgrounds, read once in OnInit. Every
	/// icon tween for that resource ends at its target.
	/// </summary>
	private Vector3 TargetCoin;
	private Vector3 TargetLiang;
	private Vector3 TargetBing;
	private Transform fourGroup;//遍历节点

	/// <summary>
	/// Each template spawns this many clones, and every resource has two templates, so one resource
	/// with a positive amount adds 2 × 9 = 18 icons.
	/// </summary>
	private int num = 9;//protect-[动画中出现的物体数量]第一组共两组动画的item数
	private readonly float delay = 0.2f;//protect-[ 延迟时间]
	private readonly float ptime = 0.5f;//protect-[移动/渐变时间]

	/// <summary>
	/// The templates are cloned and never moved themselves. Their positions, read in OnInit, are
	/// the centres around which clones are scattered.
	/// </summary>
	private GameObject CoinTmp;//预制体（第一个球）
	private Vector3 CoinPos;//位置
	private GameObject LiangTmp;
	private Vector3 LiangPos;
	private GameObject BingTmp;
	private Vector3 BingPos;

	private GameObject CoinTmp2;//预制体（第二个球）
	private Vector3 CoinPos2;//位置
	private GameObject LiangTmp2;
	private Vector3 LiangPos2;
	private GameObject BingTmp2;
	private Vector3 BingPos2;

	/// <summary>
	/// These flags are set once RefreshUI has run for a type that has uses left, and cleared when
	/// its uses reach zero. This keeps OnUpdate from refreshing every frame while nothing is
	/// counting down.
	/// </summary>
	private bool timeOm = false;
	private bool timeOf = false;
	private bool timeOs = false;

	/// <summary>
	/// A take request sets this flag. While it is true, the take, yellow and back handlers return
	/// without acting.
	/// </summary>
	public bool flag = false;//防止连续点击

	/// <summary>
	/// The window.
	/// </summary>
	public UI_ProduceView()
	{
		WindowLayer = UIManager.LayerID.main;
	}

	/// <summary>
	/// Cleanup window.
	/// </summary>
	public static void Cleanup()
	{
		// Cleanup may be called when no window exists, and the event-hint request below is still
		// sent in that case.
		if (_instance != null)
		{
			_instance.Destroy(true, true);
			_instance = null;
		}
		AG_TcpManager.Singleton.SendGetEventHint();
	}

	/// <summary>
	/// Raises the destroy event.
	/// </summary>
	public override void OnDestroy()
	{
		// The coroutine runs on MainGame.Singleton rather than on this window, so it has to be
		// stopped here. Otherwise it would keep polling this window's lists after the window is
		// destroyed.
		if (playCo != null)
		{
			MainGame.Singleton.StopCoroutine(playCo);
			playCo = null;
		}
		base.OnDestroy();
		_instance = null;
	}

	/// <summary>
	/// returns ui_ProduceView instance
	/// </summary>
	/// <returns>The instance.</returns>
	public static UI_ProduceView GetInstance()
	{
		return _instance;
	}

	/// <summary>
	/// Loads the self.
	/// </summary>
	/// <returns>The self.</returns>
	public static UI_ProduceView LoadSelf()
	{
		// Only the first call loads the prefab. Later calls hand back the same window without
		// reloading it.
		if (_instance == null)
		{
			_instance = UIManager.Singleton.LoadUI<UI_ProduceView>("Prefabs/UI/LaoFang/UI_ProduceView.prefab");
		}
		return _instance;
	}

	/// <summary>
	/// Raises the init event.
	/// </summary>
	public override void OnInit()
	{
		naviLab = this.FindChildComponent<UILabel>("naviLab");
		CoinVal = this.FindChildComponent<UILabel>("CoinVal");
		LiangVal = this.FindChildComponent<UILabel>("LiangVal");
		BingVal = this.FindChildComponent<UILabel>("BingVal");
		produceDescLab = this.FindChildComponent<UILabel>("produceDescLab");

		moneyTitle = this.FindChildComponent<UILabel>("moneyTitle");
		moneyBtn = this.FindChildComponent<UISprite>("moneyBtn");
		mBtnLab = this.FindChildComponent<UILabel>("mBtnLab");
		IntelligenceLab = this.FindChildComponent<UILabel>("IntelligenceLab");
		mIncomeLab = this.FindChildComponent<UILabel>("mIncomeLab");

		farmTitle = this.FindChildComponent<UILabel>("farmTitle");
		farmBtn = this.FindChildComponent<UISprite>("farmBtn");
		fBtnLab = this.FindChildComponent<UILabel>("fBtnLab");
		politicsLab = this.FindChildComponent<UILabel>("politicsLab");
		fIncomeLab = this.FindChildComponent<UILabel>("fIncomeLab");

		soldierTitle = this.FindChildComponent<UILabel>("soldierTitle");
		soldierBtn = this.FindChildComponent<UISprite>("soldierBtn");
		sBtnLab = this.FindChildComponent<UILabel>("sBtnLab");
		charmLab = this.FindChildComponent<UILabel>("charmLab");
		sIncomeLab = this.FindChildComponent<UILabel>("sIncomeLab");
		sCostLab = this.FindChildComponent<UILabel>("sCostLab");

		moneyPic = this.FindChildComponent<ShowNetImage>("moneyPic");
		foodPic = this.FindChildComponent<ShowNetImage>("foodPic");
		soldierPic = this.FindChildComponent<ShowNetImage>("soldierPic");

		yellowBtn = FindChild("yellowBtn");
		yellowLab = this.FindChildComponent<UILabel>("yellowLab");

		// The template positions must be recorded before any clone exists, because PlayAnimation
		// offsets every clone from these stored values.
		CoinTmp = FindChild("CoinTmp");
		CoinPos = CoinTmp.transform.localPosition;
		LiangTmp = FindChild("LiangTmp");
		LiangPos = LiangTmp.transform.localPosition;
		BingTmp = FindChild("BingTmp");
		BingPos = BingTmp.transform.localPosition;

		CoinTmp2 = FindChild("CoinTmp2");
		CoinPos2 = CoinTmp2.transform.localPosition;
		LiangTmp2 = FindChild("LiangTmp2");
		LiangPos2 = LiangTmp2.transform.localPosition;
		BingTmp2 = FindChild("BingTmp2");
		BingPos2 = BingTmp2.transform.localPosition;

		fourGroup = FindChild("fourGroup").transform;
		TargetCoin = FindChild("coinBg").transform.localPosition;
		TargetLiang = FindChild("liangBg").transform.localPosition;
		TargetBing = FindChild("bingBg").transform.localPosition;

		// The widgets above must be found first, because the server replies and OnUpdate both end
		// in RefreshUI, which writes into them.
		SendRequest();
		playCo = MainGame.Singleton.StartCoroutine(CheckDeleteObj());
		// The seed comes from real time since startup, truncated to whole seconds, so icon scatter
		// patterns vary between sessions.
		Random.InitState((int)Time.realtimeSinceStartup);//protect-[使用秒数初始化随机数发生器]
		moneyPic.StartCorTexture("Mission/4.jpg");
		foodPic.StartCorTexture("Mission/2.jpg");
		soldierPic.StartCorTexture("Mission/3.jpg");
	}

	/// <summary>
	/// Raises the check delete object event.
	/// </summary>
	IEnumerator CheckDeleteObj()
	{
		// Each pass removes only the leading run of icons whose tween is disabled, which is
		// treated as finished, and stops at the first one still running. Example: with 18 coins
		// where the first 9 are done and the 10th is still moving, end becomes 9 and
		// RemoveRange(0, 9) drops them. All icons share the same delay and duration, so older
		// icons finish first.
		int end = 0;
		while (true)
		{
			end = 0;
			for (int i = 0; i < coinList.Count; ++i)
			{
				if (coinList[i].tp.enabled == false)
				{
					++end;
					Destroy(coinList[i].go);
				}
				else
					break;
			}
			if (end > 0) coinList.RemoveRange(0, end);

			end = 0;
			for (int i = 0; i < liangList.Count; ++i)
			{
				if (liangList[i].tp.enabled == false)
				{
					++end;
					Destroy(liangList[i].go);
				}
				else
					break;
			}
			if (end > 0) liangList.RemoveRange(0, end);

			end = 0;
			for (int i = 0; i < bingList.Count; ++i)
			{
				if (bingList[i].tp.enabled == false)
				{
					++end;
					Destroy(bingList[i].go);
				}
				else
					break;
			}
			if (end > 0) bingList.RemoveRange(0, end);
			yield return wfs;
		}
	}

	/// <summary>
	/// Sends the request.
	/// </summary>
	public void SendRequest()
	{
		// All three production types are requested together, and a waiting indicator is shown
		// while the replies are pending.
		AG_TcpManager.Singleton.SendGetProduce(1);
		AG_TcpManager.Singleton.SendGetProduce(2);
		AG_TcpManager.Singleton.SendGetProduce(3);
		UICWaiting.ShowWaiting();
	}

	/// <summary>
	/// Raises the update event.
	/// </summary>
	public override void OnUpdate()
	{
		// Each type has two states. With no uses left, OnUpdate refreshes every frame so the
		// countdown text keeps ticking. Once the countdown string comes back empty, time is up,
		// and the type is requested from the server again. With uses left, OnUpdate refreshes only
		// once, guarded by its flag, until the uses run out again.
		if (PropStatic.propCollection.money)
		{
			int count = PropStatic.propCollection.moneyColding.TimesAvailable;
			ulong availableTime = PropStatic.propCollection.moneyColding.AvailableTime;
			if (count <= 0)
			{
				timeOm = false;
				string timespan = PropStatic.GetDiffTimeStrNew(availableTime);
				if (string.IsNullOrEmpty(timespan))
				{
					AG_TcpManager.Singleton.SendGetProduce((ushort)ProduceType.MONEY);
				}
				else
				{
					RefreshUI();
				}
			}
			else
			{
				if (timeOm == false)
				{
					timeOm = true;
					RefreshUI();
				}
			}
		}

		// The grain section follows the same three-way logic as the coin section above, using the
		// food cooldown data and its own flag.
		if (PropStatic.propCollection.food)
		{
			int count = PropStatic.propCollection.foodColding.TimesAvailable;
			ulong availableTime = PropStatic.propCollection.foodColding.AvailableTime;
			if (count <= 0)
			{
				timeOf = false;
				string timespan = PropStatic.GetDiffTimeStrNew(availableTime);
				if (string.IsNullOrEmpty(timespan))
				{
					AG_TcpManager.Singleton.SendGetProduce((ushort)ProduceType.FOOD);
				}
				else
				{
					RefreshUI();
				}
			}
			else
			{
				if (timeOf == false)
				{
					timeOf = true;
					RefreshUI();
				}
			}
		}

		// The soldier section follows the same logic again, using the soldier cooldown data.
		if (PropStatic.propCollection.soldier)
		{
			int count = PropStatic.propCollection.soldierColding.TimesAvailable;
			ulong availableTime = PropStatic.propCollection.soldierColding.AvailableTime;
			if (count <= 0)
			{
				timeOs = false;
				string timespan = PropStatic.GetDiffTimeStrNew(availableTime);
				if (string.IsNullOrEmpty(timespan))
				{
					AG_TcpManager.Singleton.SendGetProduce((ushort)ProduceType.SOLDIER);
				}
				else
				{
					RefreshUI();
				}
			}
			else
			{
				if (timeOs == false)
				{
					timeOs = true;
					RefreshUI();
				}
			}
		}
	}

	/// <summary>
	/// Plays the animation.
	/// </summary>
	/// <param name="type">Type.</param>
	/// <param name="coin">Coin.</param>
	/// <param name="liang">Liang.</param>
	/// <param name="bing">Bing.</param>
	public void PlayAnimation(ushort type, ulong coin, ulong liang, ulong bing)//tnd-[资源动画]
	{
		// Only resources with a positive amount get icons, so a reward of 0 coins spawns nothing
		// for coins.
		if (coin > 0)
		{
			//protect-[第一组动画]
			for (int i = 0; i < num; ++i)//第一个球
			{
				GameObject tmp = Instantiate(CoinTmp);
				tmp.transform.SetParent(fourGroup);
				tmp.SetActive(true);
				tmp.transform.localScale = Vector3.one;
				// Random.Range with int arguments excludes the upper bound, so the offsets fall in
				// x −130..129 and y −30..29. Example: with CoinPos (100, 50, 0), x = −20 and y =
				// 10 put the clone at (80, 60, 0).
				int x = Random.Range(-130, 130);
				int y = Random.Range(-30, 30);
				tmp.transform.localPosition = new Vector3(CoinPos.x + x, CoinPos.y + y, CoinPos.z);
				ItemObj obj = new ItemObj(tmp);
				// The icon starts moving toward the coin counter after a 0.2 second delay and
				// arrives 0.5 seconds later. The tween is kept so CheckDeleteObj can tell when it
				// is done.
				obj.tp = TweenPosition.Begin(tmp, ptime, TargetCoin);
				obj.tp.delay = delay;//protect-[延迟]
				coinList.Add(obj);
			}

			// The second template repeats the same scatter and tween, so both groups of icons land
			// on the same counter together.
			for (int i = 0; i < num; ++i)//第二个球
			{
				GameObject tmp = Instantiate(CoinTmp2);
				tmp.transform.SetParent(fourGroup);
				tmp.SetActive(true);
				tmp.transform.localScale = Vector3.one;
				int x = Random.Range(-130, 130);
				int y = Random.Range(-30, 30);
				tmp.transform.localPosition = new Vector3(CoinPos2.x + x, CoinPos2.y + y, CoinPos2.z);
				ItemObj obj = new ItemObj(tmp);
				obj.tp = TweenPosition.Begin(tmp, ptime, TargetCoin);
				obj.tp.delay = delay;//protect-[延迟]
				coinList.Add(obj);
			}
		}

		if (liang > 0)
		{
			for (int i = 0; i < num; ++i)//第一个球
			{
				GameObject tmp = Instantiate(LiangTmp);
				tmp.transform.SetParent(fourGroup);
				tmp.SetActive(true);
				tmp.transform.localScale = Vector3.one;
				int x = Random.Range(-130, 130);
				int y = Random.Range(-30, 30);
				tmp.transform.localPosition = new Vector3(LiangPos.x + x, LiangPos.y + y, LiangPos.z);
				ItemObj obj = new ItemObj(tmp);
				obj.tp = TweenPosition.Begin(tmp, ptime, TargetLiang);
				obj.tp.delay = delay;
				liangList.Add(obj);
			}

			for (int i = 0; i < num; ++i)//第二个球
			{
				GameObject tmp = Instantiate(LiangTmp2);
				tmp.transform.SetParent(fourGroup);
				tmp.SetActive(true);
				tmp.transform.localScale = Vector3.one;
				int x = Random.Range(-130, 130);
				int y = Random.Range(-30, 30);
				tmp.transform.localPosition = new Vector3(LiangPos2.x + x, LiangPos2.y + y, LiangPos2.z);
				ItemObj obj = new ItemObj(tmp);
				obj.tp = TweenPosition.Begin(tmp, ptime, TargetLiang);
				obj.tp.delay = delay;
				liangList.Add(obj);
			}
		}

		if (bing > 0)
		{
			for (int i = 0; i < num; ++i)//第一个球
			{
				GameObject tmp = Instantiate(BingTmp);
				tmp.transform.SetParent(fourGroup);
				tmp.SetActive(true);
				tmp.transform.localScale = Vector3.one;
				int x = Random.Range(-130, 130);
				int y = Random.Range(-30, 30);
				tmp.transform.localPosition = new Vector3(BingPos.x + x, BingPos.y + y, BingPos.z);
				ItemObj obj = new ItemObj(tmp);
				obj.tp = TweenPosition.Begin(tmp, ptime, TargetBing);
				obj.tp.delay = delay;
				bingList.Add(obj);
			}

			for (int i = 0; i < num; ++i)//第二个球
			{
				GameObject tmp = Instantiate(BingTmp2);
				tmp.transform.SetParent(fourGroup);
				tmp.SetActive(true);
				tmp.transform.localScale = Vector3.one;
				int x = Random.Range(-130, 130);
				int y = Random.Range(-30, 30);
				tmp.transform.localPosition = new Vector3(BingPos2.x + x, BingPos2.y + y, BingPos2.z);
				ItemObj obj = new ItemObj(tmp);
				obj.tp = TweenPosition.Begin(tmp, ptime, TargetBing);
				obj.tp.delay = delay;
				bingList.Add(obj);
			}
		}
	}//protect-[两组动画]

	/// <summary>
	/// Pairs a spawned icon with the tween that moves it, so the cleanup loop can check the tween
	/// and destroy the object together.
	/// </summary>
	class ItemObj
	{
		public GameObject go;
		public TweenPosition tp;

		public ItemObj(GameObject g)
		{
			go = g;
		}
	}

	/// <summary>
	/// Delays for play.
	/// </summary>
	private void DelayForPlay()
	{
		// Starts a fresh tween toward the matching counter for every icon whose object still
		// exists. No delay is set on these tweens, so they begin at once. The new tween replaces
		// the one that CheckDeleteObj checks.
		for (int i = 0; i < coinList.Count; ++i)
		{
			if (coinList[i].go != null)
			{
				coinList[i].tp = TweenPosition.Begin(coinList[i].go, ptime, TargetCoin);
			}
		}

		for (int i = 0; i < liangList.Count; ++i)
		{
			if (liangList[i].go != null)
			{
				liangList[i].tp = TweenPosition.Begin(liangList[i].go, ptime, TargetLiang);
			}
		}

		for (int i = 0; i < bingList.Count; ++i)
		{
			if (bingList[i].go != null)
			{
				bingList[i].tp = TweenPosition.Begin(bingList[i].go, ptime, TargetBing);
			}
		}
	}

	/// <summary>
	/// Refreshs the ui.
	/// </summary>
	public void RefreshUI()//tnd-[刷新ui]
	{
		naviLab.text = TableManager.LangTable.GetLang(LangKey.UIProduce_ZhengShou);
		CoinVal.text = PropStatic.userInfo.GetMoney();
		LiangVal.text = PropStatic.userInfo.GetFood();
		BingVal.text = PropStatic.userInfo.GetSoldier();
		// From level 10 on, the manual collect button is shown and the description text is hidden.
		// Below level 10 it is the other way round.
		if (PropStatic.userInfo.Level >= 10)
		{
			yellowBtn.SetActive(true);
			produceDescLab.enabled = false;//jump-[hidden、visible]
		}
		else
		{
			yellowBtn.SetActive(false);
			produceDescLab.enabled = true;
		}
		// The language text may contain a literal backslash-n, which is turned into a real line
		// break here.
		yellowLab.text = TableManager.LangTable.GetLang(LangKey.UIAffair_OneZhengShou).Replace("\\n", "\n");
		produceDescLab.text = TableManager.LangTable.GetLang(LangKey.UIAffair_OpenOneZhengShou);

		//经营商贸
		if (PropStatic.propCollection.moneyColding.GetHashCode() != 0)//protect-[是否有数据]
		{
			// This block runs only when the hash-code check above is non-zero. Otherwise the title
			// and button keep their earlier state, while the stat labels below are still written.
			int timesLimitd = PropStatic.propCollection.moneyColding.TimesLimited;
			int count = PropStatic.propCollection.moneyColding.TimesAvailable;
			ulong availableTime = PropStatic.propCollection.moneyColding.AvailableTime;
			if (count > 0)//protect-[是否生成中]
			{
				// When uses are left, the title shows them as available/limit, for example "3/5",
				// with the anniu_1 sprite. Otherwise it shows the countdown, or "00:00:00" when
				// the countdown is empty, with anniu_2.
				string times = string.Format("{0}/{1}", count, timesLimitd);
				moneyTitle.text = TableManager.LangTable.GetLang(LangKey.UIAffair_JingYingShangChan, times);
				moneyBtn.spriteName = "anniu_1";
			}
			else
			{
				string timespan = PropStatic.GetDiffTimeStrNew(availableTime);
				if (string.IsNullOrEmpty(timespan))
				{
					moneyTitle.text = TableManager.LangTable.GetLang(LangKey.UIAffair_JingYingShangChan, "00:00:00");
				}
				else
				{
					moneyTitle.text = TableManager.LangTable.GetLang(LangKey.UIAffair_JingYingShangChan, timespan);
				}
				moneyBtn.spriteName = "anniu_2";
			}
			// The button reads as the take action while uses remain, and as the restore action
			// once they run out, which matches the two paths in RecoveryProduce.
			mBtnLab.text = (count > 0) ? TableManager.LangTable.GetLang(LangKey.UIAffair_JingYing) : TableManager.LangTable.GetLang(LangKey.UIAffair_HuiFu);
		}
		// The trade labels are written whatever the cooldown state is, and both of them use the
		// Intelligence value.
		IntelligenceLab.text = TableManager.LangTable.GetLang(LangKey.UIAffair_DangQianZhiLi, PropStatic.userInfo.Intelligence);
		mIncomeLab.text = TableManager.LangTable.GetLang(LangKey.UIAffair_YuJiShouYi, PropStatic.userInfo.Intelligence);

		//经营农场
		if (PropStatic.propCollection.foodColding.GetHashCode() != 0)//protect-[是否有数据]
		{
			// The farm section follows the same available/limit or countdown rules as the trade
			// section, using the food cooldown data.
			int timesLimitd = PropStatic.propCollection.foodColding.TimesLimited;
			int count = PropStatic.propCollection.foodColding.TimesAvailable;
			ulong availableTime = PropStatic.propCollection.foodColding.AvailableTime;
			if (count > 0)
			{
				string times = string.Format("{0}/{1}", count, timesLimitd);
				farmTitle.text = TableManager.LangTable.GetLang(LangKey.UIAffair_JingYingFood, times);
				fBtnLab.text = TableManager.LangTable.GetLang(LangKey.UIAffair_JingYing);
				farmBtn.spriteName = "anniu_1";
			}
			else
			{
				string timespan = PropStatic.GetDiffTimeStrNew(availableTime);
				if (string.IsNullOrEmpty(timespan))
				{
					farmTitle.text = TableManager.LangTable.GetLang(LangKey.UIAffair_JingYingFood, "00:00:00");
				}
				else
				{
					farmTitle.text = TableManager.LangTable.GetLang(LangKey.UIAffair_JingYingFood, timespan);
				}
				fBtnLab.text = TableManager.LangTable.GetLang(LangKey.UIAffair_HuiFu);
				farmBtn.spriteName = "anniu_2";
			}
		}

		//招募士兵  
		if (PropStatic.propCollection.soldierColding.GetHashCode() != 0)//protect-[是否有数据]
		{
			// The soldier section applies the same rules again; showTxt ends up holding the title
			// it writes.
			int timesLimitd = PropStatic.propCollection.soldierColding.TimesLimited;
			int count = PropStatic.propCollection.soldierColding.TimesAvailable;
			ulong availableTime = PropStatic.propCollection.soldierColding.AvailableTime;
			string showTxt;
			if (count > 0)
			{
				string times = string.Format("{0}/{1}", count, timesLimitd);
				showTxt = TableManager.LangTable.GetLang(LangKey.UIAffair_ZhaoMuShiBing, times);
				soldierTitle.text = showTxt;
				sBtnLab.text = TableManager.LangTable.GetLang(LangKey.UIAffair_JingYing);
				soldierBtn.spriteName = "anniu_1";
			}
			else
			{
				string timespan = PropStatic.GetDiffTimeStrNew(availableTime);
				if (string.IsNullOrEmpty(timespan))
				{
					soldierTitle.text = showTxt = TableManager.LangTable.GetLang(LangKey.UIAffair_ZhaoMuShiBing, "00:00:00");
				}
				else
				{
					soldierTitle.text = showTxt = TableManager.LangTable.GetLang(LangKey.UIAffair_ZhaoMuShiBing, timespan);
				}
				sBtnLab.text = TableManager.LangTable.GetLang(LangKey.UIAffair_HuiFu);
				soldierBtn.spriteName = "anniu_2";
			}
		}

		// The stat and income lines are refreshed on every call. Politics drives farming, and
		// Charm drives both soldier income and grain cost.
		politicsLab.text = TableManager.LangTable.GetLang(LangKey.UIAffair_DangQianZhengZhi, PropStatic.userInfo.Policy);
		fIncomeLab.text = TableManager.LangTable.GetLang(LangKey.UIAffair_YuJiShouYi, PropStatic.userInfo.Policy);
		charmLab.text = TableManager.LangTable.GetLang(LangKey.UIAffair_DangQianMeiLi, PropStatic.userInfo.Charm);
		sIncomeLab.text = TableManager.LangTable.GetLang(LangKey.UIAffair_YuJiShouYi, PropStatic.userInfo.Charm);
		sCostLab.text = TableManager.LangTable.GetLang(LangKey.UIAffair_XiaoHaoLiangCao, PropStatic.userInfo.Charm);

		// Every refresh ends by showing the window, so the first server reply after loading also
		// makes it visible.
		ShowWindow();
	}

	/// <summary>
	/// Attaches the event.
	/// </summary>
	public override void AttachEvent()
	{
		base.AttachEvent();
		// Each production button leads into RecoveryProduce with its own type, and the yellow
		// button sends one take request for type 0.
		AddChildMouseClickEvent("backBtn", OnBackBtn);
		AddChildMouseClickEvent("soldierBtn", OnSoldierBtn);//招募士兵
		AddChildMouseClickEvent("moneyBtn", OnMoneyBtn);//经营商贸
		AddChildMouseClickEvent("farmBtn", OnFarmBtn);//经营农田
		AddChildMouseClickEvent("yellowBtn", OnYellowBtn);
	}

	/// <summary>
	/// Raises the yellow button event.
	/// </summary>
	/// <param name="sender">Sender.</param>
	/// <param name="e">E.</param>
	public void OnYellowBtn(object sender, System.EventArgs e)
	{
		if (flag)
			return;
		flag = true;

		// The flag is set before sending, so a second click while it is set does nothing.
		AG_TcpManager.Singleton.SendTakeProduce(0);
	}

	/// <summary>
	/// Raises the back button event.
	/// </summary>
	/// <param name="sender">Sender.</param>
	/// <param name="e">E.</param>
	public void OnBackBtn(object sender, System.EventArgs e)
	{
		if (flag)
			return;
		// Leaving is blocked while any icon is still flying or has not yet been cleared by
		// CheckDeleteObj. This ensures no icons are left behind when the window closes.
		if (coinList.Count > 0 || liangList.Count > 0 || bingList.Count > 0)
			return;
		UI_NoticeBoot.TriggerNotice(UIMain.GetInstance());
		Cleanup();
	}

	/// <summary>
	/// 经营商贸按键
	/// </summary>
	/// <param name="sender">Sender.</param>
	/// <param name="e">E.</param>
	public void OnMoneyBtn(object sender, System.EventArgs e)
	{
		RecoveryProduce((ushort)ProduceType.MONEY);
	}

	/// <summary>
	/// 经营农场
	/// </summary>
	/// <param name="sender">Sender.</param>
	/// <param name="e">E.</param>
	public void OnFarmBtn(object sender, System.EventArgs e)
	{
		RecoveryProduce((ushort)ProduceType.FOOD);
	}

	/// <summary>
	/// 招募士兵
	/// </summary>
	/// <param name="sender">Sender.</param>
	/// <param name="e">E.</param>
	public void OnSoldierBtn(object sender, System.EventArgs e)
	{
		RecoveryProduce((ushort)ProduceType.SOLDIER);//jump-[不同种类]
	}

	/// <summary>
	/// Recoverys the produce.
	/// </summary>
	/// <param name="proType">Pro type.</param>
	public void RecoveryProduce(ushort proType)//tnd--[跳转界面]
	{
		// An unknown proType leaves count at 0 and falls through to the restore path, bounded by
		// the money limit.
		int count = 0;
		// The limit starts as the money limit and is replaced only for food and soldier. It is
		// used only as the upper bound of the restore dialog.
		int timesLimited = PropStatic.propCollection.moneyColding.TimesLimited;
		switch (proType)
		{
		case (ushort)ProduceType.MONEY:
			count = PropStatic.propCollection.moneyColding.TimesAvailable;
			break;
		case (ushort)ProduceType.FOOD:
			count = PropStatic.propCollection.foodColding.TimesAvailable;
			timesLimited = PropStatic.propCollection.foodColding.TimesLimited;
			break;
		case (ushort)ProduceType.SOLDIER:
			count = PropStatic.propCollection.soldierColding.TimesAvailable;
			timesLimited = PropStatic.propCollection.soldierColding.TimesLimited;
			break;
		}
		// The flag guards only the take path, so the restore dialog can still open while a take
		// request is outstanding.
		if (count > 0)
		{
			if (flag)
				return;
			flag = true;
			AG_TcpManager.Singleton.SendTakeProduce(proType);
		}
		else
		{
			// With no uses left, a restore item (id 11) is offered instead. The bag dialog's upper
			// bound is the cooldown limit of the production given by proType; the chosen amount
			// goes to the server as a ushort.
			if (PropStatic.propItem.GetItemById(11) != null && PropStatic.propItem.GetItemById(11).ItemAmount > 0)
			{
				UI_BagItemUse.LoadSelf().ShowWindow();
				UI_BagItemUse.GetInstance().RefreshUI(
					11, timesLimited, (int amount) => {
					AG_TcpManager.Singleton.SendRecoveryProduce(proType, (ushort)amount);
					});
			}
			else
			{
				// With no restore item, or none left, a short notice is shown for 1.5 seconds and
				// nothing is sent.
				UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UIAffair_NoTheItem), 1.5f,true);
			}
		}
	}
}
