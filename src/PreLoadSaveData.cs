/*
 * Holds a short save summary in typed enum fields: play time, level, name, and the equipped item
 * and pet ids.
 */
using UnityEngine;

/**
 * 事前ロード用、セーブデータ.
 */
public class PreLoadSaveData {
	// メンバー.
	public int				mPlayTime;					// プレイ時間.
	public int				mLevel;						// プレイヤーのレベル.
	public string			mPlayerName;				// プレイヤー名
	public WeaponId.ID		mWeaponId;					// 武器ID.
	public ArmorId.ID		mArmorId;					// アーマーID.
	public ShieldId.ID		mShieldId;					// シールドID.
	public AccessoryId.ID	mAccessoryId;				// アクセサリID.
	public MonsterId.ID		mPetId;						// ペットID
	
	/**
	 * コンストラクタ
	 */
	public PreLoadSaveData() {
		// Every new instance starts from the fixed values set in InitPreLoadSaveData.
		InitPreLoadSaveData();
	}
	
	/**
	 * 初期化
	 */
	public void InitPreLoadSaveData() {
		mPlayTime = 123;
		mLevel = 456;
		mPlayerName = "Test";
		mWeaponId = WeaponId.ID.LONGSWORD;
		mArmorId = ArmorId.ID.BRONZEARMOR;
		mShieldId = ShieldId.ID.BRONZESHIELD;
		mAccessoryId = AccessoryId.ID.ZERO;
		mPetId = MonsterId.ID.ZERO;
	}
	
}
