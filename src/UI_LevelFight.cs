/*
 * Drives a stage battle screen that turns soldier totals into up to 42 animated figures per side
 * and plays a canned fight once the server answers. OnInit finds widgets and builds both figure
 * rows, then RefreshUI reads the stage and enemy configs, and ResetBattleResource picks figure
 * tiers and loads the atlases in CorLoad. The start button sends the play request, and
 * OnPropertyNetChanged applies the reply and starts the walk tweens. The last enemy tween triggers
 * TweenResult, which runs the attack, the death coroutines and DelayForBattleEnd, and that last
 * step requests the stage again. Every Player reads shared state through GetInstance, so the
 * window must exist while its coroutines run.
 */
using UnityEngine;
using System.Collections;
using GameServer_Player_Messages;
using System.Collections.Generic;


public class UI_LevelFight : UIWindow {
	
	/// <summary>
	/// Set by LoadSelf and cleared by Cleanup and OnDestroy; Player callbacks reach the window only
	/// through this.
	/// </summary>
	private static UI_LevelFight _instance;
	
	
	private ShowNetImage fightBg;
	private UILabel LevelName;
	private UISlider enemySlider;
	private UILabel eShiBingLab;
	private GameObject enemyTalk;
	private UILabel enemyTalkLab;
	private UISprite enemyIcon;
	private UILabel eName;
	private UILabel eWuLi;
	private UILabel eGuanZhi;
	
	private UISlider selfSlider;
	private UILabel selfShiBingLab;
	private ShowNetImage SelfIcon;
	private UILabel sName;
	private UILabel sWuLi;
	private UILabel sGuanZhi;
	
	private UILabel Desc;
	
	private GameObject StartBtn;
	
	public GameObject EffectTmp;
	public GameObject SkipBtn;
	
	StageConfig sCfg;
	EnemyAndTextConfig eCfg;
	
	int curSubStage = 0;
	
	/// <summary>
	/// A figure of each tier stands for ChuJi, ZhongJi or GaoJi soldiers; GetCount and the tier
	/// counters divide totals by these values.
	/// </summary>
	ulong ChuJi = 80000; //初级
	ulong ZhongJi = 700000; //中级
	ulong GaoJi = 7000000; //高级
	
	/// <summary>
	/// Pre-battle totals, captured before the reply updates stage and user state, so sliders and
	/// labels can scale against the starting army.
	/// </summary>
	ulong EnemySoldierMax = 0;
	ulong MySoldierMax = 0;
	
	bool IsBattleWin = false;
	
	int EnemyCount = 0;
	int MySelfCount = 0;
	Coroutine coLoad;
	
	int EnemyDieNum = 0;
	/// <summary>
	/// Deaths one side must wait out before its own deaths begin; each death on the other side
	/// decrements it, so both sides finish dying together.
	/// </summary>
	int StartEnemyDie = 0;	//待掉兵数
	
	int MyDieNum = 0;
	int StartMyDie = 0;	//待掉兵数
	
	Coroutine co1;
	Coroutine co2;
	Coroutine co3;
	Coroutine co4;
	
	/// <summary>
	/// Coroutines started by Invoke; ClearCoroutine stops and empties them, while co1 to co4 are
	/// stopped separately in OnSkipBtn.
	/// </summary>
	List<Coroutine> coList = new List<Coroutine>();
	
	List<TweenPosition> tpList = new List<TweenPosition>();
	
	/// <summary>
	/// Base sprite depth; after the walk starts, figures sorted by distance get depth + rank so
	/// that nearer ones draw on top consistently.
	/// </summary>
	readonly int depth = 8;
	
	List<Player> spriteList = new List<Player>();
	
	List<Player> MySelfList = new List<Player>();
	List<Player> EnemyList = new List<Player>();
	public List<UIAtlas> atlasStaticList = new List<UIAtlas>();
	
	List<GameObject> yuans = new List<GameObject>();
	
	List<int> talks = new List<int>();
	
	/// <summary>
	/// Seconds for one enemy slider drop in ReduceEnemySlider, measured in real time.
	/// </summary>
	float reduceTime = 0.3f;
	bool reduceEnd = false;
	
	WaitForSeconds ZeroThree = new WaitForSeconds(0.3f);
	
	List<string> resList = new List<string>();
	
	/// <summary>
	/// Each death coroutine increments this once it is done, and DelayForBattleEnd waits for it to
	/// reach 2.
	/// </summary>
	int EndNum = 0;
	/// <summary>
	/// Stored only on a win, which is also the only case where ShowBattleResult reads it.
	/// </summary>
	GameServer_Player_Messages.PlayStageReply mReply;
	
	/// <summary>
	/// Set once the end-of-fight stage request goes out, by skip or by the normal end; TweenResult
	/// and both senders check it so the request is sent once.
	/// </summary>
	public bool lockSkip;
	
	/// <summary>
	/// One battlefield slot, bound to a scene object, holding its start position, its tier and its
	/// animation state.
	/// </summary>
	class Player {
		
		public GameObject obj;
		public Vector3 initPos;
		public int PosIndex;	//位置
		public float tmpTarget;
		
		public UISprite sprite;
		public UISpriteAnimation sprAni;
		
		/// <summary>
		/// Base index into the shared atlas list: 0, 4 and 8 are the own-side tiers and 12 is the
		/// enemy, each followed by stand, walk, attack and dead atlases.
		/// </summary>
		public int resIndex;
		public List<UIAtlas> atlasList;
		public ulong soldierNum;
		/// <summary>
		/// Index of the animation last played (0 stand, 1 walk, 2 attack, 3 dead), added to
		/// resIndex to pick the atlas.
		/// </summary>
		public int curType = 0;
		
