/*
 * Runs the colour edit screen, where board, button and font colours are chosen for the save slot
 * that was played last. Start loads that slot's three colours, selects the board as the edit
 * target and opens the curtain. Each change from the colour picker goes to the selected target and
 * is shown at once on the preview elements. Preset buttons overwrite all three colours. Save
 * writes them back to the slot and returns to the title scene, while Cancel and the back key
 * return without saving. A hidden button sequence toggles the display language.
 */
using UnityEngine.UI;

public class ColorEditSceneManager : UnityEngine.MonoBehaviour {

	// ---------------------------
	private const float BTN_OPACITY_ON = 1.0f;
	private const float BTN_OPACITY_OFF = 0.5f;

	// ---------------------------
	public ScreenCurtain SCREEN_CURTAIN;
	public CUIColorPicker CUI_COLOR_PICKER;

	public Image IMG_RESULT_BOARD;
	public Image IMG_RESULT_FRAME;
	public Text TXT_RESULT_FONT;
	public System.Collections.Generic.List<Image> LIST_IMG_RESULT_BUTTON;
	public System.Collections.Generic.List<Text> LIST_TXT_RESULT_BOARD;
	public System.Collections.Generic.List<BitmapFont> LIST_BF_RESULT_BOARD;

	public Text TXT_DEFAULT_COLOR;
	public Text TXT_COLOR_EDIT;
	public Text TXT_EDIT_RESULT;

	public Button BTN_BOARD;
	public Button BTN_BUTTON;
	public Button BTN_FONT;

	// ---------------------------
	private bool mEscapeKeyFlg;

	// ---------------------------
	private enum TARGET {
		ZERO,
		BOARD,
		BUTTON,
		FONT,
	}
	/// <summary>
	/// ZERO selects no target, so a picker change that arrives while it is set updates no colour.
	/// </summary>
	private TARGET mTarget = TARGET.ZERO;
	/// <summary>
	/// Progress through the hidden language sequence: 0 is the start, 1 and 2 follow correct
	/// presses, and 9 stops the sequence.
	/// </summary>
	private int mSwitchLangCode = 0;

	// ---------------------------
	private UnityEngine.Color mBoardColor = UnityEngine.Color.black;
	private UnityEngine.Color mButtonColor = UnityEngine.Color.blue;
	private UnityEngine.Color mFontColor = UnityEngine.Color.white;

	// ---------------------------
	void Start () {
		// ---------------------------
		CUI_COLOR_PICKER.SetOnValueChangeCallback (OnColorValueChangeCallback);

		// ---------------------------
		mEscapeKeyFlg = false;

		// ---------------------------
		bool eng = Global.Instance.IsEnglish();
		TXT_DEFAULT_COLOR.text = eng ? "DEFAULT COLOR" : "デフォルトカラー";
		TXT_COLOR_EDIT.text = eng ? "COLOR EDIT" : "カラーエディット";
		TXT_EDIT_RESULT.text = eng ? "EDIT RESULT" : "エディット結果";

		// ---------------------------
		int lastPlayIdx = Global.Instance.GetSystemSD().mLastPlaySaveIndex;
		// The colours are stored as packed values for each save index, and MyColorUtil.CreateColor
		// turns them back into colours.
		ChangeBoardColor(MyColorUtil.CreateColor(Global.Instance.GetSystemSD().GetColorValueBoard(lastPlayIdx)));
		ChangeButtonColor(MyColorUtil.CreateColor(Global.Instance.GetSystemSD().GetColorValueButton(lastPlayIdx)));
		ChangeFontColor(MyColorUtil.CreateColor(Global.Instance.GetSystemSD().GetColorValueFont(lastPlayIdx)));

		// ---------------------------
		ChangeTarget(TARGET.BOARD);

		// ---------------------------
		CUI_COLOR_PICKER.Color = mBoardColor;

		// ---------------------------
		SCREEN_CURTAIN.OpenCurtain ();
	}

