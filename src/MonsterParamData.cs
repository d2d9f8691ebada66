/*
 * Holds one monster's fixed master data and decodes the numbers packed as decimal digit groups
 * inside single ints. Stats, experience and rarity use three-digit fields. Elemental,
 * pet-elemental and pet-status fields use three groups, each one id digit followed by two value
 * digits. Skills and drops use three-digit ids, except the gem, which is one digit. The
 * lookup-by-id methods walk ranks 0 to 2 through the per-rank getters and stop early at an empty
 * rank, and decoded ids outside their enum range fall back to a default.
 */
using UnityEngine;

public class MonsterParamData {
	// メンバー.
	public MonsterId.ID mMonsterId;					// ID.
	public string mNameEng;							// 英語名.
	public string mNameJpn;							// 日本語名.
	public MonsterSizeId.ID mSizeId;				// サイズID.
	public int mPicNo;								// 画像番号.
	public bool mFlyFlg;							// 空を飛ぶか？.
	/// <summary>
	/// Packed as HHHAAADDD, each field 0 to 999; for example 50070100 decodes to HP 50, attack 70
	/// and defense 100.
	/// </summary>
	public int mHpAtkDef;							// HP、攻撃力、防御力( ３桁０ｐｐｍ(0,0～999))
													//( HP50+x HP8% 攻撃力7% 防御力10%)
													// 順番を変更したので、仕様書はあっていない.
	public int mIntMenSpd;							// 知能、精神力、素早さ
													// ( 知能7% 精神力4% 素早さ11%). 
													// 順番を変更したので、仕様書はあっていない.
	public int mLukExpRare;							// LUK、経験値、レアリティ
													// LUK:経験値+レイド戦勝利時獲得ゴールド++
													// 精神力:LvによるHP回復量
	public int mElm1st2nd3rd;						// 属性第１,属性第２,属性第３
	public EffectId.ID mAttackEffectId;				// エフェクトID.
	/// <summary>
	/// Uses the same layout as the elemental field, one id digit then two ratio digits per rank,
	/// but here digit 0 is a valid status id.
	/// </summary>
	public int mPetStatus1st2nd3rd;					// ペットの第１ステータスID.
	public int mPetElm1st2nd3rd;					// ペットの第１属性ID.
	/// <summary>
	/// Holds three three-digit skill ids, the first in the millions digits.
	/// </summary>
	public int mPetSkill1st2nd3rd;					// ペットの第１スキルID.
	public int mDropWpnAmrSld;						// ドロップ武器、アーマー、盾
	/// <summary>
	/// The accessory id is in the top three digits and the gem id in the single hundred-thousands
	/// digit; the lowest five digits are not read by this class.
	/// </summary>
	public int mDropAceGemTmp;						// ドロップアクセ、宝石、称号

	
	/**
	 * 初期化.
	 */
	public MonsterParamData(MonsterId.ID monsterId, string nameEng,
						string nameJpn, MonsterSizeId.ID sizeId,
						int picNo, bool flyFlg,
						int hpAtkDef,
						int intMenSpd, int lukExpRare, int elm1st2nd3rd,
						EffectId.ID attackEffectId,
						int petStatus1st2nd3rd, int petElm1st2nd3rd,
						int petSkill1st2nd3rd,
						int dropWpnAmrSld, int dropAceGemTmp) {
		mMonsterId = monsterId;
		mNameEng = nameEng;
		mNameJpn = nameJpn;
		mSizeId = sizeId;
		mPicNo = picNo;
		mFlyFlg = flyFlg;
		mHpAtkDef = hpAtkDef;
		mIntMenSpd = intMenSpd;
		mLukExpRare = lukExpRare;
		mElm1st2nd3rd = elm1st2nd3rd;
		mAttackEffectId = attackEffectId;
		mPetStatus1st2nd3rd = petStatus1st2nd3rd;
		mPetElm1st2nd3rd = petElm1st2nd3rd;
		mPetSkill1st2nd3rd = petSkill1st2nd3rd;
		mDropWpnAmrSld = dropWpnAmrSld;
		mDropAceGemTmp = dropAceGemTmp;
	}
	
	
	/**
	 * 成長率の取得.
	 */
	public int GetStatusRatio(StatusId.ID id) {
		// Any id other than the seven listed, such as StatusId.ID.NUM, falls through to 0.
		switch(id) {
		case StatusId.ID.HP:		return (mHpAtkDef/1000000)%1000;
		case StatusId.ID.ATK:		return (mHpAtkDef/1000)%1000;
		case StatusId.ID.DEF:		return (mHpAtkDef )%1000;
		case StatusId.ID.INT:		return (mIntMenSpd/1000000)%1000;
		case StatusId.ID.MEN:		return (mIntMenSpd/1000)%1000;
		case StatusId.ID.SPD:		return (mIntMenSpd )%1000;
		case StatusId.ID.LUK:		return (mLukExpRare/1000000)%1000;
		}
		
		return 0;
	}
	/// <summary>
	/// Experience shares mLukExpRare with luck and rarity: luck is in the top three digits,
	/// experience in the middle three, rarity in the lowest three.
	/// </summary>
	public int GetExpRatio() {
		return (mLukExpRare/1000)%1000;
	}
	public int GetRareRatio() {
		return (mLukExpRare )%1000;
	}

