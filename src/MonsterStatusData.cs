/*
 * Holds one monster's live battle state: level, master parameters, boss flag, per-status values,
 * and current and maximum HP. InitMonsterStatusData derives each status from the master growth
 * ratio and the level, scales HP, and refills life; AddLife then moves current HP between 0 and
 * the maximum.
 */
using UnityEngine;

public class MonsterStatusData {
	// メンバー.
	private int mLevel;										// レベル.
	private MonsterParamData mParam;						// 固定値.
	private bool mBossFlg;									// ボスフラグ.
	private long[] mStatusValue;							// ステータス値.
	private long mNowLife;									// 現在HP.
	private long mMaxLife;									// 最大HP.


	/**
	 * コンストラクタ.
	 * 初期値で初期化する.
	 */
	public MonsterStatusData() {
		mLevel = 1;
		mParam = MonsterParamMaster.GetParam(MonsterId.ID.ZERO);
		// The array is created only here; InitMonsterStatusData writes into it without
		// reallocating.
		mStatusValue = new long[(int)StatusId.ID.NUM];
		for(int i=0; i<(int)StatusId.ID.NUM; i++) {
			mStatusValue[i] = 1;
		}
		mNowLife = 1;
		mMaxLife = 1;
	}
	
	/**
	 * 初期化.
	 */
	public void InitMonsterStatusData(int level, MonsterId.ID id, bool bossFlg) {
		mLevel = level;
		mParam = MonsterParamMaster.GetParam(id);
		mBossFlg = bossFlg;
		
		for(int i=0; i<StatusId.GetSize(); i++) {
			StatusId.ID statusId = (StatusId.ID)i;
			// Rounds level × ratio × 0.1 × (1 + 0.002 × level) to the nearest whole; level 10 with
			// ratio 50 gives 51. HP then becomes 51 × 5 / 2 = 127 with integer steps, or 1270 for
			// a boss.
			mStatusValue[i] = (long)(level * mParam.GetStatusRatio(statusId) * 0.1f * (1+0.002f*level) + 0.5f);
			// モンスターのHPは２．５倍にする.
			if(statusId == StatusId.ID.HP) {
				mStatusValue[i] *= 5;
				mStatusValue[i] /= 2;
				// ボスは１０倍にする.
				if(bossFlg) {
					mStatusValue[i] *= 10;
				}
			}
		}
		
		// This is read after the loop so the maximum includes the HP and boss scaling, and life
		// starts full.
		mMaxLife = GetStatusValue(StatusId.ID.HP);
		mNowLife = mMaxLife;
	}
	
	
	
	
	// レベル値取得
	public int GetLevel() {
		return mLevel;
	}
	// 固定値取得.
	public MonsterParamData GetParam() {
		return mParam;
	}
	/**
	 * ステータス値の設定
	 */
	public void SetStatusValue(StatusId.ID id, long value) {
		mStatusValue[(int)id] = value;
	}
	/**
	 * ステータス値の取得
	 */
	public long GetStatusValue(StatusId.ID id) {
		return mStatusValue[(int)id];
	}

	/**
	 * 生存フラグの取得
	 */
	public bool IsLive() {
		return mNowLife > 0;
	}
	
	/** 
	 * ボスフラグの取得
	 */
	public bool IsBoss() {
		return mBossFlg;
	}

	/**
	 * 現在HPの取得
	 */
	public long GetLife() {
		return mNowLife;
	}
	/**
	 * 現在HPの割合取得
	 */
	public float GetLifeRatio() {
		if(mNowLife <= 0 || mMaxLife <= 0)	return 0;
		return (float)mNowLife/(float)mMaxLife;
	}
	/**
	 * 現在HPに値を加算する
	 */
	public void AddLife(long value) {
		// A negative value deals damage; the result is clamped to 0..mMaxLife, and IsLive turns
		// false at 0.
		mNowLife += value;
		if(mNowLife > mMaxLife) {
			mNowLife = mMaxLife;
		} else if(mNowLife < 0) {
			mNowLife = 0;
		}
	}
}
