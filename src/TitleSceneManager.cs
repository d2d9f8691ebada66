/*
 * Drives the title screen. Update loops a logo animation whose phase also flips the pet pose, bobs
 * the room model and scrolls the ground, and it reduces updates to every 0.1 s in 30-FPS mode.
 * Selecting a save slot loads a preview of that slot into the room model and data board, and it
 * recolours the UI from that slot's colour settings. The remaining callbacks switch language and
 * frame rate and open credits. Other callbacks delete a slot after repeated taps or start the game
 * by reloading and saving data before closing the curtain toward the next scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

//====================================================================================================
/*!
	@brief		タイトルシーン

	タイトルシーン。
*///==================================================================================================
public class TitleSceneManager : MonoBehaviour
{
	/// <summary>
	/// Length in seconds of one animation cycle. Update counts mLogoActionCount down from this
	/// value and uses count / LOGO_ACTION_TIME as a phase running from 1 down to 0.
	/// </summary>
	const float		LOGO_ACTION_TIME	= 0.99f;
	/// <summary>
	/// In 30-FPS mode the animated transforms are refreshed only once per this many seconds.
	/// </summary>
	const float		KAKUKAKU_INTERVAL	= 0.1f;
	/// <summary>
	/// Number of delete taps needed before the selected slot's save data is erased.
	/// </summary>
	const int		DELETE_TAP_NUM		= 20;

	//========================================
	// 参照
	//========================================
	public ScreenCurtain			SCREEN_CURTAIN		= null;	//!< 暗幕

	public Button					BTN_DEBUG_ON		= null;	//!< デバッグON設定ボタン
	public Button					BTN_DEBUG_OFF		= null;	//!< デバッグOFF設定ボタン

	public CreditPanel				CREDIT_PANEL		= null;

	public Text						TXT_TITLE			= null;	//!< システム名表示テキスト
	public BitmapFont				BF_VERSION			= null;	//!< バージョン表示フォント

	public Image					IMG_GROUND			= null;	//!< 地面用

	public RoomUnit					ROOM_UNIT			= null;	//!< ルームモデル

	public BitmapFont				BF_FPS_LABEL		= null;
	public Text						TXT_FPS_INFO		= null;

	/// <summary>
	/// One button per save slot. Its Count is the bound that BtnSelectSaveIndex checks an index
	/// against.
	/// </summary>
	public List<Button>				LIST_SAVE_IDX_BTN;	//!< セレクトボタン

	public ObjActiveEffector		OAE_DATA_DETAIL_BOARD	= null;
	public BitmapFont				BF_NO					= null;
	public BitmapFont				BF_LEVEL				= null;
	public Text						TXT_PLAYER_NAME			= null;
	public BitmapFont				BF_PLAY_TIME			= null;
	public Text						TXT_DELETE_COUNT		= null;

	/// <summary>
	/// Each list is repainted with the selected slot's button, board or font colour in
	/// BtnSelectSaveIndex.
	/// </summary>
	public List<Button>				LIST_BTN_BUTTON_COLOR;
	public List<BitmapFont>			LIST_BF_BOARD_COLOR;
	public List<Image>				LIST_IMG_BOARD_COLOR;
	public List<Image>				LIST_IMG_FONT_COLOR;
	public List<Text>				LIST_TXT_BOARD_COLOR;
	public List<SwitchLocalizationObj>	LIST_SWITCH_LOCALIZATION_OBJ;

	//========================================
	// 変数
	//========================================
	private bool				mEscapeKeyFlg		= false;

	private float				mLogoActionCount	= 0.0f;		//!< ロゴアクションカウント
	private float				mKakukakuCount		= 0.0f;		//!< カクカク処理へのカウンタ
	/// <summary>
	/// Counts credit presses down from 10, set in Start. When it reaches 0, SetYuseiMonsters runs,
	/// and the counter then stays at 0.
	/// </summary>
	private int					mYuseiCount;

	private int					mDeleteTapCount		= 0;		//!< 削除タップ回数

	/// <summary>
	/// Reused buffer that LoadPreSaveData refills on each slot selection.
	/// </summary>
	private PreLoadSaveData		mPreLoadSaveData	= new PreLoadSaveData();

