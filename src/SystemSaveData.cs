/*
 * Holds device-wide settings as serializable public fields, plus three colour arrays for board,
 * button and font colours, indexed by save slot. The colour arrays start null, and
 * CheckColorValueArray creates or lengthens all three together on each access, to five entries
 * filled with default values. Getters return that same default for an index outside the array, and
 * setters ignore such an index.
 */
using System;
using UnityEngine;

/**
 * システムセーブデータ.
 */
[System.Serializable]
public class SystemSaveData {
	
	public int		mLastPlaySaveIndex;				// 最後に遊んだときのセーブインデックス
	public int		mFpsValue;						// ＦＰＳ.
	public int		mLanguageValue;					// 言語.
	public int		mVolumeSe;						// 効果音音量.
	public int		mVolumeBgm;						// ＢＧＭ音量.
	public bool		mHitEffectFlg;					// 打撃エフェクト表示フラグ.
	public bool		mScreenFlashFlg;				// 画面のフラッシュ表示.
	public bool		mDamageDetailFlg;				// ダメージの詳細表示.
	public bool		mTitleSkipFlg;					// タイトルスキップ.
	public int[]	mColorValueBoardArray;			// 画面のベース
	public int[]	mColorValueButtonArray;			// ボタンの色
	public int[]	mColorValueFontArray;			// 文字色
	
	
	/**
	 * コンストラクタ
	 */
	public SystemSaveData() {
	}
	
	/**
	 * 初期化
	 */
	public void InitSystemSaveData() {
		mLastPlaySaveIndex = 0;
		mFpsValue = 0;
		mLanguageValue = 0;
		mVolumeSe = 2;		// 10等分して、20.
		mVolumeBgm = 4;		// 10等分して、40.
		mHitEffectFlg = true;
		mScreenFlashFlg = true;
		mDamageDetailFlg = true;
		mTitleSkipFlg = true;
		// Nulling the arrays makes the next colour access rebuild all three with defaults.
		mColorValueBoardArray = null;
		mColorValueButtonArray = null;
		mColorValueFontArray = null;
	}
	
	/**
	 * 画面色ベースカラー取得.
	 */
	public int GetColorValueBoard(int saveIndex) {
		CheckColorValueArray();
		if(0 <= saveIndex && saveIndex < mColorValueBoardArray.Length) {
			return mColorValueBoardArray[saveIndex];
		}
		// Matches the board default used by CheckColorValueArray, so an out-of-range slot reads
		// like an unset one.
		return 1000000000;
	}
	/**
	 * 画面色ベースカラー設定.
	 */
	public void SetColorValueBoard(int saveIndex, int value) {
		CheckColorValueArray();
		if(0 <= saveIndex && saveIndex < mColorValueBoardArray.Length) {
			mColorValueBoardArray[saveIndex] = value;
		}
	}
	/**
	 * ボタン色取得.
	 */
	public int GetColorValueButton(int saveIndex) {
		CheckColorValueArray();
		if(0 <= saveIndex && saveIndex < mColorValueButtonArray.Length) {
			return mColorValueButtonArray[saveIndex];
		}
		return 1255255255;
	}
	/**
	 * ボタン色設定.
	 */
	public void SetColorValueButton(int saveIndex, int value) {
		CheckColorValueArray();
		if(0 <= saveIndex && saveIndex < mColorValueButtonArray.Length) {
			mColorValueButtonArray[saveIndex] = value;
		}
	}
	/**
	 * 文字色取得.
	 */
	public int GetColorValueFont(int saveIndex) {
		CheckColorValueArray();
		if(0 <= saveIndex && saveIndex < mColorValueFontArray.Length) {
			return mColorValueFontArray[saveIndex];
		}
		return 1255255255;
	}
	/**
	 * 文字色設定.
	 */
	public void SetColorValueFont(int saveIndex, int value) {
		CheckColorValueArray();
		if(0 <= saveIndex && saveIndex < mColorValueFontArray.Length) {
			mColorValueFontArray[saveIndex] = value;
		}
	}
	/**
	 * 色設定の設定チェック.
	 */
	private void CheckColorValueArray() {
		int setNum = 5;
		// Only the board array is tested; the button and font arrays are expected to share its
		// length, since this method always creates and grows them with it.
		if(mColorValueBoardArray == null) {
			mColorValueBoardArray = new int[setNum];
			mColorValueButtonArray = new int[setNum];
			mColorValueFontArray = new int[setNum];
			for(int i=0; i<setNum; i++) {
				mColorValueBoardArray[i] = 1000000000;
				mColorValueButtonArray[i] = 1255255255;
				mColorValueFontArray[i] = 1255255255;
			}
		} else if(mColorValueBoardArray.Length < setNum) {
			int[] array = new int[setNum];
			for(int i=0; i<setNum; i++) {
				array[i] = 1000000000;
			}
			// Existing entries are copied over the defaults, so older saves with fewer slots keep
			// their colours; the same copy is repeated for button and font.
			for(int i=0; i<mColorValueBoardArray.Length; i++) {
				array[i] = mColorValueBoardArray[i];
			}
			mColorValueBoardArray = array;
			
			array = new int[setNum];
			for(int i=0; i<setNum; i++) {
				array[i] = 1255255255;
			}
			for(int i=0; i<mColorValueButtonArray.Length; i++) {
				array[i] = mColorValueButtonArray[i];
			}
			mColorValueButtonArray = array;
			
			array = new int[setNum];
			for(int i=0; i<setNum; i++) {
				array[i] = 1255255255;
			}
			for(int i=0; i<mColorValueFontArray.Length; i++) {
				array[i] = mColorValueFontArray[i];
			}
			mColorValueFontArray = array;
		}
	}
}
