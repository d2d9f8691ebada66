/*
 * Keeps the hero's level, experience, life, stat points, equipment, pet and skills, and rebuilds
 * every derived battle value in one pass. Save data is copied in and out field by field, and stat
 * points and gear are changed through setters. UpdateStatusValues then combines stat points, gear,
 * pet, gems from the global save data and the chosen skills into the status, elemental, weight,
 * speed, tackle and special fields. The getters only read those cached results, so a change to
 * points, gear or gems does not show in them until UpdateStatusValues runs again.
 */
using System.Collections.Generic;
using System.Linq;

//--------------------------------------------------------------------
// 勇者のステータス値をまとめたクラス
//--------------------------------------------------------------------
public class HeroStatusData
{
	/// <summary>
	/// Number of skill slots. The slot-ordering passes in UpdateStatusValues index slots 0, 1 and 2
	/// directly, so they rely on this being three.
	/// </summary>
	private const int MAX_SKILL_NUM = 3;

	private int mLevel = 0;
	/// <summary>
	/// Experience still needed to reach the next level, counted down by AddExp rather than kept as
	/// a running total.
	/// </summary>
	private int mNextLevelExp = 0;
	/// <summary>
	/// Stored as a long; the save copy splits it into two int halves at one billion.
	/// </summary>
	private long mNowLife = 0;
	/// <summary>
	/// Per-stat amounts that DoAutoPtAssignment adds to mStPtArray as one batch.
	/// </summary>
	private int[] mStPtArray = null;
	private int[] mAutoPtArray = null;
	
	private WeaponParamData mWeaponParam = null;
	private int mWeaponLevel = 0;
	private ArmorParamData mArmorParam = null;
	private int mArmorLevel = 0;
	private ShieldParamData mShieldParam = null;
	private int mShieldLevel = 0;
	private AccessoryParamData mAccessoryParam = null;
	private int mAccessoryLevel = 0;
	private MonsterParamData mPetParam = null;
	private int mPetLevel = 0;
	
	/// <summary>
	/// Written only at the end of UpdateStatusValues. The constructor fills it with 1, so
	/// GetMaxLife returns 1 before the first update.
	/// </summary>
	private long[] mStatusValueArray = null;
	private int[] mElementalValueArray = null;
	private int mWeightValue = 0;
	
	private int mMoveSpeedLevel = 0;
	private int mTackleLevel = 0;
	
	private SkillParamData[] mSkillParamArray = null;
	private int[] mSkillLevelArray = null;
	
	/// <summary>
	/// Count of each skill id gathered from gear, pet and combo bonus during UpdateStatusValues; it
	/// is cleared at the start of every update.
	/// </summary>
	private Dictionary<SkillId.ID, int> mSkillCalcMap = null;
	
	/// <summary>
	/// 250 is also the base that DROP_UP scales down in UpdateStatusValues.
	/// </summary>
	private int mDropLotteryDenominator = 250;
	
	private bool mLovelyFlg = false;
	private bool mGuardPoseFlg = false;
	private bool mRushUseFlg = false;
	/// <summary>
	/// The fields marked Special are reset and recomputed from the active skills on every
	/// UpdateStatusValues call; mRushBonusRatio is also changed between updates by
	/// UpdateRushBonusRatio.
	/// </summary>
	private float mPoisonRatio = 0;			// Special
	private float mStunRatio = 0;				// Special
	private float mCriticalBonusRatio = 0;		// Special
	private float mExpBonusRatio = 1;			// Special
	private int mDropGemBonusNum = 0;			// Special
	private int mCounterLevel = 0;				// Special
	private int mReflectionLevel = 0;			// Special
	private float mRushBonusRatio = 1;			// Special
	
	/// <summary>
	/// Builds a level 1 hero: every stat point is 1, every gear, pet and skill slot holds its ZERO
	/// entry, and every status value is 1. Skill levels start at 0 here, whereas UpdateStatusValues
	/// gives empty slots level 1.
	/// </summary>
	public HeroStatusData()
	{
		this.mLevel = 1;
		this.mNextLevelExp = 1;
		this.mNowLife = 1;
		this.mStPtArray = new int[(int)StPointId.ID.NUM];
		this.mAutoPtArray = new int[(int)StPointId.ID.NUM];
		for(int i = 0; i < (int)StPointId.ID.NUM; i++)
		{
			this.mStPtArray[i] = 1;
			this.mAutoPtArray[i] = 0;
		}
		
		this.mWeaponParam = WeaponParamMaster.GetParam(WeaponId.ID.ZERO);
		this.mWeaponLevel = 1;
		this.mArmorParam = ArmorParamMaster.GetParam(ArmorId.ID.ZERO);
		this.mArmorLevel = 1;
		this.mShieldParam = ShieldParamMaster.GetParam(ShieldId.ID.ZERO);
		this.mShieldLevel = 1;
		this.mAccessoryParam = AccessoryParamMaster.GetParam(AccessoryId.ID.ZERO);
		this.mAccessoryLevel = 1;
		this.mPetParam = MonsterParamMaster.GetParam(MonsterId.ID.ZERO);
		this.mPetLevel = 1;
		
		this.mStatusValueArray = new long[(int)StatusId.ID.NUM];
		for(int i = 0; i < (int)StatusId.ID.NUM; i++)
		{
			this.mStatusValueArray[i] = 1;
		}
		this.mElementalValueArray = new int[(int)ElementalId.ID.NUM];
		for(int i = 0; i < (int)ElementalId.ID.NUM; i++)
		{
			this.mElementalValueArray[i] = 0;
		}
		this.mWeightValue = 1;
		
		this.mMoveSpeedLevel = 1;
		this.mTackleLevel = 1;
		
		this.mSkillParamArray = new SkillParamData[HeroStatusData.MAX_SKILL_NUM];
		this.mSkillLevelArray = new int[HeroStatusData.MAX_SKILL_NUM];
		for(int i = 0; i < HeroStatusData.MAX_SKILL_NUM; i++)
		{
			this.mSkillParamArray[i] = SkillParamMaster.GetParam(SkillId.ID.ZERO);
			this.mSkillLevelArray[i] = 0;
		}
		
		this.mSkillCalcMap = new Dictionary<SkillId.ID, int>();
		
		this.mLovelyFlg = false;
		this.mGuardPoseFlg = false;
		this.mRushUseFlg = false;
	}
	