		/// <summary>
		/// Every read rolls a new random target and overwrites tmpTarget. Slots 21 and up run 80 to
		/// 170 units, lower slots run 5 to 60. Own figures (resIndex below 12) move in +x/+y and
		/// enemies move in −x/−y, so the two rows close in on each other.
		/// </summary>
		public Vector3 targetPos {
			get {
				
				float min;
				float max;	//跑动范围
				if (PosIndex >= 21) {
					min = 80f;
					max = 170f;
				} else {
					min = 5f;
					max = 60f;
				}
				
				float x = Random.Range(min, max);
				x = resIndex < 12 ? x : -1f * x;

				float y = Random.Range(min, max);
				y = resIndex < 12 ? y : -1f * y;
				
				Vector3 t = new Vector3(initPos.x + x, initPos.y + y, 0);
				
				// The squared distance from the origin is kept as the sort key that PlayAnimation
				// uses to assign depths.
				tmpTarget = t.sqrMagnitude;
				
				return t;
			}
		}
		
		/// <summary>
		/// Marks the slot as in use; a figure counts as alive in later loops only while sprAni is
		/// enabled.
		/// </summary>
		public void ResetResource(int index) {
			curType = 0;
			resIndex = index;
			this.sprAni.enabled = true;
		}
		
		/// <summary>
		/// Swaps in the atlas for resIndex + type and restarts the frame animation. A death (type
		/// 3) plays once and schedules Reset after 0.4 s, which disables the figure so that later
		/// phases skip it.
		/// </summary>
		public void PlayAni(int type) {
			curType = type;
			sprite.atlas = atlasList[resIndex + type];
			
			sprAni.namePrefix = "0000";
			sprAni.RebuildSpriteList();
			sprAni.ResetToBeginning();
			
			if (type != 3) {
				sprAni.loop = true;
			} else {
				sprAni.loop = false;
				Coroutine co = UI_LevelFight.GetInstance().Invoke(Reset, 0.4f);
				UI_LevelFight.GetInstance().coList.Add(co);
			}
			// Index 14 is the enemy attack atlas path. When that path contains the marker text, an
			// attack starts the repeating effect; otherwise any attached effects are removed.
			if (type == 2 && UI_LevelFight.GetInstance().resList[14].Contains("baomin")) {
				Coroutine co = UI_LevelFight.GetInstance().Invoke(AttackEffect, 0.2f);
				UI_LevelFight.GetInstance().coList.Add(co);
			} else {
				NGUITools.DestroyChildren(obj.transform);
			}
		}
		
		void AttackEffect() {
			
			if (UI_LevelFight.GetInstance() != null && curType == 2) {
				
				//如果是爆米花
				int index = Random.Range(0, UI_LevelFight.GetInstance().MySelfCount);
				// Random.Range with ints excludes its upper bound, so the index falls among the
				// active own-side slots.
				Player p = UI_LevelFight.GetInstance().MySelfList[index];
				
				GameObject effect = GameObject.Instantiate(UI_LevelFight.GetInstance().EffectTmp) as GameObject;
				effect.transform.SetParent(p.obj.transform);
				
				effect.SetActive(true);
				effect.transform.localScale = new Vector3(1f, 1f, 1f);
				effect.transform.localPosition = new Vector3(0, 0, 0);
				
				// Reschedules itself every 0.2 s only while this figure is still attacking and
				// both sliders stay above 1%, so the effects stop once a side is nearly wiped out.
				if (curType == 2 
				    && sprAni.enabled 
				    && UI_LevelFight.GetInstance().enemySlider.value > 0.01f 
				    && UI_LevelFight.GetInstance().selfSlider.value > 0.01f
				   ) {
					
					Coroutine co = UI_LevelFight.GetInstance().Invoke(AttackEffect, 0.2f);
					UI_LevelFight.GetInstance().coList.Add(co);
				}
				
			} else {
				NGUITools.DestroyChildren(obj.transform);
			}
		}
		
		/// <summary>
		/// The atlas list is shared by reference with the window, so atlases loaded later in
		/// CorLoad reach every Player without any copying.
		/// </summary>
		public void InitSelf(int i, List<UIAtlas> atlasStaticLists) {
			PosIndex = i;
			initPos = obj.transform.localPosition;
			sprite = obj.GetComponent<UISprite>();
			sprite.atlas = null;
			sprAni = obj.GetComponent<UISpriteAnimation>();
			sprAni.enabled = false;
			atlasList = atlasStaticLists;
		}
		
		/// <summary>
		/// Blanks and disables the figure, removing it from the fight.
		/// </summary>
		public void Reset() {
			if (sprite != null) {
				curType = 0;
				sprite.spriteName = string.Empty;
				sprite.atlas = null;
				sprAni.enabled = false;
				NGUITools.DestroyChildren(obj.transform);
			}
		}
		
		/// <summary>
		/// Moves the figure back to its start without disabling it, so it stays in use for the next
		/// round.
		/// </summary>
		public void Reset2() {
			if (sprite != null) {
				curType = 0;
				obj.transform.localPosition = initPos;
				NGUITools.DestroyChildren(obj.transform);
			}
		}
		
	}

	/// <summary>
	/// Disables the running tweens before clearing the list, so no pending OnFinished triggers
	/// TweenResult after a stop.
	/// </summary>
	void ClearCoroutine() {
		spriteList.Clear();
		for (int i = 0;i < tpList.Count;i ++) {
			tpList[i].enabled = false;
		}
		tpList.Clear();
		
		for (int i = 0;i < coList.Count;i ++) {
			if (coList[i] != null) {
				MainGame.Singleton.StopCoroutine(coList[i]);
				coList[i] = null;
			}
		}
		
		coList.Clear();
	}
		