	/**
	 * ランクから属性ID取得
	 */
	public ElementalId.ID GetElementalIdByRank(int rank) {
		// mElm1st2nd3rd reads as nine digits IVVIVVIVV; for example 150300000 has id 1 at rank 0,
		// id 3 at rank 1 and id 0 at rank 2.
		int elmId = 0;
		switch(rank) {
		case 0:	elmId = (mElm1st2nd3rd / 100000000) % 10;	break;
		case 1:	elmId = (mElm1st2nd3rd / 100000) % 10;		break;
		case 2:	elmId = (mElm1st2nd3rd / 100) % 10;		break;
		default:	return ElementalId.ID.NONE;
		}
		// 0 is excluded, so a zero digit, or any digit at or past NUM, yields NONE for that rank.
		if(0 < elmId && elmId < (int)ElementalId.ID.NUM) {
			return (ElementalId.ID)elmId;
		}
		
		return ElementalId.ID.NONE;
	}

	/**
	 * ランクから属性値取得
	 */
	public int GetElementalValueByRank(int rank) {
		// Value digits 00 under a nonzero id digit mean 100, and the result is doubled on return;
		// with 150300000, rank 0 reads 50 and returns 100, rank 1 reads 00 under id 3 and returns
		// 200, and rank 2 returns 0.
		int elmValue = 0;
		switch(rank) {
		case 0:
			elmValue = (mElm1st2nd3rd / 1000000) % 100;
			if(elmValue == 0 && (mElm1st2nd3rd / 100000000) % 10 > 0)	elmValue = 100;
			break;
		case 1:
			elmValue = (mElm1st2nd3rd / 1000) % 100;
			if(elmValue == 0 && (mElm1st2nd3rd / 100000) % 10 > 0)	elmValue = 100;
			break;
		case 2:
			elmValue = (mElm1st2nd3rd ) % 100;
			if(elmValue == 0 && (mElm1st2nd3rd / 100) % 10 > 0)	elmValue = 100;
			break;
		}
		// 属性割合を２倍にする(仮).
		return elmValue * 2;
	}

	/**
	 * 属性値の取得
	 */
	public int GetElemental(ElementalId.ID id) {
		// Returns the value of the first rank whose id equals the requested one; a rank whose id
		// has underlying value 0 ends the search with 0, so an element listed after it is not
		// reached.
		for(int i=0; i<3; i++) {
			ElementalId.ID checkId = GetElementalIdByRank(i);
			if(checkId == 0)	return 0;
			if(checkId != id)	continue;
			return GetElementalValueByRank(i);
		}		
		return 0;
	}
	