	///**
	// * セーブデータからコピー
	// *
	// */
	public void DataCopyFromPlayerSaveData(PlayerSaveData psd)
	{
		// Reads only level, experience, life and the point arrays. Gear and derived stats keep
		// their earlier values, so UpdateStatusValues must run before the status getters reflect
		// the loaded data.
		this.mLevel = psd.mLevel;
		this.mNextLevelExp = psd.mNextLevelExp;
		// Rebuilds life from its two halves: upper 2 and lower 500000123 give 2500000123. The L
		// suffix makes the multiply long, so it cannot wrap as an int.
		this.mNowLife = psd.mLifeUpper * 1000000000L + psd.mLifeLower;
		this.SetStPt(StPointId.ID.POW, psd.mStPtPow);
		this.SetStPt(StPointId.ID.VIT, psd.mStPtVit);
		this.SetStPt(StPointId.ID.INT, psd.mStPtInt);
		this.SetStPt(StPointId.ID.SPD, psd.mStPtSpd);
		this.SetStPt(StPointId.ID.LUK, psd.mStPtLuk);
		this.SetAutoPt(StPointId.ID.POW, psd.mAutoPtPow);
		this.SetAutoPt(StPointId.ID.VIT, psd.mAutoPtVit);
		this.SetAutoPt(StPointId.ID.INT, psd.mAutoPtInt);
		this.SetAutoPt(StPointId.ID.SPD, psd.mAutoPtSpd);
		this.SetAutoPt(StPointId.ID.LUK, psd.mAutoPtLuk);
	}
	
	///**
	// * セーブデータへコピー
	// * 
	// */
	public void DataCopyToPlayerSaveData(PlayerSaveData psd)
	{
		psd.mLevel = this.mLevel;
		psd.mNextLevelExp = this.mNextLevelExp;
		// Inverse of the load: 2500000123 becomes upper 2 and lower 500000123.
		psd.mLifeUpper = (int)(this.mNowLife / 1000000000);
		psd.mLifeLower = (int)(this.mNowLife % 1000000000);
		psd.mStPtPow = this.GetStPt(StPointId.ID.POW);
		psd.mStPtVit = this.GetStPt(StPointId.ID.VIT);
		psd.mStPtInt = this.GetStPt(StPointId.ID.INT);
		psd.mStPtSpd = this.GetStPt(StPointId.ID.SPD);
		psd.mStPtLuk = this.GetStPt(StPointId.ID.LUK);
		psd.mAutoPtPow = this.GetAutoPt(StPointId.ID.POW);
		psd.mAutoPtVit = this.GetAutoPt(StPointId.ID.VIT);
		psd.mAutoPtInt = this.GetAutoPt(StPointId.ID.INT);
		psd.mAutoPtSpd = this.GetAutoPt(StPointId.ID.SPD);
		psd.mAutoPtLuk = this.GetAutoPt(StPointId.ID.LUK);
	}
	