	/// <summary>
	/// Stops tweens and tracked coroutines before destroying the window, because those callbacks
	/// read _instance.
	/// </summary>
	public static void Cleanup() {
		if (_instance != null) {
			_instance.ClearCoroutine();
			_instance.Destroy(true ,true);
			_instance = null;
		}
	}
	
	public UI_LevelFight () {
		WindowLayer = UIManager.LayerID.main;
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		_instance = null;
	}
	
	public static UI_LevelFight GetInstance()
	{
		return _instance;
	}
	
	public static UI_LevelFight LoadSelf() {
		
		if (_instance == null) {
			_instance = UIManager.Singleton.LoadUI<UI_LevelFight>(
				"Prefabs/UI/FuBenLevel/UI_LevelFight.prefab",
				true,
				false
				);
		}
		return _instance;
	}
	
	/// <summary>
	/// The order matters: RefreshUI sets eCfg, which ResetBattleResource reads to pick the enemy
	/// model.
	/// </summary>
	public override void OnInit()
	{
		base.OnInit();
		
		SkipBtn = FindChild("SkipBtn");
		SkipBtn.SetActive(false);
		
		enemyIcon = FindChildComponent<UISprite>("enemyIcon");
		SelfIcon = FindChildComponent<ShowNetImage>("SelfIcon");
		
		EffectTmp = FindChild("EffectTmp");
		EffectTmp.SetActive(false);
		
		fightBg = FindChildComponent<ShowNetImage>("fightBg");
		LevelName = FindChildComponent<UILabel>("LevelName");
		enemySlider = FindChildComponent<UISlider>("enemySlider");
		eShiBingLab = FindChildComponent<UILabel>("eShiBingLab");
		
		enemyTalk = FindChild("enemyTalk");
		enemyTalkLab = FindChildComponent<UILabel>("enemyTalkLab");

        eName = FindChildComponent<UILabel>("eName");
		eWuLi = FindChildComponent<UILabel>("eWuLi");
		eGuanZhi = FindChildComponent<UILabel>("eGuanZhi");
		
		selfSlider = FindChildComponent<UISlider>("selfSlider");
		selfShiBingLab = FindChildComponent<UILabel>("selfShiBingLab");
		
		sName = FindChildComponent<UILabel>("sName");
		sWuLi = FindChildComponent<UILabel>("sWuLi");
		sGuanZhi = FindChildComponent<UILabel>("sGuanZhi");
		Desc = FindChildComponent<UILabel>("Desc");
		
		StartBtn = FindChild("StartBtn");
		StartBtn.SetActive(false);
		
		// Scene objects MySelf1..42 and Enemy1..42 become list entries 0..41, with PosIndex 1..42.
		for (int i = 1;i <= 42;i ++) {
			Player p = new Player();
			GameObject o = FindChild("MySelf" + i);
			p.obj = o;
			p.InitSelf(i, atlasStaticList);
			MySelfList.Add(p);
		}
		
		for (int i = 1;i <= 42;i ++) {
			Player p = new Player();
			GameObject o = FindChild("Enemy" + i);
			p.obj = o;
			p.InitSelf(i, atlasStaticList);
			EnemyList.Add(p);
		}
		
		string p1a1 = "Anims/jingcha1/stand.prefab";
		string p1a2 = "Anims/jingcha1/walk.prefab";
		string p1a3 = "Anims/jingcha1/attack.prefab";
		string p1a4 = "Anims/jingcha1/dead.prefab";
		
		string p2a1 = "Anims/tejing2/stand.prefab";
		string p2a2 = "Anims/tejing2/walk.prefab";
		string p2a3 = "Anims/tejing2/attack.prefab";
		string p2a4 = "Anims/tejing2/dead.prefab";
		
		string p3a1 = "Anims/tejing2/stand.prefab";
		string p3a2 = "Anims/tejing2/walk.prefab";
		string p3a3 = "Anims/tejing2/attack.prefab";
		string p3a4 = "Anims/tejing2/dead.prefab";
		
		string p4a1 = "Anims/tejing2/stand.prefab";
		string p4a2 = "Anims/tejing2/walk.prefab";
		string p4a3 = "Anims/tejing2/attack.prefab";
		string p4a4 = "Anims/tejing2/dead.prefab";

        // Four groups of stand, walk, attack and dead paths; entries 12–15 are overwritten with
        // the stage enemy's model in ResetBattleResource.
        resList.Add(p1a1);
		resList.Add(p1a2);
		resList.Add(p1a3);
		resList.Add(p1a4);
		
		resList.Add(p2a1);
		resList.Add(p2a2);
		resList.Add(p2a3);
		resList.Add(p2a4);

        resList.Add(p3a1);
        resList.Add(p3a2);
        resList.Add(p3a3);
		resList.Add(p3a4);
		
		resList.Add(p4a1);
		resList.Add(p4a2);
		resList.Add(p4a3);
		resList.Add(p4a4);
		
		InitUI();
		
		RefreshUI();
		
		ResetBattleResource();
	}
	