	/**
	 * ペットステータスの割合取得
	 */
	public StatusId.ID GetPetStatusIdByRank(int rank) {
		// Starts at -1 so a rank outside 0..2 fails the range test and returns NUM, which this
		// class treats as no status.
		int statusId = -1;
		switch(rank) {
		case 0:	statusId = (mPetStatus1st2nd3rd / 100000000) % 10;	break;
		case 1:	statusId = (mPetStatus1st2nd3rd / 100000) % 10;		break;
		case 2:	statusId = (mPetStatus1st2nd3rd / 100) % 10;		break;
		}
		if(0 <= statusId && statusId < (int)StatusId.ID.NUM) {
			return (StatusId.ID)statusId;
		}
		
		return StatusId.ID.NUM;
	}

	/**
	 * ランクからペットステータス値の取得
	 */
	public int GetPetStatusRatioByRank(int rank) {
		int ratio = 0;
		switch(rank) {
		case 0:
			// A ratio of 00 under a status digit below NUM becomes 100; unlike
			// GetElementalValueByRank, the result is not doubled.
			ratio = (mPetStatus1st2nd3rd / 1000000) % 100;
			if(ratio == 0 && (mPetStatus1st2nd3rd / 100000000) % 10 < (int)StatusId.ID.NUM)	ratio = 100;
			break;
		case 1:
			ratio = (mPetStatus1st2nd3rd / 1000) % 100;
			if(ratio == 0 && (mPetStatus1st2nd3rd / 100000) % 10 < (int)StatusId.ID.NUM)	ratio = 100;
			break;
		case 2:
			ratio = (mPetStatus1st2nd3rd ) % 100;
			if(ratio == 0 && (mPetStatus1st2nd3rd / 100) % 10 < (int)StatusId.ID.NUM)	ratio = 100;
			break;
		}
		return ratio;
		
	}

	public int GetPetStatusRatio(StatusId.ID id) {
		for(int i=0; i<3; i++) {
			StatusId.ID checkId = GetPetStatusIdByRank(i);
			// NUM ends the search with 0, so a status listed after such a rank is not reached.
			if(checkId == StatusId.ID.NUM)	return 0;
			if(checkId != id)	continue;
			return GetPetStatusRatioByRank(i);
		}		
		return 0;
	}

	/**
	 * ランクからペット属性ID取得
	 */
	public ElementalId.ID GetPetElementalIdByRank(int rank) {
		int elmId = 0;
		switch(rank) {
		case 0:	elmId = (mPetElm1st2nd3rd / 100000000) % 10;	break;
		case 1:	elmId = (mPetElm1st2nd3rd / 100000) % 10;		break;
		case 2:	elmId = (mPetElm1st2nd3rd / 100) % 10;		break;
		default:	return ElementalId.ID.NONE;
		}
		if(0 < elmId && elmId < (int)ElementalId.ID.NUM) {
			return (ElementalId.ID)elmId;
		}
		
		return ElementalId.ID.NONE;
	}

	/**
	 * ランクから属性値取得
	 */
	public int GetPetElementalValueByRank(int rank) {
		// Uses the same layout and the same 00-means-100 rule as GetElementalValueByRank, but
		// returns the value without doubling.
		int petElmValue = 0;
		switch(rank) {
		case 0:
			petElmValue = (mPetElm1st2nd3rd / 1000000) % 100;
			if(petElmValue == 0 && (mPetElm1st2nd3rd / 100000000) % 10 > 0)	petElmValue = 100;
			break;
		case 1:
			petElmValue = (mPetElm1st2nd3rd / 1000) % 100;
			if(petElmValue == 0 && (mPetElm1st2nd3rd / 100000) % 10 > 0)	petElmValue = 100;
			break;
		case 2:
			petElmValue = (mPetElm1st2nd3rd ) % 100;
			if(petElmValue == 0 && (mPetElm1st2nd3rd / 100) % 10 > 0)	petElmValue = 100;
			break;
		}
		return petElmValue;
	}
	
