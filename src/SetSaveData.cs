/*
 * Stores up to ten equipment sets, each packed into two ints: one for weapon, armor and shield,
 * and one for accessory and pet. The Check methods create or lengthen both arrays on first use, so
 * every getter and setter works on a ten-slot array, even after loading a null or shorter one.
 * UpdateEquipSet writes both halves and tracks how many slots are in use.
 */
using System;
using UnityEngine;


/**
 * 装備セットの情報.
 */
[System.Serializable]
public class SetSaveData {
	// メンバー.
	public int			mEquipSetNum;					// 記録数.
	public int[]		mWeaponArmorShieldArray;		// 武器、アーマー、盾配列.
	public int[]		mAccessoryPetArray;				// アクセサリ、ペット配列.
	
	/**
	 * コンストラクタ
	 */
	public SetSaveData() {
	}
	
	/**
	 * 初期化
	 */
	public void InitSetSaveData() {
		mEquipSetNum = 0;
		mWeaponArmorShieldArray = null;
		mAccessoryPetArray = null;
	}

	/** 
	 * 装備セットの更新.
	 */
	public void UpdateEquipSet(int index,
							WeaponId.ID weapon, ArmorId.ID armor, ShieldId.ID shield,
							AccessoryId.ID accessory, MonsterId.ID pet) {
		// An index of 10 or more is dropped; a negative index is not filtered and must not be
		// passed. mEquipSetNum becomes the highest index written plus one, so writing slot 4 first
		// reports 5 sets.
		if(index < 10) {
			SetWeaponArmorShield(index, weapon, armor, shield);
			SetAccessoryPet(index, accessory, pet);
			if(mEquipSetNum < index+1) {
				mEquipSetNum = index+1;
			}
		}
	}
	
	/**
	 * 装備武器アーマー盾の設定.
	 */
	public void SetWeaponArmorShield(int index, WeaponId.ID weapon, ArmorId.ID armor, ShieldId.ID shield) {
		CheckWeaponArmorShieldArray();
		// The layout is 1WWWAAASSS, so weapon 3, armor 12 and shield 7 pack to 1003012007. Ids
		// must stay below 1000, and the largest value, 1999999999, still fits in an int.
		mWeaponArmorShieldArray[index] = 1000000000
					+ ((int)weapon*1000000) + ((int)armor*1000) + ((int)shield);
	}
	/**
	 * 装備武器はIDの取得.
	 */
	public WeaponId.ID GetWeapon(int index) {
		CheckWeaponArmorShieldArray();
		return (WeaponId.ID)((mWeaponArmorShieldArray[index]/1000000)%1000);
	}
	/**
	 * 装備アーマーIDの取得.
	 */
	public ArmorId.ID GetArmor(int index) {
		CheckWeaponArmorShieldArray();
		return (ArmorId.ID)((mWeaponArmorShieldArray[index]/1000)%1000);
	}
	/**
	 * 装備盾IDの取得.
	 */
	public ShieldId.ID GetShield(int index) {
		CheckWeaponArmorShieldArray();
		return (ShieldId.ID)((mWeaponArmorShieldArray[index])%1000);
	}

	/**
	 * 装備武器アーマー盾配列のチェック.
	 */
	private void CheckWeaponArmorShieldArray() {
		int setNum = 10;
		if(mWeaponArmorShieldArray == null) {
			mWeaponArmorShieldArray = new int[setNum];
			for(int i=0; i<setNum; i++) {
				// 1000000000 decodes to id 0 in every field, so unset slots read as the zero ids.
				mWeaponArmorShieldArray[i] = 1000000000;
			}
		} else if(mWeaponArmorShieldArray.Length < setNum) {
			int[] array = new int[setNum];
			for(int i=0; i<setNum; i++) {
				array[i] = 1000000000;
			}
			// Older entries are copied over the defaults, so saves made with fewer slots keep
			// their sets.
			for(int i=0; i<mWeaponArmorShieldArray.Length; i++) {
				array[i] = mWeaponArmorShieldArray[i];
			}
			mWeaponArmorShieldArray = array;
		}
	}
	
	
	/**
	 * 装備アクセサリペット配列の設定.
	 */
	public void SetAccessoryPet(int index, AccessoryId.ID accessory, MonsterId.ID pet) {
		CheckAccessoryPetArray();
		// The layout is 1AAAPPP000, with the lowest three digits left 0; GetPet reads the
		// thousands group.
		mAccessoryPetArray[index] = 1000000000
					 + ((int)accessory*1000000) + ((int)pet*1000);
	}
	
	/**
	 * 装備アクセサリIDの取得.
	 */
	public AccessoryId.ID GetAccessory(int index) {
		CheckAccessoryPetArray();
		return (AccessoryId.ID)((mAccessoryPetArray[index]/1000000)%1000);
	}
	/**
	 * 装備ペットIDの取得.
	 */
	public MonsterId.ID GetPet(int index) {
		CheckAccessoryPetArray();
		return (MonsterId.ID)((mAccessoryPetArray[index]/1000)%1000);
	}
	private void CheckAccessoryPetArray() {
		int setNum = 10;
		if(mAccessoryPetArray == null) {
			mAccessoryPetArray = new int[setNum];
			for(int i=0; i<setNum; i++) {
				mAccessoryPetArray[i] = 1000000000;
			}
		} else if(mAccessoryPetArray.Length < setNum) {
			int[] array = new int[setNum];
			for(int i=0; i<setNum; i++) {
				array[i] = 1000000000;
			}
			for(int i=0; i<mAccessoryPetArray.Length; i++) {
				array[i] = mAccessoryPetArray[i];
			}
			mAccessoryPetArray = array;
		}
	}
}