	// 重要なメソッド
	///**
	// * ステータス値を設定する
	// *
	// * 元の値：ステ振り+武器/防具/盾/アクセサリ+ペットにより決められる
	// * 付加値：スキル(ALL:ALL:IND)
	// * 追加値：HPのみレベルによって増加
	// */
	public void UpdateStatusValues()
	{
		// The base values come only from stat points. VIT 3 gives hp 150 and defense 30, and POW 4
		// gives attack 40. INT feeds both ints and mental.
		long hp = this.GetStPt(StPointId.ID.VIT) * 10 * 5;
		long attack = this.GetStPt(StPointId.ID.POW) * 10;
		long defense = this.GetStPt(StPointId.ID.VIT) * 10;
		long ints = this.GetStPt(StPointId.ID.INT) * 10;
		long mental = this.GetStPt(StPointId.ID.INT) * 10;
		long speed = this.GetStPt(StPointId.ID.SPD) * 10;
		long luck = this.GetStPt(StPointId.ID.LUK) * 10;
		
		// Initialize
		for(int i = 0; i < ElementalId.GetSize(); i++) { this.SetElementalValue((ElementalId.ID)i, 0); }
		// Elements and weight restart from zero on each call, so repeated updates do not stack.
		this.mWeightValue = 0;
		
		// Reset
		this.ResetSkillCalcMap();
		
		// Calc Values
		// ! caution: ATK=INTで攻撃力を計算するためセットする。
		// 同様に DEF=MENでセットする。
		
		// Weapon
		attack += GameCalcUtil.CalcWeaponAttackValue(this.mWeaponLevel, this.mWeaponParam.GetPhysicalAttackRatio());
		// The weapon's elemental attack ratio adds to ints, and the armor and shield elemental
		// defense ratios add to mental.
		ints += GameCalcUtil.CalcWeaponAttackValue(this.mWeaponLevel, this.mWeaponParam.GetElementalAttackRatio());
		for(int i = 0; i < ElementalId.GetSize(); i++)
		{
			this.AddElementalValue((ElementalId.ID)i, this.mWeaponParam.GetElementalValue((ElementalId.ID)i));
		}
		this.mWeightValue += this.mWeaponParam.GetWeight();
		for(int i = 0; i < 3; i++)
		{
			// Each gear piece offers three skill ids, and every occurrence adds one to that id's
			// count in the map.
			this.AddSkillCalcMap(this.mWeaponParam.GetSkillId(i));
		}
		
		// Armor
		
		
		defense += GameCalcUtil.CalcArmorDefenseValue(this.mArmorLevel, this.mArmorParam.GetPhysicalDefenseRatio());
		mental += GameCalcUtil.CalcArmorDefenseValue(this.mArmorLevel, this.mArmorParam.GetElementalDefenseRatio());
		for(int i = 0; i < ElementalId.GetSize(); i++)
		{
			this.AddElementalValue((ElementalId.ID)i, this.mArmorParam.GetElementalValue((ElementalId.ID)i));
		}
		this.mWeightValue += this.mArmorParam.GetWeight();
		for(int i = 0; i < 3; i++)
		{
			this.AddSkillCalcMap(this.mArmorParam.GetSkillId(i));
		}
		
		// Shield
		defense += GameCalcUtil.CalcShieldDefenseValue(this.mShieldLevel, this.mShieldParam.GetPhysicalDefenseRatio());
		mental += GameCalcUtil.CalcShieldDefenseValue(this.mShieldLevel, this.mShieldParam.GetElementalDefenseRatio());
		for(int i = 0; i < ElementalId.GetSize(); i++)
		{
			this.AddElementalValue((ElementalId.ID)i, this.mShieldParam.GetElementalValue((ElementalId.ID)i));
		}
		this.mWeightValue += this.mShieldParam.GetWeight();
		for(int i = 0; i < 3; i++)
		{
			this.AddSkillCalcMap(this.mShieldParam.GetSkillId(i));
		}
		
		// Accessory
		
		for(int i = 0; i < 2; i++)
		{
			// The accessory raises its two top-ranked statuses, with HP flagged to the calculation
			// separately. A status id outside the seven cases adds nothing.
			StatusId.ID addStatusId = this.mAccessoryParam.GetAddStatusIdByRank(i);
			int addStatusRatio = this.mAccessoryParam.GetAddStatusRatio(addStatusId);
			long value = GameCalcUtil.CalcAccessoryAddStatusValue(this.mAccessoryLevel, addStatusRatio, (addStatusId == StatusId.ID.HP));
			switch(addStatusId)
			{
				case StatusId.ID.HP: hp += value; break;
				case StatusId.ID.ATK: attack += value; break;
				case StatusId.ID.DEF: defense += value; break;
				case StatusId.ID.INT: ints += value; break;
				case StatusId.ID.MEN: mental += value; break;
				case StatusId.ID.SPD: speed += value; break;
				case StatusId.ID.LUK: luck += value; break;
			}
		}
		for(int i = 0; i < ElementalId.GetSize(); i++)
		{
			this.AddElementalValue((ElementalId.ID)i, this.mAccessoryParam.GetElementalValue((ElementalId.ID)i));
		}
		this.mWeightValue += this.mAccessoryParam.GetWeight();
		for(int i = 0; i < 3; i++)
		{
			this.AddSkillCalcMap(this.mAccessoryParam.GetSkillId(i));
		}
		
		// Pet
		for(int i = 0; i < 3; i++)
		{
			// The pet raises its three top-ranked statuses the same way and also adds elements and
			// skills, but it adds no weight.
			StatusId.ID statusId = this.mPetParam.GetPetStatusIdByRank(i);
			int ratio = this.mPetParam.GetPetStatusRatio(statusId);
			long value = GameCalcUtil.CalcPetAddStatusValue(this.mPetLevel, ratio, (statusId == StatusId.ID.HP));
			switch(statusId)
			{
				case StatusId.ID.HP: hp += value; break;
				case StatusId.ID.ATK: attack += value; break;
				case StatusId.ID.DEF: defense += value; break;
				case StatusId.ID.INT: ints += value; break;
				case StatusId.ID.MEN: mental += value; break;
				case StatusId.ID.SPD: speed += value; break;
				case StatusId.ID.LUK: luck += value; break;
			}
		}
		for(int i = 0; i < ElementalId.GetSize(); i++)
		{
			this.AddElementalValue((ElementalId.ID)i, this.mPetParam.GetPetElementalValue((ElementalId.ID)i));
		}
		for(int i = 0; i < 3; i++)
		{
			this.AddSkillCalcMap(this.mPetParam.GetPetSkillId(i));
		}
		
		// Gem
		attack += Global.Instance.GetPlayerSD().GetGemValue(GemId.ID.RUBY);
		defense += Global.Instance.GetPlayerSD().GetGemValue(GemId.ID.DIAMOND);
		ints += Global.Instance.GetPlayerSD().GetGemValue(GemId.ID.AMETHYST);
		mental += Global.Instance.GetPlayerSD().GetGemValue(GemId.ID.EMERALD);
		speed += Global.Instance.GetPlayerSD().GetGemValue(GemId.ID.AQUAMARINE);
		luck += Global.Instance.GetPlayerSD().GetGemValue(GemId.ID.ROSEQUARTZ);
		
		// Calc Speed Level And Tackle Level
		this.mMoveSpeedLevel = GameCalcUtil.CalcMoveSpeedLevel(this.mWeightValue);
		this.mTackleLevel = GameCalcUtil.CalcTackleLevel(this.mWeightValue);
		
		// Skill Calc Map-->SkillComboMasterのボーナスポイントだけ
		int comboValue = SkillComboMaster.GetComboValue(this.mWeaponParam.mWeaponId, this.mArmorParam.mArmorId);
		for(int i = 0; i < 3; i++)
		{
			this.AddSkillCalcMap(SkillComboMaster.GetBonusSkill(comboValue, i));
		}
		
		// Final Define Skill Param
		var skillCalcSort = this.mSkillCalcMap.OrderByDescending(x => x.Value);
		
		int skillIndex = 0;
		foreach(var x in skillCalcSort)
		{
			// Entries with skill id 0 never take a slot.
			if(x.Key == 0) continue;
			
			SkillParamData skillParam = SkillParamMaster.GetParam(x.Key);
			// A skill needs at least mNeedNum occurrences. Its level is 1 plus one per
			// mLevelupInterval beyond that: count 5, need 2 and interval 2 give 1 + 3/2 = 2. A
			// skill below its threshold is passed over without ending the scan.
			if(x.Value >= skillParam.mNeedNum)
			{
				this.mSkillParamArray[skillIndex] = skillParam;
				this.mSkillLevelArray[skillIndex] = 1;
				if(skillParam.mLevelupInterval > 0)
				{
					this.mSkillLevelArray[skillIndex] += (x.Value - skillParam.mNeedNum) / skillParam.mLevelupInterval;
				}
				skillIndex++;
			}
			
			if(skillIndex >= HeroStatusData.MAX_SKILL_NUM) break;
		}
		
		// 3つ以下の場合は残りはゼロ手を入れる
		for(int i = skillIndex; i < HeroStatusData.MAX_SKILL_NUM; i++)
		{
			// Slots left unfilled get the ZERO skill at level 1.
			this.mSkillParamArray[i] = SkillParamMaster.GetParam(SkillId.ID.ZERO);
			this.mSkillLevelArray[i] = 1;
		}
		
		// SKILLが空白で入ることの処理
		if(this.mSkillParamArray[1].mSkillId != 0)
		{
			if(this.mSkillParamArray[0].mSkillId == 0 || this.mSkillParamArray[0].mSkillId > this.mSkillParamArray[1].mSkillId)
			{
				// Swap
				this.SwapSkillArray(0, 1);
			}
		}
		if(this.mSkillParamArray[2].mSkillId != 0)
		{
			if(this.mSkillParamArray[1].mSkillId == 0 || this.mSkillParamArray[1].mSkillId > this.mSkillParamArray[2].mSkillId)
			{
				// Swap
				this.SwapSkillArray(1, 2);
			}
		}
		if(this.mSkillParamArray[1].mSkillId != 0)
		{
			if(this.mSkillParamArray[0].mSkillId == 0 || this.mSkillParamArray[0].mSkillId > this.mSkillParamArray[1].mSkillId)
			{
				// Swap
				this.SwapSkillArray(0, 1);
			}
		}
		
		// Setting Skill
		bool luckAssignment = false;
		int heatSaber = 0;
		int aquaSaber = 0;
		int earthSaber = 0;
		int holySaber = 0;
		int blackSaber = 0;
		float dropBonusRatio = 1.0f;
		// The specials are reset before the skill loop, so a skill that is no longer slotted stops
		// having an effect.
		this.mStunRatio = 0;
		this.mPoisonRatio = 0;
		this.mCriticalBonusRatio = 0;
		this.mExpBonusRatio = 1.0f;
		this.mRushBonusRatio = 1.0f;
		this.mDropGemBonusNum = 0;
		this.mCounterLevel = 0;
		this.mReflectionLevel = 0;
		// Skills apply in slot order, so their effects compound: each percentage or trade-off
		// skill acts on whatever the earlier slots left. For example, ADD_HP with mLevelupValue 10
		// at level 2 on hp 150 adds 30, giving 180.
		for(int i = 0; i < HeroStatusData.MAX_SKILL_NUM; i++)
		{
			SkillParamData sp = this.mSkillParamArray[i];
			int sl = this.mSkillLevelArray[i];
			switch(sp.mSkillId)
			{
				case SkillId.ID.ADD_HP: hp += (long)(hp * sp.mLevelupValue * 0.01f * sl + 0.5f); break;
				case SkillId.ID.ADD_ATK: attack += (long)(attack * sp.mLevelupValue * 0.01f * sl + 0.5f); break;
				case SkillId.ID.ADD_DEF: defense += (long)(defense * sp.mLevelupValue * 0.01f * sl + 0.5f); break;
				case SkillId.ID.ADD_INT: ints += (long)(ints * sp.mLevelupValue * 0.01f * sl + 0.5f); break;
				case SkillId.ID.ADD_MEN: mental += (long)(mental * sp.mLevelupValue * 0.01f * sl + 0.5f); break;
				case SkillId.ID.ADD_SPD: speed += (long)(speed * sp.mLevelupValue * 0.01f * sl + 0.5f); break;
				case SkillId.ID.ADD_LUK: luck += (long)(luck * sp.mLevelupValue * 0.01f * sl + 0.5f); break;
				  
				case SkillId.ID.ADD_FIRE: this.AddElementalValue(ElementalId.ID.FIRE, sp.mLevelupValue * sl); break;
				case SkillId.ID.ADD_WATER: this.AddElementalValue(ElementalId.ID.WATER, sp.mLevelupValue * sl); break;
				case SkillId.ID.ADD_LEAF: this.AddElementalValue(ElementalId.ID.LEAF, sp.mLevelupValue * sl); break;
				case SkillId.ID.ADD_LIGHT: this.AddElementalValue(ElementalId.ID.LIGHT, sp.mLevelupValue * sl); break;
				case SkillId.ID.ADD_DARK: this.AddElementalValue(ElementalId.ID.DARK, sp.mLevelupValue * sl); break;
				  
				case SkillId.ID.ADD_MOVE:
					this.mMoveSpeedLevel += sp.mLevelupValue * sl;
					if(this.mMoveSpeedLevel > 99) this.mMoveSpeedLevel = 99;
					break;
				  
				case SkillId.ID.ADD_TACKLE:
					this.mTackleLevel += sp.mLevelupValue * sl;
					if(this.mTackleLevel > 99) this.mTackleLevel = 99;
					break;
				  
				case SkillId.ID.FULL_GUARD:
					// Each trade-off skill halves one value by integer division and multiplies
					// another by 1.5, rounded.
					attack /= 2;
					defense = (long)(defense * 1.5f + 0.5f);
					break;
				  
				case SkillId.ID.NO_GUARD:
					defense /= 2;
					attack = (long)(attack * 1.5f + 0.5f);
					break;
				  
				case SkillId.ID.WALL:
					mental /= 2;
					defense = (long)(defense * 1.5f + 0.5f);
					break;
				  
				case SkillId.ID.MAGIC_BARRIER:
					defense /= 2;
					mental = (long)(mental * 1.5f + 0.5f);
					break;
				  
				case SkillId.ID.MINDLESSLY:
					speed = (long)(speed * 1.5f + 0.5f);
					ints /= 2;
					mental /= 2;
					break;
				  
				case SkillId.ID.LUK_ASSIGNMENT:
					luckAssignment = true;
					break;
				  
				case SkillId.ID.LUCKY_PUNCH:
					// These skills add raw stat points times value and level, not the derived
					// status: LUK 20, value 3 and level 2 add 120 to attack.
					attack += this.GetStPt(StPointId.ID.LUK) * sp.mLevelupValue * sl;
					break;
				  
				case SkillId.ID.ACROBAT:
					attack += this.GetStPt(StPointId.ID.SPD) * sp.mLevelupValue * sl;
					break;
				  
				case SkillId.ID.BODYSLAM:
					attack += this.GetStPt(StPointId.ID.VIT) * sp.mLevelupValue * sl;
					break;
				  
				case SkillId.ID.TACTICS:
					attack += this.GetStPt(StPointId.ID.INT) * sp.mLevelupValue * sl;
					break;
				  
				case SkillId.ID.FENG_SHUI:
					luck += this.GetStPt(StPointId.ID.INT) * sp.mLevelupValue * sl;
					break;
				  
				case SkillId.ID.HEAT_SABER:
					// Saber levels are only recorded here and are applied after the loop.
					heatSaber = sl;
					break;
				  
				case SkillId.ID.AQUA_SABER:
					aquaSaber = sl;
					break;
				  
				case SkillId.ID.EARTH_SABER:
					earthSaber = sl;
					break;
				  
				case SkillId.ID.HOLY_SABER:
					holySaber = sl;
					break;
				  
				case SkillId.ID.BLACK_SABER:
					blackSaber = sl;
					break;
				
				case SkillId.ID.COUNTER:
					this.mCounterLevel = sl;
					break;
				  
				case SkillId.ID.REFLECTION:
					this.mReflectionLevel = sl;
					break;
				  
				case SkillId.ID.POISON_ATTACK:
					// Percent becomes a ratio here: value 5 at level 2 gives 0.1.
					this.mPoisonRatio = sp.mLevelupValue * sl * 0.01f;
					break;
				  
				case SkillId.ID.STUN_ATTACK:
					this.mStunRatio = sp.mLevelupValue * sl * 0.01f;
					break;
				  
				case SkillId.ID.CRITICAL_UP:
					this.mCriticalBonusRatio = sp.mLevelupValue * sl * 0.01f;
					break;
				  
				case SkillId.ID.DROP_UP:
					// Each DROP_UP lowers the factor on the 250 base: value 10 at level 2 gives
					// 0.8, so the denominator becomes 200.
					dropBonusRatio -= sp.mLevelupValue * sl * 0.01f;
					break;
				  
				case SkillId.ID.EXP_UP:
					// Added to a base of 1.0: value 10 at level 3 gives 1.3.
					this.mExpBonusRatio += sp.mLevelupValue * sl * 0.01f;
					break;
				  
				case SkillId.ID.GOLD_UP:
					this.mDropGemBonusNum += sp.mLevelupValue * sl;
					break;
				  
			} 
		} 
		
		//Calc Luk Assignment(after other skill setting)
		if(luckAssignment)
		{
			// Runs after the loop, so it uses luck after every skill bonus. Luck 52 gives 10 each
			// to attack, defense, ints, mental and speed, but not HP, and luck drops to 1.
			long providePoint = luck / 5;
			attack += providePoint;
			defense += providePoint;
			ints += providePoint;
			mental += providePoint;
			speed += providePoint;
			luck = 1;
		}
		// Saber Skills(after other skill setting)
		if(heatSaber > 0)
		{
			// Each saber multiplies attack by 1 + 0.001 × level × the matching element, rounded:
			// attack 1000, level 2 and fire 50 add 100. Sabers run after luck assignment and one
			// after another, so several sabers compound.
			attack += (long)(attack * 0.001f * heatSaber * this.GetElementalValue(ElementalId.ID.FIRE) + 0.5f);
		}
		if(aquaSaber > 0)
		{
			attack += (long)(attack * 0.001f * aquaSaber * this.GetElementalValue(ElementalId.ID.WATER) + 0.5f);
		}
		if(earthSaber > 0)
		{
			attack += (long)(attack * 0.001f * earthSaber * this.GetElementalValue(ElementalId.ID.LEAF) + 0.5f);
		}
		if(holySaber > 0)
		{
			attack += (long)(attack * 0.001f * holySaber * this.GetElementalValue(ElementalId.ID.LIGHT) + 0.5f);
		}
		if(blackSaber > 0)
		{
			attack += (long)(attack * 0.001f * blackSaber * this.GetElementalValue(ElementalId.ID.DARK) + 0.5f);
		}
		
		// Drop Lottery Denominator(after other skill setting)
		this.mDropLotteryDenominator = (int)(250 * dropBonusRatio);
		
		// Setting
		this.SetStatuValue(StatusId.ID.HP, hp);
		this.SetStatuValue(StatusId.ID.ATK, attack);
		this.SetStatuValue(StatusId.ID.DEF, defense);
		this.SetStatuValue(StatusId.ID.INT, ints);
		this.SetStatuValue(StatusId.ID.MEN, mental);
		this.SetStatuValue(StatusId.ID.SPD, speed);
		this.SetStatuValue(StatusId.ID.LUK, luck);
		// Current life is trimmed to the new maximum. A lower maximum cuts current life, but a
		// higher one leaves it unchanged.
		if(this.mNowLife > hp) this.mNowLife = hp;//念のため。
		
		// Special Setting
		this.mLovelyFlg = this.IsActiveSkill(SkillId.ID.LOVELY);
		this.mGuardPoseFlg = this.IsActiveSkill(SkillId.ID.GUARD_POSE);
		this.mRushUseFlg = this.IsActiveSkill(SkillId.ID.RUSH);
	}
	
