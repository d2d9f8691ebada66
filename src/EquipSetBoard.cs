/*
 * Shows a scrollable list of saved equipment sets and lets the player either apply one to the hero
 * (EQUIP) or store the hero's current gear into a slot (ENTRY). OpenEquipSetBoard snapshots the
 * hero's gear, shows a loading overlay and starts a short countdown. Update then calls
 * InitSetButtonList once to build, sort and lay out the EquipSetButton rows. A tap on a row comes
 * back through BtnSelectSet, and BtnOk or BtnCancel commit or undo before CloseBoard hides the
 * board and shows the banner again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EquipSetBoard : MonoBehaviour {
	//=============================================================
	// サブクラス
	//=============================================================
	private enum BTN_SORT_TYPE {
		NO,
		TOTAL_LEVEL,
	}

	public enum OPERATION_TYPE {
		EQUIP,
		ENTRY,
	}

	//=============================================================
	// 定数
	//=============================================================
	private const float OPEN_WAIT_TIME = 0.4f;
	/// <summary>
	/// Used both as the top offset of the first row in DoListSort and as the peak height of the
	/// hero's jump in Update.
	/// </summary>
	private const float CONTENT_TOP_MARGIN = 3f;
	/// <summary>
	/// Vertical pitch between rows; it also sets the scroll content height in UpdateListSize.
	/// </summary>
	private const float SET_BUTTON_INTERVAL_Y = 26f;
	/// <summary>
	/// Also used as the duration of the board's open animation in OpenEquipSetBoard.
	/// </summary>
	private const float JUMP_TIME = 0.2f;

	//=============================================================
	// 変数
	//=============================================================
	// Unity側で設定するメンバ（GameObject,Image,Text以外）
	public UnitHero			UNIT_HERO;
	public DataBoard		DATA_BOARD;
	public LifeBoard		LIFE_BOARD;
	public ObjActiveEffector OAE_LOADING;
	public BlinkPanel		BLINK_PANEL;
	/// <summary>
	/// Pool of row buttons. Element 0 is the template cloned when more rows are needed, so the
	/// scene must supply at least one entry.
	/// </summary>
	public List<EquipSetButton>	LIST_SET_BTN;
	public ScrollRect		SCROLL_RECT;
	public RectTransform	CONTENT_RECT;

	public BitmapFont	BSF_TOTAL_LEVEL;
	public GameObject	HERO_BODY_GROUP;
	public Image		IMG_HERO_WEAPON;
	public Image		IMG_HERO_ARMOR;
	public Image		IMG_HERO_SHIELD;
	public Image		IMG_PET_BODY;
	public BitmapFont	BSF_WEAPON_NAME;
	public BitmapFont	BSF_SHIELD_NAME;
	public BitmapFont	BSF_ARMOR_NAME;
	public BitmapFont	BSF_ACCESSORY_NAME;
	public BitmapFont	BSF_PET_NAME;
	public Text			TXT_WEAPON_NAME;
	public Text			TXT_SHIELD_NAME;
	public Text			TXT_ARMOR_NAME;
	public Text			TXT_ACCESSORY_NAME;
	public Text			TXT_PET_NAME;

	public BitmapFont	BSF_SKILL1;
	public BitmapFont	BSF_SKILL2;
	public BitmapFont	BSF_SKILL3;
	public Text			TXT_SKILL1;
	public Text			TXT_SKILL2;
	public Text			TXT_SKILL3;

	public BitmapFont	BSF_BTN_OK_LABEL;
	public Text			TXT_BTN_OK_LABEL;

	public Button		BTN_SORT_NO;
	public Button		BTN_SORT_TOTAL_LEVEL;

	// プライベートメンバー
	private OPERATION_TYPE	mOpeType;
	private float	mOpenWaitCount;
	/// <summary>
	/// Scratch list rebuilt by every DoListSort from the active rows only; LIST_SET_BTN itself
	/// keeps slot order.
	/// </summary>
	private List<EquipSetButton>	mSortList		= new List<EquipSetButton>();
	/// <summary>
	/// Hero's gear when the board opened. BtnCancel restores it in EQUIP mode, and BtnOk writes it
	/// into the chosen slot in ENTRY mode.
	/// </summary>
	private WeaponId.ID		mPrevWeaponId;
	private ArmorId.ID		mPrevArmorId;
	private ShieldId.ID		mPrevShieldId;
	private AccessoryId.ID	mPrevAccessoryId;
	private MonsterId.ID	mPrevPetId;
	/// <summary>
	/// -1 means no slot has been picked yet, which makes BtnOk refuse in ENTRY mode.
	/// </summary>
	private int				mEntryTargetIndex	= -1;
	/// <summary>
	/// Seconds left in the hero's jump; a value above zero drives the animation in Update.
	/// </summary>
	private float	mJumpCount;

	//=============================================================
	// イベント
	//=============================================================
	void Update () {
		//---------------------------------------------------------
		// 戦士のジャンプ演出ここから
		//---------------------------------------------------------
		if(mJumpCount > 0f) {
			mJumpCount -= Time.deltaTime;
			if(mJumpCount <= 0f) {
				mJumpCount = 0f;
			}
			// The ratio runs from 1 down to 0, so sin(PI*ratio) goes 0 to 1 to 0. With JUMP_TIME
			// 0.2 the body peaks 3 units up about 0.1 s in.
			float jumpTimeAtr = (float)(mJumpCount/JUMP_TIME);
			// On the frame the count is clamped to 0 the sine is 0, so the body always lands back
			// at Y 0.
			MyGameobjectUtil.SetLocalPositionY(HERO_BODY_GROUP, Mathf.Sin(Mathf.PI*jumpTimeAtr)*CONTENT_TOP_MARGIN);
		}
		//---------------------------------------------------------
		// 戦士のジャンプ演出ここまで
		//---------------------------------------------------------

		if(mOpenWaitCount > 0f) {
			// ローディング処理ここから
			mOpenWaitCount -= Time.deltaTime;
			// The count crosses zero on one frame only, because the outer test fails afterwards,
			// so the list is built once per open.
			if(mOpenWaitCount <= 0f) {
				InitSetButtonList();
			}
			// ローディング処理ここまで
		}
	}

	//=============================================================
	// パブリックメソッド
	//=============================================================
	public bool IsOpenEquipSetBoard() {
		// This is also false when a parent object is inactive, not only when this board is hidden.
		return this.gameObject.activeInHierarchy;
	}

	public void OpenEquipSetBoard(OPERATION_TYPE operationType) {
		// The overlay appears at once, and OK and Cancel are refused until InitSetButtonList fades
		// it out.
		OAE_LOADING.ToActiveInstant(1f);
		// English uses the bitmap-font labels and any other language uses the Text labels, so
		// exactly one of each pair is shown.
		bool engFlg = Global.Instance.IsEnglish();
		BSF_WEAPON_NAME.gameObject.SetActive(engFlg);
		BSF_SHIELD_NAME.gameObject.SetActive(engFlg);
		BSF_ARMOR_NAME.gameObject.SetActive(engFlg);
		BSF_ACCESSORY_NAME.gameObject.SetActive(engFlg);
		BSF_PET_NAME.gameObject.SetActive(engFlg);
		TXT_WEAPON_NAME.gameObject.SetActive(!engFlg);
		TXT_SHIELD_NAME.gameObject.SetActive(!engFlg);
		TXT_ARMOR_NAME.gameObject.SetActive(!engFlg);
		TXT_ACCESSORY_NAME.gameObject.SetActive(!engFlg);
		TXT_PET_NAME.gameObject.SetActive(!engFlg);

		BSF_SKILL1.gameObject.SetActive(engFlg);
		BSF_SKILL2.gameObject.SetActive(engFlg);
		BSF_SKILL3.gameObject.SetActive(engFlg);
		TXT_SKILL1.gameObject.SetActive(!engFlg);
		TXT_SKILL2.gameObject.SetActive(!engFlg);
		TXT_SKILL3.gameObject.SetActive(!engFlg);

		BSF_BTN_OK_LABEL.gameObject.SetActive(engFlg);
		TXT_BTN_OK_LABEL.gameObject.SetActive(!engFlg);

		//---------------------------------------------------------
		// 初期表示するキャラクのステータス
		//---------------------------------------------------------
		HeroStatusData d = UNIT_HERO.GetStatusData();
		// Snapshot of the current gear, taken before any preview can change the hero.
		mPrevWeaponId = d.GetWeaponParam().mWeaponId;
		mPrevArmorId = d.GetArmorParam().mArmorId;
		mPrevShieldId = d.GetShieldParam().mShieldId;
		mPrevAccessoryId = d.GetAccessoryParam().mAccessoryId;
		mPrevPetId = d.GetPetParam().mMonsterId;

		// Clear any slot chosen in an earlier session so ENTRY needs a fresh pick.
		mEntryTargetIndex = -1;
		mOpeType = operationType;
		// The rows are built in Update once this 0.4 s countdown runs out.
		mOpenWaitCount = OPEN_WAIT_TIME;

		switch(operationType){
			case OPERATION_TYPE.EQUIP : {
				if(engFlg) {
					BSF_BTN_OK_LABEL.UpdateString("OK");
				} else {
					TXT_BTN_OK_LABEL.text = "装備";
				}
			} break;
			case OPERATION_TYPE.ENTRY : {
				if(engFlg) {
					BSF_BTN_OK_LABEL.UpdateString("SET");
				} else {
					TXT_BTN_OK_LABEL.text = "登録";
				}
			} break;
		}
		// Fills the result panel from the hero's current status before any set is chosen.
		UpdateResultBoard();

		// The banner stays hidden while the board is open; CloseBoard shows it again.
		AdMobManager.Instance.HideBanner();

		// If an effector is attached it scales the board open along X; otherwise the board is
		// shown at once.
		ObjActiveEffector oae = this.GetComponent<ObjActiveEffector>();
		if(oae != null) {
			oae.ToActive(ObjActiveEffector.TYPE.SCALE_X, 1f, 0f, JUMP_TIME);
		} else {
			this.gameObject.SetActive(true);
		}
	}

	public void InitSetButtonList() {
		// Number of saved sets; this is also the row count in EQUIP mode.
		int setNum = Global.Instance.GetSetSD().mEquipSetNum;
		switch(mOpeType){
			case OPERATION_TYPE.EQUIP : {
				// 処理無し
			} break;
			case OPERATION_TYPE.ENTRY : {
				// In ENTRY mode, while fewer than 10 sets are saved, one extra row at index
				// mEquipSetNum is offered for a new set. For example, 3 saved sets give 4 rows,
				// and 10 give 10.
				if(Global.Instance.GetSetSD().mEquipSetNum < 10) {
					// 新規設定としてダミーのデータを作成する
					setNum += 1;
				}
			} break;
		}
		// Must run before the loop below, because it creates the rows that the loop indexes.
		UpdateListSize(setNum);

		// セット情報に応じてアップデート
		for(int i = 0; i < setNum; i ++) {
			WeaponId.ID weapon			= Global.Instance.GetSetSD().GetWeapon(i);
			ArmorId.ID armor			= Global.Instance.GetSetSD().GetArmor(i);
			ShieldId.ID shield			= Global.Instance.GetSetSD().GetShield(i);
			AccessoryId.ID accessory	= Global.Instance.GetSetSD().GetAccessory(i);
			MonsterId.ID pet			= Global.Instance.GetSetSD().GetPet(i);
			// A ZERO weapon marks the slot as unset; such rows get the sentinel level from
			// InitEmptySetButton.
			if(weapon == WeaponId.ID.ZERO) {
				// Empty(未設定)
				LIST_SET_BTN[i].InitEmptySetButton(i);
			} else {
				// Total level is the sum of the box-stored levels of all five parts; for example,
				// 3+2+4+1+5 gives 15.
				int totalLevel = Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).GetWeaponLevel(weapon) +
									Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).GetArmorLevel(armor) +
									Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).GetShieldLevel(shield) +
									Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).GetAccessoryLevel(accessory) +
									Global.Instance.GetBoxSD(EquipPartId.ID.PET).GetPetLevel(pet);
				LIST_SET_BTN[i].InitEquipSetButton(i, totalLevel, weapon, armor, shield, accessory, pet);
			}
		}

		// Default order is by slot number. This call also positions the rows and resets the
		// scroll.
		DoListSort(BTN_SORT_TYPE.NO);

		// Fades the overlay out over 0.4 s; OK and Cancel stay refused until it is inactive.
		OAE_LOADING.ToDisable(ObjActiveEffector.TYPE.SCALE_Y, 1f, 0f, OPEN_WAIT_TIME);
	}

	public void BtnSelectSet(int index) {
		// Matches the row by its stored slot index, and the break below stops at the first match.
		foreach(EquipSetButton setBtn in LIST_SET_BTN) {
			if(setBtn.GetIndex() == index) {
				// The shared blink panel moves under the tapped row, so only one row is
				// highlighted at a time.
				setBtn.SetBlinkPanel(BLINK_PANEL);
				BLINK_PANEL.gameObject.SetActive(true);
				switch(mOpeType){
					case OPERATION_TYPE.EQUIP : {
						AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_EQUIP);
						// EQUIP previews the set by changing the hero right away; BtnCancel can
						// still undo it from the snapshot.
						ChangeHeroEquip(Global.Instance.GetSetSD().GetWeapon(index), Global.Instance.GetSetSD().GetArmor(index),
										Global.Instance.GetSetSD().GetShield(index), Global.Instance.GetSetSD().GetAccessory(index),
										Global.Instance.GetSetSD().GetPet(index));
						UpdateResultBoard();
						// 戦士ジャンプ開始
						mJumpCount = JUMP_TIME;
						ObjActiveEffector o = IMG_PET_BODY.GetComponent<ObjActiveEffector>();
						if(o != null) {
							o.ToActive(ObjActiveEffector.TYPE.HIGHLIGHT_XY_NYON, 1f, 0.05f, 0.1f);
						}
					} break;
					case OPERATION_TYPE.ENTRY : {
						AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);
						// ENTRY only remembers the slot; nothing is written until BtnOk.
						mEntryTargetIndex = index;
					} break;
				}
				break;
			}
		}
	}

	// 登録ボタン(OK)タップ
	public void BtnOk() {
		// While the loading overlay is up, the list is not ready, so OK is refused with the NG
		// sound.
		if(OAE_LOADING.gameObject.activeInHierarchy == true) {
			AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_NG);
			return;
		}
		switch(mOpeType){
			case OPERATION_TYPE.EQUIP : {
				// 装備を変更した事で変わったステータスをDataBoardに通知して、表示を更新する
				DATA_BOARD.UpdateHeroStatusBoardsByEquipChange(UNIT_HERO.GetStatusData());
				LIFE_BOARD.InitLifeBoard(UNIT_HERO.GetStatusData());
				break;
			}
			case OPERATION_TYPE.ENTRY : {
				// No slot picked: the board stays open.
				if(mEntryTargetIndex < 0) {
					AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_NG);
					return;
				}
				// Writes the opening snapshot, which is the hero's unchanged gear in ENTRY mode,
				// into the chosen slot, then saves it.
				Global.Instance.GetSetSD().UpdateEquipSet(mEntryTargetIndex,
															mPrevWeaponId, mPrevArmorId, mPrevShieldId, mPrevAccessoryId, mPrevPetId);
				Global.Instance.SaveSetSD();
				break;
			}
		}

		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);
		CloseBoard();
	}

	// キャンセル
	public void BtnCancel() {
		// Cancel is ignored silently while loading.
		if(OAE_LOADING.gameObject.activeInHierarchy == true) {
			return;
		}
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_CANCEL);
		switch(mOpeType){
			// Re-applies the snapshot, undoing any previews applied by BtnSelectSet.
			case OPERATION_TYPE.EQUIP : {
				// 表示を開いたとき時点のステータスに戻す
				ChangeHeroEquip(mPrevWeaponId, mPrevArmorId, mPrevShieldId, mPrevAccessoryId, mPrevPetId);
			} break;
			case OPERATION_TYPE.ENTRY : {
				// 戻す処理無し
			} break;
		}
		CloseBoard();
	}

	//No順表示ボタン
	public void BtnSortNo() {
		BtnSort(BTN_SORT_TYPE.NO);
	}

	//合計レベル順表示ボタン
	public void BtnSortTotalLevel() {
		BtnSort(BTN_SORT_TYPE.TOTAL_LEVEL);
	}

	//=============================================================
	// プライベートメソッド
	//=============================================================
	private void BtnSort(BTN_SORT_TYPE type) {
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);
		DoListSort(type);
	}

	/// <summary>
	/// Both close paths end here, so the banner comes back however the board is closed.
	/// </summary>
	private void CloseBoard() {
		AdMobManager.Instance.ShowBanner();
		this.gameObject.SetActive(false);
	}

	private void UpdateListSize(int size) {
		// The panel is moved back to the board before cloning, so Instantiate of row 0 does not
		// copy it. It is hidden because no row is selected after a rebuild.
		BLINK_PANEL.transform.SetParent(this.transform);
		BLINK_PANEL.gameObject.SetActive(false);
		for(int i = LIST_SET_BTN.Count; i < size; i ++) {
			// Extra rows are cloned from row 0 under the same parent. Only X is copied here; Y is
			// set later by DoListSort.
			GameObject newSetBtn = GameObject.Instantiate(LIST_SET_BTN[0].gameObject, Vector3.zero, Quaternion.identity);
			newSetBtn.transform.SetParent(LIST_SET_BTN[0].transform.parent);
			MyGameobjectUtil.SetLocalScale(newSetBtn, 1f, 1f, 1f);
			MyGameobjectUtil.SetLocalPositionX(newSetBtn, LIST_SET_BTN[0].transform.localPosition.x);
			EquipSetButton newSetButton = newSetBtn.GetComponent<EquipSetButton>();
			LIST_SET_BTN.Add(newSetButton);
		}

		// Surplus rows are hidden rather than destroyed, so a later open can reuse them.
		for(int i = 0; i < size; i ++) {
			LIST_SET_BTN[i].gameObject.SetActive(true);
		}
		for(int i = size; i < LIST_SET_BTN.Count; i ++) {
			LIST_SET_BTN[i].gameObject.SetActive(false);
		}

		Vector2 newSizeDelta = CONTENT_RECT.sizeDelta;
		// Content height is 1 + 26 per row; for example, 5 rows give 131.
		newSizeDelta.y = 1f + ((SET_BUTTON_INTERVAL_Y*size));
		CONTENT_RECT.sizeDelta = newSizeDelta;
	}

	private void DoListSort(BTN_SORT_TYPE type) {
		// The selected sort button is fully opaque and the other one is dimmed to half.
		MyImageUtil.SetOpacity(BTN_SORT_NO.image, (type==BTN_SORT_TYPE.NO)?1f:0.5f);
		MyImageUtil.SetOpacity(BTN_SORT_TOTAL_LEVEL.image, ((type==BTN_SORT_TYPE.TOTAL_LEVEL) ?1f:0.5f));

		mSortList.Clear();
		// Hidden surplus rows are left out, so they neither get a position nor count toward the
		// scroll range.
		for(int i = 0; i < LIST_SET_BTN.Count; i ++) {
			if(LIST_SET_BTN[i].gameObject.activeSelf) {
				mSortList.Add(LIST_SET_BTN[i]);
			}
		}

		switch(type){
			case BTN_SORT_TYPE.NO : {
				// Ascending slot number.
				mSortList.Sort((EquipSetButton a, EquipSetButton b) => {
					return a.GetIndex()-b.GetIndex();
				});
			} break;
			case BTN_SORT_TYPE.TOTAL_LEVEL : {
				// Descending total level. Empty rows carry 999999999, so they come first.
				// List.Sort does not keep the order of rows with equal levels.
				mSortList.Sort((EquipSetButton a, EquipSetButton b) => {
					return b.GetTotalLevel()-a.GetTotalLevel();
				});
			} break;
		}

		// Stays 0, scrolling to the top, when no row holds the blink panel, as right after
		// UpdateListSize.
		int blinkPanelIndex = 0;
		for(int i = 0; i < mSortList.Count; i ++) {
			if(mSortList[i].HasBlinkPanel()) {
				blinkPanelIndex = i;
			}
			// Row i sits at -3 - 26*i; for example, the third row (i = 2) is at -55.
			MyGameobjectUtil.SetLocalPositionY(mSortList[i].gameObject, -CONTENT_TOP_MARGIN-(SET_BUTTON_INTERVAL_Y*i));
		}
		// A normalized position of 1 is the top and 0 the bottom. With 5 rows and the panel on row
		// 2, this gives 1 - 2/4 = 0.5.
		float setScrollPos = 1f-((float)blinkPanelIndex)/((float)mSortList.Count-1);
		SCROLL_RECT.verticalNormalizedPosition = setScrollPos;
	}

	/// <summary>
	/// Each part is equipped with its level from the box data, and stats are recomputed once after
	/// all five parts change.
	/// </summary>
	private void ChangeHeroEquip(WeaponId.ID weapon, ArmorId.ID armor, ShieldId.ID shield, AccessoryId.ID accessory, MonsterId.ID pet) {
		UNIT_HERO.ChangeWeapon(weapon, Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).GetWeaponLevel(weapon));
		UNIT_HERO.ChangeArmor(armor, Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).GetArmorLevel(armor));
		UNIT_HERO.ChangeShield(shield, Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).GetShieldLevel(shield));
		UNIT_HERO.ChangeAccessory(accessory, Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).GetAccessoryLevel(accessory));
		UNIT_HERO.ChangePet(pet, Global.Instance.GetBoxSD(EquipPartId.ID.PET).GetPetLevel(pet));
		//---------------------------------------------------------
		// ステータスを再計算する
		//---------------------------------------------------------
		UNIT_HERO.GetStatusData().UpdateStatusValues();
	}

	/// <summary>
	/// Rebuilds the result panel (total level, pictures and names of the gear, three skills) from
	/// the hero's current status, in the active language.
	/// </summary>
	private void UpdateResultBoard() {
		bool engFlg = Global.Instance.IsEnglish();
		HeroStatusData d = UNIT_HERO.GetStatusData();
		// Same sum as a row's total level, but read from the hero's status instead of the box
		// data.
		int level = (d.GetWeaponLevel()+d.GetArmorLevel()+d.GetShieldLevel()+d.GetAccessoryLevel()+d.GetPetLevel());
		BSF_TOTAL_LEVEL.UpdateString("Lv"+level);

		//---------------------------------------------------------
		Sprite[] spWeaponArray = Resources.LoadAll<Sprite>(WeaponId.GetFilePath());
		// Each part's picture is an index into a sprite sheet loaded from that part's resource
		// path.
		IMG_HERO_WEAPON.sprite = spWeaponArray[d.GetWeaponParam().mPicNo];
		if(engFlg) {
			BSF_WEAPON_NAME.UpdateString(d.GetWeaponParam().mNameEng);
		} else {
			TXT_WEAPON_NAME.text = d.GetWeaponParam().mNameJpn;
		}

		//---------------------------------------------------------
		Sprite[] spArmorArray = Resources.LoadAll<Sprite>(ArmorId.GetFilePath());
		IMG_HERO_ARMOR.sprite = spArmorArray[d.GetArmorParam().mPicNo];
		if(engFlg) {
			BSF_ARMOR_NAME.UpdateString(d.GetArmorParam().mNameEng);
		} else {
			TXT_ARMOR_NAME.text = d.GetArmorParam().mNameJpn;
		}

		//---------------------------------------------------------
		Sprite[] spShieldArray = Resources.LoadAll<Sprite>(ShieldId.GetFilePath());
		IMG_HERO_SHIELD.sprite = spShieldArray[d.GetShieldParam().mPicNo];
		if(engFlg) {
			BSF_SHIELD_NAME.UpdateString(d.GetShieldParam().mNameEng);
		} else {
			TXT_SHIELD_NAME.text = d.GetShieldParam().mNameJpn;
		}

		//---------------------------------------------------------
		if(engFlg) {
			// The accessory shows a name only; this panel has no accessory image.
			BSF_ACCESSORY_NAME.UpdateString(d.GetAccessoryParam().mNameEng);
		} else {
			TXT_ACCESSORY_NAME.text = d.GetAccessoryParam().mNameJpn;
		}

		//---------------------------------------------------------
		Sprite[] spPetArray = Resources.LoadAll<Sprite>(MonsterSizeId.GetFilePath(d.GetPetParam().mSizeId));
		// The pet's sheet depends on its size class, and the image is resized to a square of that
		// class's size.
		IMG_PET_BODY.sprite = spPetArray[d.GetPetParam().mPicNo];
		RectTransform rt = IMG_PET_BODY.GetComponent<RectTransform>();
		if(rt != null) {
			Vector2 size = rt.sizeDelta;
			size.x = MonsterSizeId.GetImageSize(d.GetPetParam().mSizeId);
			size.y = size.x;
			rt.sizeDelta = size;
		}
		if(engFlg) {
			BSF_PET_NAME.UpdateString(d.GetPetParam().mNameEng);
		} else {
			TXT_PET_NAME.text = d.GetPetParam().mNameJpn;
		}

		//---------------------------------------------------------
		if(engFlg) {
			// The three skill slots are 0 to 2; each label holds the skill name built with the
			// skill's level.
			BSF_SKILL1.UpdateString(d.GetSkillParam(0).CreateNameStr(engFlg, d.GetSkillLevel(0)));
			BSF_SKILL2.UpdateString(d.GetSkillParam(1).CreateNameStr(engFlg, d.GetSkillLevel(1)));
			BSF_SKILL3.UpdateString(d.GetSkillParam(2).CreateNameStr(engFlg, d.GetSkillLevel(2)));
		} else {
			TXT_SKILL1.text = d.GetSkillParam(0).CreateNameStr(engFlg, d.GetSkillLevel(0));
			TXT_SKILL2.text = d.GetSkillParam(1).CreateNameStr(engFlg, d.GetSkillLevel(1));
			TXT_SKILL3.text = d.GetSkillParam(2).CreateNameStr(engFlg, d.GetSkillLevel(2));
		}
	}
}
