/*
 * Serializable save record of owned levels for weapons, armor, shields, accessories and pets, with
 * one int array per category indexed by id. Each category has a setter, a getter, a max finder, an
 * ownership test and a count. All of them go through a private Check method that creates or widens
 * the array before any index is touched. That way a null or short array, from deserialization or
 * from InitBoxSaveData, is repaired on first use. A level of 0 means not owned.
 */
using UnityEngine;

[System.Serializable]
public class BoxSaveData
{
	public int[] mWeaponArray;
	public int[] mArmorArray;
	public int[] mShieldArray;
	public int[] mAccessoryArray;
	public int[] mPetArray;
	
	public BoxSaveData()
	{
	}
	
	public void InitBoxSaveData()
	{
		// Nulling every array wipes all levels. Each array is recreated zero-filled on the next
		// access to its category.
		mWeaponArray = null;
		mArmorArray = null;
		mShieldArray = null;
		mAccessoryArray = null;
		mPetArray = null;
	}
	
	public void SetWeaponLevel( WeaponId.ID id, int level )
	{
		// Out-of-range ids and negative levels are ignored with no signal. A level of 0 is
		// accepted and marks the item as not owned.
		if ( (int) id < 0 || (int) id >= (int) WeaponId.ID.NUM || level < 0 )
		{
			return;
		}
		
		CheckWeaponArray();
		
		mWeaponArray[(int) id] = level;
	}
	
	public int GetWeaponLevel( WeaponId.ID id )
	{
		// ZERO always reports level 1 without reading the array, so it counts as owned and any
		// stored level for it is never returned.
		if ( id == WeaponId.ID.ZERO )
		{
			return 1;
		}
		if ( (int) id < 0 || (int) id >= (int) WeaponId.ID.NUM )
		{
			return 0;
		}
		
		// Even a read can allocate or grow the array here.
		CheckWeaponArray();
		
		return mWeaponArray[(int) id];
	}
	
	public WeaponId.ID GetMaxWeaponId()
	{
		// Keeps the first id with a strictly higher level than all earlier ids, so ties go to the
		// lower id.
		WeaponId.ID maxId = WeaponId.ID.ZERO;
		int maxLevel = 0;
		
		int idNum = (int) WeaponId.ID.NUM;
		for ( int i = 0; i < idNum; i++ )
		{
			int level = GetWeaponLevel( (WeaponId.ID) i );
			if ( maxLevel < level )
			{
				maxLevel = level;
				maxId = (WeaponId.ID) i;
			}
		}
		
		return maxId;
	}
	
	public int GetMaxWeaponLevel()
	{
		return GetWeaponLevel( GetMaxWeaponId() );
	}
	
	/// <summary>
	/// When the array is null, creates a zero-filled array of NUM entries. When it is shorter,
	/// copies it into a new zero-filled array of full length, keeping each level at its index. A
	/// longer array is left as is. E.g. a stored length of 3 with NUM at 5 becomes [a, b, c, 0, 0].
	/// </summary>
	void CheckWeaponArray()
	{
		int num = (int) WeaponId.ID.NUM;
		
		if ( mWeaponArray == null )
		{
			mWeaponArray = new int[num];
			for ( int i = 0; i < num; i++ )
			{
				mWeaponArray[i] = 0;
			}
		}
		else if ( mWeaponArray.Length < num )
		{
			int[] temp = new int[num];
			for ( int i = 0; i < num; i++ )
			{
				temp[i] = 0;
			}
			for ( int i = 0; i < mWeaponArray.Length; i++ )
			{
				temp[i] = mWeaponArray[i];
			}
			mWeaponArray = temp;
		}
	}
	
	public bool HasWeapon( WeaponId.ID id, int level )
	{
		// True when the stored level reaches the requested one, so a request of 0 or below is true
		// even for an unowned id.
		return ( level <= GetWeaponLevel( id ) );
	}
	
	public int CountHasWeaponNum()
	{
		int count = 0;
		
		// Starts at index 1 and counts only ids whose level is above 0.
		for ( int i = 1; i < (int) WeaponId.ID.NUM; i++ )
		{
			if ( GetWeaponLevel( (WeaponId.ID) i ) > 0 )
			{
				count++;
			}
		}
		
		return count;
	}
	
	public void SetArmorLevel( ArmorId.ID id, int level )
	{
		if ( (int) id < 0 || (int) id >= (int) ArmorId.ID.NUM || level < 0 )
		{
			return;
		}
		
		CheckArmorArray();
		
		mArmorArray[(int) id] = level;
	}
	
	/// <summary>
	/// As with weapons, ZERO reports 1 and out-of-range ids report 0.
	/// </summary>
	public int GetArmorLevel( ArmorId.ID id )
	{
		if ( id == ArmorId.ID.ZERO )
		{
			return 1;
		}
		if ( (int) id < 0 || (int) id >= (int) ArmorId.ID.NUM )
		{
			return 0;
		}
		
		CheckArmorArray();
		
		return mArmorArray[(int) id];
	}
	
