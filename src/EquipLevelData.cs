/*
 * Describes one equipped slot as a part, a level, an id stored as int, and a display name. An Init
 * call sets the part, stores the id and looks up the name in that part's master table in the
 * current language. Each typed getter returns the stored id only when the part matches, and ZERO
 * otherwise.
 */
using UnityEngine;

public class EquipLevelData
{
	EquipPartId.ID mPart;
	int mLevel;
	int mId;
	string mName;
	
	public EquipLevelData()
	{
		// Part NUM matches no getter, so every typed id getter returns ZERO until an Init call.
		mPart = EquipPartId.ID.NUM;
		mLevel = 1;
		mId = 0;
		mName = string.Empty;
	}
	
	public int GetLevel()
	{
		return mLevel;
	}
	
	public string GetName()
	{
		return mName;
	}
	
	public void InitWeapon( WeaponId.ID id, int level )
	{
		mPart = EquipPartId.ID.WEAPON;
		mLevel = level;
		mId = (int) id;
		// The name is read only here, so a later language switch leaves it unchanged until Init
		// runs again.
		mName = Global.Instance.IsEnglish() ?
			WeaponParamMaster.GetParam( id ).mNameEng : WeaponParamMaster.GetParam( id ).mNameJpn;
	}
	
	public WeaponId.ID GetWeaponId()
	{
		if ( mPart == EquipPartId.ID.WEAPON )
		{
			return (WeaponId.ID) mId;
		}
		return WeaponId.ID.ZERO;
	}
	
	public void InitArmor( ArmorId.ID id, int level )
	{
		mPart = EquipPartId.ID.ARMOR;
		mLevel = level;
		mId = (int) id;
		mName = Global.Instance.IsEnglish() ?
			ArmorParamMaster.GetParam( id ).mNameEng : ArmorParamMaster.GetParam( id ).mNameJpn;
	}
	
	public ArmorId.ID GetArmorId()
	{
		if ( mPart == EquipPartId.ID.ARMOR )
		{
			return (ArmorId.ID) mId;
		}
		return ArmorId.ID.ZERO;
	}
	
	public void InitShield( ShieldId.ID id, int level )
	{
		mPart = EquipPartId.ID.SHIELD;
		mLevel = level;
		mId = (int) id;
		mName = Global.Instance.IsEnglish() ?
			ShieldParamMaster.GetParam( id ).mNameEng : ShieldParamMaster.GetParam( id ).mNameJpn;
	}
	
	public ShieldId.ID GetShieldId()
	{
		if ( mPart == EquipPartId.ID.SHIELD )
		{
			return (ShieldId.ID) mId;
		}
		return ShieldId.ID.ZERO;
	}
	
	public void InitAccessory( AccessoryId.ID id, int level )
	{
		mPart = EquipPartId.ID.ACCESSORY;
		mLevel = level;
		// An empty accessory slot is forced to level 0 whatever level is passed. Weapon, armor and
		// shield slots keep the given level.
		if ( id == AccessoryId.ID.ZERO )
		{
			mLevel = 0;
		}
		mId = (int) id;
		mName = Global.Instance.IsEnglish() ?
			AccessoryParamMaster.GetParam( id ).mNameEng : AccessoryParamMaster.GetParam( id ).mNameJpn;
	}
	
	public AccessoryId.ID GetAccessoryId()
	{
		if ( mPart == EquipPartId.ID.ACCESSORY )
		{
			return (AccessoryId.ID) mId;
		}
		return AccessoryId.ID.ZERO;
	}
	
	public void InitPet( MonsterId.ID id, int level )
	{
		mPart = EquipPartId.ID.PET;
		mLevel = level;
		if ( id == MonsterId.ID.ZERO )
		{
			mLevel = 0;
		}
		mId = (int) id;
		mName = Global.Instance.IsEnglish() ?
			MonsterParamMaster.GetParam( id ).mNameEng : MonsterParamMaster.GetParam( id ).mNameJpn;
	}
	
	public MonsterId.ID GetPetId()
	{
		if ( mPart == EquipPartId.ID.PET )
		{
			return (MonsterId.ID) mId;
		}
		return MonsterId.ID.ZERO;
	}
}
