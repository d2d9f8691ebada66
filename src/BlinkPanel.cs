/*
 * Pulses the alpha of the attached Image between OPACITY_MIN and OPACITY_MAX, with one full rise
 * and fall every BLINK_TIME seconds.
 */
using UnityEngine;

using UnityEngine.UI;

public class BlinkPanel : MonoBehaviour {
	
	// ----------------------------------------------

	public float OPACITY_MAX = 1.0f;
	public float OPACITY_MIN = 0.0f;

	public float BLINK_TIME = 2.0f;

	// ----------------------------------------------

	float mBlinkCount = 0;
	Image mImgPanel;

	void Update () {
		if(BLINK_TIME <= 0) {
			return;
		}

		mBlinkCount -= Time.deltaTime;
		if(mBlinkCount <= 0) {
			mBlinkCount = BLINK_TIME;
		}

		if(mImgPanel == null) {
			mImgPanel = GetComponent<Image>();
		}
		if(mImgPanel != null) {
			float dis = OPACITY_MAX - OPACITY_MIN;

			// mBlinkCount/BLINK_TIME counts down from 1 to 0, so the sine goes 0, then 1, then 0.
			// With BLINK_TIME 2 and 1 s left, the alpha is OPACITY_MAX.
			MyImageUtil.SetOpacity( mImgPanel, OPACITY_MIN + (Mathf.Sin(Mathf.PI*(mBlinkCount/BLINK_TIME))*dis )  );
		}
	}
}
