/*
 * Fades a full-screen curtain over ACTION_TIME seconds, either to transparent (open) or to opaque
 * (close), and can load a scene once it is fully closed. OpenCurtain and CloseCurtain set the
 * colours from Global, the fade direction and the timer. Update then counts down and drives the
 * opacity. At zero it hides the curtain after an open, or loads mNextSceneName after a close.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ScreenCurtain : MonoBehaviour {
	// 定数
	const float ACTION_TIME = 0.5f;

	// インスペクター参照
	public Image IMG_BACK;
	public Image IMG_BLOCK;
	public Text TXT_LOADING;

	// 変数
	float mActionCount = 0f;  // アクションカウント
	bool mOpenFlg = false;  // オープンフラグ
	string mNextSceneName;  // 次のシーン名

	//---------------
	// フレーム動作
	//---------------
	void Update() {
		// アクションカウント
		mActionCount -= Time.deltaTime;
		// After a close with no scene name, the curtain stays active and fully opaque.
		if(mActionCount <= 0) {
			mActionCount = 0;
			// 非表示
			if(mOpenFlg) {
				gameObject.SetActive(false);
			} else {
				// シーン切替
				if(mNextSceneName != null) {
					SceneManager.LoadScene(mNextSceneName);
				}
			}
		}
		// 透明度の設定
		float opacity = mOpenFlg ? mActionCount / ACTION_TIME : 1 - mActionCount / ACTION_TIME;
		SetOpacity(opacity);
	}

	//---------------
	// カーテンオープン
	//---------------
	public void OpenCurtain() {
		mNextSceneName = null;
		mOpenFlg = true;
		gameObject.SetActive(true);
		IMG_BACK.color = Global.Instance.GetBoardColor();
		IMG_BLOCK.color = Global.Instance.GetFontColor();
		TXT_LOADING.color = Global.Instance.GetButtonColor();
		SetOpacity(1f);
		mActionCount = ACTION_TIME;
	}

	//---------------
	// カーテンクローズ
	//---------------
	public void CloseCurtain() {
		mNextSceneName = null;
		mOpenFlg = false;
		gameObject.SetActive(true);
		IMG_BACK.color = Global.Instance.GetBoardColor();
		IMG_BLOCK.color = Global.Instance.GetFontColor();
		TXT_LOADING.color = Global.Instance.GetButtonColor();
		SetOpacity(0);
		mActionCount = ACTION_TIME;
	}
	public void CloseCurtain(string nextSceneName) {
		// The base overload clears mNextSceneName, so the name has to be set after that call.
		CloseCurtain();
		mNextSceneName = nextSceneName;
	}

	//---------------
	// 透明度の設定
	//---------------
	void SetOpacity(float opacity) {
		MyImageUtil.SetOpacity(IMG_BACK, opacity);
		// The block image reaches only half of the given opacity.
		MyImageUtil.SetOpacity(IMG_BLOCK, opacity * 0.5f);
		Color color = TXT_LOADING.color;
		color.a = opacity;
		TXT_LOADING.color = color;
	}
}