	private void SwapSkillArray(int idx1, int idx2)
	{
		// The skill and its level move together so that levels stay paired with their skill.
		SkillParamData spTmp = this.mSkillParamArray[idx1];
		int slTmp = this.mSkillLevelArray[idx1];
		this.mSkillParamArray[idx1] = this.mSkillParamArray[idx2];
		this.mSkillLevelArray[idx1] = this.mSkillLevelArray[idx2];
		this.mSkillParamArray[idx2] = spTmp;
		this.mSkillLevelArray[idx2] = slTmp;
	}
	
	///**
	// * StPointの値取得
	// *
	// */
	public int GetStPt(StPointId.ID id)
	{
		return this.mStPtArray[(int)id];
	}
	
	///**
	// * StPointの値設定
	// *
	// */
	public void SetStPt(StPointId.ID id, int point)
	{
		this.mStPtArray[(int)id] = point;
	}
	
	///**
	// * StPointの値増加
	// * 成功：true 加算後の値が1以上9999999以下のとき
	// */
	public bool AddStPt(StPointId.ID id, int addPoint)
	{
		int afterValue = this.GetStPt(id) + addPoint;
		// The result must be 1 to 9999999. Otherwise nothing changes and the method returns false,
		// so points can never drop to 0.
		if(afterValue > 0 && afterValue <= 9999999)
		{
			this.SetStPt(id, afterValue);
			return true;
		}
		return false;
	}
	
