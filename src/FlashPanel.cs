/*
 * Flashes a full colour panel and fades it out: DoFlash sets the colour and duration and shows the
 * panel, then Update lowers opacity linearly to zero and hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class FlashPanel : MonoBehaviour {
	//=============================================================
	// 変数
	//=============================================================
	public Image	IMG_BOARD;

	private float	mFlashNowTime;
	private float	mFlashMaxTime			= 1f;

	//=============================================================
	// イベント
	//=============================================================
	void Update () {
		if(mFlashNowTime > 0f) {
			mFlashNowTime -= Time.deltaTime;
			if(mFlashNowTime <= 0f) {
				mFlashNowTime = 0f;
				this.gameObject.SetActive(false);
			}
			// Opacity is the remaining fraction; for example, 0.25 s left of 1 s gives 0.25. This
			// overrides the alpha of the colour set in DoFlash.
			MyImageUtil.SetOpacity(IMG_BOARD, (float)(mFlashNowTime/mFlashMaxTime));
		}
	}

	//=============================================================
	// パブリックメソッド
	//=============================================================
	public void DoFlash(ColorId.ID id, float time) {
		// A zero or negative time is raised to 0.001 s, so the fade has no divide by zero and ends
		// on the next frame.
		if(time <= 0f) {
			time = 0.001f;
		}
		IMG_BOARD.color = ColorMaster.GetColor(id);
		mFlashMaxTime = time;
		mFlashNowTime = time;
		this.gameObject.SetActive(true);
	}
}
