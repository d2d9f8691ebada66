/*
 * Holds the player's persistent progress as public serializable fields: name, field and position
 * records, lifetime counters, level and status points, equipment ids and gem counts. The
 * constructor sets nothing, so InitPlayerSaveData fills a new game's defaults and ends by drawing
 * a fresh random seed. Equipment ids are kept as plain ints and converted to and from their enum
 * types by the Set and Get pairs. Counters and gem totals are capped rather than left to grow.
 */
using System;
using UnityEngine;


/**
 * プレイヤーセーブデータ.
 */
[System.Serializable]
public class PlayerSaveData {
	public int		mRandomSeed;					// 乱数シード値.
	public string	mPlayerName;					// プレイヤー名
	public int		mPrevEnterDir;					// 前回入った扉の入った方向
	public int		mCurrentFieldNo;				// 現在のフィールド番号.
	public int		mCurrentPosition;				// 現在位置(マス数).
	public int		mMaxPosition;					// 過去最高到達位置(マス数).
	/// <summary>
	/// When changed through UpdateRecordPosition, this stays at or below mMaxPosition, because that
	/// method raises the maximum first.
	/// </summary>
	public int		mRecordPosition;				// ギルド記録(マス数).
	public int		mTotalDistance;					// 総移動距離(歩数).
	public int		mTotalKillNum;					// モンスター総討伐数
	/// <summary>
	/// Advanced by one per AddTotalPlayTime call, and compared with mLastUseAdTime by IsAbleUseAd.
	/// </summary>
	public int		mTotalPlayTime;					// 総プレイ時間(一時間を３６００と表記)
	public int		mLastUseAdTime;					// 最後にＣＭを見た時間
	public int		mKingsGold;						// 王様の金貨数(実はレアモンスター捕獲数).

	// ステータス.
	public int		mLevel;							// レベル.
	public int		mNextLevelExp;					// 次のレベルまでの経験値.
	public int		mLifeUpper;						// タウン現在使える体力(３桁ｐｐｍ).
	public int		mLifeLower;						// タウン揃わない場合の体力(３桁ppm).
	public int		mStPtPow;						// ステータスポイント強さ
	public int		mStPtVit;						// ステータスポイント体力
	public int		mStPtInt;						// ステータスポイント知性
	public int		mStPtSpd;						// ステータスポイント速さ
	public int		mStPtLuk;						// ステータスポイント運
	public int		mAutoPtPow;						// 自動獲得ステータスポイント強さ
	public int		mAutoPtVit;						// 自動獲得ステータスポイント体力
	public int		mAutoPtInt;						// 自動獲得ステータスポイント知性
	public int		mAutoPtSpd;						// 自動獲得ステータスポイント速さ
	public int		mAutoPtLuk;						// 自動獲得ステータスポイント運
												
	// 装備.
	public int		mEquipWeaponId;					// 装備武器ID.
	public int		mEquipArmorId;					// 装備防具ID.
	public int		mEquipShieldId;					// 装備盾ID.
	public int		mEquipAccessoryId;				// 装備アクセサリID.
	public int		mEquipPetId;					// 装備ペットID.
	
	// 所持宝石
	public int		mGemRuby;						// 宝石：ルビー
	public int		mGemDiamond;					// 宝石：ダイヤ
	public int		mGemAmethyst;					// 宝石：アメジスト
	public int		mGemEmerald;					// 宝石：エメラルド
	public int		mGemAquamarine;					// 宝石：アクアマリン
	public int		mGemRosequartz;					// 宝石：ローズクォーツ
	public int		mGemGold;						// 宝石：ゴールド
	
	
	/**
	 * コンストラクタ
	 */
	public PlayerSaveData() {
	}
	