	///**
	// * ステ振りした値の総和を計算し返す
	// *
	// */
	public int CalcTotalStPt()
	{
		int totalStPt = 0;
		for(int i = 0; i < (int)StPointId.ID.NUM; i++)
		{
			totalStPt += this.mStPtArray[i];
		}
		return totalStPt;
	}
	
	///**
	// * 残りステポ計算
	// *
	// */
	public int CalcRestStPt()
	{
		// Each level grants 5 points: level 10 with 32 points assigned leaves 18. Over-assignment
		// reports 0, not a negative number.
		int restStPt = this.mLevel * 5 - this.CalcTotalStPt();
		if(restStPt < 0) restStPt = 0;
		return restStPt;
	}
	
	///**
	// * AutoAssignmentの値取得
	// *
	// */
	public int GetAutoPt(StPointId.ID id)
	{
		return this.mAutoPtArray[(int)id];
	}
	
	///**
	// * AutoAssignmentの値設定
	// *
	// */
	public void SetAutoPt(StPointId.ID id, int point)
	{
		this.mAutoPtArray[(int)id] = point;
	}
	
	///**
	// * AutoAssignmentの値増加
	// *
	// */
	public void AddAutoPt(StPointId.ID id, int addPoint)
	{
		// Unlike AddStPt, this has no range check.
		this.mAutoPtArray[(int)id] += addPoint;
	}
	
