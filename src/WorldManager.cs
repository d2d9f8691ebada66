/*
 * Runs one screen of a side-scrolling walk-and-fight loop. It spawns monsters and gems for each
 * field position, resolves every collision between the hero and a monster, building or gem, and
 * moves between fields through a small state machine. InitWorld must run once before anything
 * else, because it fills the object pools and places the hero. After that, UpdateWorld runs each
 * frame: it advances the units unless a board pauses the game or a hit stop is counting down, and
 * it always ends with UpdateByState. Progress lives in the player data held by Global.Instance,
 * which EnterFloor, DoWarp and DoDrop read and write, while labels, effects and gems come from
 * fixed-size pools reused round robin.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// No Unity message methods are defined here. Initialisation, per-frame and per-second updates,
/// input and collisions all arrive through the public methods, so the caller decides their order.
/// </summary>
public class WorldManager : MonoBehaviour
{
	/// <summary>
	/// Size of the damage label pool. GetDmgLabel tops the list up to this count and cycles through
	/// it, so a burst of more than 20 labels reuses the oldest ones.
	/// </summary>
	private const int MAX_DMG_LBL_NUM = 20;
	/// <summary>
	/// Number of monster slots that InitWorld fills. It is also the base for sorting order, so slot
	/// 0 gets order 14 and slot 13 gets 1, which draws lower slots in front.
	/// </summary>
	private const int MAX_MONSTER_NUM = 14;
	private const int MAX_GEM_NUM = 15;
	/// <summary>
	/// Besides sizing the hit effect pool, this value is used as a plain factor of 10 in DoDrop's
	/// gem count and cap, the exp formula, the metal slime bonus and the level-up recoveries.
	/// </summary>
	private const int MAX_HIT_EFFECT_NUM = 10;
	/// <summary>
	/// Only two drop effects alternate, so a third drop while both are still showing takes over the
	/// older one's object.
	/// </summary>
	private const int MAX_DROP_EFFECT_NUM = 2;
	/// <summary>
	/// Hit stop length for ordinary hits. PlayerHit2Monster uses 0.2 instead for unguarded hits on
	/// the hero and for criticals.
	/// </summary>
	private const float HIT_STOP_TIME = 0.1f;
	//=================================================================
    //  public
    //=================================================================
	//==============================
	//  インスペクター設定オブジェクト
	//==============================
	public MainCamera MAIN_CAMERA;
	public FlashPanel FLASH_PANEL;
	public LandOffset LAND_OFFSET;
    public FieldMoveCurtain FIELD_MOVE_CURTAIN;
	public HudInfoBoard HUD_INFO_BOARD;
	public GemBoard GEM_BOARD;
	public LifeBoard LIFE_BOARD;
	public DataBoard DATA_BOARD;
	public EnemyBoard ENEMY_BOARD;
    public BuildingEnterBoard BUILDING_ENTER_BOARD;
	public MenuPanel MENU_PANEL;
	public StPtAssignmentBoard ST_PT_ASSIGNMENT_BOARD;
	public RoomBoard ROOM_BOARD;
    public LogBoard LOG_BOARD;
	public Background BACKGROUND;
    public UnitHero UNIT_HERO;
    public UnitBuilding UNIT_BUILDING;
    public UnitBuilding FLOOR_EDGE;
    /// <summary>
    /// Each pool list needs at least one element set in the inspector, because InitWorld and the
    /// Get methods clone element 0 to fill the list up to its MAX constant.
    /// </summary>
    public List<UnitMonster> LIST_UNIT_MNS;
    public List<UnitGem> LIST_UNIT_GEM;
    public List<DamageLabel> LIST_DMG_LBL;
    public List<Effect> LIST_HIT_EFFECT;
    public List<DropEffect> LIST_DROP_EFFECT;
    //=================================================================
    //  SECTION : 変数宣言
    //=================================================================
    //enum宣言
    private enum STATE
    {
        /// <summary>
        /// mState is ZERO until InitWorld calls ChangeState(MAIN). UpdateByState has no case for
        /// ZERO, so nothing state-driven happens before then.
        /// </summary>
        ZERO,
        MAIN,
		//-----
		GO_LEFT_FIELD,
		GO_RIGHT_FIELD,
        IN_LEFT_FIELD,
        IN_RIGHT_FIELD,
		ST_ASSINGMENT,
        DEATH,
    }
	//振る舞い変更時に必要なパラメータ
    private STATE mState;
    /// <summary>
    /// mStateOption is a countdown in seconds whose use depends on the state: 0.2 before entering
    /// the next field, 0.1 before opening the assignment board, and 3.0 after death.
    /// </summary>
    private float mStateOption;
    /// <summary>
    /// mBossBattleFlg is raised the first time SearchBattleTarget picks a boss, so the boss name
    /// and BGM start once rather than on every search.
    /// </summary>
    private bool mBossBattleFlg;
    /// <summary>
    /// While mHitStopCount is positive, UpdateWorld skips the background, hero, battle target,
    /// monster and gem updates.
    /// </summary>
    private float mHitStopCount;
	//その他
	private FieldInfoData mFieldInfo = new FieldInfoData();
	/// <summary>
	/// mBattleTarget pairs the hero with one chosen monster, and PlayerHit2Monster reads every
	/// damage value from it. SearchBattleTarget must therefore run whenever the set of living
	/// monsters changes.
	/// </summary>
	private BattleTargetData mBattleTarget = new BattleTargetData();
    /// <summary>
    /// The pool cursors are incremented before use, so the first object handed out from each pool
    /// is index 1, not 0.
    /// </summary>
    private int mCurrentGemIndex = 0;
    private int mCurrentDmgLblIndex = 0;
    /// <summary>
    /// The order counters rise with each label or effect so that newer ones sort above older ones.
    /// Each counter wraps to 0 once it passes its limit.
    /// </summary>
    private int mCurrentDmgLblOrder = 0;
    private int mCurrentHitEffectIndex = 0;
    private int mCurrentHitEffectOrder = 0;
    private int mCurrentDropEffectIndex = 0;
    /// <summary>
    /// Coin pickups only raise this flag, and UpdateWorld plays one coin sound per frame, so ten
    /// coins collected in the same frame give a single sound.
    /// </summary>
    private bool mCoinSoundReserveFlg = false;
    private SoundId.ID mDelaySoundId = SoundId.ID.SE_ZERO;
    private float mDelaySoundCount = 0f;

	
	//=================================================================
    //  SECTION : ゲームイベント処理
    //=================================================================

    //ゲーム開始時に呼び出される。
    //全コンポーネント(unity-script,script-script)のawakeの後に呼ばれる。
	public void InitWorld()
	{
        //スコアやライフ等のボードの初期化
        GEM_BOARD.InitGemBoard();
        // The boards are initialised first. The hero must be initialised before LIFE_BOARD and
        // DATA_BOARD, because both read the hero's status data.
        DATA_BOARD.InitDataBoard();
        ENEMY_BOARD.InitEnemyBoard();
		LOG_BOARD.InitLogBoard();
		//地の果ての生成
		FLOOR_EDGE.InitBuilding( 1 , BuildingId.ID.FLOOR_EDGE , BuildingId.GetFloorEdgePicIndex() );
        FLOOR_EDGE.BLOCK_FLG = true;
		FLOOR_EDGE.gameObject.SetActive(false);
        //モンスター、ジェムの最大数はインスペクター上に手動で確保しても
        //動的に生成しても良い。
        //インスペクター上:
        //  InitWorldでの動的生成不要(ただしエディット注意)
        //動的生成:
        //  コンポーネント作成 -> InitMonsterの呼び出し
        //  -> SetLeftFlgの呼び出し
        //まずは動的生成の方法を記載
        for( int i=LIST_UNIT_MNS.Count ; i<MAX_MONSTER_NUM ; i++ )
        {
            // Clones of element 0 are parented beside it, so the inspector list needs at least one
            // monster. If the list already holds 14 or more, the loop does nothing.
            GameObject monster = (GameObject)GameObject.Instantiate( LIST_UNIT_MNS[0].gameObject , Vector3.zero , Quaternion.identity );
            monster.transform.parent = LIST_UNIT_MNS[0].transform.parent;
            UnitMonster mns = monster.GetComponent<UnitMonster>();
            LIST_UNIT_MNS.Add( mns );
        }
        for( int i=LIST_UNIT_GEM.Count ; i<MAX_GEM_NUM ; i++ )
        {
            GameObject obj_gem = (GameObject)GameObject.Instantiate( LIST_UNIT_GEM[0].gameObject , Vector3.zero , Quaternion.identity );
            obj_gem.transform.parent = LIST_UNIT_GEM[0].transform.parent;
            UnitGem gem = obj_gem.GetComponent<UnitGem>();
            LIST_UNIT_GEM.Add( gem );
        }
        //パラメータを元に、主人公の初期化を行う。
        UNIT_HERO.InitHero( Global.Instance.GetPlayerSD() ,
                            Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON) ,
                            Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR) ,
                            Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD) ,
                            Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY) ,
                            Global.Instance.GetBoxSD(EquipPartId.ID.PET) );
		LIFE_BOARD.InitLifeBoard(UNIT_HERO.GetStatusData());
        //DataBoardの初期化
        DATA_BOARD.UpdateLevelBoard(UNIT_HERO.GetStatusData());
        DATA_BOARD.UpdateStatusBoard(UNIT_HERO.GetStatusData());
        DATA_BOARD.UpdateEquipBoard(UNIT_HERO.GetStatusData());
        DATA_BOARD.UpdateSkillBoard(UNIT_HERO.GetStatusData());
        DATA_BOARD.UpdatePlayerName(Global.Instance.GetPlayerSD().mPlayerName);
        DATA_BOARD.UpdateTotalKillNum(Global.Instance.GetPlayerSD().mTotalKillNum);
        DATA_BOARD.UpdateRecordDistance(Global.Instance.GetPlayerSD().mRecordPosition);
        DATA_BOARD.UpdateTotalDistance(Global.Instance.GetPlayerSD().mTotalDistance);
        DATA_BOARD.UpdateLibrary(Global.Instance.CalcBoxLibraryRatio());
		DATA_BOARD.UpdateNextExp(UNIT_HERO.GetStatusData().GetNextLevelExp());
        // Casts every integer from 0 up to NUM to a GemId and shows the saved count for each.
        for( int i=0 ; i<(int)GemId.ID.NUM ; i++ )
        {
            GemId.ID gid = (GemId.ID)i;
            GEM_BOARD.UpdateGem(gid , Global.Instance.GetPlayerSD().GetGemValue(gid) );
        }
		LOG_BOARD.PrintGameStart();
        //Global.Instance.GetPlayerSDを元に現在地を初期化する。
        if( UNIT_HERO.GetStatusData().IsLive() && Global.Instance.GetPlayerSD().mCurrentPosition!=0)
        {
            //生存していて、拠点でないならフィールドに入る
            int enterDir = (Global.Instance.GetPlayerSD().mPrevEnterDir<0 ? -1 : 1);
			Global.Instance.GetPlayerSD().mPrevEnterDir = 0;
            EnterFloor( Global.Instance.GetPlayerSD().mCurrentPosition , enterDir );
        }else{
            //死んでいる場合や拠点にいる場合は、拠点に登場。
            DoWarp(0);
        }
		// This runs last, so play starts in MAIN even when DoWarp above has just set an IN_ state.
		ChangeState(STATE.MAIN);
	}
    
	//「ホームボタン」が押されたときに呼ばれる。
	public void OnWorldHomeButtonAction()
	{
		//ホームボタンの時のやりたいこと
        if( ROOM_BOARD.IsOpenShopRoomBoard() )
        {
            //ショップルームボードならキャンセル
        }else{
		    //前処理でセーブしておけば、OnApplicationPause戻りでゲームが繰り返し始めるのに
		    //状態の影響を受けずに済む
		    Global.Instance.SavePlayerSD( UNIT_HERO.GetStatusData() );        
        }
	}
	//「アンドロイドのBackKey」が押されたときに呼ばれる。
	public void OnBackKeyAction()
	{
        // The back key closes the topmost open board in the order room, enemy, menu. Only when
        // none is open does it open the menu, so repeated presses toggle the menu.
        if( ROOM_BOARD.IsOpenRoomBoard() )
        {
            ROOM_BOARD.BackKeyAction();
        }else if( ENEMY_BOARD.IsOpenEnemyBoard() ){
			ENEMY_BOARD.CloseEnemyBoard(false);
		}else if( MENU_PANEL.IsOpenMenu() ){
            MENU_PANEL.CloseMenu();
        }else{
            MENU_PANEL.OpenMenu();
        }
	}
	//=================================================================
    //  SECTION : アップデート処理
    //=================================================================
	//ゲーム開始から毎フレーム呼ばれる。
	public void UpdateWorld( float deltaTime )
	{
		//サウンド再生
		if( mCoinSoundReserveFlg )
		{
			mCoinSoundReserveFlg = false;
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_COIN);
		}
		// The delayed sound runs before the pause check, so a reserved jingle still plays while a
		// board is open.
		if( mDelaySoundCount>0 )
		{
			mDelaySoundCount -= deltaTime;
			if( mDelaySoundCount<=0f )
			{
				mDelaySoundCount = 0;
				AudioManager.Instance.PlayOneShotSe(mDelaySoundId);
			}
		}
		
		// While paused, neither the hit stop nor any unit advances, so a pending hit stop resumes
		// after the board closes.
		if( IsPausingGame() )
		{
			//何もしない
		}else if( mHitStopCount>0f )
		{
			//モンスターのダメージを与えた際の効果音と効果を入れるため
			//一定時間、UnitHero,Monsterの効果を止める。(止めてすぐにステート移行
			//しないのはヒットエフェクトを邪魔しないため)
			mHitStopCount -= deltaTime;
		}else{
            //背景オブジェクトの処理
            BACKGROUND.UpdateBackground( deltaTime );
            //主人公の処理
            UNIT_HERO.UpdateObj( deltaTime );
            //バトルターゲットのEachフレーム処理
            if( UNIT_HERO.GetStatusData().IsLive() ){
				// The battle target advances only while the hero is alive and only outside pause
				// and hit stop.
				mBattleTarget.UpdateBattleTarget(deltaTime);
            }
            //モンスターの処理
            foreach( UnitMonster mns in LIST_UNIT_MNS )
            {
                mns.UpdateObj( deltaTime );
            }
            //ジェムの処理
            foreach( UnitGem gem in LIST_UNIT_GEM )
            {
                gem.UpdateObj( deltaTime );
            }
		}

        //ダメージラベルは止まらない
        foreach( DamageLabel dmglbl in LIST_DMG_LBL)
        {
            // Damage labels keep animating during pause and hit stop, so numbers float away even
            // while the units are frozen.
            dmglbl.UpdateDamageLabel( deltaTime );
        }        
        
        //主人公の位置をもとにLAND_OFFSETのPosRatioを更新する。
        LAND_OFFSET.UpdatePosRatioX(UNIT_HERO);
		//ライフステータスの更新(常時、時間経過で変化するため)
		LIFE_BOARD.UpdateLifeBoard( deltaTime );
			
		// This runs every frame regardless of pause, so the curtain and the DEATH countdown keep
		// advancing while a board is open.
		UpdateByState( deltaTime );
	}
	//一秒単位で呼ばれるアップデート
	public void UpdateWorldBySec()
	{
		//プレイタイム更新
		DATA_BOARD.UpdatePlayTime(Global.Instance.GetPlayerSD().mTotalPlayTime);

		//リカバリリング効果
		if( UNIT_HERO.GetStatusData().IsLive()
		&& UNIT_HERO.GetStatusData().GetAccessoryParam().mAccessoryId==AccessoryId.ID.RECOVERYRING
		&& Global.Instance.GetPlayerSD().mTotalPlayTime%3==0 
		&& UNIT_HERO.GetStatusData().GetLifeRatio()<1f )
		{
			// With the recovery ring equipped, the hero heals accessory-level points whenever
			// total play time is a multiple of 3 (for example at 300 s and 303 s). Nothing happens
			// at full life.
			RecoveryHeroLife( UNIT_HERO.GetStatusData().GetAccessoryLevel() );
		}
	}

	//プレイヤー入力
	public void PlayersInput( int x , bool tap )
	{
		// While the log board is open, all input is dropped. A tap may close the board but is not
		// passed on as movement.
		if( LOG_BOARD.IsOpenLogBoard(false) )
		{
			//ログボードを開いてる場合入力不受理
            if(tap && LOG_BOARD.IsOpenLogBoard(true) ){
				LOG_BOARD.CloseLogBoard();
			}
			return;
		}
		//左右方向に対する入力なら受付
		//左右方向に対して入力無し及び上下方向の入力であっても、
		//ステートがの移動ステートの時は入力を受け付け、Walkに伝える。
		//左右へのウォーク中に上下へ入力し、また左右へ入力するときに、いちいち
		//ボタンを離さなければならないのは違和感があるため
		if( x!=0 )
		{
			// Pause and death block only a nonzero x. A zero x still reaches the stop logic, so
			// releasing the button stops the hero even when paused.
			if( IsPausingGame() )
			{
				return;
			}
            //生存が前提
            if( !UNIT_HERO.GetStatusData().IsLive() )
            {
                return;
            }
		}
        //どちらかに行くときは、そちらに進む入力以外受付ない。
        switch( mState )
        {
        // While heading for a field edge, input in the opposite direction becomes a stop. For
        // example, in GO_LEFT_FIELD an x of 1 turns into 0.
        case STATE.GO_LEFT_FIELD:
            if( x>0 )x=0;
            break;
        case STATE.GO_RIGHT_FIELD:
            if( x<0 )x=0;
            break;
        }
            
		if( x==0 )
		{
            //停止処理
			//死の行進スキル及び、オートムーブモード中で
			//歩き始めである場合は無視する。
            if( UNIT_HERO.IsWalkStarting() && (UNIT_HERO.GetStatusData().IsActiveSkill(SkillId.ID.DEATH_MARCH)||Global.Instance.IsAutoMove()))
            {
                //何もしない
            }else{
			    //なお、どちらにも移動していない状態でも左向きの姿勢(Flip)は保つ。
                //ライトサイドで静止して、ボタン離すという挙動を楽しめる仕様のため。
                UNIT_HERO.StopHeroWalk();
            }
		}else{
            //移動開始処理
			UNIT_HERO.StartHeroWalk(x<0,tap);
		}
	}

    //現在座標をセット、移動方向を受け取ることによフィールドに侵入するときに主人公の座標を決定する。
    public void EnterFloor( int distance , int enterDir )
    {
        // Clamps the position to the range 0 through the last distance. At 0, a rightward entry is
        // flipped to -1, placing the hero at the right edge. At the end, the direction is forced
        // to 1, placing the hero at the left edge. DoWarp(0) passes 0, which stays 0 and centres
        // the hero.
        if( distance<=0 )
        {
            distance = 0;
            if( enterDir>0 )enterDir = -1;
        }else if( distance>=FieldParamMaster.GetLastDistance() )
        {
            distance = FieldParamMaster.GetLastDistance();
            enterDir = 1;
        }
        if( distance==0 )
        {
            // Returning to 0 resets mMaxPosition and the random seed. Because the boss branch
            // below needs distance >= mMaxPosition, every boss room qualifies again after a visit
            // home.
            Global.Instance.GetPlayerSD().mMaxPosition = 0;
            Global.Instance.GetPlayerSD().ResetRandomSeed();
        }
        
        Global.Instance.GetPlayerSD().mCurrentPosition = distance;
        GEM_BOARD.UpdateDistance( Global.Instance.GetPlayerSD().mCurrentPosition );
        
        //フィールドの名前を取得して、HUDボードにセットして表示開始
        mFieldInfo.UpdateCurrentField( distance );
		BACKGROUND.InitBackground( mFieldInfo , distance );
		HUD_INFO_BOARD.ShowFieldName( mFieldInfo.GetName( Global.Instance.IsEnglish() ) );
        AudioManager.Instance.PlayBgm( mFieldInfo.GetBgm() , true );

		//入った方向が同じならTotalDistanceアップ
        bool sameDir = (enterDir==Global.Instance.GetPlayerSD().mPrevEnterDir);
        if( enterDir!=0 && sameDir )
        {
			Global.Instance.GetPlayerSD().AddTotalDistance();
			DATA_BOARD.UpdateTotalDistance( Global.Instance.GetPlayerSD().mTotalDistance );
        }
		Global.Instance.GetPlayerSD().mPrevEnterDir = enterDir;
        
        //入った方向の端っこに主人公を表示させる。
        if( enterDir==0 )
        {
            MyGameobjectUtil.SetLocalPositionXY( UNIT_HERO.gameObject , 0f , 0f );
            LAND_OFFSET.InitPosRatioX(0.5f);
        }else{
            //向いている方が0.1薄めに見えれば良いとして、完全に見切れる手前にて初期化
            MyGameobjectUtil.SetLocalPositionXY( UNIT_HERO.gameObject , ((enterDir>0)?-1.55f : 1.55f) , 0f );
            LAND_OFFSET.InitPosRatioX( (enterDir>0) ? 0 : 1 );
        }
        UNIT_HERO.SetLeftFlg( (enterDir<0) , true );
        UNIT_HERO.CallPet();
        
		//建物があるか判定して、表示開始
        BuildingId.ID bldId = BuildingId.GetBuildingByDistance(distance);
        // A building stands at x 0 at its own distance. The normal spawn loop keeps slots 6 to 9
        // empty so that no monster stands in front of it.
        if( bldId!=BuildingId.ID.ZERO )
        {
            UNIT_BUILDING.gameObject.SetActive(true);
            int bldPos = distance;
            UNIT_BUILDING.InitBuilding( bldPos , bldId , mFieldInfo.GetOptionValueBuildingPicIndex() );
            MyGameobjectUtil.SetLocalPositionX( UNIT_BUILDING.gameObject , 0f );
        }else{
            UNIT_BUILDING.gameObject.SetActive(false);
        }
		//地の果てがあるか判定して、表示開始
        //遺跡よりやや左右に鏡写しで見える方が良い。
        if( distance<=0 )
        {
            //表示開始して、向かって左下にスライドさせる
            FLOOR_EDGE.gameObject.SetActive(true);
            MyGameobjectUtil.SetLocalPositionX( FLOOR_EDGE.gameObject , -1.15f );
        }else if( distance>=FieldParamMaster.GetLastDistance() )
        {
            //表示開始して、向かって右下にスライドさせる
            FLOOR_EDGE.gameObject.SetActive(true);
            MyGameobjectUtil.SetLocalPositionX( FLOOR_EDGE.gameObject , 1.15f );
        }else{
            //表示を隠す
            FLOOR_EDGE.gameObject.SetActive(false);
        }
		//モンスターとジェムの設定
        foreach( UnitGem gem in LIST_UNIT_GEM )
        {
            // Every gem is disabled on entry, so uncollected gems do not carry over between
            // fields.
            gem.SetObjEnable(false);
        }
		// Monster level equals the distance, with a minimum of 1, so field 0 still gives level 1.
		int monsterLevel = distance;
		if( monsterLevel<1 )monsterLevel = 1;
        // Bosses appear only at or beyond mMaxPosition. Once a boss is beaten, the maximum moves
        // past this field and later visits use the normal branch.
        if( distance>=Global.Instance.GetPlayerSD().mMaxPosition && mFieldInfo.IsBossRoom(distance) )
        {
            //4,5,6番目はガーディアン、8番目はボス、残りは非表示
            for( int mnsIndex=0 ; mnsIndex<LIST_UNIT_MNS.Count ; mnsIndex++ )
            {
                UnitMonster mns = LIST_UNIT_MNS[mnsIndex];
                // In a boss room only slots 4, 5 and 6 (guardians 0 to 2) and slot 8 (the boss)
                // are used, and every other slot is disabled.
                if( mnsIndex==4 || mnsIndex==5 || mnsIndex==6 || mnsIndex==8 )
                {
					if(       mnsIndex==8 ){
                    	mns.InitMonster( monsterLevel , mFieldInfo.LotteryEncountBoss() , true);
					}else if( mnsIndex==4 ){
                    	mns.InitMonster( monsterLevel , mFieldInfo.LotteryEncountGuardian(0) , false);
					}else if( mnsIndex==5 ){
                    	mns.InitMonster( monsterLevel , mFieldInfo.LotteryEncountGuardian(1) , false);
					}else if( mnsIndex==6 ){
                    	mns.InitMonster( monsterLevel , mFieldInfo.LotteryEncountGuardian(2) , false);
					}else{
	                    mns.InitMonster( monsterLevel , mFieldInfo.LotteryEncountMonster() , false);
					}
            		// Slots are laid out from the entry edge in steps of 0.15. Entering rightward,
            		// slot 4 sits near -0.4 and slot 8 near 0.2, and entering leftward mirrors
            		// these to 0.4 and -0.2. SetLeftFlg makes the monsters face the hero.
            		float px = ((enterDir>0) ? (-0.99999994f+mnsIndex*0.15f) : (0.99999994f-mnsIndex*0.15f) );
            		MyGameobjectUtil.SetLocalPositionXY( mns.gameObject , px , 0f );
			        mns.SetLeftFlg((enterDir>0),true);
			        // Slot 0 gets order 14 and slot 8 gets 6, so monsters nearer the entry edge
			        // draw in front.
			        mns.SetSortingOrder( MAX_MONSTER_NUM-mnsIndex );
                }else{
					mns.SetObjEnable(false);
                }
            }
        }else{
			//出現フラグが立つ確率(挑発スキルで増加)
			float startProb = UNIT_HERO.GetStatusData().IsActiveSkill(SkillId.ID.PROVOKE)?0.8f : 0.5f;
			//建物がある場合、建物の前には出現させない
            for( int mnsIndex=0 ; mnsIndex<LIST_UNIT_MNS.Count ; mnsIndex++ )
            {
                UnitMonster mns = LIST_UNIT_MNS[mnsIndex];
				if( bldId==BuildingId.ID.ZERO || mnsIndex<6 || 9<mnsIndex )
				{
					if( RandomManager.Instance.GetRand()<=startProb && distance!=0 )
					{
						MonsterId.ID mnsId = mFieldInfo.LotteryEncountMonster();
						//同じ方向に進んでいるなら、まれにレアモンスターに置き換える。
						if( sameDir && RandomManager.Instance.GetRand()<0.01f ){
							switch( RandomManager.Instance.GetIntRand(0,5) )
							{
							case 0:
								mnsId = MonsterId.ID.METALSLIME;
								break;
							case 1:
								mnsId = MonsterId.ID.GOLDSLIME;
								break;
							case 2:
								mnsId = MonsterId.ID.DOCTORFISH;
								break;
							case 3:
							case 4:
								mnsId = MonsterId.ID.MIMIC;
								break;
							}
						}
	                    mns.InitMonster( monsterLevel , mnsId , false);
	            		float px = ((enterDir>0) ? (-0.99999994f+mnsIndex*0.15f) : (0.99999994f-mnsIndex*0.15f) );
	            		MyGameobjectUtil.SetLocalPositionXY( mns.gameObject , px , 0f );
				        mns.SetLeftFlg((enterDir>0),true);
				        mns.SetSortingOrder( MAX_MONSTER_NUM-mnsIndex );
						continue;
					}                    
				}
				mns.SetObjEnable(false);
            }
        }
        //バトル対象を確定させ、後はUpdateBattleTargetでダメージ与え続ける。
        SearchBattleTarget();
    }
	//プレイヤーの当たり判定
    //主人公がモンスターに当たった判定条件は、
    //  モンスターの攻撃中、もしくは主人公のカウンタースキルが発動中
    //モンスターが主人公に当たった判定条件は、モンスターの攻撃中以外。
    public void PlayerHit2Monster( UnitMonster mns )
    {
		// Up to two halves run per contact. Monster-to-hero runs when the monster is attacking.
		// Hero-to-monster runs when it is not attacking, or whenever the hero has a counter level,
		// so with a counter skill both run in one call. The merged total then goes through
		// reflection, finishing, kill rewards and hit stop.
		bool hitReaction = false;
		bool criticalFlg = false;
		bool guardFlg = false;
		long reflectDiv = 0;
		long totalDmg = 0;
        if( mns.IsAttacking() )
        {
			//モンスター→主人公のダメージ処理
			hitReaction = true;
            // The hero turns to face the attacker, so it faces left when the monster is left of
            // it.
            UNIT_HERO.SetLeftFlg( (mns.GetPosX()<UNIT_HERO.GetPosX()) , false );
			long hedDmg = mBattleTarget.GetDmg2HeroValue( ElementalId.ID.NONE );
			long firDmg = mBattleTarget.GetDmg2HeroValue( ElementalId.ID.FIRE );
			long watDmg = mBattleTarget.GetDmg2HeroValue( ElementalId.ID.WATER );
			long leaDmg = mBattleTarget.GetDmg2HeroValue( ElementalId.ID.LEAF );
			long ligDmg = mBattleTarget.GetDmg2HeroValue( ElementalId.ID.LIGHT );
			long darDmg = mBattleTarget.GetDmg2HeroValue( ElementalId.ID.DARK );
			//ガード中ならダメージ軽減
			if( UNIT_HERO.IsGuarding() )
			{
				guardFlg = true;
				// Guarding divides each element by 5 with integer division, so 103 becomes 20 and
				// 4 becomes 0.
				hedDmg /= 5;
				firDmg /= 5;
				watDmg /= 5;
				leaDmg /= 5;
				ligDmg /= 5;
				darDmg /= 5;
			}
			long heroDmg = hedDmg+firDmg+watDmg+leaDmg+ligDmg+darDmg;
            //ダメージ処理、及び生死判定
            if( UNIT_HERO.AddDamage( heroDmg , guardFlg , mns.GetStatusData().GetParam().mMonsterId) )
            {
                // AddDamage returning true means the hero died. The monster still takes damage
                // below, but a dead hero's total is forced to 0.
                ChangeState(STATE.DEATH);
            }
			//ダメージ与えた後のライフ状況を表示更新(体力減った状態の表示)
			LIFE_BOARD.SetNowLife( UNIT_HERO.GetStatusData() , false );
			//UNIT_HEROのダメージラベル表記(textに記載)
			if( Global.Instance.GetSystemSD().mDamageDetailFlg )
			{
				PrintDmgLabels( UNIT_HERO , hedDmg , firDmg , watDmg , leaDmg , ligDmg , darDmg );
			}else{
				PrintDmgLabels( UNIT_HERO , heroDmg , 0 , 0 , 0 , 0 , 0 );
			}
            //ヒットエフェクト
            PlayHitEffect( UNIT_HERO , mns.GetStatusData().GetParam().mAttackEffectId,
                firDmg>0 , watDmg>0 , leaDmg>0 , ligDmg>0 , darDmg>0 );
			PlayEffectSound( mns.GetStatusData().GetParam().mAttackEffectId );
			//反射ダメージの計算
			if( UNIT_HERO.GetStatusData().GetReflectionLevel()>0 )
			{
				// Reflection is the damage taken times the reflection level, so 40 taken at level
				// 3 gives 120.
				reflectDiv = heroDmg * UNIT_HERO.GetStatusData().GetReflectionLevel();
			}
			ENEMY_BOARD.OpenEnemyBoard( mns );
		}
        if( !mns.IsAttacking() || UNIT_HERO.GetStatusData().GetCounterLevel()>0 )
        {
            //主人公→モンスターのダメージ処理
            //ダメージに応じた表示、生死判定
            long hedDmg = mBattleTarget.GetDmg2EnemyValue( ElementalId.ID.NONE );
			long firDmg = mBattleTarget.GetDmg2EnemyValue( ElementalId.ID.FIRE );
			long watDmg = mBattleTarget.GetDmg2EnemyValue( ElementalId.ID.WATER );
			long leaDmg = mBattleTarget.GetDmg2EnemyValue( ElementalId.ID.LEAF );
			long ligDmg = mBattleTarget.GetDmg2EnemyValue( ElementalId.ID.LIGHT );
			long darDmg = mBattleTarget.GetDmg2EnemyValue( ElementalId.ID.DARK );
			// Multipliers stack. For example, SURPRISE_ATTACK on a full-life monster gives 1.5,
			// and RAGE at 40% life gives 1.5-0.2=1.3, for 1.95 in total. A critical then doubles
			// this to 3.9.
			float rushBonus = UNIT_HERO.GetStatusData().GetRushBonusRatio();
			if( UNIT_HERO.GetStatusData().IsActiveSkill( SkillId.ID.SURPRISE_ATTACK )
			&& mns.GetStatusData().GetLifeRatio()>=1.0f )
			{
				rushBonus *= 1.5f;
			}
			if( UNIT_HERO.GetStatusData().IsActiveSkill( SkillId.ID.RANDOM_ATTACK ) )
			{
				rushBonus *= RandomManager.Instance.GetFloatRand( 0.5f , 1.5f );
			}
			if( UNIT_HERO.IsWalkStarting() && UNIT_HERO.GetStatusData().IsActiveSkill(SkillId.ID.POWER_STEP) )
			{
				rushBonus *= 1.2f;
			}
			if( UNIT_HERO.GetStatusData().IsActiveSkill( SkillId.ID.RAGE ) )
			{
				rushBonus *= 1.5f - UNIT_HERO.GetStatusData().GetLifeRatio() * 0.5f;
			}
			if( UNIT_HERO.GetStatusData().IsActiveSkill( SkillId.ID.VERVE ) )
			{
				rushBonus *= (0.7f + UNIT_HERO.GetStatusData().GetLifeRatio() * 0.5f);
			}

			if( RandomManager.Instance.GetRand() < mBattleTarget.GetPlayersCriticalRatio() ){
				rushBonus *= 2f;
				if( Global.Instance.GetSystemSD().mScreenFlashFlg ){
					FLASH_PANEL.DoFlash( ColorId.ID.WHITE , 0.3f );
				}
				criticalFlg = true;
			}
            //カウンター倍率に対応して、ダメージ変更
			hedDmg = (long)(hedDmg * rushBonus + 0.5f);
			if( mns.IsAttacking() && UNIT_HERO.GetStatusData().GetCounterLevel()>0  ){
				// A counter against an attacking monster multiplies the non-elemental part by the
				// counter level, so 390 at level 2 becomes 780.
				hedDmg *= UNIT_HERO.GetStatusData().GetCounterLevel();
			}
			// Reflection folds into this hit and is cleared, so the separate reflection step below
			// does not add it twice.
			hedDmg += reflectDiv;
			reflectDiv = 0;
			long allDmg = hedDmg + firDmg + watDmg + leaDmg + ligDmg + darDmg;
            if( Global.Instance.GetSystemSD().mDamageDetailFlg )
			{
			    PrintDmgLabels( mns , hedDmg , firDmg , watDmg , leaDmg , ligDmg , darDmg );
			}else{
			    PrintDmgLabels( mns , allDmg , 0 , 0 , 0 , 0 , 0 );
			}
			if( UNIT_HERO.GetStatusData().JudgePoisonAttack() )
			{
				// Poison and stun each get their own effect slightly above the monster and apply
				// to the current battle target.
				SubPlayHitEffect( mns , EffectId.ID.POISON  , ColorId.ID.DARK , mns.GetPosX() , mns.GetPosY()+0.05f , 0 );
				mBattleTarget.DoPoison();
			}
			if( UNIT_HERO.GetStatusData().JudgeStunAttack() )
			{
				SubPlayHitEffect( mns , EffectId.ID.STUN  , ColorId.ID.LIGHT , mns.GetPosX() , mns.GetPosY()+0.06f , 0 );
				mBattleTarget.DoStun();
			}
			//ヒットエフェクト
			PlayHitEffect( mns , UNIT_HERO.GetStatusData().GetWeaponParam().mAttackEffectId,
				firDmg>0 , watDmg>0 , leaDmg>0 , ligDmg>0 , darDmg>0 );
			PlayEffectSound( UNIT_HERO.GetStatusData().GetWeaponParam().mAttackEffectId );
			totalDmg = allDmg;
        }
		//反射ダメージ付与
		if( reflectDiv>0 ){
			totalDmg += reflectDiv;
			PrintDmgLabels( mns , totalDmg , 0 , 0 , 0 , 0 , 0 );
		}
		//とどめスキル：残りライフがダメージの2倍以下ならダメージを倍化
		if( mns.GetStatusData().GetLife()<=totalDmg*2 && UNIT_HERO.GetStatusData().IsActiveSkill( SkillId.ID.FINISH_ATTACK ) ){
			totalDmg *= 2;
		}
		//主人公が死んでいるならダメージは0
		if( !UNIT_HERO.GetStatusData().IsLive() ){
			totalDmg = 0;
		}
        // The monster receives damage even when the total is 0, for example when the hero died
        // from this same contact.
        mns.AddDamage( totalDmg , UNIT_HERO.GetStatusData().GetTackleLevel() );

		//生死判定
        if( totalDmg>0 )
        {
            if( mns.GetStatusData().IsLive() )
            {
                ENEMY_BOARD.OpenEnemyBoard( mns );
                ENEMY_BOARD.UpdateEnemyLife(totalDmg);
				UNIT_HERO.DoAttackReaction();
            }else{
				UNIT_HERO.DoAttackReaction();
				//その場回復系
				if( mns.GetStatusData().GetParam().mMonsterId==MonsterId.ID.DOCTORFISH ){
					// Beating a DOCTORFISH heals exactly the missing life. The BLOODRING heal
					// applies only when the monster was not a DOCTORFISH.
					RecoveryHeroLife( UNIT_HERO.GetStatusData().GetMaxLife() - UNIT_HERO.GetStatusData().GetNowLife() );
					LOG_BOARD.PrintFreeMsg( Global.Instance.IsEnglish()?"Full recovery with Dr.FISH !!":"ドクターフィッシュ効果で全回復！" );
					AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_RECOVERY);
				}
				else if( UNIT_HERO.GetStatusData().GetAccessoryParam().mAccessoryId==AccessoryId.ID.BLOODRING )
				{
					long recoveryValue = UNIT_HERO.GetStatusData().GetAccessoryLevel();
					RecoveryHeroLife( recoveryValue ); 
				}
				if( mns.GetStatusData().IsBoss() )
				{
                    //先へ進める
					Global.Instance.GetPlayerSD().UpdateMaxPosition( Global.Instance.GetPlayerSD().mCurrentPosition+1 );
					//ボスの曲を停止する。
					AudioManager.Instance.StopBgm();
					ReservePlaySound( SoundId.ID.JINGLE_CLEAR , 0.6f );
				}
				//キングスゴールドを取ったかどうか判定
				Global.Instance.GetPlayerSD().AddKingsGold(  UNIT_HERO.GetStatusData().IsActiveLovely() );
				//ドロップ処理
				DoDrop( mns );
				//Exp、Levelupの処理
				int expVal = (int)( MAX_HIT_EFFECT_NUM * mns.GetStatusData().GetLevel() * mns.GetStatusData().GetParam().GetExpRatio() * 0.01f * UNIT_HERO.GetStatusData().GetExpBonusRatio() );
				//メタルスライムは更に増加
				if( mns.GetStatusData().GetParam().mMonsterId==MonsterId.ID.METALSLIME ){
					expVal *= MAX_HIT_EFFECT_NUM;
				}
				PrintExpLabel( mns , expVal );
				int levelupNum = UNIT_HERO.GetStatusData().AddExp( expVal );
				if( levelupNum>0 )
				{
					AudioManager.Instance.PlayOneShotSe(SoundId.ID.JINGLE_LEVELUP);
					if( UNIT_HERO.GetStatusData().GetAccessoryParam().mAccessoryId==AccessoryId.ID.BLESSBANGLE ){
						RecoveryHeroLife( UNIT_HERO.GetStatusData().GetAccessoryLevel() * MAX_HIT_EFFECT_NUM ); 
					}
					UNIT_HERO.DoLevelupHappy();
					// With automatic point assignment, stats are recomputed, saved and the boards
					// refreshed at once. Otherwise the hero stops and ST_ASSINGMENT opens the
					// assignment board.
					if( UNIT_HERO.GetStatusData().DoAutoPtAssignment() )
					{
						UNIT_HERO.GetStatusData().UpdateStatusValues();
						//オートモードで、VIT入れていれば、レベルアップ時に体力回復
						UNIT_HERO.GetStatusData().AddLife( UNIT_HERO.GetStatusData().GetAutoPt(StPointId.ID.VIT) * MAX_HIT_EFFECT_NUM * 5);
						Global.Instance.SavePlayerSD( UNIT_HERO.GetStatusData() );
						DATA_BOARD.UpdateLevelBoard( UNIT_HERO.GetStatusData() );
						DATA_BOARD.UpdateStatusBoard( UNIT_HERO.GetStatusData() );
						LIFE_BOARD.InitLifeBoard(UNIT_HERO.GetStatusData());
					}else{
						UNIT_HERO.StopHeroWalk();
						ChangeState(STATE.ST_ASSINGMENT);
					}
					DATA_BOARD.UpdateLevelBoard( UNIT_HERO.GetStatusData() );
				}
				DATA_BOARD.UpdateNextExp( UNIT_HERO.GetStatusData().GetNextLevelExp() );
				//新しいモンスターを対象にする
				SearchBattleTarget();
				//ENEMY_BOARDの更新
				ENEMY_BOARD.CloseEnemyBoard(false);
				//モンスター討伐数
				Global.Instance.GetPlayerSD().AddTotalKillNum();
				DATA_BOARD.UpdateTotalKillNum( Global.Instance.GetPlayerSD().mTotalKillNum );
            }
        }
		//ダメージ発生後、一定時間ヒットストップ(attackreaction以下全ての時間を凍結)
		if( Global.Instance.GetSystemSD().mHitEffectFlg )
		{
			// With hit effects enabled, an unguarded hit on the hero or a critical gives 0.2 s of
			// stop with shake 2. Any other contact gives HIT_STOP_TIME with shake 1.
			if( (hitReaction && !guardFlg) || criticalFlg ){
				mHitStopCount = 0.2f;
				MAIN_CAMERA.DoShake( mHitStopCount , 2 );
			}else{
				mHitStopCount = HIT_STOP_TIME;
				MAIN_CAMERA.DoShake( mHitStopCount , 1 );
			}
		}
    }

	//プレイヤー吹き出し建物の当たり判定
    public void PlayerHit2Building( UnitBuilding bld , bool open )
    {
        // open is true while touching and false when leaving. Leaving also retargets, because the
        // battle target is recomputed whenever the hero passes a building.
        if( open )
        {
            //プレイヤーが体当たり
            if( bld.BLOCK_FLG )
            {
				UNIT_HERO.DoAttackReaction();
    			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_COLLIDE);
            }
            //建物前走行時に、建物ランダムメッセージ吹き出しを開く
            //なお、ボードを開いているときは操作受付ないので開きっぱはない。
            else if( !BUILDING_ENTER_BOARD.IsOpenBuildingEnterBoard() && UNIT_HERO.GetStatusData().IsLive() )
            {
                // The board opens only once per approach and never for a dead hero.
                BUILDING_ENTER_BOARD.OpenBuildingEnterBoard(bld.GetBuildingId());
            }
        }else{
            //建物から立ち去るさいに、建物ランダムメッセージ吹き出しを閉じる
            BUILDING_ENTER_BOARD.CloseBuildEnterBoard(false);
			SearchBattleTarget();
        }
    }

	//プレイヤージェム吸収の当たり判定
    public void PlayerHit2Gem( UnitGem gem , bool action )
    {
        //まずgemIdの値を更新してGemBoardに適用
        Global.Instance.GetPlayerSD().AddGemValue(gem.GetGemId() , 1);
        // Each pickup adds exactly one to the stored count for that gem.
        GEM_BOARD.UpdateGem( gem.GetGemId() ,Global.Instance.GetPlayerSD().GetGemValue(gem.GetGemId()));
        //Coin以外の場合、ステータスに変化があるので更新。Coinは別途Coin専用アクションをしているため無し
        if( gem.GetGemId()!=GemId.ID.GOLD )
        {
			// Non-gold gems change stats, so the hero's values are recomputed and the gem sound
			// plays immediately.
			UNIT_HERO.GetStatusData().UpdateStatusValues();
            DATA_BOARD.UpdateStatusBoard( UNIT_HERO.GetStatusData() );
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_GEM);
        }else{
			mCoinSoundReserveFlg = true;
		}
        //パラメータにより、行動
        if( action )
        {
            // action is false when DoDrop collects a gem that is still in use. That gem is
            // disabled instead of animated, so the same slot can pop a new gem right away.
            gem.GotAction();
        }else{
            //出現、停止を行った場合は、非アクティブ(その時点でDisableとかわらないが、変数をそろえた方が良い)
            //にするべき。
            gem.SetObjEnable(false);
        }
    }

    //ワープを行う。拠点にいる場合、無条件にフィールドに入れる
    public void DoWarp( int pos )
    {
        // Warping from 12 to 5 gives -1, while 5 to 12 or 5 to 5 gives 1. Warping to 0 always
        // gives 0.
        int enterDir = (pos<Global.Instance.GetPlayerSD().mCurrentPosition) ? -1 : 1;
		if( pos==0 )enterDir = 0;
        Global.Instance.GetPlayerSD().mCurrentPosition = pos;
        Global.Instance.GetPlayerSD().mPrevEnterDir = enterDir;
		// mMaxPosition becomes the target, so a boss room at the destination counts as unbeaten.
		Global.Instance.GetPlayerSD().mMaxPosition = pos;
		Global.Instance.ReserveSavePlayerSd();
        Global.Instance.SavePlayerSD( UNIT_HERO.GetStatusData() );
		// A warp is not a walk: as at the start, no direction is carried, so no distance is added.
		Global.Instance.GetPlayerSD().mPrevEnterDir = 0;
        EnterFloor( pos , enterDir );
        // A direction of 0 counts as rightward here and opens the curtain to the right.
        ChangeState((enterDir<0)?STATE.IN_LEFT_FIELD:STATE.IN_RIGHT_FIELD);
		
		if( pos==0  )
		{
			// At home, the castle's room and enter boards open and the hero stands. Then auto move
			// leaves at once; otherwise an interstitial is shown if loaded, or a load is started.
			ROOM_BOARD.OpenRoomBoard( BuildingId.ID.KINGS_CASTLE , 0 );
			BUILDING_ENTER_BOARD.OpenBuildingEnterBoard(BuildingId.ID.KINGS_CASTLE);
			UNIT_HERO.DoStand();
			if( Global.Instance.IsAutoMove() )
			{
				//AutoMoveなら開始時からオートで動く。
				ROOM_BOARD.BtnOut();
				UNIT_HERO.StartHeroWalk( false , true );
			}else if( AdMobManager.Instance.IsLoadedInterstitial() ){
                AdMobManager.Instance.ShowInterstitial();
            }else{
                AdMobManager.Instance.LoadInterstitial(2);
            }
		}else{
			ROOM_BOARD.CloseRoomBoard();
            BUILDING_ENTER_BOARD.CloseBuildEnterBoard(true);
		}
    }

	//MenuPanelを開く。
	public bool OpenMenuPanel()
	{
		//条件
		//生きていること
		if( UNIT_HERO.GetStatusData().IsLive() )
		{
			// The menu opens only for a living hero. The enter and enemy boards are closed first
			// so that they do not stay behind it.
			BUILDING_ENTER_BOARD.CloseBuildEnterBoard(true);
			ENEMY_BOARD.CloseEnemyBoard(false);
			MENU_PANEL.OpenMenu();
            return true;
		}
		return false;
	}

    /// <summary>
    /// Scans in slot order and takes the first enabled, living monster. Because slots are laid out
    /// from the entry edge, this is usually the one nearest the hero. With no such monster, the
    /// target is null.
    /// </summary>
    public void SearchBattleTarget()
    {
        //BattleTargetは一体だけにしか対応していない
        //前から順に調べて、最初の生きているモンスターを対象にする
        UnitMonster lastMns = null;
        for( int mnsIndex = 0 ; mnsIndex < LIST_UNIT_MNS.Count; mnsIndex++ )
        {
            if( LIST_UNIT_MNS[mnsIndex].IsObjEnable() && LIST_UNIT_MNS[mnsIndex].GetStatusData().IsLive() )
            {
                lastMns = LIST_UNIT_MNS[mnsIndex];
                break;
            }
        }
        mBattleTarget.SetTarget(UNIT_HERO,lastMns);
        // The boss flag drops when the target is gone or is not a boss, and rises on the first
        // boss target, which shows the VS name and switches to boss BGM.
        if( mBossBattleFlg )
        {
            if( lastMns==null || !lastMns.GetStatusData().IsBoss() )
            {
                mBossBattleFlg = false;
            }
        }else if( lastMns!=null && lastMns.GetStatusData().IsBoss() )
        {
            mBossBattleFlg = true;
            HUD_INFO_BOARD.ShowBossName( "VS " + ( Global.Instance.IsEnglish()?lastMns.GetStatusData().GetParam().mNameEng : lastMns.GetStatusData().GetParam().mNameJpn ) );
            AudioManager.Instance.PlayBgm(SoundId.ID.BGM_BOSS , true);
        }
    }
    
        
    //ステート変更
    private void ChangeState(STATE state)
    {
        // Sets the state first, then starts the curtain or loads mStateOption, whose countdown
        // UpdateByState runs.
        mState = state;
        switch( state )
        {
        case STATE.MAIN:
            //特になにもない。
            break;
		//-----
        case STATE.GO_LEFT_FIELD:
			//カーテンを閉める
			FIELD_MOVE_CURTAIN.DoClose(true);
			//少し時間を置いて、確実にカーテンが閉じた状態になってから、新しいフィールドに侵入する。
			mStateOption = 0.2f;
			break;
        case STATE.GO_RIGHT_FIELD:
			FIELD_MOVE_CURTAIN.DoClose(false);
            mStateOption = 0.2f;
            break;
        case STATE.IN_LEFT_FIELD:
            //カーテンを開ける
			FIELD_MOVE_CURTAIN.DoOpen(true);
            break;
        case STATE.IN_RIGHT_FIELD:
			FIELD_MOVE_CURTAIN.DoOpen(false);
            break;
		//-----
		case STATE.ST_ASSINGMENT:
			//ステータス振り分けボードは
			//ヒットストップ中に開いて再生させた方がユーザーに飽きさせずに
			//ポイントを分配させることができる。
			mStateOption = 0.1f;
			break;
        case STATE.DEATH:
            AudioManager.Instance.StopBgm();
            AudioManager.Instance.PlayOneShotSe(SoundId.ID.JINGLE_DEATH);
            BUILDING_ENTER_BOARD.CloseBuildEnterBoard(false);
            mStateOption = 3.0f;
            break;
        }
    }
    /// <summary>
    /// Advances the current state each frame and performs the transitions between them.
    /// </summary>
    private void UpdateByState( float deltaTime )
    {
        switch( mState )
        {
        case STATE.MAIN:
            bool stChangeFlg = false;
            // Crossing x -1.55 or 1.55 starts a field change. The hero is placed exactly at these
            // values on entry, and the strict comparisons keep that from triggering.
            if( UNIT_HERO.GetPosX()<-1.55f )
            {
				ChangeState(STATE.GO_LEFT_FIELD);
				stChangeFlg = true;
            }else if( UNIT_HERO.GetPosX()>1.55f )
			{
				ChangeState(STATE.GO_RIGHT_FIELD);
				stChangeFlg = true;
			}
			if( stChangeFlg )
			{
                //フィールド移動発動時にプレイヤーデータを保存する。
                Global.Instance.ReserveSavePlayerSd();
				//移動時にクローズする
				ENEMY_BOARD.CloseEnemyBoard(false);
			}
            break;
        case STATE.GO_LEFT_FIELD:
			FIELD_MOVE_CURTAIN.UpdateCurtain(deltaTime);
			// The delay begins only after the curtain stops moving, and EnterFloor runs behind a
			// fully closed curtain.
			if( FIELD_MOVE_CURTAIN.IsActioning() )
			{
				//カーテンが動いている間は何もしない
			}else if( mStateOption>0 ){
				mStateOption -= deltaTime;
			}else{
                int nextPosition = Global.Instance.GetPlayerSD().mCurrentPosition -1;
                EnterFloor( nextPosition , -1 );
                ChangeState(STATE.IN_LEFT_FIELD);
			}
            break;
        case STATE.GO_RIGHT_FIELD:
			FIELD_MOVE_CURTAIN.UpdateCurtain(deltaTime);
			if( FIELD_MOVE_CURTAIN.IsActioning() )
			{
				//カーテンが動いている間は何もしない
			}else if( mStateOption>0 ){
				mStateOption -= deltaTime;
			}else{
                int nextPosition = Global.Instance.GetPlayerSD().mCurrentPosition +1;
                // Moving right past the record updates the record display and plays the gem
                // board's distance action.
                if( Global.Instance.GetPlayerSD().UpdateRecordPosition(nextPosition) )
                {
                    DATA_BOARD.UpdateRecordDistance( Global.Instance.GetPlayerSD().mRecordPosition );
                    GEM_BOARD.DoDistanceAction();
                }
                EnterFloor( nextPosition , 1 );
				ChangeState(STATE.IN_RIGHT_FIELD);
			}
            break;
		case STATE.IN_LEFT_FIELD:
		case STATE.IN_RIGHT_FIELD:
			FIELD_MOVE_CURTAIN.UpdateCurtain(deltaTime);
			if( !FIELD_MOVE_CURTAIN.IsActioning() )
			{
				//カーテンが開き終わったらメインへ
				ChangeState(STATE.MAIN);
			}
			break;
		case STATE.ST_ASSINGMENT:
			// After the 0.1 s delay the assignment board opens. MAIN resumes only after the player
			// closes it, followed by a retarget.
			if( mStateOption>0 )
			{
                mStateOption -= deltaTime;
                if( mStateOption<=0 )
                {
                    mStateOption = 0;
                    ST_PT_ASSIGNMENT_BOARD.OpenStPtAssignmentBoard( UNIT_HERO.GetStatusData().GetLevel() );
                }
			}else if( !ST_PT_ASSIGNMENT_BOARD.IsOpenStPtAssignmentBoard() ){
				ChangeState(STATE.MAIN);
				SearchBattleTarget();
			}
			
			
			break;
        case STATE.DEATH:
            // After 3 s the enemy board closes and, unless auto move is on, the log board opens.
            // Once it is closed (or never opened), DoWarp(0) sends the hero home.
            if( mStateOption>0 )
            {
                mStateOption -= deltaTime;
                if( mStateOption<=0 )
                {
					ENEMY_BOARD.CloseEnemyBoard(false);
					if( !Global.Instance.IsAutoMove() )
					{
						LOG_BOARD.OpenLogBoard();
					}
                }
            }else if( !LOG_BOARD.IsOpenLogBoard(false) ){
                DoWarp(0);
            }
            break;
        }
    }
	//----------------------------------------------------------------------------------
	private void PrintDmgLabels( BaseObj target , long normal, long fire,long water,long leaf,long light,long dark )
	{
		// The white total always shows, even when it is 0. Each nonzero element stacks 0.039
		// higher in the order dark, light, leaf, water, fire, so with dark and fire set, dark sits
		// at 0.109 and fire at 0.148.
		Vector2 pos = target.transform.localPosition;
		pos.y = 0.07f;
		bool toRight = !target.IsLeft();
		//normalはjust中央
		PrintDmgLabel( pos , ColorId.ID.WHITE , toRight , MyLongUtil.Long2Str(normal) );
		if( dark>0 )
		{
			pos.y = pos.y + 0.039f;
			PrintDmgLabel( pos , ColorId.ID.DARK , toRight , MyLongUtil.Long2Str(dark) );
		}
		if( light>0 )
		{
			pos.y = pos.y + 0.039f;
			PrintDmgLabel( pos , ColorId.ID.LIGHT , toRight , MyLongUtil.Long2Str(light) );
		}
		if( leaf>0 )
		{
			pos.y = pos.y + 0.039f;
			PrintDmgLabel( pos , ColorId.ID.LEAF , toRight , MyLongUtil.Long2Str(leaf) );
		}
		if( water>0 )
		{
			pos.y = pos.y + 0.039f;
			PrintDmgLabel( pos , ColorId.ID.WATER , toRight , MyLongUtil.Long2Str(water) );
		}
		if( fire>0 )
		{
			pos.y = pos.y + 0.039f;
			PrintDmgLabel( pos , ColorId.ID.FIRE , toRight , MyLongUtil.Long2Str(fire) );
		}
	}
	/// <summary>
	/// dirLeft receives toRight from PrintDmgLabels, so a target not facing left sends its label
	/// with -0.3.
	/// </summary>
	private void PrintDmgLabel( Vector2 pos , ColorId.ID color , bool dirLeft , string str )
	{
		DamageLabel dmglbl = GetDmgLabel();
		dmglbl.transform.localPosition = pos;
		dmglbl.UpdateString(str);
		dmglbl.SetColor( color );
		dmglbl.SetSortingOrder( mCurrentDmgLblOrder );
		dmglbl.DoAction( 0.3f * ((dirLeft)?-1:1) );
		mCurrentDmgLblOrder++;
        if( mCurrentDmgLblOrder>0x3B9AC9FF )
        {
            mCurrentDmgLblOrder = 0;
        }
	}
	/// <summary>
	/// Exp labels start at y 0.031, below damage labels at 0.07, and use the same order counter so
	/// they sort among them.
	/// </summary>
	private void PrintExpLabel( BaseObj target , long value )
	{
		Vector2 pos = target.transform.localPosition;
		pos.y = 0.031f; 
		bool toRight = !target.IsLeft();
		DamageLabel dmglbl = GetDmgLabel();
		dmglbl.transform.localPosition = pos;
		dmglbl.UpdateString( "Exp" + MyLongUtil.Long2Str(value) );
		dmglbl.SetColor( ColorId.ID.SKY_ORANGE );
		dmglbl.SetSortingOrder( mCurrentDmgLblOrder );
		dmglbl.DoAction( 0.3f * ((toRight)?-1:1) );
		mCurrentDmgLblOrder++;
		if( mCurrentDmgLblOrder>0x3B9AC9FF )
		{
		    mCurrentDmgLblOrder = 0;
		}
	}
	/// <summary>
	/// Refills the pool from element 0 when it is short, then advances the cursor and returns that
	/// slot. After 20 labels it wraps and overwrites the oldest.
	/// </summary>
	private DamageLabel GetDmgLabel()
	{
		//不足した場合には、補充する。
		if( LIST_DMG_LBL.Count<MAX_DMG_LBL_NUM )
		{
            for( int i=LIST_DMG_LBL.Count ; i<MAX_DMG_LBL_NUM ; i++ )
            {
                GameObject obj_lbl = (GameObject)GameObject.Instantiate( LIST_DMG_LBL[0].gameObject , Vector3.zero , Quaternion.identity );
                obj_lbl.transform.parent = LIST_DMG_LBL[0].transform.parent;
                DamageLabel lbl = obj_lbl.GetComponent<DamageLabel>();
                lbl.UpdateString( string.Empty );
                LIST_DMG_LBL.Add( lbl );
            }
		}
        mCurrentDmgLblIndex++;
        if( mCurrentDmgLblIndex>=MAX_DMG_LBL_NUM )
        {
            mCurrentDmgLblIndex = 0;
        }
		return LIST_DMG_LBL[mCurrentDmgLblIndex];
	}
    /// <summary>
    /// SLASH and STING share one sound. Any effect not listed plays nothing.
    /// </summary>
    private void PlayEffectSound( EffectId.ID id )
    {
        SoundId.ID sndId = SoundId.ID.SE_ZERO;
        switch( id )
        {
        case EffectId.ID.SLASH:
        case EffectId.ID.STING:
            sndId = SoundId.ID.SE_ATK_SLASH;
            break;
        case EffectId.ID.PUNCH:
            sndId = SoundId.ID.SE_ATK_BLOW;
            break;
        case EffectId.ID.SHOCKWAVE:
            sndId = SoundId.ID.SE_ATK_SHOCK;
            break;
        }
        if( sndId != SoundId.ID.SE_ZERO )AudioManager.Instance.PlayOneShotSe(sndId);
    }
	//エフェクト出現パターン記録場所
    private void PlayHitEffect( BaseObj target , EffectId.ID id , bool fire , bool water , bool leaf , bool light , bool dark )
    {
        // A white hit comes first, then each present element follows after a growing delay. For
        // SLASH with fire and dark, the delays are 0, 0.06 and 0.12. Ids not listed show nothing.
        float px = target.GetPosX();
        float py = target.GetPosY();
        float delay = 0f;
		const float offset1 = 0.6f;
		float offset = offset1;
        switch( id )
        {
        case EffectId.ID.SLASH:
            py += 0.06f;
			offset = 0.06f;
            SubPlayHitEffect( target, id , ColorId.ID.WHITE , px , py , delay );
			delay = offset;
			if( fire )
			{
		        SubPlayHitEffect( target, id , ColorId.ID.FIRE , px , py , delay );
				delay += offset;
			}
			if( water )
			{
		        SubPlayHitEffect( target, id , ColorId.ID.WATER , px , py , delay );
				delay += offset;
			}
			if( leaf )
			{
		        SubPlayHitEffect( target, id , ColorId.ID.LEAF , px , py , delay );
				delay += offset;
			}
			if( light )
			{
		        SubPlayHitEffect( target, id , ColorId.ID.LIGHT , px , py , delay );
				delay += offset;
			}
			if( dark )
			{
		        SubPlayHitEffect( target, id , ColorId.ID.DARK , px , py , delay );
				delay += offset;
			}
            break;
        case EffectId.ID.STING:
			py += 0.06f;
			offset = 0.06f; 
            SubPlayHitEffect( target, id , ColorId.ID.WHITE , px , py , delay );
			delay = offset;
			if( fire )
			{
		        SubPlayHitEffect( target, id , ColorId.ID.FIRE , px , py , delay );
				delay += offset;
			}
			if( water )
			{
		        SubPlayHitEffect( target, id , ColorId.ID.WATER , px , py , delay );
				delay += offset;
			}
			if( leaf )
			{
		        SubPlayHitEffect( target, id , ColorId.ID.LEAF , px , py , delay );
				delay += offset;
			}
			if( light )
			{
		        SubPlayHitEffect( target, id , ColorId.ID.LIGHT , px , py , delay );
				delay += offset;
			}
			if( dark )
			{
		        SubPlayHitEffect( target, id , ColorId.ID.DARK , px , py , delay );
				delay += offset;
			}
            break;
        // Punch uses a 0.12 step and jitters each element by up to ±0.04 in x and ±0.02 in y, so
        // stacked hits spread out.
        case EffectId.ID.PUNCH:
			py += 0.06f;
            SubPlayHitEffect( target, id , ColorId.ID.WHITE , px , py , 0 );
			offset = 0.12f;
			delay = offset;
			if( fire )
			{
		        SubPlayHitEffect( target, id , ColorId.ID.FIRE , px + RandomManager.Instance.GetFloatRand(-0.04f,0.04f) , 
													    		   py + RandomManager.Instance.GetFloatRand(-0.02f,0.02f) , delay );
				delay += offset;
			}
			if( water )
			{
		        SubPlayHitEffect( target, id , ColorId.ID.WATER , px + RandomManager.Instance.GetFloatRand(-0.04f,0.04f) , 
													    		   py + RandomManager.Instance.GetFloatRand(-0.02f,0.02f) , delay );
				delay += offset;
			}
			if( leaf )
			{
		        SubPlayHitEffect( target, id , ColorId.ID.LEAF , px + RandomManager.Instance.GetFloatRand(-0.04f,0.04f) , 
													    		   py + RandomManager.Instance.GetFloatRand(-0.02f,0.02f) , delay );
				delay += offset;
			}
			if( light )
			{
		        SubPlayHitEffect( target, id , ColorId.ID.LIGHT , px + RandomManager.Instance.GetFloatRand(-0.04f,0.04f) , 
													    		   py + RandomManager.Instance.GetFloatRand(-0.02f,0.02f) , delay );
				delay += offset;
			}
			if( dark )
			{
		        SubPlayHitEffect( target, id , ColorId.ID.DARK , px + RandomManager.Instance.GetFloatRand(-0.04f,0.04f) , 
													    		   py + RandomManager.Instance.GetFloatRand(-0.02f,0.02f) , delay );
				delay += offset;
			}
			break;
        case EffectId.ID.SHOCKWAVE:
			py += 0.06f;
            offset = 0.03f;
            SubPlayHitEffect( target, id , ColorId.ID.WHITE , px , py , 0 );
			delay = offset;
			if( fire )
			{
		        SubPlayHitEffect( target, id , ColorId.ID.FIRE , px , py , delay );
				delay += offset;
			}
			if( water )
			{
		        SubPlayHitEffect( target, id , ColorId.ID.WATER , px , py , delay );
				delay += offset;
			}
			if( leaf )
			{
		        SubPlayHitEffect( target, id , ColorId.ID.LEAF , px , py , delay );
				delay += offset;
			}
			if( light )
			{
		        SubPlayHitEffect( target, id , ColorId.ID.LIGHT , px , py , delay );
				delay += offset;
			}
			if( dark )
			{
		        SubPlayHitEffect( target, id , ColorId.ID.DARK , px , py , delay );
				delay += offset;
			}
            break;
        }
    }
    /// <summary>
    /// The effect's direction follows the target's facing, and its sorting order rises with each
    /// call.
    /// </summary>
    private void SubPlayHitEffect( BaseObj target , EffectId.ID id , ColorId.ID color , float posX, float posY , float delay )
    {
        Effect effect = GetHitEffect();
        MyGameobjectUtil.SetLocalPositionXY( effect.gameObject , posX , posY );
        effect.PlayEffect( id , color , !target.IsLeft() , delay );
        effect.SetSortingOrder(mCurrentHitEffectOrder);
        mCurrentHitEffectOrder++;
		if( mCurrentHitEffectOrder>0x3B9AC9FF ){
			mCurrentHitEffectOrder = 0;
		}
    }
	/// <summary>
	/// With 10 slots, a contact spawning white, five elements, poison and stun (8 effects) can
	/// still overwrite effects from the previous contact.
	/// </summary>
	private Effect GetHitEffect()
	{
		//不足していた時の処理
        if( LIST_HIT_EFFECT.Count<MAX_HIT_EFFECT_NUM )
        {
            for( int i=LIST_HIT_EFFECT.Count ; i<MAX_HIT_EFFECT_NUM ; i++ )
            {
                GameObject obj_eff = (GameObject)GameObject.Instantiate( LIST_HIT_EFFECT[0].gameObject , Vector3.zero , Quaternion.identity );
                obj_eff.transform.parent = LIST_HIT_EFFECT[0].transform.parent;
                Effect eff = obj_eff.GetComponent<Effect>();
                eff.gameObject.SetActive(false);
                LIST_HIT_EFFECT.Add( eff );
            }
        }
		//足りてる時はさっさと返却
        mCurrentHitEffectIndex++;
        if( mCurrentHitEffectIndex>=MAX_HIT_EFFECT_NUM )
        {
            mCurrentHitEffectIndex = 0;
        }
		return LIST_HIT_EFFECT[mCurrentHitEffectIndex];
	}
	/// <summary>
	/// The returned effect is already moved to the target's x, with y set to 0.
	/// </summary>
	private DropEffect GetDropEffect( BaseObj targetObj )
	{
		//不足していた時の処理
        if( LIST_DROP_EFFECT.Count<MAX_DROP_EFFECT_NUM )
        {
            for( int i=LIST_DROP_EFFECT.Count ; i<MAX_DROP_EFFECT_NUM ; i++ )
            {
                GameObject obj_eff = (GameObject)GameObject.Instantiate( LIST_DROP_EFFECT[0].gameObject , Vector3.zero , Quaternion.identity );
                obj_eff.transform.parent = LIST_DROP_EFFECT[0].transform.parent;
                DropEffect eff = obj_eff.GetComponent<DropEffect>();
                eff.gameObject.SetActive(false);
                LIST_DROP_EFFECT.Add( eff );
            }
        }
		//足りてる時はさっさと返却
        mCurrentDropEffectIndex++;
        if( mCurrentDropEffectIndex>=MAX_DROP_EFFECT_NUM )
        {
            mCurrentDropEffectIndex = 0;
        }
		DropEffect dropEffect = LIST_DROP_EFFECT[mCurrentDropEffectIndex];
		Vector2 pos = targetObj.transform.localPosition;
		pos.y = 0;
		dropEffect.transform.localPosition = pos;
		return dropEffect;
	}

	//ゲームを止めるボードが開いているか
	private bool IsPausingGame()
	{
		// Any one of these four boards freezes the units, and PlayersInput also rejects movement
		// while one is open.
		return MENU_PANEL.IsOpenMenu() 
			|| ST_PT_ASSIGNMENT_BOARD.IsOpenStPtAssignmentBoard() 
			|| ROOM_BOARD.IsOpenRoomBoard() 
			|| LOG_BOARD.IsOpenLogBoard(false);
	}

	/// <summary>
	/// First rolls for one equipment or pet drop, then, for a MIMIC that dropped nothing, forces
	/// one. It then saves and logs any item and pops gems.
	/// </summary>
	private void DoDrop( UnitMonster mns )
	{
		bool isEng = Global.Instance.IsEnglish();
		string itemName = null;
		EquipPartId.ID partsId = EquipPartId.ID.NUM;
        bool firstGet = false, heroChangeFlg = false;
		int dropLevel = mns.GetStatusData().GetLevel();
		//Box入手
		int dropEquipKind = 0;
		// Only a won luck lottery draws a kind. Kind 0 or any value above 8 means no item.
		if( GameCalcUtil.LotteryEquipItem(UNIT_HERO.GetStatusData().GetStatusValue(StatusId.ID.LUK),mns.GetStatusData().GetStatusValue(StatusId.ID.LUK)) )
		{
			dropEquipKind = RandomManager.Instance.GetIntRand( 0 , UNIT_HERO.GetStatusData().GetDropLotteryDenominator() );
		}

		// 1 weapon, 2 armor, 3 shield, 4 accessory, and 5 to 8 the monster itself as a pet.
		switch( dropEquipKind )
		{
		case 0:
			//ドロップなし
			break;
		case 1:
            WeaponId.ID droppedWeaponId = mns.GetStatusData().GetParam().GetDropWeaponId(); 
            // An item counts only if it beats the stored level. A level 12 drop over a stored 12
            // gives nothing, while a stored 0 means firstGet.
            if( droppedWeaponId!=WeaponId.ID.ZERO && dropLevel>Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).GetWeaponLevel(droppedWeaponId) )
            {
                firstGet = (Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).GetWeaponLevel(droppedWeaponId)<1); 
                Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).SetWeaponLevel( droppedWeaponId , dropLevel );
				itemName = isEng ? WeaponParamMaster.GetParam( droppedWeaponId ).mNameEng : WeaponParamMaster.GetParam( droppedWeaponId ).mNameJpn;
				partsId = EquipPartId.ID.WEAPON;
				//現在装備中の武器IDのチェック。現在装備中なら置き換え。
				if( UNIT_HERO.GetStatusData().GetWeaponParam().mWeaponId==droppedWeaponId )
				{
					// If the dropped id is the one equipped, the hero switches to the new level at
					// once.
					UNIT_HERO.ChangeWeapon( droppedWeaponId , dropLevel );
					heroChangeFlg = true;
				}
				GetDropEffect( mns ).DropWeapon( droppedWeaponId );
            }
			break;
		case 2:
            ArmorId.ID droppedArmorId = mns.GetStatusData().GetParam().GetDropArmorId(); 
            if( droppedArmorId!=ArmorId.ID.ZERO && dropLevel>Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).GetArmorLevel(droppedArmorId) )
            {
                firstGet = (Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).GetArmorLevel(droppedArmorId)<1); 
                Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).SetArmorLevel( droppedArmorId , dropLevel );
				itemName = isEng ? ArmorParamMaster.GetParam( droppedArmorId ).mNameEng : ArmorParamMaster.GetParam( droppedArmorId ).mNameJpn;
				partsId = EquipPartId.ID.ARMOR;
				//現在装備中のArmorIDのチェック。現在装備中なら置き換え。
				if( UNIT_HERO.GetStatusData().GetArmorParam().mArmorId==droppedArmorId )
				{
					UNIT_HERO.ChangeArmor( droppedArmorId , dropLevel );
					heroChangeFlg = true;
				}
				GetDropEffect( mns ).DropArmor( droppedArmorId );
            }
			break;
		case 3:
            ShieldId.ID droppedShieldId = mns.GetStatusData().GetParam().GetDropShieldId(); 
            if( droppedShieldId!=ShieldId.ID.ZERO && dropLevel>Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).GetShieldLevel(droppedShieldId) )
            {
                firstGet = (Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).GetShieldLevel(droppedShieldId)<1); 
                Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).SetShieldLevel( droppedShieldId , dropLevel );
				itemName = isEng ? ShieldParamMaster.GetParam( droppedShieldId ).mNameEng : ShieldParamMaster.GetParam( droppedShieldId ).mNameJpn;
				partsId = EquipPartId.ID.SHIELD;
				//現在装備中のShieldIDのチェック。現在装備中なら置き換え。
				if( UNIT_HERO.GetStatusData().GetShieldParam().mShieldId==droppedShieldId )
				{
					UNIT_HERO.ChangeShield( droppedShieldId , dropLevel );
					heroChangeFlg = true;
				}
				GetDropEffect( mns ).DropShield( droppedShieldId );
            }
			break;
		case 4:
            AccessoryId.ID droppedAccessoryId = mns.GetStatusData().GetParam().GetDropAccessoryId(); 
            if( droppedAccessoryId!=AccessoryId.ID.ZERO && dropLevel>Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).GetAccessoryLevel(droppedAccessoryId) )
            {
                firstGet = (Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).GetAccessoryLevel(droppedAccessoryId)<1); 
                Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).SetAccessoryLevel( droppedAccessoryId , dropLevel );
				itemName = isEng ? AccessoryParamMaster.GetParam( droppedAccessoryId ).mNameEng : AccessoryParamMaster.GetParam( droppedAccessoryId ).mNameJpn;
				partsId = EquipPartId.ID.ACCESSORY;
				//現在装備中のアクセサリIDのチェック。現在装備中なら置き換え。
				if( UNIT_HERO.GetStatusData().GetAccessoryParam().mAccessoryId==droppedAccessoryId )
				{
					UNIT_HERO.ChangeAccessory( droppedAccessoryId , dropLevel );
					heroChangeFlg = true;
				}
				GetDropEffect( mns ).DropAccessory( droppedAccessoryId );
            }
			break;
		case 5:
		case 6:
		case 7:
		case 8:
			MonsterId.ID droppedMonsterId = mns.GetStatusData().GetParam().mMonsterId; 
			if( droppedMonsterId!=MonsterId.ID.ZERO && dropLevel>Global.Instance.GetBoxSD(EquipPartId.ID.PET).GetPetLevel(droppedMonsterId) )
			{
				firstGet = (Global.Instance.GetBoxSD(EquipPartId.ID.PET).GetPetLevel(droppedMonsterId)<1); 
				Global.Instance.GetBoxSD(EquipPartId.ID.PET).SetPetLevel( droppedMonsterId , dropLevel );
				itemName = isEng ? mns.GetStatusData().GetParam().mNameEng : mns.GetStatusData().GetParam().mNameJpn;
				partsId = EquipPartId.ID.PET;
				//現在装備中のペットIDのチェック。現在装備中なら置き換え。
				if( UNIT_HERO.GetStatusData().GetPetParam().mMonsterId==droppedMonsterId )
				{
					UNIT_HERO.ChangePet( droppedMonsterId , dropLevel );
					heroChangeFlg = true;
				}
				//ドロップ演出
				GetDropEffect( mns ).DropPet( droppedMonsterId );
			}
			break;
		}
		//ドロップなし、ミミックだったらアイテム作成
		if( itemName==null && mns.GetStatusData().GetParam().mMonsterId==MonsterId.ID.MIMIC ){
			switch( RandomManager.Instance.GetIntRand(0,4) )
			{
			case 0:
				WeaponId.ID weaponId = WeaponId.GetRandomWeapon();
				if( dropLevel<=Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).GetWeaponLevel(weaponId)){
					dropLevel = Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).GetWeaponLevel(weaponId)+1;
				}
				firstGet = (Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).GetWeaponLevel(weaponId)<1); 
				Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).SetWeaponLevel( weaponId , dropLevel );
				itemName = isEng ? WeaponParamMaster.GetParam( weaponId ).mNameEng : WeaponParamMaster.GetParam( weaponId ).mNameJpn;
				partsId = EquipPartId.ID.WEAPON;
				//現在装備中の武器IDのチェック。現在装備中なら置き換え。
				if( UNIT_HERO.GetStatusData().GetWeaponParam().mWeaponId==weaponId )
				{
					UNIT_HERO.ChangeWeapon( weaponId , dropLevel );
					heroChangeFlg = true;
				}
				GetDropEffect( mns ).DropWeapon( weaponId );
				break;
			case 1:
				ArmorId.ID armorId = ArmorId.GetRandomArmor();
				if( dropLevel<=Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).GetArmorLevel(armorId)){
					dropLevel = Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).GetArmorLevel(armorId)+1;
				}
				firstGet = (Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).GetArmorLevel(armorId)<1); 
				Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).SetArmorLevel( armorId , dropLevel );
				itemName = isEng ? ArmorParamMaster.GetParam( armorId ).mNameEng : ArmorParamMaster.GetParam( armorId ).mNameJpn;
				partsId = EquipPartId.ID.ARMOR;
				//現在装備中のArmorIDのチェック。現在装備中なら置き換え。
				if( UNIT_HERO.GetStatusData().GetArmorParam().mArmorId==armorId )
				{
					UNIT_HERO.ChangeArmor( armorId , dropLevel );
					heroChangeFlg = true;
				}
				GetDropEffect( mns ).DropArmor( armorId );
				break;
			case 2:
				ShieldId.ID shieldId = ShieldId.GetRandomShield();
				if( dropLevel<=Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).GetShieldLevel(shieldId)){
					dropLevel = Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).GetShieldLevel(shieldId)+1;
				}
				firstGet = (Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).GetShieldLevel(shieldId)<1); 
				Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).SetShieldLevel( shieldId , dropLevel );
				itemName = isEng ? ShieldParamMaster.GetParam( shieldId ).mNameEng : ShieldParamMaster.GetParam( shieldId ).mNameJpn;
				partsId = EquipPartId.ID.SHIELD;
				//現在装備中のShieldIDのチェック。現在装備中なら置き換え。
				if( UNIT_HERO.GetStatusData().GetShieldParam().mShieldId==shieldId )
				{
					UNIT_HERO.ChangeShield( shieldId , dropLevel );
					heroChangeFlg = true;
				}
				GetDropEffect( mns ).DropShield( shieldId );
				break;
			case 3:
				AccessoryId.ID accId = AccessoryId.GetRandomAccessory();
				if( dropLevel<=Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).GetAccessoryLevel(accId)){
					dropLevel = Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).GetAccessoryLevel(accId)+1;
				}
				firstGet = (Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).GetAccessoryLevel(accId)<1); 
				Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).SetAccessoryLevel( accId , dropLevel );
				itemName = isEng ? AccessoryParamMaster.GetParam( accId ).mNameEng : AccessoryParamMaster.GetParam( accId ).mNameJpn;
				partsId = EquipPartId.ID.ACCESSORY;
				//現在装備中のアクセサリIDのチェック。現在装備中なら置き換え。
				if( UNIT_HERO.GetStatusData().GetAccessoryParam().mAccessoryId==accId )
				{
					UNIT_HERO.ChangeAccessory( accId , dropLevel );
					heroChangeFlg = true;
				}
				GetDropEffect( mns ).DropAccessory( accId );
				break;
			}
		}
		
		
		if( itemName!=null )
		{
			// Only the affected box is saved. Stats and the life board are rebuilt only when the
			// equipped item changed.
			Global.Instance.SaveBoxSD( partsId );
			DATA_BOARD.UpdateLibrary( Global.Instance.CalcBoxLibraryRatio() );
			LOG_BOARD.PrintGetEquip( itemName , dropLevel , partsId , firstGet , isEng ? mns.GetStatusData().GetParam().mNameEng : mns.GetStatusData().GetParam().mNameJpn );
			if( heroChangeFlg ){
				UNIT_HERO.GetStatusData().UpdateStatusValues();
	            DATA_BOARD.UpdateStatusBoard( UNIT_HERO.GetStatusData() );
	            DATA_BOARD.UpdateEquipBoard( UNIT_HERO.GetStatusData() );
	            //ライフボードの更新
	            LIFE_BOARD.InitLifeBoard(UNIT_HERO.GetStatusData());
			}
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.JINGLE_DROP);
		}
		//ジェム出現
		int gemNum = (int)(UNIT_HERO.GetStatusData().GetStatusValue(StatusId.ID.LUK)-mns.GetStatusData().GetStatusValue(StatusId.ID.LUK))/MAX_HIT_EFFECT_NUM;
		int rndVal = RandomManager.Instance.GetIntRand( 1, 6 );
		if( gemNum < rndVal ){
			gemNum = rndVal;
		}else if(gemNum>MAX_HIT_EFFECT_NUM){
			gemNum = MAX_HIT_EFFECT_NUM;
		}
		gemNum += UNIT_HERO.GetStatusData().GetDropGemBonusNum();
		// When gemIsDrop starts false, each gem tries the monster's own gem until one succeeds. It
		// then becomes true, so at most one such gem is won per kill.
		bool gemIsDrop = RandomManager.Instance.GetRand()>0.1f;
		bool goldOnlyFlg = ( mns.GetStatusData().GetParam().mMonsterId == MonsterId.ID.GOLDSLIME );
		for( int i=0 ; i<gemNum ; i++ )
		{
			//次のジェムを取得
			UnitGem gem = GetFreeGem();
			//使用中のジェムならその場で取得扱いにする
			if( gem.IsObjEnable() )
			{
	        	PlayerHit2Gem( gem , false );
			}
			GemId.ID gemId = GemId.ID.GOLD;
			// GOLDSLIME kills pick a random gem id for every gem. All other kills default to GOLD.
			if( goldOnlyFlg ){
				gemId = GemId.GetRandomGem();
			//指定確率落としの場合
			}else if( !gemIsDrop ){
				// For monster LUK 50 and a roll of 0.6, lotteryLuk is 30. If the player holds 2 of
				// that gem, 20 < 30 and it drops, while holding 3 makes 30 < 30 false.
				long lotteryLuk = (long)(mns.GetStatusData().GetStatusValue(StatusId.ID.LUK)*RandomManager.Instance.GetRand());
				GemId.ID createGemId = mns.GetStatusData().GetParam().GetDropGemId();
				if(	Global.Instance.GetPlayerSD().GetGemValue(createGemId)*MAX_HIT_EFFECT_NUM < lotteryLuk ){
					gemId = createGemId;
					gemIsDrop = true;
				}
			}
			gem.transform.localPosition = mns.transform.localPosition;
			gem.PopGem( gemId );
		}
	}
	/// <summary>
	/// Cycles through every gem slot in order, in use or not. DoDrop handles the in-use case.
	/// </summary>
	private UnitGem GetFreeGem()
	{
        //来たら1加算
        mCurrentGemIndex++;
        if( mCurrentGemIndex>=LIST_UNIT_GEM.Count )
        {
            mCurrentGemIndex = 0;
		}
		return LIST_UNIT_GEM[mCurrentGemIndex];
	}
	/// <summary>
	/// Shows the heal as a label that does not drift (DoAction(0)) and refreshes the life board.
	/// </summary>
	private void RecoveryHeroLife( long recoveryValue )
	{
		UNIT_HERO.GetStatusData().AddLife( recoveryValue ); 
		LIFE_BOARD.SetNowLife( UNIT_HERO.GetStatusData() , false );
		Vector2 pos = UNIT_HERO.transform.localPosition;
		pos.y = 0.031f; 
		DamageLabel dmglbl = GetDmgLabel();
		dmglbl.transform.localPosition = pos;
		dmglbl.UpdateString( MyLongUtil.Long2Str(recoveryValue) );
		dmglbl.SetColor( ColorId.ID.SKY_WINTER );
		dmglbl.SetSortingOrder( mCurrentDmgLblOrder );
		dmglbl.DoAction( 0f );
		mCurrentDmgLblOrder++;
		if( mCurrentDmgLblOrder>0x3B9AC9FF )
		{
		    mCurrentDmgLblOrder = 0;
		}
	}
	/// <summary>
	/// Only one delayed sound is held. A new call replaces the pending id and restarts the
	/// countdown.
	/// </summary>
	private void ReservePlaySound( SoundId.ID id , float delay )
	{
		mDelaySoundId = id;
		mDelaySoundCount = delay;
	}
}
