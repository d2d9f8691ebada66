/*
 * Runs a shop panel for one equipment part; choosing a button equips that item on the hero as a
 * preview before anything is bought. OpenShopSelectBoard records the part and distance, snapshots
 * what the hero wears into the mPrev fields, builds the item list and buttons, then calls
 * TakeOff(false) to show the worn state. SelectButton equips the chosen item and stores its price,
 * TakeOff re-equips the snapshotted item, and BtnBuy pays for and records the worn item in the
 * part's box. ShopExitAction undoes a preview that was never bought.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShopSelectBoard : MonoBehaviour {
	// 定数
	const int MAX_BUTTON_NUM = 4;  // ボタンの最大数

	// インスペクター参照
	public UnitHero UNIT_HERO;  // ユニット・英雄
	public RoomBoard ROOM_BOARD;  // 部屋ボード
	public EquipInfoBoard EQUIP_INFO_BOARD;  // 装備情報ボード
	public GemBoard GEM_BOARD;  // ジェム・ボード
	public DataBoard DATA_BOARD;  // データボード
	public LifeBoard LIFE_BOARD;  // ライフボード
	public List<ShopSelectButton> LIST_BTN;  // ボタン・リスト
	public BlinkPanel BLINK_PANEL;  // 点滅パネル
	public ObjActiveEffector OAE_BTN_EQUIP_CHANGE;  // 装備変更ボタンのObjActiveEffector
	public ObjActiveEffector OAE_BTN_TAKE_OFF;  // 外すボタンのObjActiveEffector
	public ObjActiveEffector OAE_BTN_BUY;  // 購入ボタンのObjActiveEffector

	// 変数
	int mDistance = 1;  // 距離
	EquipPartId.ID mEquipPartId;  // 装備部位ID
	/// <summary>
	/// The mPrev fields hold every part's worn item as taken by UpdatePrevEquipItems; TakeOff
	/// re-equips only the one for mEquipPartId.
	/// </summary>
	WeaponId.ID mPrevWeaponId;  // 変更前の武器
	ArmorId.ID mPrevArmorId;  // 変更前の鎧
	ShieldId.ID mPrevShieldId;  // 変更前の盾
	AccessoryId.ID mPrevAccessoryId;  // 変更前のアクセサリ
	MonsterId.ID mPrevPetId;  // 変更前のペット
	/// <summary>
	/// Stays at its earlier value until a SelectButton call succeeds in changing equipment.
	/// </summary>
	int mPrice;  // 価格
	/// <summary>
	/// CreateShopItemList rebuilds only the current part's list; the other lists keep whatever they
	/// last held.
	/// </summary>
	List<WeaponId.ID> mWeaponItemList = new List<WeaponId.ID>();  // 武器のアイテムリスト
	List<ArmorId.ID> mArmorItemList = new List<ArmorId.ID>();  // 鎧のアイテムリスト
	List<ShieldId.ID> mShieldItemList = new List<ShieldId.ID>();  // 盾のアイテムリスト
	List<AccessoryId.ID> mAccessoryItemList = new List<AccessoryId.ID>();  // アクセサリーのアイテムリスト
	List<MonsterId.ID> mPetItemList = new List<MonsterId.ID>();  // ペットのアイテムリスト

	//---------------
	// ショップセレクトボードのオープン判定
	//---------------
	public bool IsOpenShopSelectBoard() {
		return gameObject.activeInHierarchy;
	}
	//---------------
	// ショップセレクトボードのクローズ
	//---------------
	public void CloseShopSelectBoard() {
		gameObject.SetActive(false);
		// The three action buttons are hidden with the board; the TakeOff in the next open makes
		// the equip-change button visible again.
		OAE_BTN_EQUIP_CHANGE.gameObject.SetActive(false);
		OAE_BTN_TAKE_OFF.gameObject.SetActive(false);
		OAE_BTN_BUY.gameObject.SetActive(false);
	}
	//---------------
	// ショップセレクトボードのオープン
	//---------------
	public void OpenShopSelectBoard(EquipPartId.ID partId, int distance) {
		mEquipPartId = partId;
		mDistance = distance;
		// ボタン・リスト数の調整
		for(int i = LIST_BTN.Count ; i < MAX_BUTTON_NUM ; i++) {
			GameObject newBtnGo = Instantiate(LIST_BTN[0].gameObject, Vector3.zero, Quaternion.identity);
			// SetParent keeps the world position by default, so scale and position are set again
			// afterwards in local terms.
			newBtnGo.transform.SetParent(LIST_BTN[0].transform.parent);
			ShopSelectButton newBtn = newBtnGo.GetComponent<ShopSelectButton>();
			MyGameobjectUtil.SetLocalScaleXY(newBtnGo, 1f, 1f);
			MyGameobjectUtil.SetLocalPositionXY(newBtnGo, LIST_BTN[0].transform.localPosition.x, LIST_BTN[0].transform.localPosition.y - 14 * i);
			LIST_BTN.Add(newBtn);
		}
		// 変更前の装備品
		UpdatePrevEquipItems();
		// アイテムリストの作成
		CreateShopItemList();
		// ボタンの初期化
		UpdateShopItemButtons();
		// ボードとボタン
		TakeOff(false);
		gameObject.SetActive(true);
	}

	//---------------
	// 装備変更アクション
	//---------------
	public void HasEquipChangeAction () {
		// 変更前の装備品
		UpdatePrevEquipItems();
		// 装備情報ボードの表示更新
		UpdateEquipInfoBoard();
	}
	//---------------
	// ショップ出口に入った場合
	//---------------
	public void ShopExitAction () {
		bool existFlg = true;
		// existFlg stays true for a part id outside the five cases, so nothing is reverted. For
		// the others, a worn id and level missing from the part's box marks an unbought preview,
		// which is undone silently.
		switch(mEquipPartId) {
		case EquipPartId.ID.WEAPON   :
			existFlg = Global.Instance.GetBoxSD(mEquipPartId).HasWeapon(UNIT_HERO.GetStatusData().GetWeaponParam().mWeaponId, UNIT_HERO.GetStatusData().GetWeaponLevel());
			break;
		case EquipPartId.ID.ARMOR    :
			existFlg = Global.Instance.GetBoxSD(mEquipPartId).HasArmor(UNIT_HERO.GetStatusData().GetArmorParam().mArmorId, UNIT_HERO.GetStatusData().GetArmorLevel());
			break;
		case EquipPartId.ID.SHIELD   :
			existFlg = Global.Instance.GetBoxSD(mEquipPartId).HasShield(UNIT_HERO.GetStatusData().GetShieldParam().mShieldId, UNIT_HERO.GetStatusData().GetShieldLevel());
			break;
		case EquipPartId.ID.ACCESSORY:
			existFlg = Global.Instance.GetBoxSD(mEquipPartId).HasAccessory(UNIT_HERO.GetStatusData().GetAccessoryParam().mAccessoryId, UNIT_HERO.GetStatusData().GetAccessoryLevel());
			break;
		case EquipPartId.ID.PET      :
			existFlg = Global.Instance.GetBoxSD(mEquipPartId).HasPet(UNIT_HERO.GetStatusData().GetPetParam().mMonsterId, UNIT_HERO.GetStatusData().GetPetLevel());
			break;
		}
		if(existFlg == false) {
			TakeOff(false);
		}
	}

	//---------------
	// ボタン選択時のアクション
	//---------------
	public void SelectButton(ShopSelectButton btn) {
		// A null button acts as the take-off button, with its sound.
		if(btn == null) {
			TakeOff(true);
			return;
		}
		// 装備変更
		bool changeFlg = false;
		// Every part except the pet makes the room unit jump when it changes.
		bool jumpFlg = false;
		switch(btn.GetEquipPartId()) {
		case EquipPartId.ID.WEAPON   :
			WeaponParamData weaponParam = btn.GetWeaponParam();
			if(weaponParam != null) {
				changeFlg = UNIT_HERO.ChangeWeapon(weaponParam.mWeaponId, btn.GetLevel());
				jumpFlg = true;
			}
			break;
		case EquipPartId.ID.ARMOR    :
			ArmorParamData armorParam = btn.GetArmorParam();
			if(armorParam != null) {
				changeFlg = UNIT_HERO.ChangeArmor(armorParam.mArmorId, btn.GetLevel());
				jumpFlg = true;
			}
			break;
		case EquipPartId.ID.SHIELD   :
			ShieldParamData shieldParam = btn.GetShieldParam();
			if(shieldParam != null) {
				changeFlg = UNIT_HERO.ChangeShield(shieldParam.mShieldId, btn.GetLevel());
				jumpFlg = true;
			}
			break;
		case EquipPartId.ID.ACCESSORY:
			AccessoryParamData accessoryParam = btn.GetAccessoryParam();
			if(accessoryParam != null) {
				changeFlg = UNIT_HERO.ChangeAccessory(accessoryParam.mAccessoryId, btn.GetLevel());
				jumpFlg = true;
			}
			break;
		case EquipPartId.ID.PET      :
			MonsterParamData petParam = btn.GetPetParam();
			if(petParam != null) {
				changeFlg = UNIT_HERO.ChangePet(petParam.mMonsterId, btn.GetLevel());
			}
			break;
		}
		// If the button has no item or the change call returns false, nothing else happens: mPrice
		// and the panel keep their previous state.
		if(changeFlg == false) {
			return;
		}
		// BtnBuy charges the price of the item worn, the last one whose change went through.
		mPrice = btn.GetPrice();
		// 装備品
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_EQUIP);
		UpdateEquipChange(jumpFlg);
		// 装備情報ボードの表示更新
		UpdateEquipInfoBoard();
		// 点滅パネル
		BLINK_PANEL.gameObject.SetActive(true);
		// The blink panel is moved onto the chosen button to mark it.
		BLINK_PANEL.transform.localPosition = btn.transform.localPosition;
		// 外すボタン
		if(OAE_BTN_TAKE_OFF.gameObject.activeInHierarchy == false) {
			OAE_BTN_TAKE_OFF.ToActive(ObjActiveEffector.TYPE.SCALE_XY, 1f, 0f, 0.3f);
		}
		// 購入ボタン
		if(btn.IsSoldOut()) {
			if(OAE_BTN_BUY.gameObject.activeInHierarchy) {
				OAE_BTN_BUY.ToDisable(ObjActiveEffector.TYPE.SCALE_Y, 1f, 0f, 0.1f);
			}
		} else {
			if(OAE_BTN_BUY.gameObject.activeInHierarchy == false) {
				OAE_BTN_BUY.ToActive(ObjActiveEffector.TYPE.SCALE_XY, 1f, 0f, 0.3f);
			}
		}
		// 装備変更ボタン
		OAE_BTN_EQUIP_CHANGE.gameObject.SetActive(false);
	}

	//---------------
	// 外すボタン押下
	//---------------
	public void TakeOff(bool sound) {
		if(sound) {
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_EQUIP);
		}
		// 点滅パネル
		BLINK_PANEL.gameObject.SetActive(false);
		// 外すボタン
		OAE_BTN_TAKE_OFF.gameObject.SetActive(false);
		// 購入ボタン
		OAE_BTN_BUY.ToDisable(ObjActiveEffector.TYPE.SCALE_Y, 1f, 0f, 0.1f);
		// 装備変更ボタン
		OAE_BTN_EQUIP_CHANGE.gameObject.SetActive(true);
		// 装備
		int level = 1;
		switch(mEquipPartId) {
		case EquipPartId.ID.WEAPON   :
			level = Global.Instance.GetBoxSD(mEquipPartId).GetWeaponLevel(mPrevWeaponId);
			UNIT_HERO.ChangeWeapon(mPrevWeaponId, level);
			break;
		case EquipPartId.ID.ARMOR    :
			level = Global.Instance.GetBoxSD(mEquipPartId).GetArmorLevel(mPrevArmorId);
			UNIT_HERO.ChangeArmor(mPrevArmorId, level);
			break;
		case EquipPartId.ID.SHIELD   :
			level = Global.Instance.GetBoxSD(mEquipPartId).GetShieldLevel(mPrevShieldId);
			UNIT_HERO.ChangeShield(mPrevShieldId, level);
			break;
		case EquipPartId.ID.ACCESSORY:
			level = Global.Instance.GetBoxSD(mEquipPartId).GetAccessoryLevel(mPrevAccessoryId);
			UNIT_HERO.ChangeAccessory(mPrevAccessoryId, level);
			break;
		case EquipPartId.ID.PET      :
			level = Global.Instance.GetBoxSD(mEquipPartId).GetPetLevel(mPrevPetId);
			UNIT_HERO.ChangePet(mPrevPetId, level);
			break;
		}
		// TakeOff always requests a jump, even for the pet, unlike SelectButton.
		UpdateEquipChange(true);
		// 装備情報ボードの表示更新
		UpdateEquipInfoBoard();
	}

	//---------------
	// 購入ボタン押下
	//---------------
	public void BtnBuy() {
		// Example: with 100 gold and mPrice 30 the purchase can go on and would leave 70; with 20
		// gold only the refusal sound plays.
		if(Global.Instance.GetPlayerSD().mGemGold < mPrice) {
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_NG);
			return;
		}
		// 現在の装備が未所持の場合、購入する
		bool buyFlg = false;
		// The worn item is what gets bought. It is stored only when the box lacks that id at the
		// worn level, so an item already held costs nothing and plays no sound.
		switch(mEquipPartId) {
		case EquipPartId.ID.WEAPON   :
			WeaponId.ID wid = UNIT_HERO.GetStatusData().GetWeaponParam().mWeaponId;
			int wlv = UNIT_HERO.GetStatusData().GetWeaponLevel();
			if(Global.Instance.GetBoxSD(mEquipPartId).HasWeapon(wid, wlv) == false) {
				Global.Instance.GetBoxSD(mEquipPartId).SetWeaponLevel(wid, wlv);
				buyFlg = true;
			}
			break;
		case EquipPartId.ID.ARMOR    :
			ArmorId.ID aid = UNIT_HERO.GetStatusData().GetArmorParam().mArmorId;
			int alv = UNIT_HERO.GetStatusData().GetArmorLevel();
			if(Global.Instance.GetBoxSD(mEquipPartId).HasArmor(aid, alv) == false) {
				Global.Instance.GetBoxSD(mEquipPartId).SetArmorLevel(aid, alv);
				buyFlg = true;
			}
			break;
		case EquipPartId.ID.SHIELD   :
			ShieldId.ID sid = UNIT_HERO.GetStatusData().GetShieldParam().mShieldId;
			int slv = UNIT_HERO.GetStatusData().GetShieldLevel();
			if(Global.Instance.GetBoxSD(mEquipPartId).HasShield(sid, slv) == false) {
				Global.Instance.GetBoxSD(mEquipPartId).SetShieldLevel(sid, slv);
				buyFlg = true;
			}
			break;
		case EquipPartId.ID.ACCESSORY:
			AccessoryId.ID Aid = UNIT_HERO.GetStatusData().GetAccessoryParam().mAccessoryId;
			int Alv = UNIT_HERO.GetStatusData().GetAccessoryLevel();
			if(Global.Instance.GetBoxSD(mEquipPartId).HasAccessory(Aid, Alv) == false) {
				Global.Instance.GetBoxSD(mEquipPartId).SetAccessoryLevel(Aid, Alv);
				buyFlg = true;
			}
			break;
		case EquipPartId.ID.PET      :
			MonsterId.ID pid = UNIT_HERO.GetStatusData().GetPetParam().mMonsterId;
			int plv = UNIT_HERO.GetStatusData().GetPetLevel();
			if(Global.Instance.GetBoxSD(mEquipPartId).HasPet(pid, plv) == false) {
				Global.Instance.GetBoxSD(mEquipPartId).SetPetLevel(pid, plv);
				buyFlg = true;
			}
			break;
		}
		// Gold is deducted only after the box entry is written; box and player data are then saved
		// before the displays refresh.
		if(buyFlg) {
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_PAY);
			// 保持ジェム
			Global.Instance.GetPlayerSD().mGemGold -= mPrice;
			// SDの保存
			Global.Instance.SaveBoxSD(mEquipPartId);
			Global.Instance.ReserveSavePlayerSd();
			Global.Instance.SavePlayerSD(UNIT_HERO.GetStatusData());
			GEM_BOARD.UpdateGem(GemId.ID.GOLD, Global.Instance.GetPlayerSD().mGemGold);
			// 購入ボタン
			OAE_BTN_BUY.gameObject.SetActive(false);
			// ボタンの初期化
			UpdateShopItemButtons();
		}
	}

	//---------------
	// 装備変更ボタン押下
	//---------------
	public void OpenEquipChange() {
		// A part id outside the five cases opens nothing.
		switch(mEquipPartId) {
		case EquipPartId.ID.WEAPON   :	ROOM_BOARD.BtnChangeWeapon();	break;
		case EquipPartId.ID.ARMOR    :	ROOM_BOARD.BtnChangeArmor();	break;
		case EquipPartId.ID.SHIELD   :	ROOM_BOARD.BtnChangeShield();	break;
		case EquipPartId.ID.ACCESSORY:	ROOM_BOARD.BtnChangeAccessory();break;
		case EquipPartId.ID.PET      :	ROOM_BOARD.BtnChangePet();		break;
		}
	}

	//---------------
	// 装備変更
	//---------------
	void UpdateEquipChange(bool jumpFlg) {
		// Stats are recomputed first because every board below reads them from the status data.
		UNIT_HERO.GetStatusData().UpdateStatusValues();
		DATA_BOARD.UpdateStatusBoard(UNIT_HERO.GetStatusData());
		DATA_BOARD.UpdateEquipBoard(UNIT_HERO.GetStatusData());
		DATA_BOARD.UpdateSkillBoard(UNIT_HERO.GetStatusData());
		LIFE_BOARD.InitLifeBoard(UNIT_HERO.GetStatusData());
		ROOM_BOARD.UpdateRoomUnit(jumpFlg, mEquipPartId);
	}

	//---------------
	// アイテムリストの作成
	//---------------
	void CreateShopItemList() {
		// The stage selects the ShopMaster items offered; sequ is simply the distance.
		int stage = BuildingId.GetBuildingGroupRoopNum(mDistance);
		int sequ = mDistance;
		switch(mEquipPartId) {
		case EquipPartId.ID.WEAPON   :
			mWeaponItemList.Clear();
			for(int i = 0; i < LIST_BTN.Count; i++) {
				// A slot's ShopMaster item is kept only if the box does not report holding it at
				// level 1, so this list can end up shorter than the buttons.
				WeaponId.ID weaponId = ShopMaster.GetWeaponId(stage, i);
				if(Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).HasWeapon(weaponId, 1) == false) {
					mWeaponItemList.Add(weaponId);
				}
			}
			if(mWeaponItemList.Count < LIST_BTN.Count) {
				List<WeaponId.ID> soldOutWeaponId = new List<WeaponId.ID>();
				// Refill candidates are items held at a stored level from 1 to sequ − 1; with sequ
				// 5, levels 1 to 4 qualify. The loop starts at 1, so enum value 0 is never a
				// candidate.
				for(int i = 1; i < (int)WeaponId.ID.NUM; i++) {
					int soldOutLevel = Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).GetWeaponLevel((WeaponId.ID)i);
					if(0 < soldOutLevel && soldOutLevel < sequ) {
						soldOutWeaponId.Add((WeaponId.ID)i);
					}
				}
				for(int i = mWeaponItemList.Count; i < LIST_BTN.Count; i++) {
					if(soldOutWeaponId.Count > 0) {
						// The seed combines the player's stored seed with sequ. Each pick leaves
						// the pool, so no item fills two slots, and once the pool is empty the
						// remaining slots get ZERO. The list therefore ends with exactly
						// LIST_BTN.Count entries.
						int rand = RandomManager.Instance.GetIntRandBySeed(0, soldOutWeaponId.Count, Global.Instance.GetPlayerSD().mRandomSeed + sequ);
						mWeaponItemList.Add(soldOutWeaponId[rand]);
						soldOutWeaponId.RemoveAt(rand);
					} else {
						mWeaponItemList.Add(WeaponId.ID.ZERO);
					}
				}
			}
			break;
		case EquipPartId.ID.ARMOR    :
			mArmorItemList.Clear();
			for(int i = 0; i < LIST_BTN.Count; i++) {
				ArmorId.ID armorId = ShopMaster.GetArmorId(stage, i);
				if(Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).HasArmor(armorId, 1) == false) {
					mArmorItemList.Add(armorId);
				}
			}
			if(mArmorItemList.Count < LIST_BTN.Count) {
				List<ArmorId.ID> soldOutArmorId = new List<ArmorId.ID>();
				for(int i = 1; i < (int)ArmorId.ID.NUM; i++) {
					int soldOutLevel = Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).GetArmorLevel((ArmorId.ID)i);
					if(0 < soldOutLevel && soldOutLevel < sequ) {
						soldOutArmorId.Add((ArmorId.ID)i);
					}
				}
				for(int i = mArmorItemList.Count; i < LIST_BTN.Count; i++) {
					if(soldOutArmorId.Count > 0) {
						int rand = RandomManager.Instance.GetIntRandBySeed(0, soldOutArmorId.Count, Global.Instance.GetPlayerSD().mRandomSeed + sequ);
						mArmorItemList.Add(soldOutArmorId[rand]);
						soldOutArmorId.RemoveAt(rand);
					} else {
						mArmorItemList.Add(ArmorId.ID.ZERO);
					}
				}
			}
			break;
		case EquipPartId.ID.SHIELD   :
			mShieldItemList.Clear();
			for(int i = 0; i < LIST_BTN.Count; i++) {
				ShieldId.ID shieldId = ShopMaster.GetShieldId(stage, i);
				if(Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).HasShield(shieldId, 1) == false) {
					mShieldItemList.Add(shieldId);
				}
			}
			if(mShieldItemList.Count < LIST_BTN.Count) {
				List<ShieldId.ID> soldOutShieldId = new List<ShieldId.ID>();
				for(int i = 1; i < (int)ShieldId.ID.NUM; i++) {
					int soldOutLevel = Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).GetShieldLevel((ShieldId.ID)i);
					if(0 < soldOutLevel && soldOutLevel < sequ) {
						soldOutShieldId.Add((ShieldId.ID)i);
					}
				}
				for(int i = mShieldItemList.Count; i < LIST_BTN.Count; i++) {
					if(soldOutShieldId.Count > 0) {
						int rand = RandomManager.Instance.GetIntRandBySeed(0, soldOutShieldId.Count, Global.Instance.GetPlayerSD().mRandomSeed + sequ);
						mShieldItemList.Add(soldOutShieldId[rand]);
						soldOutShieldId.RemoveAt(rand);
					} else {
						mShieldItemList.Add(ShieldId.ID.ZERO);
					}
				}
			}
			break;
		case EquipPartId.ID.ACCESSORY:
			mAccessoryItemList.Clear();
			for(int i = 0; i < LIST_BTN.Count; i++) {
				AccessoryId.ID aid = ShopMaster.GetAccessoryId(stage, i);
				if(Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).HasAccessory(aid, 1) == false) {
					mAccessoryItemList.Add(aid);
				}
			}
			if(mAccessoryItemList.Count < LIST_BTN.Count) {
				List<AccessoryId.ID> soldOutAccessoryId = new List<AccessoryId.ID>();
				for(int i = 1; i < (int)AccessoryId.ID.NUM; i++) {
					int soldOutLevel = Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).GetAccessoryLevel((AccessoryId.ID)i);
					if(0 < soldOutLevel && soldOutLevel < sequ) {
						soldOutAccessoryId.Add((AccessoryId.ID)i);
					}
				}
				for(int i = mAccessoryItemList.Count; i < LIST_BTN.Count; i++) {
					if(soldOutAccessoryId.Count > 0) {
						int rand = RandomManager.Instance.GetIntRandBySeed(0, soldOutAccessoryId.Count, Global.Instance.GetPlayerSD().mRandomSeed + sequ);
						mAccessoryItemList.Add(soldOutAccessoryId[rand]);
						soldOutAccessoryId.RemoveAt(rand);
					} else {
						mAccessoryItemList.Add(AccessoryId.ID.ZERO);
					}
				}
			}
			break;
		case EquipPartId.ID.PET      :
			// Pets skip the ShopMaster step: every slot is filled from held pets in the level
			// range, or with ZERO.
			mPetItemList.Clear();
			if(mPetItemList.Count < LIST_BTN.Count) {
				List<MonsterId.ID> soldOutPetId = new List<MonsterId.ID>();
				for(int i = 1; i < (int)MonsterId.ID.NUM; i++) {
					int soldOutLevel = Global.Instance.GetBoxSD(EquipPartId.ID.PET).GetPetLevel((MonsterId.ID)i);
					if(0 < soldOutLevel && soldOutLevel < sequ) {
						soldOutPetId.Add((MonsterId.ID)i);
					}
				}
				for(int i = mPetItemList.Count; i < LIST_BTN.Count; i++) {
					if(soldOutPetId.Count > 0) {
						int rand = RandomManager.Instance.GetIntRandBySeed(0, soldOutPetId.Count, Global.Instance.GetPlayerSD().mRandomSeed + sequ);
						mPetItemList.Add(soldOutPetId[rand]);
						soldOutPetId.RemoveAt(rand);
					} else {
						mPetItemList.Add(MonsterId.ID.ZERO);
					}
				}
			}
			break;
		}
	}

	//---------------
	// ボタンの初期化
	//---------------
	void UpdateShopItemButtons() {
		// Each button receives its item and sequ; the ZERO fallback covers a list shorter than
		// LIST_BTN.
		int sequ = mDistance;
		switch(mEquipPartId) {
		case EquipPartId.ID.WEAPON   :
			for(int i = 0; i < LIST_BTN.Count; i++) {
				LIST_BTN[i].InitShopWeaponButton(i < mWeaponItemList.Count ? mWeaponItemList[i] : WeaponId.ID.ZERO, sequ);
			}
			break;
		case EquipPartId.ID.ARMOR    :
			for(int i = 0; i < LIST_BTN.Count; i++) {
				LIST_BTN[i].InitShopArmorButton(i < mArmorItemList.Count ? mArmorItemList[i] : ArmorId.ID.ZERO, sequ);
			}
			break;
		case EquipPartId.ID.SHIELD   :
			for(int i = 0; i < LIST_BTN.Count; i++) {
				LIST_BTN[i].InitShopShieldButton(i < mShieldItemList.Count ? mShieldItemList[i] : ShieldId.ID.ZERO, sequ);
			}
			break;
		case EquipPartId.ID.ACCESSORY:
			for(int i = 0; i < LIST_BTN.Count; i++) {
				LIST_BTN[i].InitShopAccessoryButton(i < mAccessoryItemList.Count ? mAccessoryItemList[i] : AccessoryId.ID.ZERO, sequ);
			}
			break;
		case EquipPartId.ID.PET      :
			for(int i = 0; i < LIST_BTN.Count; i++) {
				LIST_BTN[i].InitShopPetButton(i < mPetItemList.Count ? mPetItemList[i] : MonsterId.ID.ZERO, sequ);
			}
			break;
		}

	}

	//---------------
	// 変更前の装備品
	//---------------
	void UpdatePrevEquipItems() {
		// All five parts are recorded, whichever part the shop sells.
		mPrevWeaponId = UNIT_HERO.GetStatusData().GetWeaponParam().mWeaponId;
		mPrevArmorId = UNIT_HERO.GetStatusData().GetArmorParam().mArmorId;
		mPrevShieldId = UNIT_HERO.GetStatusData().GetShieldParam().mShieldId;
		mPrevAccessoryId = UNIT_HERO.GetStatusData().GetAccessoryParam().mAccessoryId;
		mPrevPetId = UNIT_HERO.GetStatusData().GetPetParam().mMonsterId;
	}

	//---------------
	// 装備情報ボードの表示更新
	//---------------
	void UpdateEquipInfoBoard() {
		// The board is built from the hero's current status, so it reflects any preview in
		// progress.
		EQUIP_INFO_BOARD.InitEquipInfo(mEquipPartId, UNIT_HERO.GetStatusData());
	}
}