	public int GetPetElementalValue(ElementalId.ID id) {
		for(int i=0; i<3; i++) {
			ElementalId.ID checkId = GetPetElementalIdByRank(i);
			// Stops early on a rank whose id has value 0, as GetElemental does.
			if(checkId == 0)	return 0;
			if(checkId != id)	continue;
			return GetPetElementalValueByRank(i);
		}		
		return 0;
	}

	/**
	 * ペットスキルIDの取得
	 */
	public SkillId.ID GetPetSkillId(int index) {
		// An index outside 0..2 leaves skillId at 0; three-digit values at or past SkillId.ID.NUM
		// give ZERO.
		int skillId = 0;
		switch(index) {
		case 0:	skillId = (mPetSkill1st2nd3rd / 1000000) % 1000;	break;
		case 1:	skillId = (mPetSkill1st2nd3rd / 1000) % 1000;		break;
		case 2:	skillId = (mPetSkill1st2nd3rd ) % 1000;			break;
		}
		if(skillId >= 0 && skillId < (int)SkillId.ID.NUM) {
			return (SkillId.ID)skillId;
		}
		
		return SkillId.ID.ZERO;
	}
	
	/**
	 * ドロップ武器IDの取得.
	 */
	public WeaponId.ID GetDropWeaponId() {
		// Ids at or past WeaponId.ID.NUM fall back to ZERO.
		int weaponId = (mDropWpnAmrSld / 1000000) % 1000;
		if(0 <= weaponId && weaponId < (int)WeaponId.ID.NUM) {
			return (WeaponId.ID)weaponId;
		}
		
		return WeaponId.ID.ZERO;
	}
	/**
	 * ドロップ防具IDの取得.
	 */
	public ArmorId.ID GetDropArmorId() {
		// Reads the middle three digits of mDropWpnAmrSld; out-of-range ids give ArmorId.ID.ZERO.
		int armorId = (mDropWpnAmrSld / 1000) % 1000;
		if(0 <= armorId && armorId < (int)ArmorId.ID.NUM) {
			return (ArmorId.ID)armorId;
		}
		
		return ArmorId.ID.ZERO;
	}
	/**
	 * ドロップ盾IDの取得.
	 */
	public ShieldId.ID GetDropShieldId() {
		// Reads the lowest three digits of mDropWpnAmrSld; out-of-range ids give ShieldId.ID.ZERO.
		int shieldId = (mDropWpnAmrSld ) % 1000;
		if(0 <= shieldId && shieldId < (int)ShieldId.ID.NUM) {
			return (ShieldId.ID)shieldId;
		}
		
		return ShieldId.ID.ZERO;
	}
	/**
	 * ドロップアクセサリIDの取得.
	 */
	public AccessoryId.ID GetDropAccessoryId() {
		// Reads the top three digits of mDropAceGemTmp.
		int accessoryId = (mDropAceGemTmp / 1000000) % 1000;
		if(0 <= accessoryId && accessoryId < (int)AccessoryId.ID.NUM) {
			return (AccessoryId.ID)accessoryId;
		}
		
		return AccessoryId.ID.ZERO;
	}
	/**
	 * ドロップ宝石IDの取得.
	 */
	public GemId.ID GetDropGemId() {
		// Only one digit is read, so gem ids above 9 cannot be stored; 12345678 gives 123 % 10 =
		// 3. Out-of-range ids give GOLD.
		int gemId = (mDropAceGemTmp / 100000) % 10;
		if(0 <= gemId && gemId < (int)GemId.ID.NUM) {
			return (GemId.ID)gemId;
		}
		
		return GemId.ID.GOLD;
	}
}
