/*
 * Shows one alliance boss with its remaining health and a chosen hero, sends an attack for that
 * hero, and plays an attack sequence when the reply arrives. RefreshUI fills the panel, and
 * OnBattleBtn sends the request and hides the battle button, which also locks the icon and close
 * clicks. OnPropertyNetChanged writes a successful reply into the shared stage, score, guild and
 * item data, then starts a chain of tweens whose finish callbacks end in the result window.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using GameServer_Player_Messages;

public class UI_AllianceBoss : UIWindow
{
	/// <summary>
	/// Single live window, created by LoadSelf and cleared by both Cleanup and OnDestroy, so
	/// GetInstance returns null once the window is gone.
	/// </summary>
	private static UI_AllianceBoss _instance;
	private ShowNetImage	  Background;
	private UISlider          HPSlider;
	private UILabel           hpLab;
	private ShowNetImage	  EnemyIcon;
	private UILabel 		eNameLab;
	private GameObject 		EnemyTalkBg;
	private UILabel 		EnemyTalkLab;

	private UIButtonScale 	SelfIconScale;
	private ShowNetImage 	SelfIcon;
	private GameObject 		SelfNone;
	private UILabel 		Fighting;
	private UILabel 		SelectLab;
	private GameObject BattleBtn;

	private UISpriteAnimation BitAttack;

	public UI_AllianceBoss()
	{
		WindowLayer = UIManager.LayerID.main;
	}
	
	public static void Cleanup()
	{
		if (_instance != null) 
		{
			_instance.Destroy();
			_instance = null;
		}
	}
	
	public static UI_AllianceBoss GetInstance()
	{
		return _instance;
	}

	public static UI_AllianceBoss LoadSelf()
	{
		if (_instance == null) 
		{
			_instance = UIManager.Singleton.LoadUI<UI_AllianceBoss>("Prefabs/UI/Alliance/UI_AllianceBoss.prefab", false);
		}
		return _instance;

	}

	public override void OnInit ()
	{
		base.OnInit ();
		BitAttack = FindChildComponent<UISpriteAnimation> ("BitAttack");
		BitAttack.gameObject.SetActive (false);
		BattleBtn = FindChild ("BattleBtn");
		Background = FindChildComponent<ShowNetImage> ("Background");
		HPSlider = FindChildComponent<UISlider> ("HPSlider");
		hpLab = FindChildComponent<UILabel> ("hpLab");
		EnemyIcon = FindChildComponent<ShowNetImage> ("EnemyIcon");
		eNameLab = FindChildComponent<UILabel> ("eNameLab");
		EnemyTalkBg = FindChild ("EnemyTalkBg");
		EnemyTalkLab = FindChildComponent<UILabel> ("EnemyTalkLab");
		SelfIcon = FindChildComponent<ShowNetImage> ("SelfIcon");
		SelfIconScale = FindChildComponent<UIButtonScale> ("SelfIcon");
		// The icon's resting position is captured before any tween moves it, so
		// Tween_ForwardResult can snap the icon back after each attack.
		InitPos = SelfIcon.gameObject.transform.localPosition;
		SelfNone = FindChild ("SelfNone");
		Fighting = FindChildComponent<UILabel> ("Fighting");
		SelectLab = FindChildComponent<UILabel> ("SelectLab");
		InitUI ();
	}

	void InitUI()
	{
		SelectLab.text = TableManager.LangTable.ColorLang (LangKey.UILevel_SelectHero, LangTable.TextGold);
		EnemyTalkBg.SetActive (false);
	}

	/// <summary>
	/// Hero and boss chosen by the last RefreshUI, which OnBattleBtn sends; a hero id of 0 means no
	/// hero can attack.
	/// </summary>
	int mHeroId;
	int mBossId;
	GuildBossData mData;
	public void RefreshUI(int heroId, GuildBossData data)
	{
		mData = data;
		mBossId = (int)data.BossID;
		GuildBossConfig cfg = TableManager.gbTable.dic [(int)data.BossID];
		EnemyIcon.StartCorTexture (cfg.Icon);
		// Rounding to four places would show a nearly full boss as full: with HP 100000 and HPLeft
		// 99999 the result is 1, which the next check lowers to 0.9999, and the label then shows
		// 99.99.
		float rate = (float)Math.Round ((float)data.HPLeft / (float)data.HP, 4);
		if (rate == 1 && data.HPLeft != data.HP) 
		{
			rate = 0.9999f;
		}
		// Restores a full bar when both values are equal but the division is not 1, as when HP and
		// HPLeft are both 0 and the result is NaN.
		if( rate != 1 && data.HPLeft == data.HP)
		{
			rate = 1;
		}
		HPSlider.value = rate;
		hpLab.text = TableManager.LangTable.ColorLang (LangKey.UILevel_BossHP, LangTable.TextBai, Math.Round(rate*100,2));
		eNameLab.text = TableManager.LangTable.ColorLang (cfg.GuildBossName, LangTable.TextBai);

		// A hero id of 0 asks for an automatic choice: owned heroes are ordered by GetFighting,
		// highest first, and the first one listed in AvailableHeros is taken.
		if (heroId == 0) 
		{
			List<KeyValuePair<int, HeroData>> newList = new List<KeyValuePair<int, HeroData>>(PropStatic.propHero.heroDic);
			newList.Sort (delegate(KeyValuePair<int, HeroData> s1, KeyValuePair<int, HeroData> s2) {
				return s2.Value.GetFighting().CompareTo(s1.Value.GetFighting());
			});
			bool isFind = false;
			for(int i=0;i<newList.Count;i++)
			{
				
				for( int j=0;j<data.AvailableHeros.Count;j++)
				{
					int hd = (int)data.AvailableHeros[j];
					if(newList[i].Value.HeroID == hd)
					{
						mHeroId = hd;
						Fighting.text = TableManager.LangTable.ColorLang (LangKey.UILevel_Fighting, LangTable.TextHui, newList[i].Value.GetFighting());
						SelfNone.SetActive(false);
						SelfIcon.gameObject.SetActive(true);
						HeroConfig hcfg = TableManager.HeroTable.GetHeroInfoOnId(hd);
						SelfIcon.StartCorTexture (hcfg.Icon2);
						isFind = true;
						break;
					}
				}
				if(isFind)
					break;
			}
			// No owned hero is available, so the placeholder replaces the icon and mHeroId 0 makes
			// OnBattleBtn do nothing.
			if (!isFind) 
			{
				mHeroId = 0;
				Fighting.text = string.Empty;
				SelfNone.SetActive(true);
				SelfIcon.gameObject.SetActive(false);
			}
		} 
		else 
		{
			// A hero passed in, as from the hero-select window, is shown as given without checking
			// AvailableHeros.
			mHeroId = heroId;
			HeroData heroData = PropStatic.propHero.heroDic [heroId];
			Fighting.text = TableManager.LangTable.ColorLang (LangKey.UILevel_Fighting, LangTable.TextHui, heroData.GetFighting());
			SelfNone.SetActive(false);
			SelfIcon.gameObject.SetActive(true);
			HeroConfig hcfg = TableManager.HeroTable.GetHeroInfoOnId(heroId);
			SelfIcon.StartCorTexture (hcfg.Icon2);
		}

	}

	public override void AttachEvent ()
	{
		AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
		AddChildMouseClickEvent ("Close", OnBackBtn);
		AddChildMouseClickEvent ("BattleBtn", OnBattleBtn);
		AddChildMouseClickEvent ("SelfIcon", OnSelfIcon);
		AddChildMouseClickEvent ("SelfNone", OnSelfIcon);
	}
	void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
	{
		switch (eventType) {
		// Reply to the attack request. A non-zero RetCode leaves the data unchanged and turns
		// the battle button and the icon, hidden by the click in OnBattleBtn, back on.
		case NetworkConfig.AttackGuildBossReply:
			AttackGuildBossReply Reply = (AttackGuildBossReply)eventObj;
			if( Reply.RetCode != 0)
			{
				Debug.Log("AttackGuildBossReply RetCode: "+Reply.RetCode);
				BattleBtn.SetActive(true);
				SelfIconScale.enabled = true;
				return;
			}
			//更新数据层
			BossInfo Boss = Reply.Boss.Value;
			// The boss entry with the same id is overwritten field by field and its hero lists are
			// rebuilt from the reply; if no entry matches, the list is left as it was.
			for(int i=0;i<PropStatic.propStage.bossList.Count;i++)
			{
				GuildBossData bossData = PropStatic.propStage.bossList[i];
				if( bossData.BossID == Boss.BossID)
				{
					bossData.BossID = Boss.BossID;
					bossData.HP = Boss.HP;
					bossData.HPLeft = Boss.HPLeft;
					bossData.AvailableTime = Boss.AvailableTime;
					bossData.AvailableHeros.Clear();
					for(int j=0;j<Boss.AvailableHerosLength;j++)
					{
						bossData.AvailableHeros.Add(Boss.AvailableHeros(j));
					}
					bossData.UnAvableHeros.Clear();
					for(int k=0;k<Boss.UnrecoverableLength;k++)
					{
						bossData.UnAvableHeros.Add(Boss.Unrecoverable(k));
					}
					break;
				}
			}

			ScoreInfo Score = Reply.Score.Value;
			PropStatic.propStage.gScoreData.ScoreID = Score.ScoreID;
			PropStatic.propStage.gScoreData.Score = Score.Score;
			PropStatic.propStage.gScoreData.HisScore = Score.HisScore;

			PropStatic.propStage.guildData.Level = Reply.GuildLevel;
			PropStatic.propStage.guildData.Exp = Reply.GuildExp;

			//新增物品以及改写物品数量
			for (int i = 0; i < Reply.ItemLength; i++)
			{
				ItemInfo temp = Reply.Item(i).Value;
				PropStatic.propItem.AddItemCount(ref temp);
			}

			UI_AllianceMain.GetInstance().RefreshUI();
			UIMain.GetInstance().RefreshUI();


			// Kept for Tween_EnemyForward, which reads the boss health and attack value once the
			// animation ends.
			mReply = Reply;
			//播放动画
			PlayAttackAnimation();
			break;
		}
	}
	AttackGuildBossReply mReply;
	/// <summary>
	/// Count finish callbacks within the current tween phase. Each phase resets its counter before
	/// it starts, so the next phase begins only after every tween of the current one has reported.
	/// </summary>
	int NumBack = 0;
	int NumForward = 0;
	Vector3 InitPos;
	/// <summary>
	/// 播放攻击动画
	/// </summary>
	void PlayAttackAnimation()
	{
		// First phase: over 0.6 seconds the icon moves 50 down and shrinks to 0.65, and both
		// tweens report to Tween_BackResult.
		NumBack = 0;
		Vector3 pos = SelfIcon.gameObject.transform.localPosition;
		float hSpeed = 0.6f;
		float rate = 0.65f;
		TweenPosition tp = TweenPosition.Begin (SelfIcon.gameObject, hSpeed, new Vector3 (pos.x, pos.y - 50, pos.z));
		tp.SetOnFinished (Tween_BackResult);
		TweenScale ts = TweenScale.Begin (SelfIcon.gameObject, hSpeed, new Vector3 (rate, rate, 1));
		ts.SetOnFinished (Tween_BackResult);
	}

	void Tween_BackResult()
	{
		NumBack ++;
		// The second phase starts only after both first-phase tweens have finished, in whichever
		// order they end.
		if (NumBack != 2)
			return;
		
		NumForward = 0;
		Vector3 pos = SelfIcon.gameObject.transform.localPosition;
		float hSpeed = 0.3f;
		// Second phase: in 0.3 seconds the icon moves 410 up, fades to 0.4 alpha and shrinks to
		// 0.55, and all three tweens report to Tween_ForwardResult.
		TweenPosition tp = TweenPosition.Begin (SelfIcon.gameObject, hSpeed, new Vector3 (pos.x, pos.y + 410, pos.z));
		tp.SetOnFinished (Tween_ForwardResult);
		TweenAlpha ta = TweenAlpha.Begin (SelfIcon.gameObject, hSpeed, 0.4f);
		ta.SetOnFinished (Tween_ForwardResult);
		float rate = 0.55f;
		TweenScale ts = TweenScale.Begin (SelfIcon.gameObject, hSpeed, new Vector3 (rate, rate, 1));
		ts.SetOnFinished (Tween_ForwardResult);
	}

	void Tween_ForwardResult()
	{
		NumForward ++;
		if (NumForward != 3)
			return;
		BitAttack.gameObject.SetActive (true);
		BitAttack.ResetToBeginning ();
		// The poll runs on MainGame's coroutine host, not on this window, which is why OnDestroy
		// stops it explicitly.
		bitCo = MainGame.Singleton.StartCoroutine (CheckBit());
		// The icon goes back to its start position at the 0.55 scale the tween ended on and is
		// made invisible at once; Tween_EnemyForward restores its alpha.
		SelfIcon.gameObject.transform.localPosition = InitPos;
		SelfIcon.gameObject.transform.localScale = new Vector3 (0.55f, 0.55f, 1);
		TweenAlpha.Begin (SelfIcon.gameObject,0,0);
		//播放怪物闪动动画
		Vector3 pos = EnemyIcon.gameObject.transform.localPosition;
		float num = 0.1f;
		// The enemy icon moves 20 up in 0.1 seconds and Tween_EnemyBack moves it 20 down, a short
		// shake.
		TweenPosition tp = TweenPosition.Begin (EnemyIcon.gameObject, num, new Vector3 (pos.x, pos.y + 20.0f, pos.z));
		tp.SetOnFinished (Tween_EnemyBack);
	}
	Coroutine bitCo;
	/// <summary>
	/// Polls once per frame until the sprite animation stops, then hides it and ends.
	/// </summary>
	IEnumerator CheckBit()
	{
		while (true) 
		{
			if(!BitAttack.isPlaying)
			{
				BitAttack.gameObject.SetActive(false);
				break;
			}
			yield return null;
		}
	}

	void Tween_EnemyBack()
	{
		Vector3 pos = EnemyIcon.gameObject.transform.localPosition;
		float num = 0.1f;
		TweenPosition tp = TweenPosition.Begin (EnemyIcon.gameObject, num, new Vector3 (pos.x, pos.y - 20.0f, pos.z));
		tp.SetOnFinished (Tween_EnemyForward);
	}

	void Tween_EnemyForward()
	{
		// Turns back on the controls that OnBattleBtn turned off, ending the lock on icon and
		// close clicks.
		BattleBtn.SetActive (true);
		SelfIconScale.enabled = true;
		TweenAlpha ta = TweenAlpha.Begin (SelfIcon.gameObject, 0.0f, 1.0f);
		
		BossInfo Boss = mReply.Boss.Value;
		// A boss with no health left gets the win screen and this window closes. Otherwise the
		// result window shows the damage, and RefreshUI(0, ...) picks the strongest available hero
		// again.
		if (Boss.HPLeft == 0) {
			UI_LevelResult.LoadSelf ().ShowWindow ();
			UI_LevelResult.LoadSelf ().ShowGuildBossWinUI (ref mReply);
			Cleanup ();
		} else {
			UI_LevelResult.LoadSelf ().ShowWindow ();
			GuildBossConfig cfg = TableManager.gbTable.dic [(int)Boss.BossID];
			string BossName = TableManager.LangTable.ColorLang (cfg.GuildBossName, LangTable.TextBai);
			UI_LevelResult.LoadSelf ().ShowGuildBossCenterUI (BossName, (int)mReply.Attack);
			RefreshUI (0, mData);
		}

		UI_AllianceFuBen.GetInstance ().RefreshUI ();
	}

	public void OnBattleBtn(object sender, EventArgs e)
	{
		// Sends only when a hero is chosen. Hiding the button blocks repeat sends until an error
		// reply or the end of the animation shows it again.
		if (mHeroId != 0) 
		{
			AG_TcpManager.Singleton.SendAttackGuildBoss ((uint)mHeroId, (uint)mBossId);
			BattleBtn.SetActive(false);
			SelfIconScale.enabled = false;
		}
		
	}

	public void OnSelfIcon(object sender, EventArgs e)
	{
		// Ignored while the battle button is hidden, that is, while an attack is pending or
		// animating; OnBackBtn uses the same check.
		if (!BattleBtn.activeSelf)
			return;

		UI_AllianceBossHeroSelect.LoadSelf().ShowWindow();
		UI_AllianceBossHeroSelect.LoadSelf().RefreshUI(mData);
	}


	public void OnBackBtn(object sender, EventArgs e)
	{
		if( !BattleBtn.activeSelf)
			return;
		SoundManage.Instance.PlayBGSound ("Audio/lianmeng.mp3");
		Cleanup ();
	}

	public override void OnDestroy ()
	{
		// Without this stop the poll would keep running on MainGame after the window is destroyed.
		if (bitCo != null) 
		{
			MainGame.Singleton.StopCoroutine (bitCo);
			bitCo = null;
		}
		base.OnDestroy ();
		_instance = null;
	}

}
