/*
 * Holds one armor's table row and decodes three packed decimal integers: physical and elemental
 * defense ratios with a weight, up to three element entries, and three skill ids. Element and
 * skill decoding use the same digit positions and fallbacks as the accessory data.
 */
using UnityEngine;

public class ArmorParamData
{
	public ArmorId.ID mArmorId;
	public string mNameEng;
	public string mNameJpn;
	public int mPicNo;
	
	/// <summary>
	/// Three three-digit groups from high to low: physical defense ratio, elemental defense ratio
	/// and weight; e.g. 120080015 gives 120, 80 and 15.
	/// </summary>
	public int mPhysicalElementalWeight;
	public int mElm1st2nd3rd;
	public int mSkill1st2nd3rd;
	
	public ArmorParamData(
		ArmorId.ID armorId,
		string nameEng, string nameJpn, int picNo,
		int physicalElementalWeight, int elm1st2nd3rd, int skill1st2nd3rd )
	{
		mArmorId = armorId;
		mNameEng = nameEng;
		mNameJpn = nameJpn;
		mPicNo = picNo;
		
		mPhysicalElementalWeight = physicalElementalWeight;
		mElm1st2nd3rd = elm1st2nd3rd;
		mSkill1st2nd3rd = skill1st2nd3rd;
	}
	
	public int GetPhysicalDefenseRatio()
	{
		return ((mPhysicalElementalWeight / 1000000) % 1000);
	}
	
	public int GetElementalDefenseRatio()
	{
		return ((mPhysicalElementalWeight / 1000) % 1000);
	}
	
	public int GetWeight()
	{
		return (mPhysicalElementalWeight % 1000);
	}
	
	public ElementalId.ID GetElementalIdByRank( int rank )
	{
		int elmId = 0;
		switch ( rank )
		{
		case 0:
			elmId = (mElm1st2nd3rd / 100000000) % 10;
			break;
			
		case 1:
			elmId = (mElm1st2nd3rd / 100000) % 10;
			break;
			
		case 2:
			elmId = (mElm1st2nd3rd / 100) % 10;
			break;
			
		default:
			return ElementalId.ID.NONE;
		}
		
		// An id digit counts only when it lies strictly between NONE and NUM. Any other digit
		// reports NONE, which ends the scan in GetElementalValue.
		if ( (int) ElementalId.ID.NONE < elmId && elmId < (int) ElementalId.ID.NUM )
		{
			return (ElementalId.ID) elmId;
		}
		
		return ElementalId.ID.NONE;
	}
	
	public int GetElementalValueByRank( int rank )
	{
		int value = 0;
		
		switch ( rank )
		{
		case 0:
			value = (mElm1st2nd3rd / 1000000) % 100;
			
			if ( value == 0 && (mElm1st2nd3rd / 100000000) % 10 > (int) ElementalId.ID.NONE )
			{
				value = 100;
			}
			break;
			
		case 1:
			value = (mElm1st2nd3rd / 1000) % 100;
			
			if ( value == 0 && (mElm1st2nd3rd / 100000) % 10 > (int) ElementalId.ID.NONE )
			{
				value = 100;
			}
			break;
			
		case 2:
			// Rank 2's value is the last two digits, which sit below its id digit at position 2.
			value = (mElm1st2nd3rd % 100);
			
			if ( value == 0 && (mElm1st2nd3rd / 100) % 10 > (int) ElementalId.ID.NONE )
			{
				value = 100;
			}
			break;
		}
		
		return value;
	}
	
	public int GetElementalValue( ElementalId.ID id )
	{
		// Matching stops at the first rank that reports NONE, so no later rank is read after an
		// empty one.
		for ( int i = 0; i < 3; i++ )
		{
			ElementalId.ID targetId = GetElementalIdByRank(i);
			
			if ( targetId == ElementalId.ID.NONE )
			{
				break;
			}
			if ( targetId == id )
			{
				return GetElementalValueByRank( i );
			}
		}
		return 0;
	}
	
	public SkillId.ID GetSkillId( int index )
	{
		int skillId = 0;
		
		switch ( index )
		{
		case 0:
			skillId = (mSkill1st2nd3rd / 1000000) % 1000;
			break;
			
		case 1:
			skillId = (mSkill1st2nd3rd / 1000) % 1000;
			break;
			
		case 2:
			skillId = (mSkill1st2nd3rd % 1000);
			break;
		}
		
		if ( 0 <= skillId && skillId < (int) SkillId.ID.NUM )
		{
			return (SkillId.ID) skillId;
		}
		
		return SkillId.ID.ZERO;
	}
}