	//================================================================================
	/*!
		@brief	初期化

		ゲーム開始時の初期化を行う。

	*///==============================================================================
	void Start()
	{
		AudioManager.Instance.PlayBgm( SoundId.ID.BGM_TITLE, true );

		BTN_DEBUG_ON.gameObject.SetActive( Global.Instance.IsDebug() );
		BTN_DEBUG_OFF.gameObject.SetActive( Global.Instance.IsDebug() && false );

		TXT_TITLE.text     = Global.Instance.IsEnglish() ? "Minute Slash" : "ひまつぶスラッシュ";
		TXT_TITLE.fontSize = Global.Instance.IsEnglish() ? 80 : 60;
		BF_VERSION.UpdateString( "VER 1.0.1" );

		mEscapeKeyFlg = false;

		mYuseiCount = 10;

		UpdateFpsButtonLabel();

		// Runs as an initial selection, with no sound and an instant board. If the stored index is
		// not below the button count, nothing is shown.
		BtnSelectSaveIndex( Global.Instance.GetSystemSD().mLastPlaySaveIndex, true );


		// 暗幕を上げる
		SCREEN_CURTAIN.OpenCurtain();
	}

	//================================================================================
	/*!
		@brief	更新
	
	*///==============================================================================
	void Update()
	{
		// Phase before this frame's step, compared below with the phase after it.
		float oldTime = mLogoActionCount / LOGO_ACTION_TIME;
		mLogoActionCount -= Time.deltaTime;
		// mLogoActionCount starts at 0, so the first frame resets it to 0.99 and switches the pose
		// at once.
		if( mLogoActionCount <= 0 )
		{
			mLogoActionCount = LOGO_ACTION_TIME;
			ROOM_UNIT.SwitchPetPose();
		}
		float newTime = mLogoActionCount / LOGO_ACTION_TIME;

		// A phase crossing 0.5 gives a second pose switch per cycle, so the pose flips about every
		// 0.495 s.
		if( oldTime > 0.5f && newTime <= 0.5f )
		{
			ROOM_UNIT.SwitchPetPose();
		}

		// カクカク処理にするかどうか
		bool kakukakuProc = true;
		// mFpsValue 1 is the 30-FPS mode. Here the counter lets the block below run only when it
		// has dropped to 0, then restarts at 0.1 s.
		if( Global.Instance.GetSystemSD().mFpsValue == 1 )
		{
			kakukakuProc = false;
			mKakukakuCount -= Time.deltaTime;
			if( mKakukakuCount <= 0 )
			{
				mKakukakuCount = KAKUKAKU_INTERVAL;
				kakukakuProc   = true;
			}
		}

		if( kakukakuProc )
		{
			// The title squashes and stretches, keeping its area roughly constant. At phase 0.25
			// the sine term is 0.05, so the x scale is 0.2375 and the y scale is 0.2625.
			float titleLocalScaleY = 0.05f * Mathf.Sin( 2.0f * Mathf.PI * newTime );
			MyGameobjectUtil.SetLocalScaleXY( TXT_TITLE.gameObject,
											  0.25f * (1.0f - titleLocalScaleY),
											  0.25f * (1.0f + titleLocalScaleY) );

			// Doubling the phase and wrapping it back into 0..1 makes the room do two hops per
			// logo cycle, rising from 18.75 to 20.75 and back.
			float timeForRoomPart = newTime * 2.0f;
			if( timeForRoomPart > 1.0f )
			{
				timeForRoomPart--;
			}
			MyGameobjectUtil.SetLocalPositionY( ROOM_UNIT.gameObject, (18.75f + Mathf.Sin( Mathf.PI * timeForRoomPart ) * 2.0f) );

			// As the phase falls from 1 to 0, the ground slides from x = 24 to x = -24, then jumps
			// back when the cycle restarts.
			MyGameobjectUtil.SetLocalPositionX( IMG_GROUND.gameObject, 48 * newTime - 24 );
		}

		// 終了処理
		bool keyFlg = Input.GetKey( KeyCode.Escape );
		// Only the press edge acts, because mEscapeKeyFlg holds the previous frame's key state. An
		// open credit panel is closed before escape can quit.
		if( !mEscapeKeyFlg && keyFlg )
		{
			if( CREDIT_PANEL.IsOpenCreditPanel() )
			{
				CREDIT_PANEL.CloseCreditPanel();
			}
			else
			{
				ExitGame();
			}
		}
		mEscapeKeyFlg = keyFlg;
	}

	//================================================================================
	/*!
		@brief	言語切り替えボタンのコールバック
	
	*///==============================================================================
	public void BtnSwitchLang()
	{
		AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );

