/*
 * Holds one integer field, set to 0 by InitShareData, which the constructor calls.
 */
using UnityEngine;


// SystemDataとPlayerDataで共有していたデータ.
public class ShareData {
	public int mTest;	// テスト(今のところ共通のデータはない)
	
	
	/**
	 * コンストラクタ
	 */
	public ShareData() {
		InitShareData();
	}
	
	
	/**
	 * 初期化
	 */
	public void InitShareData() {
		mTest = 0;
	}
}