	/**
	 * 初期化
	 */
	public void InitPlayerSaveData() {
		// Set to 1 here, but replaced by ResetRandomSeed at the end of this method.
		mRandomSeed = 1;
		mPlayerName = "PLAYER";
		mPrevEnterDir = 0;
		mCurrentFieldNo = 0;
		mCurrentPosition = 0;
		mMaxPosition = 0;
		mRecordPosition = 0;
		mTotalDistance = 0;
		mTotalKillNum = 0;
		mTotalPlayTime = 0;
		mLastUseAdTime = 0;
		mKingsGold = 0;
		
		mLevel = 1;
		mNextLevelExp = 20;
		// C# has no octal literals, so 000 and 050 are decimal 0 and 50.
		mLifeUpper = 000;
		mLifeLower = 050;
		mStPtPow = 1;
		mStPtVit = 1;
		mStPtInt = 1;
		mStPtSpd = 1;
		mStPtLuk = 1;
		mAutoPtPow = 0;
		mAutoPtVit = 0;
		mAutoPtInt = 0;
		mAutoPtSpd = 0;
		mAutoPtLuk = 0;
		
		// The starting equipment goes through the setters, which store each enum as its int value.
		SetEquipWeaponId(WeaponId.ID.LONGSWORD);
		SetEquipArmorId(ArmorId.ID.BRONZEARMOR);
		SetEquipShieldId(ShieldId.ID.BRONZESHIELD);
		SetEquipAccessoryId(AccessoryId.ID.ZERO);
		SetEquipPetId(MonsterId.ID.ZERO);
		
		mGemRuby = 0;
		mGemDiamond = 0;
		mGemAmethyst = 0;
		mGemEmerald = 0;
		mGemAquamarine = 0;
		mGemRosequartz = 0;
		mGemGold = 0;
		
		// ランダムシード値リセット.
		ResetRandomSeed();
	}
	
	
	/** 
	 * ランダムシード値リセット.
	 */
	public void ResetRandomSeed() {
		// Draws a new seed from RandomManager within these bounds; InitPlayerSaveData calls this,
		// and it is public for later reseeding.
		mRandomSeed = RandomManager.Instance.GetIntRand(100000000, 1000000000);
	}

	/**
	 * 最高記録の更新処理
	 */
	public void UpdateMaxPosition(int position) {
		// Only a strictly larger position replaces the stored best.
		if(mMaxPosition < position) {
			mMaxPosition = position;
		}
	}
	
	/**
	 * ギルド記録更新処理.
	 */
	public bool UpdateRecordPosition(int position) {
		// Raises the overall best first, so a new guild record also updates mMaxPosition; returns
		// true only when position beats the previous record.
		UpdateMaxPosition(position);
		
		if(mRecordPosition < position) {
			mRecordPosition = position;
			return true;
		}
		
		return false;
	}
	/**
	 * 総移動距離加算.
	 */
	public void AddTotalDistance() {
		// Stops at 999999999 so the int cannot overflow; the same cap guards the kill and
		// play-time counters.
		if(mTotalDistance < 999999999) {
			++mTotalDistance;
		}
	}
	/**
	 * 総討伐数加算.
	 */
	public int AddTotalKillNum() {
		if(mTotalKillNum < 999999999) {
			++mTotalKillNum;
		}
		// Returns the count after the increment, or the capped value.
		return mTotalKillNum;
	}
	/**
	 * 総プレイ時間加算.
	 */
	public void AddTotalPlayTime() {
		if(mTotalPlayTime < 999999999) {
			++mTotalPlayTime;
		}
	}
	
	/**
	 * ＣＭが使用出来る状態にあるかの取得.
	 */
	public bool IsAbleUseAd() {
		// ５分以上（３００秒以上）経過していたら、出来る.
		return (mTotalPlayTime - mLastUseAdTime) > 300;
	}
	/**
	 * 最後にＣＭ使用した時間を更新.
	 */
	public void UpdateLastUseAdTime() {
		// Stamps the current play time so IsAbleUseAd stays false until more than 300 units pass;
		// a last use at 1000 allows the next at 1301. On a new game both values are 0, so the
		// first use is allowed at 301.
		mLastUseAdTime = mTotalPlayTime;
	}
	