	public ArmorId.ID GetMaxArmorId()
	{
		ArmorId.ID maxId = ArmorId.ID.ZERO;
		int maxLevel = 0;
		
		int idNum = (int) ArmorId.ID.NUM;
		for ( int i = 0; i < idNum; i++ )
		{
			int level = GetArmorLevel( (ArmorId.ID) i );
			if ( maxLevel < level )
			{
				maxLevel = level;
				maxId = (ArmorId.ID) i;
			}
		}
		
		return maxId;
	}
	
	public int GetMaxArmorLevel()
	{
		return GetArmorLevel( GetMaxArmorId() );
	}
	
	/// <summary>
	/// Applies the same create-or-widen rule as CheckWeaponArray, sized by ArmorId.ID.NUM.
	/// </summary>
	void CheckArmorArray()
	{
		int num = (int) ArmorId.ID.NUM;
		
		if ( mArmorArray == null )
		{
			mArmorArray = new int[num];
			for ( int i = 0; i < num; i++ )
			{
				mArmorArray[i] = 0;
			}
		}
		else if ( mArmorArray.Length < num )
		{
			int[] temp = new int[num];
			for ( int i = 0; i < num; i++ )
			{
				temp[i] = 0;
			}
			for ( int i = 0; i < mArmorArray.Length; i++ )
			{
				temp[i] = mArmorArray[i];
			}
			mArmorArray = temp;
		}
	}
	
	public bool HasArmor( ArmorId.ID id, int level )
	{
		return ( level <= GetArmorLevel( id ) );
	}
	
	public int CountHasArmorNum()
	{
		int count = 0;
		
		for ( int i = 1; i < (int) ArmorId.ID.NUM; i++ )
		{
			if ( GetArmorLevel( (ArmorId.ID) i ) > 0 )
			{
				count++;
			}
		}
		
		return count;
	}
	
	public void SetShieldLevel( ShieldId.ID id, int level )
	{
		if ( (int) id < 0 || (int) id >= (int) ShieldId.ID.NUM || level < 0 )
		{
			return;
		}
		
		CheckShieldArray();
		
		mShieldArray[(int) id] = level;
	}
	
	/// <summary>
	/// As with weapons, ZERO reports 1 and out-of-range ids report 0.
	/// </summary>
	public int GetShieldLevel( ShieldId.ID id )
	{
		if ( id == ShieldId.ID.ZERO )
		{
			return 1;
		}
		if ( (int) id < 0 || (int) id >= (int) ShieldId.ID.NUM )
		{
			return 0;
		}
		
		CheckShieldArray();
		
		return mShieldArray[(int) id];
	}
	
	public ShieldId.ID GetMaxShieldId()
	{
		ShieldId.ID maxId = ShieldId.ID.ZERO;
		int maxLevel = 0;
		
		int idNum = (int) ShieldId.ID.NUM;
		for ( int i = 0; i < idNum; i++ )
		{
			int level = GetShieldLevel( (ShieldId.ID) i );
			if ( maxLevel < level )
			{
				maxLevel = level;
				maxId = (ShieldId.ID) i;
			}
		}
		
		return maxId;
	}
	
	public int GetMaxShieldLevel()
	{
		return GetShieldLevel( GetMaxShieldId() );
	}
	
	/// <summary>
	/// Applies the same create-or-widen rule, sized by ShieldId.ID.NUM.
	/// </summary>
	void CheckShieldArray()
	{
		int num = (int) ShieldId.ID.NUM;
		
		if ( mShieldArray == null )
		{
			mShieldArray = new int[num];
			for ( int i = 0; i < num; i++ )
			{
				mShieldArray[i] = 0;
			}
		}
		else if ( mShieldArray.Length < num )
		{
			int[] temp = new int[num];
			for ( int i = 0; i < num; i++ )
			{
				temp[i] = 0;
			}
			for ( int i = 0; i < mShieldArray.Length; i++ )
			{
				temp[i] = mShieldArray[i];
			}
			mShieldArray = temp;
		}
	}
	
	public bool HasShield( ShieldId.ID id, int level )
	{
		return ( level <= GetShieldLevel( id ) );
	}
	
	public int CountHasShieldNum()
	{
		int count = 0;
		
		for ( int i = 1; i < (int) ShieldId.ID.NUM; i++ )
		{
			if ( GetShieldLevel( (ShieldId.ID) i ) > 0 )
			{
				count++;
			}
		}
		
		return count;
	}
	
	public void SetAccessoryLevel( AccessoryId.ID id, int level )
	{
		if ( (int) id < 0 || (int) id >= (int) AccessoryId.ID.NUM || level < 0 )
		{
			return;
		}
		
		CheckAccessoryArray();
		
		mAccessoryArray[(int) id] = level;
	}
	