		Global.Instance.SetEnglishFlg( !Global.Instance.IsEnglish() );
		// Stored language value: 1 for English, 2 otherwise.
		Global.Instance.GetSystemSD().mLanguageValue = (Global.Instance.IsEnglish()) ? 1 : 2;

		TXT_TITLE.text     = Global.Instance.IsEnglish() ? "Minute Slash" : "ひまつぶスラッシュ";
		TXT_TITLE.fontSize = Global.Instance.IsEnglish() ? 80 : 60;

		UpdateFpsButtonLabel();

		// Each registered localized object re-reads the new language setting.
		foreach( SwitchLocalizationObj scriptObj in LIST_SWITCH_LOCALIZATION_OBJ )
		{
			scriptObj.Refresh();
		}
	}

	//================================================================================
	/*!
		@brief	クレジットボタンのコールバック
	
	*///==============================================================================
	public void BtnCredit()
	{
		CREDIT_PANEL.OpenCreditPanel();

		// The guard keeps the counter at 0 after the switch, so the monsters are changed only once
		// per scene instance.
		if( mYuseiCount > 0 )
		{
			mYuseiCount--;
			if( mYuseiCount <= 0 )
			{
				SetYuseiMonsters();
				AudioManager.Instance.StopBgm();
				AudioManager.Instance.PlayOneShotSe( SoundId.ID.JINGLE_CLEAR );
			}
		}
	}

	//================================================================================
	/*!
		@brief	フレームレート切り替えボタンのコールバック
	*///==============================================================================
	public void BtnSwitchFps()
	{
		AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );

		// Toggles between 1 (30 FPS) and 0 (60 FPS). The frame rate itself is applied only when a
		// game starts.
		if( Global.Instance.GetSystemSD().mFpsValue == 1 )
		{
			Global.Instance.GetSystemSD().mFpsValue = 0;
		}
		else
		{
			Global.Instance.GetSystemSD().mFpsValue = 1;
		}

		UpdateFpsButtonLabel();
	}

	public void BtnSelectSave1() { BtnSelectSaveIndex( 0, false ); }
	public void BtnSelectSave2() { BtnSelectSaveIndex( 1, false ); }
	public void BtnSelectSave3() { BtnSelectSaveIndex( 2, false ); }
	public void BtnSelectSave4() { BtnSelectSaveIndex( 3, false ); }
	public void BtnSelectSave5() { BtnSelectSaveIndex( 4, false ); }
	private void BtnSelectSaveIndex( int index, bool init )
	{
		// An out-of-range index changes nothing and only plays NG, and even that sound is silent
		// for init calls.
		if( index < LIST_SAVE_IDX_BTN.Count )
		{
			if( !init )
			{
				AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );
			}

			// index更新
			Global.Instance.GetSystemSD().mLastPlaySaveIndex = index;

			// ボタン反映
			for( int i=0; i<LIST_SAVE_IDX_BTN.Count; i++ )
			{
				// The selected slot's button is disabled and fully opaque, while the others stay
				// clickable at 25% opacity.
				LIST_SAVE_IDX_BTN[i].interactable = !(i == index);
				MyImageUtil.SetOpacity( LIST_SAVE_IDX_BTN[i].image, ((i == index) ? 1.0f : 0.25f) );
			}

			// Switching or reloading a slot always clears a half-finished delete tap count.
			mDeleteTapCount = 0;
			UpdateDeleteCount();

			// セーブデータロード
			Global.Instance.LoadPreSaveData( mPreLoadSaveData, index );
			ROOM_UNIT.InitRoomUnit( mPreLoadSaveData.mWeaponId,
									mPreLoadSaveData.mArmorId,
									mPreLoadSaveData.mShieldId,
									mPreLoadSaveData.mAccessoryId,
									mPreLoadSaveData.mPetId );

			// ジャンプさせる
			ROOM_UNIT.DoJump();

			// ペットアクション
			ROOM_UNIT.DoPartAction( EquipPartId.ID.PET );

			BF_NO.UpdateString( "No." + ( index + 1 ) );
			// Level is shown only above 1, so a level-1 or empty slot shows no level.
			BF_LEVEL.UpdateString( ( ( mPreLoadSaveData.mLevel > 1 ) ? "Lv" + mPreLoadSaveData.mLevel : string.Empty ) );
			TXT_PLAYER_NAME.text = mPreLoadSaveData.mPlayerName;
			// Play time in seconds. 3725 shows as "01:02:05", while 90065 switches to the day form
			// "1 01:01:05".
			if( mPreLoadSaveData.mPlayTime < 86400 )
			{
				BF_PLAY_TIME.UpdateString( string.Format( "{0,0:D2}:{1,0:D2}:{2,0:D2}",
														  ( mPreLoadSaveData.mPlayTime / 3600 ),
														  ( mPreLoadSaveData.mPlayTime / 60 % 60 ),
														  ( mPreLoadSaveData.mPlayTime % 60 ) ) );
			}
			else
			{
				BF_PLAY_TIME.UpdateString( string.Format( "{0} {1,0:D2}:{2,0:D2}:{3,0:D2}",
														  ( mPreLoadSaveData.mPlayTime / 86400 ),
														  ( mPreLoadSaveData.mPlayTime / 3600 % 24 ),
														  ( mPreLoadSaveData.mPlayTime / 60 % 60 ),
														  ( mPreLoadSaveData.mPlayTime % 60 ) ) );
			}

			// 色設定を反映
			Global.Instance.UpdateColorSetting( index );

			// フォント色更新
			Color boardColor  = MyColorUtil.CreateColor( Global.Instance.GetSystemSD().GetColorValueBoard( index ) );
			// The board, button and font colours all come from the settings of the slot just
			// selected.
			Color buttonColor = MyColorUtil.CreateColor( Global.Instance.GetSystemSD().GetColorValueButton( index ) );
			Color fontColor   = MyColorUtil.CreateColor( Global.Instance.GetSystemSD().GetColorValueFont( index ) );

			BF_NO.SetColor( fontColor );
			BF_PLAY_TIME.SetColor( fontColor );
			BF_LEVEL.SetColor( fontColor );
			TXT_PLAYER_NAME.color   = fontColor;
			TXT_DELETE_COUNT.color  = fontColor;

			foreach( Button buttonObj in LIST_BTN_BUTTON_COLOR )
			{
				buttonObj.image.color = buttonColor;
			}
			foreach( BitmapFont fontObj in LIST_BF_BOARD_COLOR )
			{
				fontObj.SetColor( boardColor );
			}
			foreach( Image imageObj in LIST_IMG_BOARD_COLOR )
			{
				imageObj.color = boardColor;
			}
			foreach( Image imageObj in LIST_IMG_FONT_COLOR )
			{
				imageObj.color = fontColor;
			}
			foreach( Text textObj in LIST_TXT_BOARD_COLOR )
			{
				textObj.color = boardColor;
			}

			// Init calls show the data board at once, while user selections animate it in over 0.3
			// s.
			if( init )
			{
				OAE_DATA_DETAIL_BOARD.ToActiveInstant( 1.0f );
			}
			else
			{
				OAE_DATA_DETAIL_BOARD.ToActive( ObjActiveEffector.TYPE.SCALE_XY_NYON, 1.0f, 0.0f, 0.3f );
			}
		}
		else
		{
			if( !init )
			{
				AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_NG );
			}
		}
	}

	//================================================================================
	/*!
		@brief	色編集ボタンのコールバック
	
	*///==============================================================================
	public void BtnColorEdit()
	{
		AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );

		SCREEN_CURTAIN.CloseCurtain( "ColorEditScene" );
	}

	//================================================================================
	/*!
		@brief	削除ボタンのコールバック
	
	*///==============================================================================
	public void BtnDelete()
	{
		mDeleteTapCount++;
		// Only the 20th tap deletes. Earlier taps just advance the counter shown by
		// UpdateDeleteCount.
		if( mDeleteTapCount >= DELETE_TAP_NUM )
		{
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_MONSTER_DEATH );
			mDeleteTapCount = 0;
			Global.Instance.DeleteGameSaveData( Global.Instance.GetSystemSD().mLastPlaySaveIndex );
			// Reloads the now-empty slot as an init call, which also resets mDeleteTapCount and
			// the label.
			BtnSelectSaveIndex( Global.Instance.GetSystemSD().mLastPlaySaveIndex, true );
		}
		else
		{
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );
		}
		UpdateDeleteCount();
	}

	//================================================================================
	/*!
		@brief	ゲームスタートボタンのコールバック
	*///==============================================================================
	public void BtnGameStart()
	{
		AudioManager.Instance.StopBgm();
		AudioManager.Instance.PlayOneShotSe( SoundId.ID.JINGLE_GAME_START );

		// セーブデータを改めて読み込んでおく
		Global.Instance.LoadGameSaveData( Global.Instance.GetSystemSD().mLastPlaySaveIndex );

		// 再度保存しておく
		Global.Instance.SaveSystemSD();

		// Applies the chosen mode, giving 30 FPS when mFpsValue is 1 and 60 otherwise. The system
		// data was saved just before this.
		Application.targetFrameRate = (Global.Instance.GetSystemSD().mFpsValue == 1) ? 30 : 60;

		// ゲーム開始
		SCREEN_CURTAIN.CloseCurtain( "FieldScene" );
	}

	public void BtnDebug( bool debugFlg )
	{
		Global.Instance.SetDebugFlg( debugFlg );
		BTN_DEBUG_ON.gameObject.SetActive( debugFlg );
		BTN_DEBUG_OFF.gameObject.SetActive( !debugFlg );
	}

	private void UpdateDeleteCount()
	{
		if( mDeleteTapCount > 0 )
		{
			if( Global.Instance.IsEnglish() )
			{
				// English counts taps made, while Japanese shows taps remaining. After 3 taps
				// these give "3 / 20" and 17 respectively.
				TXT_DELETE_COUNT.text = "DELETE TAP\r\n" + mDeleteTapCount + " / " + DELETE_TAP_NUM;
			}
			else
			{
				TXT_DELETE_COUNT.text = "あと" + (DELETE_TAP_NUM - mDeleteTapCount) + "回\r\nタップで削除";
			}
		}
		else
		{
			TXT_DELETE_COUNT.text = string.Empty;
		}
	}

	private void UpdateFpsButtonLabel()
	{
		bool isEng = Global.Instance.IsEnglish();
		if( Global.Instance.GetSystemSD().mFpsValue == 1 )
		{
			// English shows the rate on the bitmap label, while Japanese shows a text description
			// instead. The unused one is cleared.
			BF_FPS_LABEL.UpdateString( isEng ? "FPS:30" : string.Empty );
			TXT_FPS_INFO.text = ( isEng ? string.Empty : "省電力モード" );
		}
		else
		{
			BF_FPS_LABEL.UpdateString( isEng ? "FPS:60" : string.Empty );
			TXT_FPS_INFO.text = ( isEng ? string.Empty : "滑らかモード" );
		}
	}

	private void SetYuseiMonsters()
	{
		// Each call passes a monster id, a picture number and a Japanese name to Change2Yusei.
		Change2Yusei( MonsterId.ID.RAT, 0, "ポロント" );
		Change2Yusei( MonsterId.ID.ACORN, 2, "コオロギマン" );
		Change2Yusei( MonsterId.ID.MINICAT, 3, "フラフラトン" );
		Change2Yusei( MonsterId.ID.DOGGY, 5, "ＬＯＶＥ" );
		Change2Yusei( MonsterId.ID.EARSLIME, 6, "ラック" );
		Change2Yusei( MonsterId.ID.GOBLIN, 7, "ハックリ" );
		Change2Yusei( MonsterId.ID.GOBLINMAGE, 9, "イモムシちゃん" );
		Change2Yusei( MonsterId.ID.GOBLINFIGHTER, 10, "くくり" );
		Change2Yusei( MonsterId.ID.BERSERKER, 11, "１つめコゾウ" );
		Change2Yusei( MonsterId.ID.ROADRUNNER, 12, "みずいろみずばんでー" );
		Change2Yusei( MonsterId.ID.BALLRABBIT, 13, "えんぴつアード" );
		Change2Yusei( MonsterId.ID.NEEDLEBUG, 14, "しゅきしゅきキューリ" );
		Change2Yusei( MonsterId.ID.HARPY, 16, "シュリック" );
		Change2Yusei( MonsterId.ID.MINIBEAR, 17, "とうめいにんげんかお" );
		Change2Yusei( MonsterId.ID.BEASTMAM, 18, "イチラーイチゴ" );
		Change2Yusei( MonsterId.ID.SLIME, 23, "ムシイームシイーミツバチ" );
		Change2Yusei( MonsterId.ID.GOBLINKNIGHT, 24, "オラコウリ" );
		Change2Yusei( MonsterId.ID.WEEDY, 25, "ドラゴンオーザー" );
		Change2Yusei( MonsterId.ID.RABBY, 26, "アオアオむし" );
		Change2Yusei( MonsterId.ID.EYEBALL, 27, "オーリガーミ" );
		Change2Yusei( MonsterId.ID.BAT, 28, "オリガミ" );
		Change2Yusei( MonsterId.ID.GRASSY, 29, "スタンプゴンダー" );
		Change2Yusei( MonsterId.ID.MUDSLIME, 30, "プリンブリン" );
		Change2Yusei( MonsterId.ID.FLAME, 31, "マアマアクーマ" );
		Change2Yusei( MonsterId.ID.LONGBEAR, 32, "スミスミスーミ" );
		Change2Yusei( MonsterId.ID.KNUCKLEBEAR, 33, "マリマリヒョウキーキー" );
		Change2Yusei( MonsterId.ID.SWORDBEAST, 34, "ジュックセブン" );
		Change2Yusei( MonsterId.ID.BEAST, 35, "６つめこぞう" );
		Change2Yusei( MonsterId.ID.BANDIT, 36, "１０つめこぞう" );
		Change2Yusei( MonsterId.ID.KILLERBEE, 37, "ブラックブルーモンスター" );
		Change2Yusei( MonsterId.ID.SPIDER, 38, "ドッスンいんせき" );
		Change2Yusei( MonsterId.ID.BIGSLUG, 39, "ドンキーカマキリ" );
		Change2Yusei( MonsterId.ID.MANTIS, 40, "タマゴッチ２００" );
		Change2Yusei( MonsterId.ID.BUG, 41, "チクチクイエロー" );
		Change2Yusei( MonsterId.ID.FLYEYE, 42, "アマガエル" );
		Change2Yusei( MonsterId.ID.GREENSLIME, 43, "チョウチンおばけ" );
		Change2Yusei( MonsterId.ID.MOMONGA, 44, "カラカサおばけ" );
		Change2Yusei( MonsterId.ID.BITEGRASS, 45, "グースリー" );
		Change2Yusei( MonsterId.ID.DRAKE, 46, "ウォータースリップガニ" );
		Change2Yusei( MonsterId.ID.APPLEEYE, 47, "クサクサレーシップ" );
		Change2Yusei( MonsterId.ID.MUSH, 48, "ヒボーボー" );
		Change2Yusei( MonsterId.ID.MANDRAGORA, 49, "ヘビヘビ" );
		Change2Yusei( MonsterId.ID.EVILPLATE, 50, "ケンヤードゲン" );
		Change2Yusei( MonsterId.ID.POISONMUSH, 51, "ホネホネガイコツ" );
		Change2Yusei( MonsterId.ID.SQUIRREL, 52, "サ・サ・サ・サンカク" );
		Change2Yusei( MonsterId.ID.ROCK, 53, "キラストキ" );
		Change2Yusei( MonsterId.ID.SLEEPYBEAR, 54, "イシイシバ" );
		Change2Yusei( MonsterId.ID.SUMODUCK, 55, "コンニャンコンニャク" );
		Change2Yusei( MonsterId.ID.MONKY, 56, "タイヨウセイ" );

		Change2Yusei( MonsterId.ID.BITEDOG, (1+3), "オニオヒメサマ" );
		Change2Yusei( MonsterId.ID.GOBLINKING, (8+7), "すみにゅるにゅるたこ" );
		Change2Yusei( MonsterId.ID.OSTRICH, (19+1), "おりがーみ" );
		Change2Yusei( MonsterId.ID.BEASTKING, (14+7), "３つめコゾウ" );
		Change2Yusei( MonsterId.ID.CHAMELEON, (6+2), "ドドンガ" );
		Change2Yusei( MonsterId.ID.MANEATER, (19+3), "オラゴン" );
		Change2Yusei( MonsterId.ID.KINGMUSH, (0+1), "アブミドリ" );
		Change2Yusei( MonsterId.ID.GORILLA, (18+1), "ツエや" );
	}

	private void Change2Yusei( MonsterId.ID id, int picNo, string name )
	{
		// Overwrites the size id, picture number, fly flag and Japanese name on the parameter data
		// returned for this id.
		MonsterParamData data = MonsterParamMaster.GetParam( id );
		data.mSizeId  = MonsterSizeId.ID.YUSEI_16;
		data.mPicNo   = picNo;
		data.mFlyFlg  = false;
		data.mNameJpn = name;
	}

	//================================================================================
	/*!
		@brief	ゲーム終了
	
	*///==============================================================================
	void ExitGame()
	{
		Application.Quit();
	}
}