	void Update ()
	{
		// Androidの場合、バックキーはEscapeで受け取れる
		bool nowEscapeKeyFlg = UnityEngine.Input.GetKey(UnityEngine.KeyCode.Escape);
		// Fires only on the frame Escape goes down, so holding the key does not request the title
		// scene again each frame.
		if (!mEscapeKeyFlg && nowEscapeKeyFlg) {
			BtnCancel ();
		}
		mEscapeKeyFlg = nowEscapeKeyFlg;
	}

	// =============================================================
	// public
	// =============================================================
	public void BtnDefaultColor (int no) {

		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);

		switch (no) {
		case 1:
			// Preset 1 uses single packed values; presets 2 to 6 pass three components each. Any
			// other number leaves the colours unchanged, but the sound still plays and the picker
			// is still reset.
			ChangeBoardColor(MyColorUtil.CreateColor(1000000000));
			ChangeButtonColor(MyColorUtil.CreateColor(1255255255));
			ChangeFontColor(MyColorUtil.CreateColor(1255255255));
			break;

		case 2:
			ChangeBoardColor(MyColorUtil.CreateColor(0, 0, 0));
			ChangeButtonColor(MyColorUtil.CreateColor(255, 128, 64));
			ChangeFontColor(MyColorUtil.CreateColor(255, 128, 64));
			break;

		case 3:
			ChangeBoardColor(MyColorUtil.CreateColor(0, 0, 0));
			ChangeButtonColor(MyColorUtil.CreateColor(240, 255, 0));
			ChangeFontColor(MyColorUtil.CreateColor(240, 255, 0));
			break;

		case 4:
			ChangeBoardColor(MyColorUtil.CreateColor(0, 0, 0));
			ChangeButtonColor(MyColorUtil.CreateColor(96, 175, 255));
			ChangeFontColor(MyColorUtil.CreateColor(96, 175, 255));
			break;

		case 5:
			ChangeBoardColor(MyColorUtil.CreateColor(0, 0, 0));
			ChangeButtonColor(MyColorUtil.CreateColor(255, 81, 255));
			ChangeFontColor(MyColorUtil.CreateColor(255, 81, 255));
			break;

		case 6:
			ChangeBoardColor(MyColorUtil.CreateColor(0, 0, 0));
			ChangeButtonColor(MyColorUtil.CreateColor(0, 255, 0));
			ChangeFontColor(MyColorUtil.CreateColor(0, 255, 0));
			break;
		}