	/// <summary>
	/// As with weapons, ZERO reports 1 and out-of-range ids report 0.
	/// </summary>
	public int GetAccessoryLevel( AccessoryId.ID id )
	{
		if ( id == AccessoryId.ID.ZERO )
		{
			return 1;
		}
		if ( (int) id < 0 || (int) id >= (int) AccessoryId.ID.NUM )
		{
			return 0;
		}
		
		CheckAccessoryArray();
		
		return mAccessoryArray[(int) id];
	}
	
	public AccessoryId.ID GetMaxAccessoryId()
	{
		AccessoryId.ID maxId = AccessoryId.ID.ZERO;
		int maxLevel = 0;
		
		int idNum = (int) AccessoryId.ID.NUM;
		for ( int i = 0; i < idNum; i++ )
		{
			int level = GetAccessoryLevel( (AccessoryId.ID) i );
			if ( maxLevel < level )
			{
				maxLevel = level;
				maxId = (AccessoryId.ID) i;
			}
		}
		
		return maxId;
	}
	
	public int GetMaxAccessoryLevel()
	{
		return GetAccessoryLevel( GetMaxAccessoryId() );
	}
	
	/// <summary>
	/// Applies the same create-or-widen rule, sized by AccessoryId.ID.NUM.
	/// </summary>
	void CheckAccessoryArray()
	{
		int num = (int) AccessoryId.ID.NUM;
		
		if ( mAccessoryArray == null )
		{
			mAccessoryArray = new int[num];
			for ( int i = 0; i < num; i++ )
			{
				mAccessoryArray[i] = 0;
			}
		}
		else if ( mAccessoryArray.Length < num )
		{
			int[] temp = new int[num];
			for ( int i = 0; i < num; i++ )
			{
				temp[i] = 0;
			}
			for ( int i = 0; i < mAccessoryArray.Length; i++ )
			{
				temp[i] = mAccessoryArray[i];
			}
			mAccessoryArray = temp;
		}
	}
	
	public bool HasAccessory( AccessoryId.ID id, int level )
	{
		return ( level <= GetAccessoryLevel( id ) );
	}
	
	public int CountHasAccessoryNum()
	{
		int count = 0;
		
		for ( int i = 1; i < (int) AccessoryId.ID.NUM; i++ )
		{
			if ( GetAccessoryLevel( (AccessoryId.ID) i ) > 0 )
			{
				count++;
			}
		}
		
		return count;
	}
	
	/// <summary>
	/// Pets are keyed by MonsterId.ID, so their array is sized by the monster id count.
	/// </summary>
	public void SetPetLevel( MonsterId.ID id, int level )
	{
		if ( (int) id < 0 || (int) id >= (int) MonsterId.ID.NUM || level < 0 )
		{
			return;
		}
		
		CheckPetArray();
		
		mPetArray[(int) id] = level;
	}
	
	/// <summary>
	/// As with weapons, ZERO reports 1 and out-of-range ids report 0.
	/// </summary>
	public int GetPetLevel( MonsterId.ID id )
	{
		if ( id == MonsterId.ID.ZERO )
		{
			return 1;
		}
		if ( (int) id < 0 || (int) id >= (int) MonsterId.ID.NUM )
		{
			return 0;
		}
		
		CheckPetArray();
		
		return mPetArray[(int) id];
	}
	
	public MonsterId.ID GetMaxPetId()
	{
		MonsterId.ID maxId = MonsterId.ID.ZERO;
		int maxLevel = 0;
		
		int idNum = (int) MonsterId.ID.NUM;
		for ( int i = 0; i < idNum; i++ )
		{
			int level = GetPetLevel( (MonsterId.ID) i );
			if ( maxLevel < level )
			{
				maxLevel = level;
				maxId = (MonsterId.ID) i;
			}
		}
		
		return maxId;
	}
	
	public int GetMaxPetLevel()
	{
		return GetPetLevel( GetMaxPetId() );
	}
	
	/// <summary>
	/// Applies the same create-or-widen rule, sized by MonsterId.ID.NUM.
	/// </summary>
	void CheckPetArray()
	{
		int num = (int) MonsterId.ID.NUM;
		
		if ( mPetArray == null )
		{
			mPetArray = new int[num];
			for ( int i = 0; i < num; i++ )
			{
				mPetArray[i] = 0;
			}
		}
		else if ( mPetArray.Length < num )
		{
			int[] temp = new int[num];
			for ( int i = 0; i < num; i++ )
			{
				temp[i] = 0;
			}
			for ( int i = 0; i < mPetArray.Length; i++ )
			{
				temp[i] = mPetArray[i];
			}
			mPetArray = temp;
		}
	}
	
	public bool HasPet( MonsterId.ID id, int level )
	{
		return ( level <= GetPetLevel( id ) );
	}
	
	public int CountHasPetNum()
	{
		int count = 0;
		
		for ( int i = 1; i < (int) MonsterId.ID.NUM; i++ )
		{
			if ( GetPetLevel( (MonsterId.ID) i ) > 0 )
			{
				count++;
			}
		}
		
		return count;
	}
}