	void InitUI() {
		
		sName.text = LangTable.TextBai + PropStatic.userInfo.Nickname + LangTable.E;
		sWuLi.text = TableManager.LangTable.ColorLang(LangKey.UILevel_WuLi, LangTable.TextBai, PropStatic.userInfo.Attack);
		
		PlayerExpConfig pExp = TableManager.PlayerExpTable.dic[(int)PropStatic.userInfo.Level];
		string guaanzhi =  TableManager.LangTable.ColorLang(pExp.PlayerLvDes, LangTable.TextBai);
		sGuanZhi.text = LangTable.TextBai + TableManager.LangTable.GetLang(LangKey.UIMain_GuanZhiLabel) + ": " + guaanzhi + LangTable.E;
		
		string descStr = TableManager.LangTable.ColorLang(LangKey.UILevel_TiaoGuoTip, LangTable.TextAn);
		Desc.text = descStr.Replace("\\n", "\n");
		
		// Eight YuanBg markers, one per sub-stage, toggled by RefreshUI.
		for (int i = 1; i <= 8; i ++) {
			yuans.Add(FindChild("YuanBg" + i));
		}
	}
	
	//刷新当前关卡信息
	public void RefreshUI () {
		
		// If the stage is missing, nothing is refreshed and sCfg and eCfg keep their earlier
		// values.
		if (!TableManager.StageTable.dic.ContainsKey(PropStatic.propStage.curStage)) {
			Debug.LogError("CurStage Error: " + PropStatic.propStage.curStage);
			return;
		}
		
		sCfg = TableManager.StageTable.dic[PropStatic.propStage.curStage];
		
		if (SelfIcon == null) {
			return;
		}
		SelfIcon.StartCorTexture(PropStatic.userInfo.Avatar);
		
		fightBg.StartCorTexture(sCfg.FightMap);
		
		talks.Clear();
		talks.Add(sCfg.EnemyAtextId1);
		talks.Add(sCfg.EnemyAtextId2);
		talks.Add(sCfg.EnemyAtextId3);
		talks.Add(sCfg.EnemyAtextId4);
		talks.Add(sCfg.EnemyAtextId5);
		talks.Add(sCfg.EnemyAtextId6);
		talks.Add(sCfg.EnemyAtextId7);
		talks.Add(sCfg.EnemyAtextId8);
		
		// Sub-stages are numbered from 1, and the index picks both the enemy talk entry and how
		// many markers are lit. For example, sub-stage 3 gives index 2, so markers 0 and 1 are
		// shown and 2–7 are hidden.
		int index = PropStatic.propStage.curSubStage - 1;
		eCfg = TableManager.EnemyTextTable.dic[talks[index]];
		enemyIcon.spriteName = eCfg.EnemyIcon;
		
		for (int i = 0; i < yuans.Count; i ++) {
			if (i >= index) {
				yuans[i].SetActive(false);
			} else {
				yuans[i].SetActive(true);
			}
		}
		
		selfSlider.value = PropStatic.userInfo.Soldier > 0 ? 1 : 0;
		selfShiBingLab.text = TableManager.LangTable.ColorLang(LangKey.UILevel_ShiBing, LangTable.TextBai, PropStatic.userInfo.GetSoldier());
		LevelName.text = LangTable.TextBai + TableManager.LangTable.GetLang(sCfg.Name) + LangTable.E;
		
		enemySlider.value = 1;
		eName.text = TableManager.LangTable.ColorLang(eCfg.EnemyName, LangTable.TextBai);
		// Enemy power grows 1.3% per sub-stage: Power 1000 at sub-stage 3 gives floor(1000 ×
		// 1.013²) = 1026.
		int enemyWuli = Mathf.FloorToInt(sCfg.Power * Mathf.Pow(1.013f, PropStatic.propStage.curSubStage - 1));
		eWuLi.text = TableManager.LangTable.ColorLang(LangKey.UILevel_WuLi, LangTable.TextBai, enemyWuli);
		eGuanZhi.text = string.Empty;
		eShiBingLab.text = TableManager.LangTable.ColorLang(LangKey.UILevel_ShiBing, LangTable.TextBai, PropStatic.propStage.enemyLeft);
		
		enemyTalk.SetActive(true);
		enemyTalkLab.text = TableManager.LangTable.ColorLang(eCfg.EnemyText, LangTable.TextBai);
		// Hides the enemy speech bubble after 2 s; the null check covers a window destroyed in the
		// meantime.
		Coroutine co = Invoke(() => {
			if (enemyTalk != null) {
				enemyTalk.SetActive(false);
			}
		},2f);
		coList.Add(co);
	}

    public override void AttachEvent ()
	{
		AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
		AddChildMouseClickEvent("Close", OnBackBtn);
		AddChildMouseClickEvent("StartBtn", OnStartBtn);
		AddChildMouseClickEvent("SkipBtn", OnSkipBtn);
	}
	
	/// <summary>
	/// The server reply to SendPlayStage arrives here. It commits the new soldier, item and stage
	/// state at once, then only plays the animation that shows it.
	/// </summary>
	void OnPropertyNetChanged (int objectID, int eventType, IPropertyObject obj, object eventObj) {

        switch (eventType) {

            //战斗
            case NetworkConfig.Msg_PlayStageReply: //战斗
                // These must be read before UpdateCurStageInfo and the Soldier assignment below
                // overwrite them with post-battle values.
                EnemySoldierMax = PropStatic.propStage.enemyLeft;
                MySoldierMax = PropStatic.userInfo.Soldier;
                // This local hides the field; it is copied to the field only on a win.
                GameServer_Player_Messages.PlayStageReply mReply = (GameServer_Player_Messages.PlayStageReply)eventObj;

                //战斗关联俘虏解锁功能
                PropStatic.propHero.prisonData.PrisonerID = mReply.Prisoner;

                curSubStage = PropStatic.propStage.curSubStage;
                PropStatic.propStage.UpdateCurStageInfo(ref mReply);
                PropStatic.userInfo.Soldier = mReply.Soldiers;

                for (int i = 0; i < mReply.ItemLength; i++) {
                    GameServer_Player_Messages.ItemInfo info = mReply.Item(i).Value;
                    PropStatic.propItem.AddItemCount(ref info);
                }
                UIMain.GetInstance().RefreshUI();

                // The fight is won when no enemy soldiers are left after the update.
                if (PropStatic.propStage.enemyLeft == 0) {
                    IsBattleWin = true;
                    this.mReply = mReply;
                    PropStatic.propCollection.DailyTaskChanged(5, 1);
                    AchievementTable.achievementRedNoti.AchievementChanged(5, 1);
                    MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(5, true, 1);
                } else {
                    IsBattleWin = false;
                }

                // VIP等级3以上，且等级7以上
                if (PropStatic.userInfo.VIP >= 3 && PropStatic.userInfo.Level >= 7) {
                    SkipBtn.SetActive(true);
                }

                // Type 1 is the walk: figures tween toward each other, and the last enemy tween
                // hands off to TweenResult.
                int type = 1;
                PlayAnimation(type);

                break;
        }
    }
	
