/*
 * Shows a debug overlay. Every frame it prints the frame rate averaged over windows of at least
 * half a second, plus the language, the last save index, and the player's current, max and record
 * positions.
 */
using UnityEngine;

using UnityEngine.UI;


public class DebugBanner : MonoBehaviour {
	//とりあえずTextで実装してみた

	public Text TEXT_DEBUG;


	// --------------------------------------
	//FPS計測用

	private int   mFrameCount = 0;	//フレーム数値
	private float mPrevTime = 0;		//前回計測時の時間
	private float mFps = 0;			//フレームレート




	void Update () {
		UpdateDebugBanner();
	}


	public void UpdateDebugBanner() {
		mFrameCount++;

		//前回計測からの経過時間を出す
		float time = Time.realtimeSinceStartup - mPrevTime;


		// realtimeSinceStartup is not affected by timeScale. For example, 31 frames over 0.52 s
		// gives about 59.6 fps.
		if( time >= 0.5f ) {
			//0.5秒ごとに平均fpsを計算する
			mFps = mFrameCount / time;

			//フレーム数をリセットする
			mFrameCount = 0;
			mPrevTime = Time.realtimeSinceStartup;
		}

		UpdateText();
	}

	private void UpdateText() {
		TEXT_DEBUG.text = string.Format("FPS : {0}\r\n", mFps);
		TEXT_DEBUG.text += string.Format("Lang : {0}   SaveIdx : {1}, Pos : {2}/{3}/{4}\r\n",
			               (Global.Instance.IsEnglish()) ? "ENG" : "JPN",
			               Global.Instance.GetSystemSD().mLastPlaySaveIndex,
			               Global.Instance.GetPlayerSD().mCurrentPosition, Global.Instance.GetPlayerSD().mMaxPosition, Global.Instance.GetPlayerSD().mRecordPosition );
	}

}
