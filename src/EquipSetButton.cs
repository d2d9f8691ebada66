/*
 * Holds one row of the equipment-set list: it shows the slot number, total level and pictures of
 * the five parts, and forwards taps to EquipSetBoard.BtnSelectSet with its slot index.
 * EquipSetBoard sets the row up through InitEquipSetButton or InitEmptySetButton. It reads
 * GetIndex and GetTotalLevel for sorting and uses SetBlinkPanel and HasBlinkPanel to track the
 * selected row.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipSetButton : MonoBehaviour {
	//=============================================================
	// 変数
	//=============================================================
	public EquipSetBoard	EQUIP_SET_BOARD;
	public Image	IMG_FRAME;
	public Image	IMG_PIC_PET;
	public Image	IMG_PIC_WEAPON;
	public Image	IMG_PIC_ARMOR;
	public Image	IMG_PIC_SHIELD;
	public Image	IMG_PIC_ACCESSORY;

	public BitmapFont	BSF_NO;
	public BitmapFont	BSF_TOTAL_LEVEL;

	private int	mIndex;
	/// <summary>
	/// Sort key for the total-level order; unset rows hold 999999999.
	/// </summary>
	private int	mTotalLevel				= 1;

	public void BtnAction() {
		EQUIP_SET_BOARD.BtnSelectSet(mIndex);
	}

	public int GetIndex() {
		return mIndex;
	}

	public int GetTotalLevel() {
		return mTotalLevel;
	}

	/// <summary>
	/// The sentinel level 999999999 shows " ---" instead of a level and sorts the row first in
	/// total-level order. All parts are ZERO, so the pictures come from the ZERO entries.
	/// </summary>
	public void InitEmptySetButton(int index) {
		InitEquipSetButton(index, 999999999, WeaponId.ID.ZERO, ArmorId.ID.ZERO, ShieldId.ID.ZERO, AccessoryId.ID.ZERO, MonsterId.ID.ZERO);
	}

	public void InitEquipSetButton(int index, int totalLevel, WeaponId.ID weapon, ArmorId.ID armor, ShieldId.ID shield, AccessoryId.ID accessory, MonsterId.ID pet) {
		mIndex = index;
		mTotalLevel = totalLevel;
		// Slot numbers are shown from 1, padded to two digits; for example, index 0 shows "01" and
		// index 9 shows "10".
		BSF_NO.UpdateString(string.Format("{0,0:D2}", (index+1)));
		// Any level below the sentinel is treated as real.
		if(totalLevel < 999999999) {
			BSF_TOTAL_LEVEL.UpdateString(" Lv"+totalLevel);
		} else {
			BSF_TOTAL_LEVEL.UpdateString(" ---");
		}
		// Picture numbers come from the parameter tables for each id, and are then used to index
		// the sprite sheets.
		ChangeWeaponPic(WeaponParamMaster.GetParam(weapon).mPicNo);
		ChangeArmorPic(ArmorParamMaster.GetParam(armor).mPicNo);
		ChangeShieldPic(ShieldParamMaster.GetParam(shield).mPicNo);
		ChangeAccessoryPic(AccessoryParamMaster.GetParam(accessory).mPicNo);
		MonsterParamData monsterParam = MonsterParamMaster.GetParam(pet);
		ChangePetPic(MonsterSizeId.GetFilePath(monsterParam.mSizeId), MonsterSizeId.GetImageSize(monsterParam.mSizeId), monsterParam.mPicNo);
	}

	// 選択中ブロックにパネルを表示する手法
	// 基本このように、選択中のブロックの配下にオブジェクトを作成して、座標原点にする
	public void SetBlinkPanel(BlinkPanel panel) {
		// The panel becomes a child of the frame, so it moves with the row when DoListSort
		// repositions it. Scale and Y are reset, and X is kept.
		panel.transform.SetParent(IMG_FRAME.transform);
		MyGameobjectUtil.SetLocalScaleXY(panel.gameObject, 1f, 1f);
		MyGameobjectUtil.SetLocalPositionY(panel.gameObject, 0f);
	}

	public bool HasBlinkPanel() {
		// DoListSort uses this to find which row to scroll to after sorting.
		return (IMG_FRAME.GetComponentInChildren<BlinkPanel>() != null);
	}

	//***********************

	private void ChangeWeaponPic(int picNo) {
		// The sprite sheet is reloaded on every call, and the picture number indexes into it.
		Sprite[] spriteArray = Resources.LoadAll<Sprite>(WeaponId.GetFilePath());
		IMG_PIC_WEAPON.sprite = spriteArray[picNo];
	}

	private void ChangeArmorPic(int picNo) {
		Sprite[] spriteArray = Resources.LoadAll<Sprite>(ArmorId.GetFilePath());
		IMG_PIC_ARMOR.sprite = spriteArray[picNo];
	}

	private void ChangeShieldPic(int picNo) {
		Sprite[] spriteArray = Resources.LoadAll<Sprite>(ShieldId.GetFilePath());
		IMG_PIC_SHIELD.sprite = spriteArray[picNo];
	}

	private void ChangeAccessoryPic(int picNo) {
		Sprite[] spriteArray = Resources.LoadAll<Sprite>(AccessoryId.GetFilePath());
		IMG_PIC_ACCESSORY.sprite = spriteArray[picNo];
	}

	/// <summary>
	/// The pet sheet and display size both depend on the monster's size class, and the image is
	/// resized to a square.
	/// </summary>
	private void ChangePetPic(string path, float size, int picNo) {
		Sprite[] spriteArray = Resources.LoadAll<Sprite>(path);
		IMG_PIC_PET.sprite = spriteArray[picNo];

		RectTransform rt = IMG_PIC_PET.GetComponent<RectTransform>();
		if(rt != null) {
			Vector2 d = rt.sizeDelta;
			d.x = size;
			d.y = size;
			rt.sizeDelta = d;
		}
	}
}