	/// <summary>
	/// 资源重置
	/// </summary>
	
	public void ResetBattleResource() {
		
		// While a load is still running, a second call is ignored; DelayShowBattle clears coLoad
		// once loading is done.
		if (coLoad != null) return;
		
		for (int i = 0; i < MySelfList.Count; i ++) {
			MySelfList[i].Reset();
		}
		
		for (int i = 0; i < EnemyList.Count; i ++) {
			EnemyList[i].Reset();
		}
		
		// Uses the second path segment of EnemyModel as the enemy animation folder; this needs at
		// least one '/' in the model path.
		string enemyAnim = "Anims/" + eCfg.EnemyModel.Split('/')[1];
		resList[12] = enemyAnim + "/stand.prefab";
		resList[13] = enemyAnim + "/walk.prefab";
		resList[14] = enemyAnim + "/attack.prefab";
		resList[15] = enemyAnim + "/dead.prefab";
		
		ulong eSoldier = PropStatic.propStage.enemyLeft;
		ulong eChuJiNum = GetChuJiNum(eSoldier);
		ulong eZhongJiNum = GetZhongJiNum(eSoldier);
		ulong eGaoJiNum = GetGaoJiNum(eSoldier);
		// Figures per side are filled highest tier first, then middle, with ChuJi figures taking
		// the remaining slots.
		EnemyCount = (int)GetCount(eSoldier);
		
		ulong mSoldier = PropStatic.userInfo.Soldier;
		ulong mChuJiNum = GetChuJiNum(mSoldier);
		ulong mZhongJiNum = GetZhongJiNum(mSoldier);
		ulong mGaoJiNum = GetGaoJiNum(mSoldier);
		MySelfCount = (int)GetCount(mSoldier);
		
		// For example, 4,600,000 soldiers give 42 figures, GetZhongJiNum gives 2 and GetGaoJiNum
		// gives 0, so slots 0–1 use atlas group 4 and 2–41 use group 0.
		for (int i = 0 ; i < MySelfCount ; i ++) {
			
			Player p = MySelfList[i];
			
			if (mGaoJiNum > 0) {
				mGaoJiNum --;
				p.soldierNum = GaoJi + ZhongJi + ChuJi;
				p.ResetResource(8);
				
			} else if (mZhongJiNum > 0) {
				mZhongJiNum --;
				p.soldierNum = ZhongJi + ChuJi;
				p.ResetResource(4);
				
			} else {
				p.soldierNum = ChuJi;
				p.ResetResource(0);
			}
		}
		
		//敌人
		for (int i = 0; i < EnemyCount; i ++) {
			
			Player p = EnemyList[i];
			
			// Enemy tiers set soldierNum, but every enemy uses the single enemy atlas group at 12.
			if (eGaoJiNum > 0) {
				eGaoJiNum --;
				p.soldierNum = GaoJi + ZhongJi + ChuJi;
				p.ResetResource(12);
			} else if (eZhongJiNum > 0) {
				eZhongJiNum --;
				p.soldierNum = ZhongJi + ChuJi;
				p.ResetResource(12);
			} else {
				p.soldierNum = ChuJi;
				p.ResetResource(12);
			}
		}
		
		// Coroutines started on MainGame.Singleton keep running independently of this window's own
		// object.
		coLoad = MainGame.Singleton.StartCoroutine(CorLoad());
	}
	
	/// <summary>
	/// Maps a soldier total to a figure count from 0 to 42. Totals 0–2 map one-to-one, anything
	/// below 160,000 gives 3, and from 160,000 to 3,200,000 it adds one per ChuJi: 400,000 gives 3
	/// + 5 − 1 = 7 and 3,200,000 gives 42. Higher totals stay at 42.
	/// </summary>
	ulong GetCount(ulong soldier) {
		if (soldier == 0) {
			return 0;
		} else if (soldier == 1) {
			return 1;
		} else if (soldier == 2) {
			return 2;
		} else if (soldier < ChuJi * 2) {
			return 3;
		} else if (soldier >= ChuJi * 2 && soldier <= ChuJi * 40) {
			return 3 + soldier / ChuJi - 1;
		} else {
			return 42;
		}
	}
	
	ulong GetChuJiNum(ulong soldier) {
		return GetCount(soldier);
	}
	
	/// <summary>
	/// Middle-tier figures begin once the total passes the ChuJi cap of 3,200,000 plus one ZhongJi.
	/// For example, 4,600,000 gives (1,400,000) / 700,000 = 2, and the result is capped at 42 from
	/// 32,600,000 up.
	/// </summary>
	ulong GetZhongJiNum(ulong soldier) {
		ulong chujiMax = ChuJi *(42 - 2);
		ulong zhongjiMin = chujiMax;
		
		if (soldier < zhongjiMin + ZhongJi) {
			return 0;
		} else if (soldier >= zhongjiMin + ZhongJi && soldier < zhongjiMin + ZhongJi *42) {
			return (soldier - zhongjiMin) / ZhongJi;
		} else {
			return 42;
		}
	}
	
