/*
 * Caches, for the monster the hero is fighting, the damage each side deals per element along with
 * the monster's attack timing. SetTarget computes all of it once from both sides' status data.
 * Each frame, UpdateBattleTarget counts the monster's wait down and triggers its attack. DoStun
 * and DoPoison change the cached timer and damage until the next SetTarget recomputes them. Slot 0
 * of each damage array holds physical damage; the other slots are indexed by element id.
 */
using UnityEngine;

public class BattleTargetData
{
	UnitMonster mTarget;
	long[] mDmg2HeroArray;
	long[] mDmg2EnemyArray;
	
	float mTargetAttackWaitTime;
	float mTargetAttackInterval;
	float mPlayersCriticalRatio;
	
	public BattleTargetData()
	{
		int num = (int) ElementalId.ID.NUM;
		
		mDmg2HeroArray = new long[num];
		mDmg2EnemyArray = new long[num];
		
		for ( int i = 0; i < num; i++ )
		{
			mDmg2HeroArray[i] = 0;
			mDmg2EnemyArray[i] = 0;
		}
		
		mTargetAttackWaitTime = 0f;
		mTargetAttackInterval = 1f;
		mPlayersCriticalRatio = 0;
	}
	
	public void SetTarget( UnitHero hero, UnitMonster target )
	{
		// The target is stored before the null check, so a null target clears it. A null hero
		// keeps the damage values, interval and critical ratio from the previous target.
		mTarget = target;
		
		if ( hero == null || target == null )
		{
			return;
		}
		
		HeroStatusData heroStatusData = hero.GetStatusData();
		MonsterStatusData targetStatusData = target.GetStatusData();
		MonsterParamData targetParamData = target.GetStatusData().GetParam();
		bool weakUpFlg = heroStatusData.IsActiveSkill(SkillId.ID.WEAK_UP);
		
		mDmg2EnemyArray[0] = CalcDamageValue(
			heroStatusData.GetStatusValue(StatusId.ID.ATK),
			targetStatusData.GetStatusValue(StatusId.ID.DEF)
			);
		
		long intVal = CalcDamageValue(
			heroStatusData.GetStatusValue(StatusId.ID.INT),
			targetStatusData.GetStatusValue(StatusId.ID.MEN)
			);
		// Each element draws its resist and weak arguments from other elements of the defender:
		// fire uses water and leaf, water uses leaf and fire, and leaf uses fire and water. Light
		// and dark pass 0 as resist and use each other as the weak value.
		mDmg2EnemyArray[(int) ElementalId.ID.FIRE] = CalcElementalDamageValue(
			intVal,
			heroStatusData.GetElementalValue(ElementalId.ID.FIRE),
			targetParamData.GetElemental(ElementalId.ID.WATER),
			targetParamData.GetElemental(ElementalId.ID.LEAF),
			weakUpFlg,
			false
			);
		mDmg2EnemyArray[(int) ElementalId.ID.WATER] = CalcElementalDamageValue(
			intVal,
			heroStatusData.GetElementalValue(ElementalId.ID.WATER),
			targetParamData.GetElemental(ElementalId.ID.LEAF),
			targetParamData.GetElemental(ElementalId.ID.FIRE),
			weakUpFlg,
			false
			);
		mDmg2EnemyArray[(int) ElementalId.ID.LEAF] = CalcElementalDamageValue(
			intVal,
			heroStatusData.GetElementalValue(ElementalId.ID.LEAF),
			targetParamData.GetElemental(ElementalId.ID.FIRE),
			targetParamData.GetElemental(ElementalId.ID.WATER),
			weakUpFlg,
			false
			);
		mDmg2EnemyArray[(int) ElementalId.ID.LIGHT] = CalcElementalDamageValue(
			intVal,
			heroStatusData.GetElementalValue(ElementalId.ID.LIGHT),
			0,
			targetParamData.GetElemental(ElementalId.ID.DARK),
			weakUpFlg,
			false
			);
		mDmg2EnemyArray[(int) ElementalId.ID.DARK] = CalcElementalDamageValue(
			intVal,
			heroStatusData.GetElementalValue(ElementalId.ID.DARK),
			0,
			targetParamData.GetElemental(ElementalId.ID.LIGHT),
			weakUpFlg,
			false
			);
		
		// Resistance-up belongs to the hero but applies when the monster attacks, where it halves
		// the hero's weak-side value.
		bool resistanceUpFlg = heroStatusData.IsActiveSkill(SkillId.ID.RESISTANCE_UP);
		
		mDmg2HeroArray[0] = CalcDamageValue(
			targetStatusData.GetStatusValue(StatusId.ID.ATK),
			heroStatusData.GetStatusValue(StatusId.ID.DEF)
			);
		
		intVal = CalcDamageValue(
			targetStatusData.GetStatusValue(StatusId.ID.INT),
			heroStatusData.GetStatusValue(StatusId.ID.MEN)
			);
		mDmg2HeroArray[(int) ElementalId.ID.FIRE] = CalcElementalDamageValue(
			intVal,
			targetParamData.GetElemental(ElementalId.ID.FIRE),
			heroStatusData.GetElementalValue(ElementalId.ID.WATER),
			heroStatusData.GetElementalValue(ElementalId.ID.LEAF),
			false,
			resistanceUpFlg
			);
		mDmg2HeroArray[(int) ElementalId.ID.WATER] = CalcElementalDamageValue(
			intVal,
			targetParamData.GetElemental(ElementalId.ID.WATER),
			heroStatusData.GetElementalValue(ElementalId.ID.LEAF),
			heroStatusData.GetElementalValue(ElementalId.ID.FIRE),
			false,
			resistanceUpFlg
			);
		mDmg2HeroArray[(int) ElementalId.ID.LEAF] = CalcElementalDamageValue(
			intVal,
			targetParamData.GetElemental(ElementalId.ID.LEAF),
			heroStatusData.GetElementalValue(ElementalId.ID.FIRE),
			heroStatusData.GetElementalValue(ElementalId.ID.WATER),
			false,
			resistanceUpFlg
			);
		mDmg2HeroArray[(int) ElementalId.ID.LIGHT] = CalcElementalDamageValue(
			intVal,
			targetParamData.GetElemental(ElementalId.ID.LIGHT),
			0,
			heroStatusData.GetElementalValue(ElementalId.ID.DARK),
			false,
			resistanceUpFlg
			);
		mDmg2HeroArray[(int) ElementalId.ID.DARK] = CalcElementalDamageValue(
			intVal,
			targetParamData.GetElemental(ElementalId.ID.DARK),
			0,
			heroStatusData.GetElementalValue(ElementalId.ID.LIGHT),
			false,
			resistanceUpFlg
			);
		
		mTargetAttackInterval = GameCalcUtil.CalcEnemyAttackInterval(
			heroStatusData.GetStatusValue(StatusId.ID.SPD),
			targetStatusData.GetStatusValue(StatusId.ID.SPD)
			);
		// The wait carries over from one target to the next and is clamped to the new interval,
		// except that a boss restarts it at 1.
		if ( targetStatusData.IsBoss() )
		{
			mTargetAttackWaitTime = 1f;
		}
		else if ( mTargetAttackWaitTime > mTargetAttackInterval )
		{
			mTargetAttackWaitTime = mTargetAttackInterval;
		}
		
		mPlayersCriticalRatio = GameCalcUtil.CalcCriticalRatio(
			heroStatusData.GetStatusValue(StatusId.ID.SPD),
			targetStatusData.GetStatusValue(StatusId.ID.SPD)
			);
		mPlayersCriticalRatio += heroStatusData.GetCriticalBonusRatio();
	}
	
