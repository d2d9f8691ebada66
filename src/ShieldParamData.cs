/*
 * Holds one shield's fixed master data and decodes its packed ints. Physical defense, elemental
 * defense and weight are three-digit fields; there are up to three element id and value pairs and
 * up to three skill ids. GetElementalValue searches the ranks through the per-rank getters, like
 * the monster element fields, but returns values as stored, without doubling.
 */
using UnityEngine;

public class ShieldParamData {
	// メンバー.
	public ShieldId.ID mShieldId;					// ID.
	public string mNameEng;							// 英語名.
	public string mNameJpn;							// 日本語名.
	public int mPicNo;								// 画像番号.
													
	/// <summary>
	/// Packed as PPPEEEWWW; 20015003 gives physical 20, elemental 15 and weight 3.
	/// </summary>
	public int mPhysicalElementalWeight;			// 物理、属性、重さ
	public int mElm1st2nd3rd;						// 属性第１,属性第２,属性第３
	public int mSkill1st2nd3rd;						// スキル第１,第２,第３
	
	/**
	 * 初期化.
	 */
	public ShieldParamData(ShieldId.ID shieldId, string nameEng, string nameJpn,
						int picNo, int physicalElementalWeight,
						int elm1st2nd3rd, int skill1st2nd3rd) {
		mShieldId = shieldId;
		mNameEng = nameEng;
		mNameJpn = nameJpn;
		mPicNo = picNo;
		mPhysicalElementalWeight = physicalElementalWeight;
		mElm1st2nd3rd = elm1st2nd3rd;
		mSkill1st2nd3rd = skill1st2nd3rd;
	}
	
	
	/**
	 * 物理防御の割合取得
	 */
	public int GetPhysicalDefenseRatio() {
		return (mPhysicalElementalWeight / 1000000) % 1000;
	}
	/**
	 * 属性防御の割合取得
	 */ 
	public int GetElementalDefenseRatio() {
		return (mPhysicalElementalWeight / 1000) % 1000;
	}
	/**
	 * 重さの取得
	 */ 
	public int GetWeight() {
		return (mPhysicalElementalWeight) % 1000;
	}
	
	
	/**
	 * ランクから属性ID取得
	 */
	public ElementalId.ID GetElementalIdByRank(int rank) {
		// The nine digits read IVVIVVIVV, one id digit and two value digits per rank; an id digit
		// of 0, or one at or past NUM, gives NONE.
		int elmId = 0;
		switch(rank) {
		case 0:	elmId = (mElm1st2nd3rd / 100000000) % 10;	break;
		case 1:	elmId = (mElm1st2nd3rd / 100000) % 10;		break;
		case 2:	elmId = (mElm1st2nd3rd / 100) % 10;		break;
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
	public int GetElementalValueByRank(int rank) {
		// Value digits 00 under a nonzero id digit mean 100; 200000000 gives id 2 with value 100
		// at rank 0.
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
		return elmValue;
	}

	/**
	 * 属性値の取得
	 */
	public int GetElementalValue(ElementalId.ID id) {
		for(int i=0; i<3; i++) {
			ElementalId.ID checkId = GetElementalIdByRank(i);
			// A rank whose id has value 0 ends the search with 0, so a match listed after it is
			// not reached.
			if(checkId == 0)	return 0;
			if(checkId != id)	continue;
			return GetElementalValueByRank(i);
		}		
		return 0;
	}

	/**
	 * スキルIDの取得
	 */
	public SkillId.ID GetSkillId(int index) {
		// 3-digit ids. Values of SkillId.ID.NUM and above or a bad index give ZERO, and an index
		// outside 0..2 reads 0.
		int skillId = 0;
		switch(index) {
		case 0:	skillId = (mSkill1st2nd3rd / 1000000) % 1000;	break;
		case 1:	skillId = (mSkill1st2nd3rd / 1000) % 1000;		break;
		case 2:	skillId = (mSkill1st2nd3rd ) % 1000;			break;
		}
		if(skillId >= 0 && skillId < (int)SkillId.ID.NUM) {
			return (SkillId.ID)skillId;
		}
		
		return SkillId.ID.ZERO;
	}
}