	///**
	// * AutoAssignmentの総和を計算し返す
	// *
	// */
	public int CalcSumAutoPt()
	{
		int sum = 0;
		for(int i = 0; i < (int)StPointId.ID.NUM; i++)
		{
			sum += this.mAutoPtArray[i];
		}
		return sum;
	}
	
	///**
	// * レベルを得る
	// *
	// */
	public int GetLevel()
	{
		return this.mLevel;
	}

	///**
	// * 次のレベルまでの経験値を得る
	// *
	// */
	public int GetNextLevelExp()
	{
		return this.mNextLevelExp;
	}
	
	///**
	// * 経験値加算
	// * 戻り値：レベルアップ数
	// */
	public int AddExp(int value)
	{
		int levelupCnt = 0;
		// Levels up while the remaining requirement fits in value, stopping at level 999999. With
		// 10 remaining and a gain of 25, the hero levels up with 15 left and takes the next
		// requirement from CalcNextLevelExp. If that is 20, the loop ends, 5 remains, and the
		// method returns 1.
		while(this.mNextLevelExp <= value && this.mLevel < 999999)
		{
			levelupCnt++;
			this.mLevel++;
			value -= this.mNextLevelExp;
			this.mNextLevelExp = GameCalcUtil.CalcNextLevelExp(this.mLevel);
		}
		this.mNextLevelExp -= value;
		
		return levelupCnt;
	}
	