	/**
	 * 装備中武器設定.
	 */
	public void SetEquipWeaponId(WeaponId.ID id) {
		mEquipWeaponId = (int)id;
	}
	/**
	 * 装備中武器IDの取得.
	 */
	public WeaponId.ID GetEquipWeaponId() {
		return (WeaponId.ID)mEquipWeaponId;
	}
	/**
	 * 装備中アーマー設定.
	 */
	public void SetEquipArmorId(ArmorId.ID id) {
		mEquipArmorId = (int)id;
	}
	/**
	 * 装備中アーマーIDの取得.
	 */
	public ArmorId.ID GetEquipArmorId() {
		return (ArmorId.ID)mEquipArmorId;
	}
	/**
	 * 装備中シールド設定.
	 */
	public void SetEquipShieldId(ShieldId.ID id) {
		mEquipShieldId = (int)id;
	}
	/**
	 * 装備中シールドIDの取得.
	 */
	public ShieldId.ID GetEquipShieldId() {
		return (ShieldId.ID)mEquipShieldId;
	}
	/**
	 * 装備中アクセサリ設定.
	 */
	public void SetEquipAccessoryId(AccessoryId.ID id) {
		mEquipAccessoryId = (int)id;
	}
	/**
	 * 装備中アクセサリIDの取得.
	 */
	public AccessoryId.ID GetEquipAccessoryId() {
		return (AccessoryId.ID)mEquipAccessoryId;
	}
	/**
	 * 装備中ペット設定.
	 */
	public void SetEquipPetId(MonsterId.ID id) {
		mEquipPetId = (int)id;
	}
	/**
	 * 装備中ペットIDの取得.
	 */
	public MonsterId.ID GetEquipPetId() {
		return (MonsterId.ID)mEquipPetId;
	}
	
	/**
	 * 王様の金貨加算
	 */
	 public void AddKingsGold(bool hasLovelySkill) {
	 	if(hasLovelySkill) {
	 		// With the skill, the gain is doubled and the cap is 99999.
	 		mKingsGold+=2;
	 		if(mKingsGold > 99999) {
	 			mKingsGold = 99999;
	 		}
	 	} else {
	 		// A total above 9999 gained with the skill is kept, and grows no more without it.
	 		if(mKingsGold < 09999) {
	 			// The leading zero in 09999 does not make it octal, so without the skill the count
	 			// stops rising at 9999.
	 			++mKingsGold;
	 		}
	 	}
	 }
	
	/**
	 * 宝石数取得.
	 */
	public int GetGemValue(GemId.ID id) {
		// Any id not listed reads as 0.
		switch(id) {
		case GemId.ID.RUBY:			return mGemRuby;
		case GemId.ID.DIAMOND:		return mGemDiamond;
		case GemId.ID.AMETHYST:		return mGemAmethyst;
		case GemId.ID.EMERALD:		return mGemEmerald;
		case GemId.ID.AQUAMARINE:	return mGemAquamarine;
		case GemId.ID.ROSEQUARTZ:	return mGemRosequartz;
		case GemId.ID.GOLD:			return mGemGold;
		}
		return 0;
	}
	/**
	 *  宝石加算.
	 */
	public int AddGemValue(GemId.ID id, int value) {
		// Only an upper cap is applied: 9999 for each gem and 999999999 for gold. The return value
		// is 0 on every path.
		switch(id) {
		case GemId.ID.RUBY:
			mGemRuby += value;
			if(mGemRuby > 9999) {
				mGemRuby = 9999;
			}
			break;
		case GemId.ID.DIAMOND:
			mGemDiamond += value;
			if(mGemDiamond > 9999) {
				mGemDiamond = 9999;
			}
			break;
		case GemId.ID.AMETHYST:
			mGemAmethyst += value;
			if(mGemAmethyst > 9999) {
				mGemAmethyst = 9999;
			}
			break;
		case GemId.ID.EMERALD:
			mGemEmerald += value;
			if(mGemEmerald > 9999) {
				mGemEmerald = 9999;
			}
			break;
		case GemId.ID.AQUAMARINE:
			mGemAquamarine += value;
			if(mGemAquamarine > 9999) {
				mGemAquamarine = 9999;
			}
			break;
		case GemId.ID.ROSEQUARTZ:
			mGemRosequartz += value;
			if(mGemRosequartz > 9999) {
				mGemRosequartz = 9999;
			}
			break;
		case GemId.ID.GOLD:
			mGemGold += value;
			if(mGemGold > 999999999) {
				mGemGold = 999999999;
			}
			break;
		}
		return 0;
	}
}
