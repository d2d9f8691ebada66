/*
 * Static formulas for the game's numbers: experience per level, the enemy attack interval, the
 * critical ratio, equipment and pet stat values, speed and tackle levels from weight, a
 * luck-weighted treasure roll and equipment prices. Shield values reuse the armor formula, and pet
 * values reuse the accessory formula.
 */
using UnityEngine;

/** ゲームの計算ユーティリティ */
public class GameCalcUtil 
{
	/* 次のレベルまでの経験値を計算 */
	public static int CalcNextLevelExp(int nowLevel)
	{
		// Linear in the level: level 4 needs 200.
		return nowLevel * 50;
	}
	
	/* 敵の攻撃間隔を計算する */
	public static float CalcEnemyAttackInterval(long heroSpd, long enemySpd)
	{
		// One plus the hero-to-enemy speed ratio: hero 20 against enemy 10 gives 1 + 2 = 3.0.
		return 1.0f + ((float)heroSpd / (float)enemySpd) * 1.0f;
	}
	
	/* 会心率を計算する */
	public static float CalcCriticalRatio(long mySpd, long enemySpd)
	{
		// The speed share is scaled by 0.1: 30 against 10 gives 30/40 * 0.1 = 0.075.
		float val = ((float)mySpd / (float)(mySpd + enemySpd)) * 0.1f;
		return val;
	}
	
	/* 武器装備値を計算 */
	public static long CalcWeaponAttackValue(int level, int atkRatio)
	{
		// The int product is scaled by 0.1, then 0.5 is added before truncating, which rounds to
		// nearest: level 3 with ratio 15 gives 4.5 + 0.5, which is 5.
		return (long)((level * atkRatio) * 0.1f + 0.5f);
	}
	
	/* 鎧装備値を計算 */
	public static long CalcArmorDefenseValue(int level, int defRatio)
	{
		return (long)((level * defRatio) * 0.1f + 0.5f);
	}
	
	/* 盾装備値を計算 */
	public static long CalcShieldDefenseValue(int level, int defRatio)
	{
		return GameCalcUtil.CalcArmorDefenseValue(level, defRatio);
	}
	
	/* アクセサリー追加値を計算 */
	public static long CalcAccessoryAddStatusValue(int level, int addRatio, bool isHp)
	{
		long statValue = (long)((level * addRatio) * 0.1f + 0.5f);
		if (isHp)
		{
			// HP bonuses are scaled by LIFE_SCALE after rounding.
			statValue *= Global.LIFE_SCALE;
		}
		return statValue;
	}
	
	/* ペットの追加値を計算 */
	public static long CalcPetAddStatusValue(int level, int addRatio, bool isHp)
	{
		return GameCalcUtil.CalcAccessoryAddStatusValue(level, addRatio, isHp);
	}
	
	/* 速さレベルを計算 */
	public static int CalcMoveSpeedLevel(int weight)
	{
		int lv = 1;
		if(weight < 500)
		{
			lv = 70;
		}
		else if(weight > 2500)
		{
			lv = 1;
		}
		else
		{
			// This downward parabola falls from 70 at weight 500 to 0 at 2500, which the clamp
			// raises to 1. Weight 1000 gives -15 + 10 + 68.75 = 63.75, truncated to 63.
			lv = (int)(-0.000015f * weight * weight + 0.01f * weight + 68.75f);
			if(lv < 1)
			{
				lv = 1;
			}
			else if(lv > 70)
			{
				lv = 70;
			}
		}
		
		// この応答曲線はレベルマスタがないことが前提
		return lv;
	}
	
	/* 宝箱をどのくらい装備の宝箱にするか */
	public static bool LotteryEquipItem(long heroLuk, long mnsLuk)
	{
		// The luck share is the chance: luck 30 against 10 returns true whenever the random value
		// is below 0.75.
		float even = (float)heroLuk / (float)(heroLuk + mnsLuk);
		float rand = RandomManager.Instance.GetRand();
		return (even > rand) ? true : false;
	}
	
	/* タックルレベルを計算 */
	public static int CalcTackleLevel(int weight)
	{
		int lv = 1;
		if(weight < 500)
		{
			lv = 1;
		}
		else if(weight > 2500)
		{
			lv = 70;
		}
		else
		{
			// This mirrors the speed curve, rising from 0 at weight 500 (clamped to 1) to 70 at
			// 2500. Weight 1000 gives -15 + 80 - 36.25 = 28.75, truncated to 28.
			lv = (int)(-0.000015f * weight * weight + 0.08f * weight - 36.25f);
			if(lv < 1)
			{
				lv = 1;
			}
			else if(lv > 70)
			{
				lv = 70;
			}
		}
		
		// この応答曲線はレベルマスタがないことが前提
		return lv;
	}
	
	/* 装備価格を計算する */
	public static int CalcEquipPrice(int fromLevel, int toLevel)
	{
		// 未所有状態
		if (fromLevel < 1)
		{
			// Unowned items cost 80 per target level: level 5 costs 400.
			return toLevel * 80;
		}

		// 既に所有している
		int price = toLevel - fromLevel;
		if (price < 0)
		{
			// Any downgrade is priced at 999999 * 80.
			price = 999999;
		}

		return price * 80;
	}
}