	///**
	// * AutoAssignment実行
	// * 戻り値：なにかしらAutoPtがあったかどうか
	// */
	public bool DoAutoPtAssignment()
	{
		// Calc Sum
		int sum = 0;
		foreach(int v in this.mAutoPtArray) sum += v;
		if(sum <= 0)
		{
			return false;
		}
		// All or nothing: the points are added only when the unspent points cover the whole sum.
		// Each AddStPt can still refuse on its own range check.
		if(this.CalcRestStPt() >= sum)
		{
			for(int i = 0; i < (int)StPointId.ID.NUM; i++)
			{
				StPointId.ID id = (StPointId.ID)i;
				this.AddStPt(id, this.mAutoPtArray[i]);
			}
		}
		
		// Returns true whenever any auto points are set, even if the batch was not applied.
		return true;
	}
	
	///**
	// * 生存状態
	// *
	// */
	public bool IsLive()
	{
		return (this.mNowLife > 0);
	}
	
	///**
	// * 現在体力
	// *
	// */
	public long GetNowLife()
	{
		return this.mNowLife;
	}
	
	///**
	// * 最大体力
	// *
	// */
	public long GetMaxLife()
	{
		return this.GetStatusValue(StatusId.ID.HP);
	}
	
	///**
	// * 現在体力割合
	// *
	// */
	public float GetLifeRatio()
	{
		// Current life over the cached maximum: 75 of 150 gives 0.5.
		return (float)this.GetNowLife() / (float)this.GetMaxLife();
	}
	
	///**
	// * 現在体力設定
	// *
	// */
	public void SetLife(long value)
	{
		this.mNowLife = value;
		// Clamps life to the range 0 to the cached maximum HP from the last update.
		if(this.mNowLife > this.GetMaxLife())
		{
			this.mNowLife = this.GetMaxLife();
		}
		else if(this.mNowLife < 0)
		{
			this.mNowLife = 0;
		}
	}
	
	///**
	// * 現在体力加算
	// *
	// */
	public void AddLife(long addValue)
	{
		// A negative addValue applies damage, and SetLife keeps the result within range.
		this.SetLife(this.mNowLife + addValue);
	}
	
	///**
	// * 武器換装
	// *
	// */
	public void ChangeWeapon(WeaponId.ID id, int level)
	{
		// Replaces only the parameters and level; the derived stats keep the old gear until
		// UpdateStatusValues. The other Change methods work the same way.
		this.mWeaponParam = WeaponParamMaster.GetParam(id);
		this.mWeaponLevel = level;
	}
	
	///**
	// * 装備武器情報
	// *
	// */
	public WeaponParamData GetWeaponParam()
	{
		return this.mWeaponParam;
	}
	
	///**
	// * 装備武器情報
	// *
	// */
	public int GetWeaponLevel()
	{
		return this.mWeaponLevel;
	}
	
	///**
	// * 防具換装
	// *
	// */
	public void ChangeArmor(ArmorId.ID id, int level)
	{
		this.mArmorParam = ArmorParamMaster.GetParam(id);
		this.mArmorLevel = level;
	}
	
	///**
	// * 装備防具情報
	// *
	// */
	public ArmorParamData GetArmorParam()
	{
		return this.mArmorParam;
	}
	
	///**
	// * 装備防具情報
	// *
	// */
	public int GetArmorLevel()
	{
		return this.mArmorLevel;
	}
	
	///**
	// * 盾換装
	// *
	// */
	public void ChangeShield(ShieldId.ID id, int level)
	{
		this.mShieldParam = ShieldParamMaster.GetParam(id);
		this.mShieldLevel = level;
	}
	
	///**
	// * 装備盾情報
	// *
	// */
	public ShieldParamData GetShieldParam()
	{
		return this.mShieldParam;
	}
	
	///**
	// * 装備盾情報
	// *
	// */
	public int GetShieldLevel()
	{
		return this.mShieldLevel;
	}
	
	///**
	// * アクセサリ換装
	// *
	// */
	public void ChangeAccessory(AccessoryId.ID id, int level)
	{
		this.mAccessoryParam = AccessoryParamMaster.GetParam(id);
		this.mAccessoryLevel = level;
	}
	
	///**
	// * 装備アクセサリ情報
	// *
	// */
	public AccessoryParamData GetAccessoryParam()
	{
		return this.mAccessoryParam;
	}
	
	///**
	// * 装備アクセサリ情報
	// *
	// */
	public int GetAccessoryLevel()
	{
		return this.mAccessoryLevel;
	}
	
	///**
	// * ペット換装
	// *
	// */
	public void ChangePet(MonsterId.ID id, int level)
	{
		this.mPetParam = MonsterParamMaster.GetParam(id);
		this.mPetLevel = level;
	}
	
	///**
	// * 装備ペット情報
	// *
	// */
	public MonsterParamData GetPetParam()
	{
		return this.mPetParam;
	}
	
	///**
	// * 装備ペット情報
	// *
	// */
	public int GetPetLevel()
	{
		return this.mPetLevel;
	}
	
	///**
	// * 最終ステータス値合計
	// *
	// */
	public long GetStatusValue(StatusId.ID id)
	{
		return this.mStatusValueArray[(int)id];
	}
	
	///**
	// * 最終属性値合計
	// *
	// */
	public int GetElementalValue(ElementalId.ID id)
	{
		return this.mElementalValueArray[(int)id];
	}
	
	///**
	// * 装備重量
	// *
	// */
	public int GetWeightValue()
	{
		return this.mWeightValue;
	}
	
	///**
	// * 移動スピードレベル
	// *
	// */
	public int GetMoveSpeedLevel()
	{
		return this.mMoveSpeedLevel;
	}
	
	///**
	// * 移動スピード割合
	// *
	// */
	public float GetMoveSpeedRatio()
	{
		// Level as a fraction: 99 gives 0.99.
		return (float)this.mMoveSpeedLevel * 0.01f;
	}
	
	///**
	// * 体当たりレベル
	// */
	public int GetTackleLevel()
	{
		return this.mTackleLevel;
	}
	
