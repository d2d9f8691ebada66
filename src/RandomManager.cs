/*
 * Wraps Unity's global random generator in a lazily created singleton. The seeded methods
 * reinitialise that shared generator with the caller's seed, so equal seeds give equal results,
 * and they set mSeedResetFlg. The next unseeded call sees the flag and reseeds from the clock, so
 * ordinary draws after a seeded one do not continue the seeded sequence. The state belongs to
 * UnityEngine.Random, so any other code drawing from it shares this sequence.
 */
using UnityEngine;
using System;

//==============================================================================
/*!
	@brief	rand関独自管理クラス

*///============================================================================
public class RandomManager
{
	//----------
	// singleton
	//----------
	private static RandomManager mInstance = null;
	public static RandomManager Instance
	{
		get
		{
			// Created on first access; there is no locking.
			if( mInstance == null )
			{
				mInstance = new RandomManager();
			}

			return mInstance;
		}
	}
	private RandomManager()
	{
	}

	//----------
	// 変数
	//----------
	private bool mSeedResetFlg = false;

	//==============================================================================
	/*!
		@brief	通常のランダム値を取得する
	
		@return	乱数値
	
	*///============================================================================
	public float GetRand()
	{
		// Each unseeded getter calls CheckSeed first, so a pending reseed happens before the draw.
		CheckSeed();
		return UnityEngine.Random.value;
	}

	//==============================================================================
	/*!
		@brief	通常のランダム値を取得する
	
		@return	乱数値
	
	*///============================================================================
	public int GetIntRand( int min, int max )
	{
		CheckSeed();
		// Unity's int Range excludes max, so GetIntRand(0, 3) returns 0, 1 or 2.
		return UnityEngine.Random.Range( min, max );
	}

	//==============================================================================
	/*!
		@brief	通常のランダム値を取得する
	
		@return	乱数値
	
	*///============================================================================
	public long GetLongRand( long min, long max )
	{
		CheckSeed();
		// The bounds and result pass through float, and the result is truncated back to long.
		return (long)UnityEngine.Random.Range( (float)min, (float)max );
	}

	//==============================================================================
	/*!
		@brief	通常のランダム値を取得する
	
		@return	乱数値
	
	*///============================================================================
	public float GetFloatRand( float min, float max )
	{
		CheckSeed();
		return UnityEngine.Random.Range( min, max );
	}

	//==============================================================================
	/*!
		@brief	指定ランダム値を取得する
	
		@param[in]	seed    seed値
		@return		乱数値
	
	*///============================================================================
	public float GetRandBySeed( int seed )
	{
		UnityEngine.Random.InitState( seed );
		// Flags the generator so the next unseeded getter reseeds it from the clock.
		mSeedResetFlg = true;
		return UnityEngine.Random.value;
	}

	//==============================================================================
	/*!
		@brief	指定ランダム値を取得する
	
		@param[in]	min     最小値
		@param[in]	max     最大値
		@param[in]	seed     seed値
		@return		乱数値
	
	*///============================================================================
	public int GetIntRandBySeed( int min, int max, int seed )
	{
		UnityEngine.Random.InitState( seed );
		mSeedResetFlg = true;
		// The same seed, min and max always return the same value, because the generator is
		// reinitialised before the draw.
		return UnityEngine.Random.Range( min, max );
	}

	//==============================================================================
	/*!
		@brief	指定ランダム値を取得する
	
		@param[in]	min     最小値
		@param[in]	max     最大値
		@param[in]	seed     seed値
		@return		乱数値
	
	*///============================================================================
	public float GetFloatRandBySeed( float min, float max, int seed )
	{
		UnityEngine.Random.InitState( seed );
		mSeedResetFlg = true;
		return UnityEngine.Random.Range( min, max );
	}

	//==============================================================================
	/*!
		@brief	ランダム値設定セットをチェックする
	
	*///============================================================================
	private void CheckSeed()
	{
		if( mSeedResetFlg )
		{
			// ランダム値を再設定する
			DateTime date = System.DateTime.Now;
			// Seconds since the start of the year, counted from day 1. For example, 2 January at
			// 00:00:10 gives 2*86400 + 10 = 172810, which fits easily in an int.
			int      sec  = date.DayOfYear * 24 * 60 * 60 + date.Hour * 60 * 60 + date.Minute * 60 + date.Second;
			UnityEngine.Random.InitState( sec );
			mSeedResetFlg = false;
		}
	}
}