		// Moves the picker to the new colour of the current target, so it matches the preview
		// after a preset.
		switch (mTarget) {
		case TARGET.BOARD:	CUI_COLOR_PICKER.Color = mBoardColor;	break;
		case TARGET.BUTTON:	CUI_COLOR_PICKER.Color = mButtonColor;	break;
		case TARGET.FONT:	CUI_COLOR_PICKER.Color = mFontColor;	break;
		}
	}

	public void BtnSelectBoard () {
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);
		ChangeTarget (TARGET.BOARD);
	}

	public void BtnSelectButton () {
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);
		ChangeTarget (TARGET.BUTTON);
	}

	public void BtnSelectFont () {
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);
		ChangeTarget (TARGET.FONT);
	}

	public void BtnCancel () {
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_CANCEL);
		SCREEN_CURTAIN.CloseCurtain("TitleScene");
	}

	public void BtnSave () {

		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);

		int lastPlayIdx = Global.Instance.GetSystemSD().mLastPlaySaveIndex;
		// The three colours are packed and written to the slot that Start read, and then saved
		// together before the colour setting is refreshed.
		Global.Instance.GetSystemSD().SetColorValueBoard(lastPlayIdx, MyColorUtil.CreateColorValue(mBoardColor));
		Global.Instance.GetSystemSD().SetColorValueButton(lastPlayIdx, MyColorUtil.CreateColorValue(mButtonColor));
		Global.Instance.GetSystemSD().SetColorValueFont(lastPlayIdx, MyColorUtil.CreateColorValue(mFontColor));
		Global.Instance.SaveSystemSD ();

		Global.Instance.UpdateColorSetting(lastPlayIdx);

		SCREEN_CURTAIN.CloseCurtain("TitleScene");
	}

	public void BtnSwitchLang (int no) {

		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);

		// The order of presses must be 1, then 3, then 2. For example, pressing 1, 3, 2 goes 0→1→2
		// and then toggles the language and reloads the title scene.
		if (mSwitchLangCode == 0 && no == 1) {
			mSwitchLangCode = 1;
		} else if (mSwitchLangCode == 1 && no == 3) {
			mSwitchLangCode = 2;
		} else if (mSwitchLangCode == 2 && no == 2) {
			Global.Instance.SetEnglishFlg(!Global.Instance.IsEnglish());
			UnityEngine.SceneManagement.SceneManager.LoadScene ("TitleScene");
		} else {
			// Any wrong press sets 9, which matches no branch, so later presses keep it at 9 until
			// the scene is loaded again.
			mSwitchLangCode = 9;
		}
	}

	// =============================================================
	// private
	// =============================================================
	public void OnColorValueChangeCallback (UnityEngine.Color color) {

		// While mTarget is ZERO, no case matches and the change is ignored.
		switch (mTarget) {
		case TARGET.BOARD:	ChangeBoardColor(color);	break;
		case TARGET.BUTTON:	ChangeButtonColor(color);	break;
		case TARGET.FONT:	ChangeFontColor(color);		break;
		}
	}

	private void ChangeTarget (TARGET target) {

		// Clears the target before moving the picker, so any change callback raised by that move
		// cannot write one target's colour into another.
		mTarget = TARGET.ZERO;

		switch (target) {
		case TARGET.BOARD:	CUI_COLOR_PICKER.Color = mBoardColor;	break;
		case TARGET.BUTTON:	CUI_COLOR_PICKER.Color = mButtonColor;	break;
		case TARGET.FONT:	CUI_COLOR_PICKER.Color = mFontColor;	break;
		}

		mTarget = target;

		// The selected target's button is disabled and fully opaque; the other two stay usable at
		// half opacity.
		BTN_BOARD.interactable = (target != TARGET.BOARD);
		BTN_BUTTON.interactable = (target != TARGET.BUTTON);
		BTN_FONT.interactable = (target != TARGET.FONT);
		MyImageUtil.SetOpacity(BTN_BOARD.image, target == TARGET.BOARD ? BTN_OPACITY_ON : BTN_OPACITY_OFF);
		MyImageUtil.SetOpacity(BTN_BUTTON.image, target == TARGET.BUTTON ? BTN_OPACITY_ON : BTN_OPACITY_OFF);
		MyImageUtil.SetOpacity(BTN_FONT.image, target == TARGET.FONT ? BTN_OPACITY_ON : BTN_OPACITY_OFF);
	}

	private void ChangeBoardColor (UnityEngine.Color color) {

		mBoardColor = color;

		IMG_RESULT_BOARD.color = mBoardColor;
		foreach (Text text in LIST_TXT_RESULT_BOARD) {
			text.color = mBoardColor;
		}
		foreach (BitmapFont font in LIST_BF_RESULT_BOARD) {
			font.SetColor (mBoardColor);
		}
	}

	private void ChangeButtonColor (UnityEngine.Color color) {

		mButtonColor = color;

		foreach (Image image in LIST_IMG_RESULT_BUTTON) {
			UnityEngine.Color buttonColor = mButtonColor;
			// Each image keeps its own alpha, and only its RGB follows the chosen button colour.
			buttonColor.a = image.color.a;
			image.color = buttonColor;
		}
	}

	private void ChangeFontColor (UnityEngine.Color color) {

		mFontColor = color;

		// The font colour is also used for the preview frame, not just the text.
		IMG_RESULT_FRAME.color = mFontColor;
		TXT_RESULT_FONT.color = mFontColor;
	}
}
