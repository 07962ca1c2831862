/*
 * Plays back one arena fight between the player's hero (the C side) and an opponent hero (the R
 * side) from a combat log the server returns. LoadSelf reuses or creates the single window, stores
 * the opponent, fills both name and HP panels, then sends the attack request. The reply handler
 * copies the result into AttackData and the shared PropStatic collection, hooks the portrait tween
 * callbacks once, and starts PlayTheBattle. PlayTheBattle, the tween callbacks and the two hit
 * routines pass control around in a loop, advancing battleIndex once per log entry until the log
 * runs out. FightingResult then opens the result window and decides which view to refresh.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AnimationOrTween;
using GameServer_Player_Messages;

public class UI_YMFightingView : UIWindow
{
    /// <summary>
    /// Set by LoadSelf before RefreshUI and RequestData run, because both read it.
    /// </summary>
    private GameServer_Player_Messages.ArenaOpponentHeroInfo opponentHeroInfo;//当前挑战的敌方英雄
    /// <summary>
    /// Replaced in RefreshUI with the shared arena data, so its HeroStatus.HP is the player's max
    /// HP used by PuTongAttRPlayer.
    /// </summary>
    private ArenaGetInfoData arenaInfo = new ArenaGetInfoData();//挑战基本信息
    /// <summary>
    /// Kept for the window's lifetime and refilled on each reply, so every list is cleared before
    /// it is filled again.
    /// </summary>
    private ArenaAttackBackData AttackData = new ArenaAttackBackData();//攻击返回协议
    /// <summary>
    /// Position in AttackData.CombatLog of the entry being played. The tween handlers read it when
    /// a tween finishes, not when it starts.
    /// </summary>
    private int battleIndex;//自动战斗索引
    /// <summary>
    /// False from RequestData until a reply with RetCode 0 arrives; OnSkipBtn does nothing while it
    /// is false.
    /// </summary>
    private bool requestBack;
    /// <summary>
    /// Guards tweenCallback so its onFinished delegates are added only once.
    /// </summary>
    private bool tweenHooked;
    private static UI_YMFightingView _instance = null;
    //pc
    private UISlider CBloodSlider;
    private UILabel CbloodLabel;
    private UILabel CNameLab;
    private UILabel CQuaLab;
    private ShowNetImage CHeroPic;
    private UITexture CHeroTexture;
    private UIPlayTween CplayTween;

    private UISprite ChaAttackTalk;
    private UILabel ChaAttackLab;
    private UISprite ChaHitTalk;
    private UILabel ChaHitLab;
    private UISprite ChaCritTalk;
    private UILabel ChaCritLab;

    //npc
    private UISlider RBloodSlider;
    private UILabel RbloodLabel;
    private UILabel RNameLab;
    private UILabel RQuaLab;
    private ShowNetImage RHeroPic;
    private UITexture RHeroTexture;
    private UIPlayTween RplayTween;

    private UISprite RecCritTalk;
    private UILabel RecCritLab;
    private UISprite RecHitTalk;
    private UILabel RecHitLab;
    private UISprite RecAttackTalk;
    private UILabel RecAttackLab;

    private UISpriteAnimation CAnimation;
    private UISpriteAnimation RAnimation;
    private UnityEngine.Coroutine bitCAni;
    private UnityEngine.Coroutine bitRAni;
    //暴击 
    private UISpriteAnimation CCrit;
    private UISpriteAnimation RCrit;
    private UnityEngine.Coroutine bitC;
    private UnityEngine.Coroutine bitR;

    private UILabel RHurtLabel;
    private UILabel CHurtLabel;
    private UIPlayTween RLabTween;
    private UIPlayTween CLabTween;

    /// <summary>
    /// Coroutines returned by Invoke for the delayed bubble and hit steps, kept so ClearCoroutine
    /// can stop any step still pending.
    /// </summary>
    private List<UnityEngine.Coroutine> corList = new List<UnityEngine.Coroutine>();

    public UI_YMFightingView()
    {
        WindowLayer = UIManager.LayerID.main;
    }
    /// <summary>
    /// Stops pending steps before destroying the window and clears the static reference, so a later
    /// LoadSelf builds a fresh window. Does nothing if no window exists.
    /// </summary>
    public static void Cleanup()
    {
        if(_instance!=null){
            _instance.ClearCoroutine();
            _instance.Destroy(true,true);
            _instance = null;
        }
    }

    /// <summary>
    /// 清除所有协程
    /// </summary>
    private void ClearCoroutine()
    {
        // Stops every pending Invoke coroutine, then empties the list. The four animation-watch
        // coroutines are stopped separately because they are held in their own fields.
        for(int i=0;i<corList.Count;i++){
            if(corList[i]!=null){
                MainGame.Singleton.StopCoroutine(corList[i]);
                corList[i] = null;
            }
        }
        corList.Clear();
        if(bitCAni!=null){
            MainGame.Singleton.StopCoroutine(bitCAni);
        }
        if(bitRAni!=null){
            MainGame.Singleton.StopCoroutine(bitRAni);
        }
        if(bitC!=null){
            MainGame.Singleton.StopCoroutine(bitC);
        }
        if(bitR!=null){
            MainGame.Singleton.StopCoroutine(bitR);
        }
    }

    public static UI_YMFightingView GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// Order matters: the opponent must be stored before RefreshUI reads its HP and before
    /// RequestData sends its HeroID. A second call on an open window reuses it with the new
    /// opponent.
    /// </summary>
    public static UI_YMFightingView LoadSelf(GameServer_Player_Messages.ArenaOpponentHeroInfo heroInfo)
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_YMFightingView>("Prefabs/UI/YaMen/UI_YMFightingView.prefab");
        }
        _instance.opponentHeroInfo = heroInfo;
        _instance.RefreshUI();
        _instance.RequestData();
        return _instance;
    }

    public override void OnInit()
    {
        // Effects, damage labels and talk bubbles start hidden, so each is only seen when playback
        // switches it on.
        CAnimation = FindChildComponent<UISpriteAnimation>("CAnimation");
        RAnimation = FindChildComponent<UISpriteAnimation>("RAnimation");
        CAnimation.gameObject.SetActive(false);
        RAnimation.gameObject.SetActive(false);

        CCrit = FindChildComponent<UISpriteAnimation>("CCrit");
        RCrit = FindChildComponent<UISpriteAnimation>("RCrit");
        CCrit.gameObject.SetActive(false);
        RCrit.gameObject.SetActive(false);

        RHurtLabel = FindChildComponent<UILabel>("RHurtLabel");
        CHurtLabel = FindChildComponent<UILabel>("CHurtLabel");
        RLabTween = FindChildComponent<UIPlayTween>("RHurt");
        CLabTween = FindChildComponent<UIPlayTween>("CHurt");
        RLabTween.gameObject.SetActive(false);
        CLabTween.gameObject.SetActive(false);

        CBloodSlider = FindChildComponent<UISlider>("CBloodSlider");
        CbloodLabel = FindChildComponent<UILabel>("CbloodLabel");
        CNameLab = FindChildComponent<UILabel>("CNameLab");
        CQuaLab = FindChildComponent<UILabel>("CQuaLab");
        // CHeroPic carries three components: the image loader, the tween that slides the portrait,
        // and the texture whose color is dimmed.
        CHeroPic = FindChildComponent<ShowNetImage>("CHeroPic");
        CplayTween = FindChildComponent<UIPlayTween>("CHeroPic");
        CHeroTexture = FindChildComponent<UITexture>("CHeroPic");

        RBloodSlider = FindChildComponent<UISlider>("RBloodSlider");
        RbloodLabel = FindChildComponent<UILabel>("RbloodLabel");
        RNameLab = FindChildComponent<UILabel>("RNameLab");
        RQuaLab = FindChildComponent<UILabel>("RQuaLab");
        RHeroPic = FindChildComponent<ShowNetImage>("RHeroPic");
        RplayTween = FindChildComponent<UIPlayTween>("RHeroPic");
        RHeroTexture = FindChildComponent<UITexture>("RHeroPic");

        ChaAttackTalk = FindChildComponent<UISprite>("ChaAttackTalk");
        ChaAttackLab = FindChildComponent<UILabel>("ChaAttackLab");
        ChaHitTalk = FindChildComponent<UISprite>("ChaHitTalk");
        ChaHitLab = FindChildComponent<UILabel>("ChaHitLab");
        ChaCritTalk = FindChildComponent<UISprite>("ChaCritTalk");
        ChaCritLab = FindChildComponent<UILabel>("ChaCritLab");

        ChaAttackTalk.gameObject.SetActive(false);
        ChaHitTalk.gameObject.SetActive(false);
        ChaCritTalk.gameObject.SetActive(false);

        RecCritTalk = FindChildComponent<UISprite>("RecCritTalk");
        RecCritLab = FindChildComponent<UILabel>("RecCritLab");
        RecHitTalk = FindChildComponent<UISprite>("RecHitTalk");
        RecHitLab = FindChildComponent<UILabel>("RecHitLab");
        RecAttackTalk = FindChildComponent<UISprite>("RecAttackTalk");
        RecAttackLab = FindChildComponent<UILabel>("RecAttackLab");

        RecCritTalk.gameObject.SetActive(false);
        RecHitTalk.gameObject.SetActive(false);
        RecAttackTalk.gameObject.SetActive(false);
    }

    public override void OnUpdate()
    {

    }

    public void RequestData()
    {
        // Turns skip off again until the new reply arrives.
        requestBack = false;
        AG_TcpManager.Singleton.SendArenaAttack(opponentHeroInfo.HeroID);
    }

    public void RefreshUI()
    {
        // The label clamps HPLeft to HP, so an HPLeft of 1500 with an HP of 1200 reads
        // "1200/1200". The slider uses the raw ratio.
        arenaInfo = PropStatic.propCollection.arenaInfoData;
        HeroConfig MyHeadInfo = TableManager.HeroTable.GetHeroInfoOnId((int)arenaInfo.HeroID);
        string myHeadName = TableManager.LangTable.GetLang(MyHeadInfo.Name);
        CNameLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_Level, myHeadName, arenaInfo.HeroLevel);
        CQuaLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_TotalQualification, arenaInfo.HeroQua);
        ulong myLeft = arenaInfo.HeroStatus.HPLeft > arenaInfo.HeroStatus.HP ? arenaInfo.HeroStatus.HP : arenaInfo.HeroStatus.HPLeft;
        CbloodLabel.text = String.Format("{0}/{1}",myLeft, arenaInfo.HeroStatus.HP);
        CBloodSlider.value = (float)arenaInfo.HeroStatus.HPLeft / arenaInfo.HeroStatus.HP;
        CHeroPic.StartCorTexture(MyHeadInfo.Icon2);

        HeroConfig OpHeadInfo = TableManager.HeroTable.GetHeroInfoOnId((int)opponentHeroInfo.HeroID);
        // The opponent always starts at full HP, shown as "HP/HP" with a full slider.
        RBloodSlider.value = 1.0f;
        string opHeadName = TableManager.LangTable.GetLang(OpHeadInfo.Name);
        RNameLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_Level,opHeadName,opponentHeroInfo.Level);
        RQuaLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_TotalQualification, opponentHeroInfo.Quality);
        RbloodLabel.text = String.Format("{0}/{1}", opponentHeroInfo.HP, opponentHeroInfo.HP);
        RBloodSlider.value = 1.0f; 
        RHeroPic.StartCorTexture(OpHeadInfo.Icon2);
    }

	public override void AttachEvent ()
	{
        // Attack replies reach OnPropertyNetChanged through this notification; other event types
        // are ignored there.
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
		AddChildMouseClickEvent ("backBtn", OnBackBtn);
		AddChildMouseClickEvent ("skipBtn", OnSkipBtn);
	}

	public void OnBackBtn(object sender, EventArgs e)
	{
        Cleanup();
	}

	public void OnSkipBtn(object sender, EventArgs e)
	{
        // Before a good reply there is no AttackData to show, so the press is ignored.
        if (!requestBack)
            return;
        FightingResult();
	}

    private void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        if (eventType == NetworkConfig.ArenaAttackReply)
        {
            ArenaAttackReply msg = (ArenaAttackReply)eventObj;
            // A nonzero RetCode only logs an error. requestBack stays false and playback never
            // starts.
            if (msg.RetCode == 0)
            {
                requestBack = true;
                AttackData.Result = msg.Result;
                AttackData.CombatLog.Clear();
                for (int i = 0; i < msg.CombatLogLength;i++ )
                {
                    var item = msg.CombatLog(i).Value;
                    AttackData.CombatLog.Add(item);
                    // For each Round 2 entry, the shared HPLeft is overwritten with that entry's
                    // value, so the last Round 2 entry in the log wins.
                    if (item.Round==2)
                    {
                        PropStatic.propCollection.arenaInfoData.HeroStatus.HPLeft = item.HPLeft;
                    }
                }

                AttackData.OpponentHeroID = msg.OpponentHeroID;//对战敌方的英雄ID
                AttackData.HerosLeft = msg.HerosLeft;//敌方剩余英雄列表数量
                PropStatic.propCollection.launchData.HerosLeft = msg.HerosLeft;

                AttackData.Heros.Clear();
                for (int k = 0; k < msg.HerosLength; k++)
                {
                    var item = msg.Heros(k).Value;
                    AttackData.Heros.Add(item);
                }
                // The launchData lists are new copies, so clearing AttackData on a later reply
                // leaves them unchanged.
                PropStatic.propCollection.launchData.Heros = new List<ArenaOpponentHeroInfo>(AttackData.Heros);

                AttackData.Addtion.Clear();
                for (int j = 0; j < msg.AddtionLength; j++)
                {
                    AttackData.Addtion.Add(msg.Addtion(j));
                }
                PropStatic.propCollection.launchData.Addtion = new List<ushort>(AttackData.Addtion);

                AttackData.ChoiceAddtion = msg.ChoiceAddtion;
                PropStatic.propCollection.launchData.ChoiceAddtion = msg.ChoiceAddtion;

                AttackData.Bonus = msg.Bonus;//是否有英雄宝箱获得
                PropStatic.propCollection.launchData.Bonus = AttackData.Bonus;

                // Result 1 counts as a win. Example: ArenaScore 10 becomes 12. OpponentArenaScore
                // drops by 2 when Type is 3 and by 1 otherwise.
                if(AttackData.Result==1){
                    PropStatic.propCollection.WinNum++;
                    PropStatic.propCollection.arenaInfoData.ArenaScore += 2;
                    if (PropStatic.propCollection.arenaInfoData.Type==3)
                        PropStatic.propCollection.arenaInfoData.OpponentArenaScore -= 2;
                    else
                        PropStatic.propCollection.arenaInfoData.OpponentArenaScore -= 1;

                    // FlatBuffers tables are read-only views, so the item is rebuilt with a new
                    // builder instead of being edited. Example: ItemAmount 5 gives a new ItemInfo
                    // with amount 6 and the same ItemID. The initial size of 10 is only a starting
                    // capacity, and the builder grows it.
                    var arenaItem = PropStatic.propCollection.arenaInfoData.ArenaItem;
                    ulong ArenaItemAmt = arenaItem.ItemAmount; ArenaItemAmt++;
                    FlatBuffers.FlatBufferBuilder fbb = new FlatBuffers.FlatBufferBuilder(10);//分配内存大小
                    var offset = GameServer_Player_Messages.ItemInfo.CreateItemInfo(fbb, arenaItem.ItemID, ArenaItemAmt);
                    fbb.Finish(offset.Value);
                    GameServer_Player_Messages.ItemInfo tmpItem = GameServer_Player_Messages.ItemInfo.GetRootAsItemInfo(fbb.DataBuffer);
                    PropStatic.propCollection.arenaInfoData.ArenaItem = tmpItem;
                }
                // Hooks the tween handlers before the first tween is played, so its finish is not
                // missed.
                tweenCallback();
                PlayTheBattle();
            }else{
                Debug.LogError("ArenaAttackReply Error: " + msg.RetCode);
            }
        }
    }

    private void PlayTheBattle()
    {
        // True only while battleIndex is a valid index. An empty log goes straight to the result,
        // and battleIndex is reset to 0 for the next fight.
        if(AttackData.CombatLog.Count>0&&battleIndex<=(AttackData.CombatLog.Count-1)){
            GameServer_Player_Messages.ArenaCombatLogInfo combatInfo = AttackData.CombatLog[battleIndex];
            // HSV with hue 0, saturation about 0.11 and value about 0.27 gives the dark tint
            // applied to the portrait that plays in reverse.
            double s1 = ((double)28/(double)255);
            double y1 = ((double)69/(double)255);
            // Round 1: R plays in reverse, and its finish hands over to C playing forward, so C
            // attacks and R is hit. Any other round mirrors this, so R attacks and C is hit.
            if (combatInfo.Round == 1)//pc先攻
            {
                RHeroTexture.color = Color.HSVToRGB(0, (float)s1, (float)y1); 
                RplayTween.playDirection = Direction.Reverse;
                RplayTween.Play(true);
                CHeroTexture.color = Color.white;
            }
            else
            {
                CHeroTexture.color = Color.HSVToRGB(0, (float)s1, (float)y1); 
                CplayTween.playDirection = Direction.Reverse;
                CplayTween.Play(true);
                RHeroTexture.color = Color.white;
            }

        }else{
            battleIndex = 0;
            FightingResult();
        }
    }
    /// <summary>
    /// These handlers chain the two portrait tweens. A reverse finish on one side flips that side
    /// back to Forward and plays the other side. A forward finish plays the attack or crit bubble,
    /// then the hit. The delegates are added to onFinished only once per window, so later attack
    /// replies reuse them.
    /// </summary>
    public void tweenCallback()
    {
        if (tweenHooked)
            return;
        tweenHooked = true;
        // C finishes forward: shows C's attack bubble (Crit 0) or crit bubble. After 0.6f it runs
        // PuTongAttCPlayer directly, or plays the C crit animation, whose watcher then calls it. C
        // finishes in reverse: C is set back to Forward and R is played.
        CplayTween.onFinished.Add(new EventDelegate(() =>
        {
            var combatInfo = AttackData.CombatLog[battleIndex];
            if (CplayTween.playDirection == Direction.Forward)
            {
                if (combatInfo.Crit == 0)
                {
                    ChaAttackTalk.gameObject.SetActive(true);
                    // Unity's int Random.Range excludes the max, so this picks one of the eight
                    // lang ids 9951 to 9958. The crit range below yields 9971 or 9972.
                    int len = UnityEngine.Random.Range(9951, 9959);
                    ChaAttackLab.text = TableManager.LangTable.GetLang(len);
                    var cor = Invoke(()=>{ 
                        ChaAttackTalk.gameObject.SetActive(false);
                        PuTongAttCPlayer(combatInfo); 
                    },0.6f);
                    corList.Add(cor);
                }
                else
                {
                    ChaCritTalk.gameObject.SetActive(true);
                    int len = UnityEngine.Random.Range(9971, 9973);
                    ChaCritLab.text = TableManager.LangTable.GetLang(len);
                    var cor2 = Invoke(()=>{
                        ChaCritTalk.gameObject.SetActive(false);
                        CCrit.gameObject.SetActive(true);
                        CCrit.ResetToBeginning();
                        bitC = MainGame.Singleton.StartCoroutine(CheckBitCCrit(combatInfo));
		            },0.6f);
                    corList.Add(cor2);
                }
            }
            else
            {
                double s = ((double)28 / (double)255);
                double y = ((double)69 / (double)255);
                CHeroTexture.color = Color.HSVToRGB(0, (float)s, (float)y); 
                CplayTween.playDirection = Direction.Forward;
                RplayTween.Play(true);
                RplayTween.resetIfDisabled = true;
            }
        }));
        // The mirror of the C handler. An R forward finish leads to PuTongAttRPlayer, and an R
        // reverse finish resets R to Forward and plays C.
        RplayTween.onFinished.Add(new EventDelegate(() =>
        {
            var combatInfo = AttackData.CombatLog[battleIndex];
            if (RplayTween.playDirection == Direction.Forward)
            {
                if (combatInfo.Crit == 0)
                {
                    RecAttackTalk.gameObject.SetActive(true);
                    int len = UnityEngine.Random.Range(9951, 9959);
                    RecAttackLab.text = TableManager.LangTable.GetLang(len);
                    var cor = Invoke(()=>{
                        RecAttackTalk.gameObject.SetActive(false);
                        PuTongAttRPlayer(combatInfo); 
                    },0.6f);
                    corList.Add(cor);
                }
                else
                {
                    RecCritTalk.gameObject.SetActive(true);
                    int len = UnityEngine.Random.Range(9971, 9973);
                    RecCritLab.text = TableManager.LangTable.GetLang(len);
                    var cor2 = Invoke(()=>{
                        RecCritTalk.gameObject.SetActive(false);
                        RCrit.gameObject.SetActive(true);
                        RCrit.ResetToBeginning();
                        bitR = MainGame.Singleton.StartCoroutine(CheckBitRCrit(combatInfo));
		            },0.6f);
                    corList.Add(cor2);
                }
            }
            else
            {
                RplayTween.playDirection = Direction.Forward;
                CplayTween.Play(true);
                CplayTween.resetIfDisabled = true;
            }
        }));
    }
    //R动画播完调用
    IEnumerator CheckBitRAnimation()
    {
        // Polls once per frame. It only ends after the object is active and its animation has
        // stopped, and it keeps waiting while the object is inactive.
        while (true)
        {
            if (RAnimation.gameObject.activeSelf && !RAnimation.isPlaying)
            {
                RAnimation.gameObject.SetActive(false);
                break;
            }
            else
                yield return null;
        }
    }
    //C动画播完调用
    IEnumerator CheckBitCAnimation()
    {
        while (true)
        {
            if (CAnimation.gameObject.activeSelf && !CAnimation.isPlaying)
            {
                CAnimation.gameObject.SetActive(false);
                break;
            }
            else
                yield return null;
        }
    }
    //R暴击完调用
    IEnumerator CheckBitRCrit(GameServer_Player_Messages.ArenaCombatLogInfo combatInfo)
    {
        // Delays the hit on C until the R crit animation ends, so the damage appears after the
        // effect.
        while (true)
        {
            if (RCrit.gameObject.activeSelf && !RCrit.isPlaying)
            {
                RCrit.gameObject.SetActive(false);
                PuTongAttRPlayer(combatInfo);
                break;
            }
            else
                yield return null;
        }
    }
    //C暴击完调用
    IEnumerator CheckBitCCrit(GameServer_Player_Messages.ArenaCombatLogInfo combatInfo)
    {
        while (true)
        {
            // Same as CheckBitRCrit for the C crit, leading to the hit on R.
            if (CCrit.gameObject.activeSelf && !CCrit.isPlaying)
            {
                CCrit.gameObject.SetActive(false);
                PuTongAttCPlayer(combatInfo);
                break;
            }
            else
                yield return null;
        }
    }

    /// <summary>
    /// Stops only the two crit watchers. Clearing _instance here also covers destruction that does
    /// not go through Cleanup.
    /// </summary>
    public override void OnDestroy()
	{
		base.OnDestroy ();
        if (bitC != null)
        {
            MainGame.Singleton.StopCoroutine(bitC);
        }
        if (bitR != null)
        {
            MainGame.Singleton.StopCoroutine(bitR);
        }
        _instance = null;
	}
    /// <summary>
    /// 播放C动画完播放自动战斗 单机伤害的情况替换
    /// </summary>
    private void PuTongAttCPlayer(GameServer_Player_Messages.ArenaCombatLogInfo combatInfo)
    {
        // Plays the hit effect and floating damage on R, then updates R's HP against the
        // opponent's full HP. Example: HPLeft 300 of 1200 shows "300/1200" and a slider of 0.25.
        RAnimation.gameObject.SetActive(true);
        RAnimation.ResetToBeginning();
        bitRAni = MainGame.Singleton.StartCoroutine(CheckBitRAnimation());
        RLabTween.gameObject.SetActive(true);
        RLabTween.Play(true);
        RLabTween.resetIfDisabled = true;
        RHurtLabel.text = combatInfo.Damage.ToString();
        RbloodLabel.text = String.Format("{0}/{1}", combatInfo.HPLeft, opponentHeroInfo.HP);
        RBloodSlider.value = (float)combatInfo.HPLeft / opponentHeroInfo.HP;
        // After 0.7f R's hit bubble appears, and 0.7f later it hides and the next entry starts.
        // Both steps go in corList so skip or close can stop them.
        var cor = Invoke(()=>{
            RecHitTalk.gameObject.SetActive(true);
            int len = UnityEngine.Random.Range(9961, 9969);
            RecHitLab.text = TableManager.LangTable.GetLang(len);

            var cor2 = Invoke(()=>{
                RecHitTalk.gameObject.SetActive(false);
                battleIndex++;
                PlayTheBattle();
            },0.7f);
            corList.Add(cor2);
        },0.7f);
        corList.Add(cor);
    }

    /// <summary>
    /// 播放R动画完播放自动战斗  单机伤害的情况替换
    /// </summary>
    /// <param name="combatInfo"></param>
    private void PuTongAttRPlayer(GameServer_Player_Messages.ArenaCombatLogInfo combatInfo)
    {
        CAnimation.gameObject.SetActive(true);
        CAnimation.ResetToBeginning();
        bitCAni = MainGame.Singleton.StartCoroutine(CheckBitCAnimation());
        CLabTween.gameObject.SetActive(true);
        CLabTween.Play(true);
        CLabTween.resetIfDisabled = true;
        CHurtLabel.text = combatInfo.Damage.ToString();
        // An HPLeft above the player's max is logged and the label is clamped to "HP/HP". The
        // slider still uses the raw ratio.
        if(combatInfo.HPLeft>arenaInfo.HeroStatus.HP){
            Debug.LogError("攻击英雄的血量超了。。。");
            CbloodLabel.text = String.Format("{0}/{1}", arenaInfo.HeroStatus.HP, arenaInfo.HeroStatus.HP);
        }else{
            CbloodLabel.text = String.Format("{0}/{1}", combatInfo.HPLeft, arenaInfo.HeroStatus.HP);
        }
        CBloodSlider.value = (float)combatInfo.HPLeft / arenaInfo.HeroStatus.HP;
        //下一个播放
        var cor = Invoke(()=>{
            ChaHitTalk.gameObject.SetActive(true);
            int len = UnityEngine.Random.Range(9961, 9969);
            ChaHitLab.text = TableManager.LangTable.GetLang(len);
            var cor2 = Invoke(()=>{
                ChaHitTalk.gameObject.SetActive(false);
                battleIndex++;
                PlayTheBattle();
            },0.7f);
            corList.Add(cor2);
        },0.7f);
        corList.Add(cor);

    }

    private void FightingResult()
    {
        // Stops pending steps first, so a skip in mid-playback does not keep advancing battleIndex
        // behind the result window.
        ClearCoroutine();
        // Opens the result only when neither the result nor the reward window is already open, so
        // repeated calls do not stack windows.
        if (UI_YMResult.GetInstance() == null && UI_YMRewardAlert.GetInstance()==null) {
            // Runs when the result window calls back. A win with Bonus 1 first shows the reward
            // alert. With opponents left, the chase view refreshes and only this window closes.
            // Otherwise both close and the main view refreshes with 1.
            UI_YMResult.LoadSelf().ShowResult(AttackData, delegate() {
                if (AttackData.Result == 1)
                {
                    if (AttackData.Bonus == 1)
                    {//有宝箱
                        UI_YMRewardAlert.LoadSelf().ShowReward(delegate(){
                            if (AttackData.HerosLeft > 0)
                            {//追击界面未结束
                                if(UI_YMChaseView.GetInstance()!=null)
                                    UI_YMChaseView.GetInstance().RequestData(true);
                                Cleanup();                
                            }
                            else
                            {//结束
                                UI_YMChaseView.Cleanup();
                                Cleanup();
                                if(UI_YaMenView.GetInstance()!=null)
                                   UI_YaMenView.GetInstance().RequestData(1); 
                            }
                        });
                    }
                    else//没宝箱
                    {
                        if (AttackData.HerosLeft > 0)
                        {//追击界面未结束
                            if (UI_YMChaseView.GetInstance() != null)
                                UI_YMChaseView.GetInstance().RequestData(true);

                            Cleanup();
                        }
                        else
                        {//结束
                            Cleanup();
                            UI_YMChaseView.Cleanup();
                            if (UI_YaMenView.GetInstance() != null)
                                UI_YaMenView.GetInstance().RequestData(1);
                        }
                    }
                }
                else//没胜利
                {
                    Cleanup();
                    UI_YMChaseView.Cleanup();
                    if (UI_YaMenView.GetInstance()!=null)
                    {
                        // After a loss the main view gets 3 if WinNum is still 0 and 2 otherwise.
                        // WinNum is raised once for each win reply.
                        if (PropStatic.propCollection.WinNum == 0)
                            UI_YaMenView.GetInstance().RequestData(3);
                        else
                            UI_YaMenView.GetInstance().RequestData(2);
                    }
                }
            });
        }
    }
}
/// <summary>
/// Holds one attack reply. The window plays its CombatLog, and FightingResult branches on Result,
/// Bonus and HerosLeft.
/// </summary>
public class ArenaAttackBackData//攻击返回协议
{
    /// <summary>
    /// The code treats 1 as a win; no other value is checked.
    /// </summary>
    public ushort Result;
    public UInt32 OpponentHeroID;//对战敌方的英雄ID
    public UInt16 HerosLeft;//敌方剩余英雄列表数量
    public List<ArenaCombatLogInfo> CombatLog = new List<ArenaCombatLogInfo>();
    public List<ArenaOpponentHeroInfo> Heros = new List<ArenaOpponentHeroInfo>();
    /// <summary>
    /// Filled from the reply and copied into launchData together with ChoiceAddtion; this window
    /// does not read either itself.
    /// </summary>
    public List<UInt16> Addtion = new List<UInt16>();
    public UInt16 ChoiceAddtion;
    /// <summary>
    /// FightingResult shows the reward alert only when this equals 1.
    /// </summary>
    public UInt16 Bonus;//英雄宝箱数量
}
