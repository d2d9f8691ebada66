/*
 * Holds the first scene after the Unity splash screen. Once the splash has finished, it waits a
 * further half second. It then requests the AdMob banner once and closes the curtain toward either
 * the field scene or the title scene, depending on the saved title-skip flag.
 */
using UnityEngine;
using UnityEngine.Rendering;

//====================================================================================================
/*!
	@brief		PreTitleシーン

	PreTitleシーン。
*///==================================================================================================
public class PreTitleSceneManager : MonoBehaviour
{
	//========================================
	// 参照
	//========================================
	public ScreenCurtain	SCREEN_CURTAIN	= null;	//!< 暗幕


	/// <summary>
	/// Set once the scene change has been started, so later frames do nothing.
	/// </summary>
	private bool			mStartFlg			= false;

	private float			mStartWaitCount		= 0;
	/// <summary>
	/// Seconds to wait after the splash screen finishes, accumulated from Time.deltaTime.
	/// </summary>
	private float			START_WAIT_TIME		= 0.5f;

	//================================================================================
	/*!
		@brief	初期化

	*///==============================================================================
	void Start()
	{
		ApplicationChrome.statusBarState 	= ApplicationChrome.States.VisibleOverContent;
		ApplicationChrome.navigationBarState 	= ApplicationChrome.States.VisibleOverContent;

		// Single-touch input is set here, before any gameplay scene is loaded.
		Input.multiTouchEnabled = false;

		mStartWaitCount = 0;
		mStartFlg       = false;
	}

	//================================================================================
	/*!
		@brief	スタート待ち
	
	*///==============================================================================
	void Update()
	{
		// Until the splash is finished, neither the wait timer nor the scene change advances.
		if( SplashScreen.isFinished )
		{
			if( mStartWaitCount < START_WAIT_TIME )
			{
				// ロード完了後のちょっと待つ
				mStartWaitCount += Time.deltaTime;
			}
			else
			{
				if( !mStartFlg )
				{
					AdMobManager.Instance.LoadBanner( true );
					mStartFlg = true;
					if( Global.Instance.GetSystemSD().mTitleSkipFlg )
					{
						// Skipping the title also skips TitleSceneManager.BtnGameStart, so the
						// frame rate is set here the same way: 30 when mFpsValue is 1, otherwise
						// 60.
						Application.targetFrameRate = (Global.Instance.GetSystemSD().mFpsValue == 1) ? 30 : 60;
						SCREEN_CURTAIN.CloseCurtain( "FieldScene" );
					}
					else
					{
						SCREEN_CURTAIN.CloseCurtain( "TitleScene" );
					}
				}
			}
		}
	}
}