	///**
	// * 体当たり割合
	// *
	// */
	public float GetTackleRatio()
	{
		return (float)this.mTackleLevel * 0.01f;
	}
	
	///**
	// * スキル情報
	// *
	// */
	public SkillParamData GetSkillParam(int index)
	{
		// An index outside the slots returns the ZERO skill parameters instead of throwing.
		if(0 <= index && index < HeroStatusData.MAX_SKILL_NUM)
		{
			return this.mSkillParamArray[index];
		}
		return SkillParamMaster.GetParam(SkillId.ID.ZERO);
	}
	
	///**
	// * スキルレベル
	// *
	// */
	public int GetSkillLevel(int index)
	{
		if(0 <= index && index < HeroStatusData.MAX_SKILL_NUM)
		{
			return this.mSkillLevelArray[index];
		}
		return 0;
	}
	
	///**
	// * アクティブスキルのレベル
	// * なければ0を返すので注意
	// */
	public int GetActiveSkillLevel(SkillId.ID id)
	{
		// Returns the level of the first slot holding the id. After an update, empty slots hold
		// ZERO at level 1, so a query for ZERO then returns 1.
		for(int i = 0; i < HeroStatusData.MAX_SKILL_NUM; i++)
		{
			if(this.mSkillParamArray[i].mSkillId == id)
			{
				return this.mSkillLevelArray[i];
			}
		}
		return 0;
	}
	
	///**
	// * アクティブスキルの有無
	// *
	// */
	public bool IsActiveSkill(SkillId.ID id)
	{
		return (this.GetActiveSkillLevel(id) > 0);
	}
	
	// 重要 SPECIAL
	///**
	// * ラブリスキルの有無
	// *
	// */
	public bool IsActiveLovely()
	{
		return this.mLovelyFlg;
	}
	
	///**
	// * 決めポーズスキルの有無
	// *
	// */
	public bool IsActiveGuardPose()
	{
		return this.mGuardPoseFlg;
	}
	
	///**
	// * 毒撃判定発動
	// *
	// */
	public bool JudgePoisonAttack()
	{
		if(this.mPoisonRatio > 0)
		{
			// Draws a random number only when a chance is set, and succeeds when that number is
			// below the ratio.
			return RandomManager.Instance.GetRand() < this.mPoisonRatio;
		}
		return false;
	}
	
	///**
	// * 痺れ撃判定発動
	// *
	// */
	public bool JudgeStunAttack()
	{
		if(this.mStunRatio > 0)
		{
			return RandomManager.Instance.GetRand() < this.mStunRatio;
		}
		return false;
	}
	
	///**
	// * 会心率UP
	// *
	// */
	public float GetCriticalBonusRatio()
	{
		return this.mCriticalBonusRatio;
	}
	
	///**
	// * ドロップ率UPパラメータ
	// *
	// */
	public int GetDropLotteryDenominator()
	{
		return this.mDropLotteryDenominator;
	}
	
	///**
	// * 獲得経験値UP
	// *
	// */
	public float GetExpBonusRatio()
	{
		return this.mExpBonusRatio;
	}
	
	///**
	// * 獲得ジェムUP
	// *
	// */
	public int GetDropGemBonusNum()
	{
		return this.mDropGemBonusNum;
	}
	
	///**
	// * カウンタスキル
	// *
	// */
	public int GetCounterLevel()
	{
		return this.mCounterLevel;
	}
	
	///**
	// * リフレクションスキル
	// *
	// */
	public int GetReflectionLevel()
	{
		return this.mReflectionLevel;
	}
	
	///**
	// * RUSHのボーナス倍率
	// */
	public float GetRushBonusRatio()
	{
		return this.mRushBonusRatio;
	}
	
	///**
	// * RUSH値更新
	// *
	// */
	public void UpdateRushBonusRatio(bool reset)
	{
		// Does nothing unless RUSH was active at the last update. A reset returns the ratio to 1;
		// otherwise each call adds 0.05, capped at 1.5, which takes about ten calls.
		// UpdateStatusValues also resets the ratio to 1.
		if(!this.mRushUseFlg)
		{
			return;
		}
		
		if(reset)
		{
			this.mRushBonusRatio = 1f;
		}
		else
		{
			this.mRushBonusRatio += 0.05f;
			if(this.mRushBonusRatio > 1.5f)
			{
				this.mRushBonusRatio = 1.5f;
			}
		}
	}
	//ここまで
	
	///**
	// * StatusValue書き込み
	// *
	// */
	private void SetStatuValue(StatusId.ID id, long value)
	{
		this.mStatusValueArray[(int)id] = value;
	}
	
	///**
	// * Elemental書き込み
	// *
	// */
	private void SetElementalValue(ElementalId.ID id, int value)
	{
		this.mElementalValueArray[(int)id] = value;
	}
	
	///**
	// *  Elemental数値加算
	// *
	// */
	private void AddElementalValue(ElementalId.ID id, int addValue)
	{
		this.mElementalValueArray[(int)id] += addValue;
	}
	
	///**
	// * スキル演算マップリセット
	// *
	// */
	private void ResetSkillCalcMap()
	{
		// Called at the start of each update so that counts from earlier gear do not carry over.
		this.mSkillCalcMap.Clear();
	}
	
	///**
	// * スキル演算マップ加算
	// */
	private void AddSkillCalcMap(SkillId.ID id)
	{
		// Counts every occurrence, including id 0, which slot selection skips later.
		if(this.mSkillCalcMap.ContainsKey(id))
		{
			this.mSkillCalcMap[id] = this.mSkillCalcMap[id] + 1;
		}
		else
		{
			this.mSkillCalcMap[id] = 1;
		}
	}

}
