/*
 * Lets the player edit the player name, SE and BGM volume, and four on/off display flags, keeping
 * the labels in step with the shared system data held by Global. OpenOptionBoard shows the board
 * and copies every stored value into the name field and the BitmapFont labels through the private
 * Set helpers. The button handlers change the system data in place, apply volume to AudioManager
 * at once, refresh the matching label and play an OK or NG sound. CloseOptionBoard writes the
 * system data. When the typed name differs from the stored one, it also stores the name and
 * reserves a player-data save before hiding the board.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionBoard : MonoBehaviour {
	/// <summary>
	/// Gets the typed name on every change through OnPlayerNameValueChange, before the name is
	/// stored in player data at close.
	/// </summary>
	public DataBoard		DATA_BOARD;
	public InputField		INPUT_PLAYER_NAME;
	public BitmapFont		BF_VOLUME_SE_VALUE;
	public BitmapFont		BF_VOLUME_BGM_VALUE;
	public BitmapFont		BF_HIT_EFFECT_BTN_LABEL;	// ヒットエフェクトボタンラベル
	public BitmapFont		BF_SCREEN_FLASH_BTN_LABEL;	// スクリーンフラッシュボタンラベル
	public BitmapFont		BF_DMG_DETAIL_BTN_LABEL;	// ダメージ詳細表示ボタンラベル
	public BitmapFont		BF_TITLE_SKIP_BTN_LABEL;	// タイトルスキップボタンラベル

	/// <summary>
	/// オプションボードが開いているかどうかを返す
	/// </summary>
	public bool	IsOpenOptionBoard() {
		return this.gameObject.activeInHierarchy;
	}

	/// <summary>
	/// オプションボードを開く.
	/// </summary>
	public void OpenOptionBoard() {
		// With an ObjActiveEffector on the same object the board appears through its scale
		// animation; without one it is simply activated. Either way the fields below are refilled
		// from stored data on every open.
		ObjActiveEffector	ae = this.GetComponent<ObjActiveEffector>();
		if (ae != null) {
			ae.ToActive( ObjActiveEffector.TYPE.SCALE_XY_NYON, 1.0f, 0f, 0.3f );
		} else {
			this.gameObject.SetActive( true );
		}

		// ユーザネーム入力欄を更新
		INPUT_PLAYER_NAME.text = Global.Instance.GetPlayerSD().mPlayerName;
		// SEボリューム設定
		SetVolumeSeValue( Global.Instance.GetSystemSD().mVolumeSe );
		// BGMボリューム設定
		SetVolumeBgmValue( Global.Instance.GetSystemSD().mVolumeBgm );
		// ヒットエフェクト設定
		SetHitEffectFlg( Global.Instance.GetSystemSD().mHitEffectFlg );
		// スクリーンフラッシュ設定
		SetScreenFlashFlg( Global.Instance.GetSystemSD().mScreenFlashFlg );
		// ダメージ詳細表示設定
		SetDmgDetailFlg( Global.Instance.GetSystemSD().mDamageDetailFlg );
		// タイトルスキップ設定
		SetTitleSkipFlg( Global.Instance.GetSystemSD().mTitleSkipFlg );
	}

	/// <summary>
	/// オプションボードを閉じる.
	/// </summary>
	public void CloseOptionBoard() {
		// システムデータ書き込み
		Global.Instance.SaveSystemSD();

		// ユーザネームが変更された場合
		if (Global.Instance.GetPlayerSD().mPlayerName != INPUT_PLAYER_NAME.text) {
			// ユーザネーム書き込み
			Global.Instance.GetPlayerSD().mPlayerName = INPUT_PLAYER_NAME.text;
			// Player data is saved only when the name changed, while system data above is written
			// on every close because the buttons edit it directly.
			Global.Instance.ReserveSavePlayerSd();
		}


		// Hides through the effector's scale animation when present, otherwise deactivates the
		// object at once.
		ObjActiveEffector	ae = this.GetComponent<ObjActiveEffector>();
		if (ae != null) {
			ae.ToDisable( ObjActiveEffector.TYPE.SCALE_Y, 1.0f, 0f, 0.1f );
		} else {
			this.gameObject.SetActive( false );
		}
	}

	/// <summary>
	/// ユーザネーム変更中
	/// </summary>
	public void OnPlayerNameValueChange(string str) {
		// データボードに反映
		DATA_BOARD.UpdatePlayerName( INPUT_PLAYER_NAME.text );
	}

	/// <summary>
	/// ユーザネーム変更終了
	/// </summary>
	public void OnPlayerNameEndEdit(string str) {
		// 入力切れ（入力無し）
		if (str.Length <= 0) {
			// An emptied field is refilled with a default name chosen by language, so the field
			// does not stay empty after editing ends.
			INPUT_PLAYER_NAME.text = Global.Instance.IsEnglish() ? "Player" : "名もなき勇者";
		}
	}

	/// <summary>
	/// ボタン押下：SE音量アップ・ダウン　plus == true:アップ
	/// </summary>
	public void BtnAddVolumeSe(bool plus) {
		// Records whether the volume moved; at the 0 or 10 limit nothing changes and the NG sound
		// plays instead of OK.
		bool	is_upd = false;

		if (plus) {
			// プラス
			if (Global.Instance.GetSystemSD().mVolumeSe < 10) {
				// Volume is an integer step from 0 to 10, applied as step * 0.1, so step 7 gives
				// AudioManager 0.7.
				Global.Instance.GetSystemSD().mVolumeSe ++;
				is_upd = true;
			}
		} else {
			// マイナス
			if (Global.Instance.GetSystemSD().mVolumeSe > 0) {
				Global.Instance.GetSystemSD().mVolumeSe --;
				is_upd = true;
			}
		}

		// 更新ありの場合
		if (is_upd) {
			// ボリューム反映
			AudioManager.Instance.SetSeVolume( Global.Instance.GetSystemSD().mVolumeSe * 0.1f );
			// ボリューム表示
			SetVolumeSeValue( Global.Instance.GetSystemSD().mVolumeSe );
			// SE出力
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );
		} else {
			// SE出力
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_NG );
		}
	}

	/// <summary>
	/// ボタン押下：BGM音量アップ・ダウン　plus == true:アップ
	/// </summary>
	public void BtnAddVolumeBgm(bool plus) {
		// Same as the SE handler: the step is clamped to 0..10, e.g. pressing down at 0 leaves it
		// at 0 and plays the NG sound.
		bool	is_upd = false;

		if (plus) {
			// プラス
			if (Global.Instance.GetSystemSD().mVolumeBgm < 10) {
				Global.Instance.GetSystemSD().mVolumeBgm ++;
				is_upd = true;
			}
		} else {
			// マイナス
			if (Global.Instance.GetSystemSD().mVolumeBgm > 0) {
				Global.Instance.GetSystemSD().mVolumeBgm --;
				is_upd = true;
			}
		}

		// 更新ありの場合
		if (is_upd) {
			// ボリューム反映
			AudioManager.Instance.SetBgmVolume( Global.Instance.GetSystemSD().mVolumeBgm * 0.1f );
			// ボリューム表示
			SetVolumeBgmValue( Global.Instance.GetSystemSD().mVolumeBgm );
			// SE出力
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );
		} else {
			// SE出力
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_NG );
		}
	}

	/// <summary>
	/// ボタン押下：ヒットエフェクトのＯＮ/ＯＦＦ切り替え
	/// </summary>
	public void BtnSwitchHitEffect() {
		// SE出力
		AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );
		// フラグ反転
		Global.Instance.GetSystemSD().mHitEffectFlg = !Global.Instance.GetSystemSD().mHitEffectFlg;
		// 表示反映
		SetHitEffectFlg( Global.Instance.GetSystemSD().mHitEffectFlg );
	}

	/// <summary>
	/// ボタン押下：スクリーンフラッシュのＯＮ/ＯＦＦ切り替え
	/// </summary>
	public void BtnSwitchScreenFlash() {
		// SE出力
		AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );
		// フラグ反転
		Global.Instance.GetSystemSD().mScreenFlashFlg = !Global.Instance.GetSystemSD().mScreenFlashFlg;
		// 表示反映
		SetScreenFlashFlg( Global.Instance.GetSystemSD().mScreenFlashFlg );
	}

	/// <summary>
	/// ボタン押下：ダメージ詳細表示のＯＮ/ＯＦＦ切り替え
	/// </summary>
	public void BtnSwitchDamageDetail() {
		// SE出力
		AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );
		// フラグ反転
		Global.Instance.GetSystemSD().mDamageDetailFlg = !Global.Instance.GetSystemSD().mDamageDetailFlg;
		// 表示反映
		SetDmgDetailFlg( Global.Instance.GetSystemSD().mDamageDetailFlg );
	}

	/// <summary>
	/// ボタン押下：タイトルスキップのＯＮ/ＯＦＦ切り替え
	/// </summary>
	public void BtnSwitchTitleSkip() {
		// SE出力
		AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );
		// フラグ反転
		Global.Instance.GetSystemSD().mTitleSkipFlg = !Global.Instance.GetSystemSD().mTitleSkipFlg;
		// 表示反映
		SetTitleSkipFlg( Global.Instance.GetSystemSD().mTitleSkipFlg );
	}

	/// <summary>
	/// MEMO:SEボリューム値設定
	/// </summary>
	private void	SetVolumeSeValue(int value) {
		// Concatenation with an empty string turns the step into its digits, e.g. 10 becomes "10".
		BF_VOLUME_SE_VALUE.UpdateString( "" + value );
	}

	/// <summary>
	/// MEMO:BGMボリューム値設定
	/// </summary>
	private void	SetVolumeBgmValue(int value) {
		BF_VOLUME_BGM_VALUE.UpdateString( "" + value );
	}

	/// <summary>
	/// ヒットエフェクト設定
	/// </summary>
	private void	SetHitEffectFlg(bool flg) {
		// Each flag label shows ON for true and OFF for false; it is refreshed after every toggle
		// and on every open.
		BF_HIT_EFFECT_BTN_LABEL.UpdateString( flg ? "ON" : "OFF" );
	}

	/// <summary>
	/// スクリーンフラッシュ設定
	/// </summary>
	private void	SetScreenFlashFlg(bool flg) {
		BF_SCREEN_FLASH_BTN_LABEL.UpdateString( flg ? "ON" : "OFF" );
	}

	/// <summary>
	/// ダメージ詳細表示設定
	/// </summary>
	private void	SetDmgDetailFlg(bool flg) {
		BF_DMG_DETAIL_BTN_LABEL.UpdateString( flg ? "ON" : "OFF" );
	}

	/// <summary>
	/// タイトルスキップ設定
	/// </summary>
	private void	SetTitleSkipFlg(bool flg) {
		BF_TITLE_SKIP_BTN_LABEL.UpdateString( flg ? "ON" : "OFF" );
	}
}
