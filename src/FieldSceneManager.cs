/*
 * Runs the field scene by passing each lifecycle hook that BaseSceneManager calls straight to
 * WorldManager: start, per-frame update, per-second update, pause and the Android back key. The UI
 * callbacks send the menu button and player input to the same WorldManager. The share button
 * starts a coroutine that captures the screen, waits for the image file, builds a localized
 * play-time message and hands both to SocialConnector.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using SocialConnector;
using System.IO;

//====================================================================================================
/*!
	@brief		フィールドシーン

	フィールドシーン
*///==================================================================================================
public class FieldSceneManager : BaseSceneManager
{
	public ScreenCurtain	SCREEN_CURTAIN		= null;	//!< 暗幕
	public InputPanel		INPUT_PANEL			= null;	//!< 入力パネル
	public WorldManager		WORLD_MANAGER		= null;	//!< ワールド

	public Button			BTN_TWEET			= null;	//!< 📢

	public DebugBanner		DEBUG_BOARD			= null;	//!< デバッグ用

	//================================================================================
	/*!
		@brief	初期化

	*///==============================================================================
	protected override void SubStart()
	{
		// The world is initialised first, and the curtain opens last, after the debug board and
		// input area are set up.
		WORLD_MANAGER.InitWorld();
		DEBUG_BOARD.gameObject.SetActive(Global.Instance.IsDebug());

		INPUT_PANEL.DoVisibleArea();

		SCREEN_CURTAIN.OpenCurtain();
	}

	//================================================================================
	/*!
		@brief	更新

	*///==============================================================================
	protected override void SubUpdate(float deltaTime)
	{
		WORLD_MANAGER.UpdateWorld(deltaTime);
	}

	//================================================================================
	/*!
		@brief	秒単位の更新

	*///==============================================================================
	protected override void SubUpdateBySec()
	{
		WORLD_MANAGER.UpdateWorldBySec();
	}

	//================================================================================
	/*!
		@brief	一時停止

	*///==============================================================================
	protected override void SubOnPauseAction()
	{
		// Pausing is handled by the world's home-button handling.
		WORLD_MANAGER.OnWorldHomeButtonAction();
	}

	//================================================================================
	/*!
		@brief	Android戻るボタンの処理（オーバーライドして使って下さい）

	*///==============================================================================
	protected override void SubBackKeyAction()
	{
		WORLD_MANAGER.OnBackKeyAction();
	}

	//================================================================================
	/*!
		@brief	📋ボタンのコールバック
	*///==============================================================================
	public void BtnMenu()
	{
		// OpenMenuPanel reports whether the panel could open, and the result picks the OK or NG
		// sound.
		if( WORLD_MANAGER.OpenMenuPanel() )
		{
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );
		}
		else
		{
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_NG );
		}
	}

	//================================================================================
	/*!
		@brief	📢ボタンのコールバック

	*///==============================================================================
	public void BtnTweet()
	{
		AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );
		StartCoroutine( Tweet() );
	}
	private IEnumerator Tweet()
	{
		// The button stays disabled while this coroutine runs, so a second tap cannot start an
		// overlapping capture and share.
		BTN_TWEET.interactable = false;

		string fileName = "minuteslash_ss.png";
		// CaptureScreenshot gets only the file name, and the wait below checks for the file under
		// persistentDataPath.
		string filePath = Application.persistentDataPath + "/" + fileName;

		// スクショ
		File.Delete( filePath );
		ScreenCapture.CaptureScreenshot( fileName );
		// The previous share's file is deleted first, so only the new one ends this wait of at most
		// 120 frames (the first 5 are skipped). If it never appears, the share still goes ahead
		// with this path.
		for( int i = 0; i < 120; i++ )
		{
			if( i >= 5 && File.Exists( filePath ) )
			{
				break;
			}
			yield return null;
		}

		// ツイートする
		bool isEng = Global.Instance.IsEnglish();
		int playSec = Global.Instance.GetPlayerSD().mTotalPlayTime;
		string playTimeStr;
		// Play time is in seconds, and days are shown only from 86400 up. For example, 3725 gives
		// "1h2m" and 90061 gives "1Day1h1m". Hours wrap at 24 only in the day format.
		if( playSec < 86400 )
		{
			playTimeStr = string.Format( ( isEng ? "{0}h{1}m" : "{0}時間{1}分" ),
										 ( playSec / 3600 ), ( playSec / 60 % 60 ) );
		}
		else
		{
			playTimeStr = string.Format( ( isEng ? "{0}Day{1}h{2}m" : "{0}日と{1}時間{2}分" ),
										 ( playSec / 86400 ), ( playSec / 3600 % 24 ), ( playSec / 60 % 60 ) );
		}
		string text;
		if( isEng )
		{
			text = "PlayTime[" + playTimeStr + "] #MinuteSlash (DL)";
		}
		else
		{
			text = "暇時間【" + playTimeStr + "】 #ひまつぶスラッシュ (DL)⇒";
		}
		// The file path is passed whether or not the wait above saw the file appear.
		SocialConnector.SocialConnector.Share( text, "https://download.example/app", filePath );

		// The button is re-enabled as soon as Share returns.
		BTN_TWEET.interactable = true;
	}

	//================================================================================
	/*!
		@brief	入力
	*///==============================================================================
	public void InputAction( int x, bool tap )
	{
		// Only forwards the column value and tap flag; WorldManager interprets them.
		WORLD_MANAGER.PlayersInput( x, tap );
	}
}
