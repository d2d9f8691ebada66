/*
 * Tracks which field the current distance falls in and draws monster encounters for it.
 * UpdateCurrentField swaps in the current and next field params when the distance leaves the
 * cached range. It also rebuilds five lottery slots with cumulative rarity thresholds. The
 * lottery, boss, picture and option getters then read that cached state.
 */
using UnityEngine;

public class FieldInfoData
{
	const int LOTTERY_ARRAY_SIZE = 5;
	
	FieldParamData mCurrentFieldParam;
	FieldParamData mNextFieldParam;
	
	MonsterParamData[] mLotteryMonsterParamArray;
	int[] mLotteryThresholdArray;
	int mLotteryLastThreshold;
	
	public FieldInfoData()
	{
		mCurrentFieldParam = FieldParamMaster.GetCurrentParam( 0 );
		mNextFieldParam = FieldParamMaster.GetNextParam( 0 );
		
		mLotteryMonsterParamArray = new MonsterParamData[LOTTERY_ARRAY_SIZE];
		mLotteryThresholdArray = new int[LOTTERY_ARRAY_SIZE];
		for ( int i = 0; i < LOTTERY_ARRAY_SIZE; i++ )
		{
			// Slots start as the ZERO monster with threshold 0. They are rebuilt only when
			// UpdateCurrentField gets a distance outside the cached field.
			mLotteryMonsterParamArray[i] = MonsterParamMaster.GetParam( MonsterId.ID.ZERO );
			mLotteryThresholdArray[i] = 0;
		}
		mLotteryLastThreshold = 0;
	}
	
	public void UpdateCurrentField( int distance )
	{
		if ( distance < mCurrentFieldParam.mStartDistance || mNextFieldParam.mStartDistance <= distance )
		{
			mCurrentFieldParam = FieldParamMaster.GetCurrentParam( distance );
			mNextFieldParam = FieldParamMaster.GetNextParam( distance );
			
			mLotteryLastThreshold = 0;
			for ( int i = 0; i < LOTTERY_ARRAY_SIZE; i++ )
			{
				mLotteryMonsterParamArray[i] = MonsterParamMaster.GetParam( mCurrentFieldParam.GetEncountMonster( i ) );
				
				if ( mLotteryMonsterParamArray[i].mMonsterId != MonsterId.ID.ZERO )
				{
					// ZERO slots add nothing but still record the running total, so thresholds
					// never decrease; e.g. ratios 60, 30 and 10 give 60, 90 and 100.
					mLotteryLastThreshold += mLotteryMonsterParamArray[i].GetRareRatio();
				}
				mLotteryThresholdArray[i] = mLotteryLastThreshold;
			}
		}
	}
	
	public MonsterId.ID LotteryEncountMonster()
	{
		int value = RandomManager.Instance.GetIntRand( 0, mLotteryLastThreshold + 1 );
		
		// Picks the first non-ZERO slot whose cumulative threshold reaches the roll; with
		// thresholds 60, 90 and 100, a roll of 75 picks slot 1.
		for ( int i = 0; i < LOTTERY_ARRAY_SIZE; i++ )
		{
			if ( mLotteryMonsterParamArray[i].mMonsterId != MonsterId.ID.ZERO &&
			     mLotteryThresholdArray[i] >= value )
			{
				return mLotteryMonsterParamArray[i].mMonsterId;
			}
		}
		
		return mLotteryMonsterParamArray[0].mMonsterId;
	}
	
	public MonsterId.ID LotteryEncountGuardian( int index )
	{
		if ( index >= 0 && index < mLotteryMonsterParamArray.Length )
		{
			return mLotteryMonsterParamArray[index].mMonsterId;
		}
		return mLotteryMonsterParamArray[0].mMonsterId;
	}
	
	public MonsterId.ID LotteryEncountBoss()
	{
		MonsterId.ID encountBossId = mCurrentFieldParam.GetEncountBoss();
		if ( encountBossId == MonsterId.ID.ZERO )
		{
			encountBossId = LotteryEncountMonster();
		}
		return encountBossId;
	}
	
	public string GetName( bool eng )
	{
		return ( eng ? mCurrentFieldParam.mNameEng : mCurrentFieldParam.mNameJpn );
	}
	
	public int GetPicIndex( int distance, int part )
	{
		// Part 0 is kept only at the field's first distance, and part 3 only at the last distance
		// before the next field. E.g. with starts 10 and 20, part 0 at distance 12 becomes 2, and
		// part 3 at distance 15 becomes 1.
		if ( ( part == 0 && distance != mCurrentFieldParam.mStartDistance ) )
		{
			part = 2;
		}
		else if ( ( part == 3 && distance != ( mNextFieldParam.mStartDistance - 1 ) ) )
		{
			part = 1;
		}
		
		return mCurrentFieldParam.GetPicIndex( part );
	}
	
	public bool IsBossRoom( int distance )
	{
		return mCurrentFieldParam.GetEncountBoss() != MonsterId.ID.ZERO && distance == mNextFieldParam.mStartDistance - 1;
	}
	
	public int GetOptionValueSkyColor()
	{
		// mOptionValue digits are 7-8 sky color, 6 cloud, 5 tree, 4 grass and 2-3 building
		// picture; e.g. 123456700 gives 12, 3, 4, 5 and 67.
		return mCurrentFieldParam.mOptionValue / 10000000 % 100;
	}
	
	public int GetOptionValueCloud()
	{
		return mCurrentFieldParam.mOptionValue / 1000000 % 10;
	}
	
	public int GetOptionValueTree()
	{
		return mCurrentFieldParam.mOptionValue / 100000 % 10;
	}
	
	public int GetOptionValueGrass()
	{
		return mCurrentFieldParam.mOptionValue / 10000 % 10;
	}
	
	public int GetOptionValueBuildingPicIndex()
	{
		return mCurrentFieldParam.mOptionValue / 100 % 100;
	}
	
	public SoundId.ID GetBgm()
	{
		return mCurrentFieldParam.mBgm;
	}
}