	/// <summary>
	/// Top-tier figures begin above 32,600,000 + GaoJi = 39,600,000. For example, 46,600,000 gives
	/// 14,000,000 / 7,000,000 = 2, and the result is capped at 42 from 326,600,000 up.
	/// </summary>
	ulong GetGaoJiNum(ulong soldier) {
		ulong chujiMax = ChuJi * (42 - 2);
		ulong gaojiMin = chujiMax + ZhongJi * 42;
		
		if (soldier < gaojiMin + GaoJi) {
			return 0;
		} else if (soldier >= gaojiMin + GaoJi && soldier < gaojiMin + GaoJi * 42) {
			return (soldier - gaojiMin) / GaoJi ;
		} else {
			return 42;
		}
	}
	
	
	/// <summary>
	/// Atlases are loaded one at a time in resList order, reusing one load handle that is reset
	/// before each load and released at the end.
	/// </summary>
	IEnumerator CorLoad() {
		
		ResourceManager.AsyncLoadObjectData rd = ResourceManager.AsyncLoadObjectData.Create();
		int BaseIndex = 0;
		// After the first load has filled the list, only the enemy entries 12–15 are reloaded,
		// since the enemy model can change between stages.
		if (atlasStaticList.Count > 0) {
			BaseIndex = 12;
		}
		for (int i = BaseIndex ; i < resList.Count ; i ++) {
			rd.Reset();
			yield return ResourceManager.Instance.LoadResourceAsync(resList[i], rd);
			if (rd.m_obj != null) {
				GameObject obj = (GameObject)rd.m_obj;
				UIAtlas t = obj.GetComponent<UIAtlas>();
				
				if (BaseIndex == 12) {
					atlasStaticList[i] = t;
				} else {
					atlasStaticList.Add(t);
				}
			}
		}
		rd.Release();
		
		// The short delay comes before the start button appears and the figures take their stand
		// pose.
		Invoke(DelayShowBattle, 0.2f);
	}
	
	void DelayShowBattle() {
		StartBtn.SetActive(true);
		SkipBtn.SetActive(false);
		int type = 0;
		PlayAnimation(type);
		// Clearing this lets ResetBattleResource run again.
		coLoad = null;
	}
	
	/// <summary>
	/// Plays one animation type on every live figure of both sides. For type 2 or 3 it returns
	/// false as soon as a live figure is still at stand, meaning no walk preceded it; own figures
	/// get the stand animation first, enemy figures do not.
	/// </summary>
	bool PlayAnimation(int type) {
		
		if (type == 1) {
			tpList.Clear();
			spriteList.Clear();
		}
		
		//我方
		for (int i = 0 ; i < MySelfCount ; i ++) {
			Player p = MySelfList[i];
			if (p.sprAni.enabled) {
				
				if (p.curType == 0) {
					if (type == 2 || type == 3) {
						p.PlayAni(0);
						return false;
					}
				}
				p.PlayAni(type);
				if (type == 0) {
					p.obj.transform.localPosition = p.initPos;
				} else if (type == 1) {
					// A 0.8 s tween toward a freshly rolled random target; the read also sets
					// tmpTarget for the depth sort.
					tpList.Add(TweenPosition.Begin(p.obj, 0.8f, p.targetPos));
					spriteList.Add(p);
				}
			}
		}
		
		if (type == 1) {
			// Own figures sort by ascending target distance and enemies by descending, and each
			// side's depths restart at 8.
			spriteList.Sort( (Player s1, Player s2) => {
				return s1.tmpTarget.CompareTo(s2.tmpTarget);
			});
			for (int i = 0;i < spriteList.Count;i ++) {
				spriteList[i].sprite.depth = depth + i;
			}
		}
		
		spriteList.Clear();
		
		//敌方
		for (int i = 0 ; i < EnemyCount ; i ++) {
			Player p = EnemyList[i];
			if (p.sprAni.enabled) {
				
				if (p.curType == 0) {
					if (type == 2 || type == 3) {
						return false;
					}
				}
				
				p.PlayAni(type);
				if (type == 0) {
					p.obj.transform.localPosition = p.initPos;
				} else if (type == 1) {
					// Only the last enemy slot's tween carries the TweenResult callback, so the
					// attack begins when that figure arrives.
					if (i == EnemyCount - 1) {
						TweenPosition tp = TweenPosition.Begin(p.obj, 0.8f, p.targetPos);
						tp.SetOnFinished(TweenResult);
						tpList.Add(tp);
					} else {
						tpList.Add(TweenPosition.Begin(p.obj, 0.8f, p.targetPos));
					}
					spriteList.Add(p);
				}
			}
		}

        if (type == 1) {
			spriteList.Sort( (Player s1, Player s2) => {
				return s2.tmpTarget.CompareTo(s1.tmpTarget);
			});
			for (int i = 0;i < spriteList.Count;i ++) {
				spriteList[i].sprite.depth = depth + i;
			}
		}
		
		return true;
	}
	
