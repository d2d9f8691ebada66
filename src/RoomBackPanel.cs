/*
 * Fades IMG_BACK in to 0.8 opacity or out to zero over a given time, with Update counting
 * mActionCount down and deactivating the object once a fade-out ends.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomBackPanel : MonoBehaviour {
	private const float		BASE_OPACITY = 0.8f;

	public Image		IMG_BACK;

	private float	mActionTime = 1.0f;
	private float	mActionCount;

	private bool	mOpenFlg;


	private void Update() {
		// Opacity follows the remaining fraction, e.g. time 0.5 with 0.25 left gives 0.4 either
		// way; a time of zero or less skips this branch, so closing then never deactivates.
		if (mActionCount > 0) {
			mActionCount -= Time.deltaTime;
			if (mActionCount <= 0) {
				mActionCount = 0;
			}

			if (mOpenFlg) {
				MyImageUtil.SetOpacity( IMG_BACK, BASE_OPACITY * (1f - mActionCount / mActionTime));

			} else {
				if (mActionCount <= 0) {
					this.gameObject.SetActive( false );					
				} else {
					MyImageUtil.SetOpacity (IMG_BACK, BASE_OPACITY * (mActionCount / mActionTime));
				}
			}
		}
	}

	/// <summary>
	/// 開く.
	/// </summary>
	public void OpenRoomBackPanel(float actionTime) {
		mOpenFlg = true;
		mActionTime = actionTime;
		mActionCount = actionTime;
		this.gameObject.SetActive( true );
	}

	/// <summary>
	/// 閉じる.
	/// </summary>
	public void CloseRoomBackPanel(float actionTime) {
		mOpenFlg = false;
		mActionTime = actionTime;
		mActionCount = actionTime;
	}
}