	public bool HasTarget()
	{
		return (mTarget != null);
	}
	
	public UnitMonster GetTarget()
	{
		return mTarget;
	}
	
	public void UpdateBattleTarget( float deltaTime )
	{
		if ( mTarget == null )
		{
			return;
		}
		
		if ( mTarget.IsAbleAttack() )
		{
			mTargetAttackWaitTime -= deltaTime;
			if ( mTargetAttackWaitTime <= 0 )
			{
				// After each attack the next wait is the interval scaled by a random factor
				// between 0.5 and 1, so it never exceeds the interval.
				mTargetAttackWaitTime = mTargetAttackInterval * RandomManager.Instance.GetFloatRand( 0.5f, 1f );
				
				mTarget.DoAttack();
			}
		}
		else if ( mTarget.IsDamaging() )
		{
			// While the monster is being damaged, the countdown keeps running only while it is
			// above 0.1.
			if ( mTargetAttackWaitTime > 0.1f )
			{
				mTargetAttackWaitTime -= deltaTime;
			}
		}
	}
	
	public void DoStun()
	{
		mTargetAttackWaitTime = mTargetAttackInterval * 0.5f;
	}
	
	public void DoPoison()
	{
		for ( int i = 0; i < mDmg2EnemyArray.Length; i++ )
		{
			// Scales every hero-to-monster damage by 1.1 with rounding. Repeated calls compound,
			// e.g. 50 becomes 55 and then 61, until SetTarget recomputes.
			mDmg2EnemyArray[i] = (long) (mDmg2EnemyArray[i] * 1.1f + 0.5f);
		}
	}
	
	public long GetDmg2HeroValue( ElementalId.ID elmId )
	{
		return mDmg2HeroArray[(int) elmId];
	}
	
	public long GetDmg2EnemyValue( ElementalId.ID elmId )
	{
		return mDmg2EnemyArray[(int) elmId];
	}
	
	public float GetPlayersCriticalRatio()
	{
		return mPlayersCriticalRatio;
	}
	
	long CalcDamageValue( long atkPower, long dmgDefense )
	{
		// Damage is atk squared over atk plus defense, rounded and at least 1; e.g. atk 100
		// against def 100 gives 100 × 0.5 = 50.
		float offense = (float) atkPower / (atkPower + dmgDefense);
		long dmgValue = (long) (atkPower * offense + 0.5f);
		
		if ( dmgValue < 1 ) dmgValue = 1;
		
		return dmgValue;
	}
	
	long CalcElementalDamageValue(
		long dmgValue,
		int atkElmValue,
		int resistElmValue,
		int weakElmValue,
		bool weakUpFlg,
		bool resistanceUpFlg
		)
	{
		if ( atkElmValue <= 0 )
		{
			return 0;
		}
		
		// Weak-up raises the weak value by half before the total halves it again. Resistance-up
		// halves it first, so the weak side then adds only a quarter.
		if ( weakUpFlg )
		{
			weakElmValue = (int) (weakElmValue * 1.5f + 0.5f);
		}
		if ( resistanceUpFlg )
		{
			weakElmValue /= 2;
		}
		
		// Example: dmg 40, attack element 40, resist 20 and weak 30 give 40 - 10 + 15 = 45, so the
		// result is 40 × 45 × 0.01 = 18. A total at or below 0 gives 0.
		int totalValue = atkElmValue - resistElmValue / 2 + weakElmValue / 2;
		
		if ( totalValue <= 0 )
		{
			return 0;
		}
		
		return (long) (dmgValue * totalValue * 0.01f + 0.5f);
	}
}