	/// <summary>
	/// Runs when the walk ends. It starts the attack, works out how many figures each side loses
	/// from the post-battle totals, and launches the two death coroutines plus the end watcher.
	/// </summary>
	void TweenResult() {
		
		tpList.Clear();
		spriteList.Clear();
		
		// After a skip, the finished tween must not start a new attack phase.
		if (lockSkip) {
			return;
		}
		
		//攻击
		int type = 2;
		bool res = PlayAnimation(type);
		if (res) {
			SoundManage.Instance.PlaySound("Audio/Other/sheji.mp3", false, 0, 0);
		} else {
			// The attack could not start, so every figure is sent back to its start position and
			// the fight stops here without sending a request.
			for (int i = 0; i < MySelfList.Count; i ++) {
				MySelfList[i].Reset2();
			}
			for (int i = 0; i < EnemyList.Count; i ++) {
				EnemyList[i].Reset2();
			}
			return;
		}
		
		EndNum = 0;
		
		// For example, 10 enemy figures dropping to GetCount(enemyLeft) = 6 gives 4 deaths.
		EnemyDieNum = EnemyCount - (int)GetCount(PropStatic.propStage.enemyLeft);
		MyDieNum = MySelfCount - (int)GetCount(PropStatic.userInfo.Soldier);
		
		// With 5 enemy deaths and 2 own, StartMyDie = 3. The enemy loop's decrements let the own
		// deaths begin after 3 enemy deaths, so the last two deaths of each side overlap.
		if (EnemyDieNum > MyDieNum) {
			StartEnemyDie = 0;
			StartMyDie = EnemyDieNum - MyDieNum;
		} else if (EnemyDieNum < MyDieNum) {
			StartEnemyDie = MyDieNum - EnemyDieNum;
			StartMyDie = 0;
		}
		
		co1 = MainGame.Singleton.StartCoroutine(DieForEnemy());
		co2 = MainGame.Singleton.StartCoroutine(DieForMySelf());
		
		co3 = MainGame.Singleton.StartCoroutine(DelayForBattleEnd());
	}
	
	/// <summary>
	/// Plays the enemy deaths one after another, each paired with a slider drop that must finish
	/// before the next death starts.
	/// </summary>
	IEnumerator DieForEnemy() {
		
		yield return null;
		
		while (StartEnemyDie > 0) {
			yield return null;
		}
		
		for (int i = 0; i < EnemyDieNum; i ++) {
			// Each enemy death counts down the wait in DieForMySelf.
			StartMyDie --;
			
			Player p = EnemyList[i];
			if (p.sprAni.enabled) {
				p.PlayAni(3);
				
				float start = enemySlider.value;
				
				// The slider steps toward (EnemyCount − i) / EnemyCount and never rises. With 10
				// figures and 4 deaths it targets 1.0, 0.9, 0.8 and 0.7, then snaps to 0.6 after
				// the loop.
				float tmp = (float)(EnemyCount - i) / (float)EnemyCount;
				float end = enemySlider.value > tmp ? tmp : enemySlider.value;
				
				long leftVal = (long)(EnemySoldierMax  * end);
				
				reduceEnd = false;
				co4 = MainGame.Singleton.StartCoroutine(ReduceEnemySlider(start, end, enemySlider, leftVal));
				while (!reduceEnd) {
					yield return null;
				}
			}
		}
		// The final value and the real enemyLeft label are set even if some deaths were skipped.
		enemySlider.value = (float)(EnemyCount - EnemyDieNum) / (float)EnemyCount;
		eShiBingLab.text = TableManager.LangTable.ColorLang(LangKey.UILevel_ShiBing, LangTable.TextBai, PropStatic.propStage.enemyLeft);
		yield return ZeroThree;
		EndNum ++;
	}
	
	/// <summary>
	/// Lerps the slider over reduceTime of real time, so Time.timeScale does not slow it. The shown
	/// count is never below leftReduceVal, and reduceEnd releases the waiting DieForEnemy.
	/// </summary>
	IEnumerator ReduceEnemySlider(float start, float end, UISlider slider, long leftReduceVal) {
		
		float beginTime = Time.realtimeSinceStartup;
		float diffTime = (Time.realtimeSinceStartup - beginTime) / reduceTime;
		while (diffTime <= 1) {
			
			slider.value = Mathf.Lerp(start, end, diffTime);
			long result = (long)(slider.value * EnemySoldierMax);
			
			// Float rounding during the lerp could dip under the target count; this clamp keeps
			// the label from undershooting.
			result = result < leftReduceVal ? leftReduceVal : result;
			eShiBingLab.text = TableManager.LangTable.ColorLang(LangKey.UILevel_ShiBing, LangTable.TextBai, result);
			
			yield return null;
			
			diffTime = (Time.realtimeSinceStartup - beginTime) / reduceTime;
		}

        slider.value = end;
		eShiBingLab.text = TableManager.LangTable.ColorLang(LangKey.UILevel_ShiBing, LangTable.TextBai, leftReduceVal);
		reduceEnd = true;
	}
	
