/*
 * Holds one accessory's table row and decodes three packed decimal integers: up to two status
 * bonuses with ratios plus a weight, up to three element entries with values, and three skill ids.
 * Each per-rank getter takes fixed decimal digits with division and modulo. The by-id lookups walk
 * the ranks in order through those getters and stop at the first empty rank.
 */
using UnityEngine;

public class AccessoryParamData
{
	public AccessoryId.ID mAccessoryId;
	public string mNameEng;
	public string mNameJpn;
	public int mPicNo;
	
	/// <summary>
	/// Digit 8 is the rank-0 status id, digits 6-7 its ratio, digit 5 the rank-1 status id, digits
	/// 3-4 its ratio, and digits 0-2 the weight; e.g. 120315005 gives status 1 at 20, status 3 at
	/// 15, weight 5.
	/// </summary>
	public int mStatus1st2ndWeight;
	/// <summary>
	/// Id digits sit at positions 8, 5 and 2, each with two value digits below it; e.g. 230415320
	/// gives element 2 at 30, 4 at 15 and 3 at 20.
	/// </summary>
	public int mElm1st2nd3rd;
	/// <summary>
	/// Three three-digit skill ids from high to low, e.g. 12045007 gives 12, 45 and 7.
	/// </summary>
	public int mSkill1st2nd3rd;
	
	public string mInfoEng;
	public string mInfoJpn;
	
	public AccessoryParamData(
		AccessoryId.ID accessoryId,
		string nameEng, string nameJpn, int picNo,
		int status1st2ndWeight, int elm1st2nd3rd, int skill1st2nd3rd,
		string infoEng, string infoJpn )
	{
		mAccessoryId = accessoryId;
		mNameEng = nameEng;
		mNameJpn = nameJpn;
		mPicNo = picNo;
		
		mStatus1st2ndWeight = status1st2ndWeight;
		mElm1st2nd3rd = elm1st2nd3rd;
		mSkill1st2nd3rd = skill1st2nd3rd;
		
		mInfoEng = infoEng;
		mInfoJpn = infoJpn;
	}
	
	/// <summary>
	/// Ranks other than 0 and 1 keep -1, and a digit at or above NUM also gives NUM;
	/// GetAddStatusRatio reads NUM as the end of the list.
	/// </summary>
	public StatusId.ID GetAddStatusIdByRank( int rank )
	{
		int statusId = -1;
		switch ( rank )
		{
		case 0:
			statusId = (mStatus1st2ndWeight / 100000000) % 10;
			break;
			
		case 1:
			statusId = (mStatus1st2ndWeight / 100000) % 10;
			break;
		}
		
		if ( 0 <= statusId && statusId < (int) StatusId.ID.NUM )
		{
			return (StatusId.ID) statusId;
		}
			
		return StatusId.ID.NUM;
	}
	
	public int GetAddStatusRatioByRank( int rank )
	{
		int ratio = 0;
		
		switch ( rank )
		{
		case 0:
			ratio = (mStatus1st2ndWeight / 1000000) % 100;
			
			// A stored ratio of 0 under an in-range id digit reads as full strength, 100.
			if ( ratio == 0 && (mStatus1st2ndWeight / 100000000) % 10 < (int) StatusId.ID.NUM )
			{
				ratio = 100;
			}
			break;
			
		case 1:
			ratio = (mStatus1st2ndWeight / 1000) % 100;
			
			if ( ratio == 0 && (mStatus1st2ndWeight / 100000) % 10 < (int) StatusId.ID.NUM )
			{
				ratio = 100;
			}
			break;
		}
		
		return ratio;
	}
	
	public int GetAddStatusRatio( StatusId.ID id )
	{
		// Returns the ratio of the first rank whose id matches. The scan stops at the first rank
		// that reports NUM, and no match gives 0.
		for ( int i = 0; i < 2; i++ )
		{
			StatusId.ID statusId = GetAddStatusIdByRank(i);
			if ( statusId == StatusId.ID.NUM )
			{
				break;
			}
			if ( statusId == id )
			{
				return GetAddStatusRatioByRank( i );
			}
		}
		return 0;
	}
	
	public int GetWeight()
	{
		return (mStatus1st2ndWeight % 1000);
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
			
			// This test compares only the id digit against NONE, so a zero value under any digit
			// above NONE reads as 100.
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
	
	/// <summary>
	/// An index outside 0-2 leaves skillId at 0 and returns the cast of 0. A three-digit value at
	/// or above NUM returns ZERO.
	/// </summary>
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