	/// <summary>
	/// Plays own-side deaths at 0.3 s intervals, with a slider and label that approximate losses
	/// per figure and never show fewer soldiers than the real post-battle total.
	/// </summary>
	IEnumerator DieForMySelf() {
		
		yield return null;
		
		while (StartMyDie > 0) {
			yield return null;
		}
		
		// Soldier already holds the post-battle value that the reply assigned.
		long trueSoldier = (long)PropStatic.userInfo.Soldier;
		
		for (int i = 0; i < MyDieNum; i ++) {
			StartEnemyDie --;
			
			Player p = MySelfList[i];
			if (p.sprAni.enabled) {
				p.PlayAni(3);
				
				// Steps the slider down to (MySelfCount − i) / MySelfCount, never raising it.
				selfSlider.value = selfSlider.value > (float)(MySelfCount - i) / (float)MySelfCount ? (float)(MySelfCount - i) / (float)MySelfCount : selfSlider.value;
				
				long leftVal = 0;
				// When a single figure stands for the whole starting army, the label counts down
				// the remaining figures; otherwise it shows the starting total minus this figure's
				// tier value.
				if (MySoldierMax <= p.soldierNum) {
                    
					leftVal = MySelfCount - i -1;
					if (leftVal < 0) {
						leftVal = 1;
					}
					
				} else {
					leftVal = (long)(MySoldierMax - p.soldierNum);
				}
				// For starting armies above 10, a shown 2 is replaced by a random value from 4 up
				// to, but not including, half the starting army, and the slider is lowered to
				// match.
				if (leftVal == 2 && MySoldierMax > 10) {
					leftVal = UnityEngine.Random.Range(4, (int)(MySoldierMax / 2));
					float t = leftVal / (float)MySoldierMax;
					selfSlider.value = selfSlider.value > t ? t : selfSlider.value;
				}
				
				// The label never drops below the real remaining soldiers.
				leftVal = leftVal > trueSoldier ? leftVal : trueSoldier;
				selfShiBingLab.text = TableManager.LangTable.ColorLang(LangKey.UILevel_ShiBing, LangTable.TextBai, leftVal.ToString());
				
				yield return ZeroThree;
			}
		}
		
		// MySoldierMax is nonzero for a fight started from OnStartBtn, which refuses zero
		// soldiers, so this ratio is the true remaining fraction.
		selfSlider.value = selfSlider.value > (float)(PropStatic.userInfo.Soldier) / (float)(MySoldierMax) ?(float)(PropStatic.userInfo.Soldier) / (float)(MySoldierMax) : selfSlider.value;
		selfShiBingLab.text = TableManager.LangTable.ColorLang(LangKey.UILevel_ShiBing, LangTable.TextBai, PropStatic.userInfo.GetSoldier());
		yield return ZeroThree;
		EndNum ++;
	}
	
	/// <summary>
	/// Waits for both death coroutines, freezes every figure, then after 0.4 s requests the stage
	/// unless a skip already did.
	/// </summary>
	IEnumerator DelayForBattleEnd() {
		
		while (EndNum != 2) {
			yield return null;
		}
		
		// Pause keeps the figures on their current frame instead of resetting them.
		PauseAnimation();
		
		yield return new WaitForSeconds(0.4f);
		if (!lockSkip) {
			lockSkip = true;
			AG_TcpManager.Singleton.SendGetStage();
		}
	}
	
	void PauseAnimation() {
		for (int i = 0; i < MySelfCount; i ++) {
			MySelfList[i].sprAni.Pause();
		}
		for (int i = 0; i < EnemyCount; i ++) {
			EnemyList[i].sprAni.Pause();
		}
	}
	
	///<summary>
	///战报 
	///</summary>
	public void ShowBattleResult () {
		
		// A visible start button means no fight has been played on this screen, so there is no
		// result to show.
		if (StartBtn.activeSelf) {
			return;
		}
		
		if (IsBattleWin) {
			if (UI_LevelResult.GetInstance() == null) {
				
				UI_LevelResult.LoadSelf().ShowWindow();
				UI_LevelResult.LoadSelf().ShowNormalWinUI(ref mReply);
				UI_LevelResult.LoadSelf().Prisoner = (int) (mReply.Prisoner);
				// curSubStage was captured before the reply advanced the stage, so 8 is the
				// sub-stage just won, and this window closes.
				if (curSubStage == 8) {
					Cleanup();
				}
			}
		} else {
			UI_LevelResult.LoadSelf().ShowWindow();
			UI_LevelResult.LoadSelf().ShowNormalLoseUI();
		}
	}
	
	//跳过按钮
	public void OnSkipBtn(System.Object sender, System.EventArgs e) {
		
		// Guards against a second stage request, whether from a double tap or from the normal end
		// of the fight.
		if (lockSkip) {
			return;
		}
		lockSkip = true;
		
		SkipBtn.SetActive(false);
		
		// co1 to co4 are not in coList, so they are stopped one by one.
		ClearCoroutine();
		if (co1 != null) {
			MainGame.Singleton.StopCoroutine(co1);
			co1 = null;
		}
		if (co2 != null) {
			MainGame.Singleton.StopCoroutine(co2);
			co2 = null;
		}
		if (co3 != null) {
			MainGame.Singleton.StopCoroutine(co3);
			co3 = null;
		}
		if (co4 != null) {
			MainGame.Singleton.StopCoroutine(co4);
			co4 = null;
		}
		// Reset2 returns figures to their start positions but keeps them enabled.
		for (int i = 0; i < MySelfList.Count; i ++) {
			MySelfList[i].Reset2();
		}
		for (int i = 0; i < EnemyList.Count; i ++) {
			EnemyList[i].Reset2();
		}
		AG_TcpManager.Singleton.SendGetStage();
	}
	
	//开始按钮
	public void OnStartBtn(System.Object sender, System.EventArgs e) {
		
		// Soldier is unsigned, so this test only catches zero.
		if (PropStatic.userInfo.Soldier <= 0) {
			UI_LevelResult.LoadSelf().ShowWindow();
			UI_LevelResult.LoadSelf().ShowSoliderNotEnoughUI();
			return;
		}
		StartBtn.SetActive(false);
		AG_TcpManager.Singleton.SendPlayStage(0);

        UI_NoticeBoot.TriggerNotice(null);
	}
	
	//关闭按钮
	public void OnBackBtn(System.Object sender, System.EventArgs e) {
		
		// Closing is allowed only while the start button shows, which means no fight is under way.
		if (!StartBtn.activeSelf) {
			return;
		}
		Cleanup();
	}
}
