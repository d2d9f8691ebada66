/*
 * Runs an equipment-change panel for one slot of the hero (weapon, armor, shield, accessory or
 * pet). OpenEquipChangeBoard snapshots the hero's current stats and equipped item, then fills
 * mHasEquipList with every owned item of that slot. After OPEN_WAIT_TIME, Update sorts that list
 * by level, and the sort opens the page holding the equipped item. Each Change* method equips the
 * picked item on UNIT_HERO at once, recomputes its stats and redraws the labels, putting a "{"
 * mark on any value above the snapshot. BtnOk keeps the change and reserves a save; BtnCancel
 * re-equips the snapshot; both close through CloseBoard.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// The selection is previewed on the live hero, so every change stays in effect unless BtnCancel
/// restores the snapshot.
/// </summary>
public class EquipChangeBoard : MonoBehaviour
{
	// Public : --------------------------------------
	public enum BTN_SORT_TYPE{
		LEVEL,
		NAME
	}

	// Public : --------------------------------------
	public UnitHero						UNIT_HERO;
	public DataBoard					DATA_BOARD;
	public LifeBoard					LIFE_BOARD;
	public ObjActiveEffector			OAE_LOADING;
	public BlinkPanel					BLINK_PANEL;
	/// <summary>
	/// Must hold at least one button set up in the scene; InitListButtons clones element 0 until
	/// there are MAX_BTN_NUM, and pages reuse these same buttons.
	/// </summary>
	public List<EquipSelectButton>		LIST_SELECT_BTN;
	public ScrollRect					SCROLL_RECT;
	public RectTransform				CONTENT_RECT;
	public GameObject					LABELS_JPN;		// 日本語用
	public BitmapFont					BSF_LEVEL;
	public BitmapFont					BSF_NAME;
	public Text							TXT_NAME;
	public GameObject					HERO_BODY_GROUP;
	public Image						IMG_HERO_WEAPON;
	public Image						IMG_HERO_ARMOR;
	public Image						IMG_HERO_SHIELD;
	public Image						IMG_PET_BODY;
	public BitmapFont					BSF_ITEM1_LABEL;
	public Text							TXT_ITEM1_LABEL;
	public BitmapFont					BSF_ITEM1_VALUE;
	public BitmapFont					BSF_ITEM2_LABEL;
	public Text							TXT_ITEM2_LABEL;
	public BitmapFont					BSF_ITEM2_VALUE;
	public BitmapFont					BSF_WEIGHT_LABEL;
	public Text							TXT_WEIGHT_LABEL;
	public BitmapFont					BSF_WEIGHT_VALUE;
	public BitmapFont					BSF_MOVE_LABEL;
	public BitmapFont					BSF_MOVE_VALUE;
	public BitmapFont					BSF_TACKLE_LABEL;
	public BitmapFont					BSF_TACKLE_VALUE;
	public BitmapFont					BSF_ELM_FIRE;
	public BitmapFont					BSF_ELM_WATER;
	public BitmapFont					BSF_ELM_LEAF;
	public BitmapFont					BSF_ELM_LIGHT;
	public BitmapFont					BSF_ELM_DARK;
	public BitmapFont					BSF_SKILL1;
	public BitmapFont					BSF_SKILL2;
	public BitmapFont					BSF_SKILL3;
	public Text							TXT_SKILL1;
	public Text							TXT_SKILL2;
	public Text							TXT_SKILL3;
	public Button						BTN_SORT_LEVEL;
	public Button						BTN_SORT_NAME;
	public BitmapFont					BSF_LIST_NUM;
	public BitmapFont					BSF_PAGE_INDEX;

	// Private : -------------------------------------
	private const float					OPEN_WAIT_TIME = 0.2f;
	/// <summary>
	/// Used both as the top offset of the first list row and as the peak height of the hero jump in
	/// Update.
	/// </summary>
	private const float					CONTENT_TOP_MARGIN = 3.0f;
	/// <summary>
	/// Row i sits at y = -3 - 26*i, so row 9 ends up at -237.
	/// </summary>
	private const float					SELECT_BUTTON_INTERVAL_Y = 26.0f;
	/// <summary>
	/// Length of the hero jump, and also the duration of the board's opening scale effect.
	/// </summary>
	private const float					JUMP_TIME = 0.2f;
	/// <summary>
	/// Counts down in Update; the first list sort happens on the frame it reaches zero or below.
	/// </summary>
	private float						mOpenWaitCount;
	/// <summary>
	/// NUM means no slot has been opened yet, so every switch on it matches no case and does
	/// nothing.
	/// </summary>
	private EquipPartId.ID				mPartId = EquipPartId.ID.NUM;
	/// <summary>
	/// The five mPrev*Id fields and mPrevLevel hold what was equipped when the board opened, and
	/// BtnCancel re-equips them.
	/// </summary>
	private WeaponId.ID					mPrevWeaponId;
	private ArmorId.ID					mPrevArmorId;
	private ShieldId.ID					mPrevShieldId;
	private AccessoryId.ID				mPrevAccessoryId;
	private MonsterId.ID				mPrevPetId;
	/// <summary>
	/// Count of owned items for the open slot; for accessory and pet it also counts the extra
	/// "none" row.
	/// </summary>
	private int							mItemNum = 1;
	private int							mPrevLevel = 1;
	/// <summary>
	/// Stat values at open time, indexed by (int)StatusId.ID; the Change* methods compare against
	/// it to decide which labels get the "{" mark.
	/// </summary>
	private long[]						mPrevStatusValueArray = new long[(int)StatusId.ID.NUM];
	/// <summary>
	/// Weight, move and tackle at open time, compared in UpdateCommonInfo in the same way.
	/// </summary>
	private int							mPrevWeight = 1;
	private int							mPrevMoveSpeed = 1;
	private int							mPrevTackle = 1;
	/// <summary>
	/// Seconds left in the hero jump; any image update with action true resets it to JUMP_TIME.
	/// </summary>
	private float						mJumpCount;
	/// <summary>
	/// Owned items of the open slot. Its order after DoListSort decides which items fall on which
	/// page. It is reused across opens, growing through GetHasEquipListItem and trimmed by
	/// RemoveDontUseHasEquipListItem.
	/// </summary>
	private List<EquipLevelData>		mHasEquipList = new List<EquipLevelData>();
	/// <summary>
	/// Rows per page, and the number of list buttons InitListButtons makes sure exist.
	/// </summary>
	private const int					MAX_BTN_NUM = 10;
	/// <summary>
	/// Zero-based page shown now; it stays within 0..mMaxPageIndex because the page buttons check
	/// both bounds.
	/// </summary>
	private int							mCurrentPageIndex;
	private int							mMaxPageIndex;

	
	/// <summary>
	/// Drives the time-based effects on each frame: the hero jump and the delayed first list sort.
	/// </summary>
	void Update ()
	{
		// ステータスアイコンの演出.
		if ( mJumpCount > 0.0f ){
			mJumpCount -= Time.deltaTime;
			if ( mJumpCount <= 0.0f ) mJumpCount = 0.0f;
			
			// A half-sine arc: at the start (0.2 s left) sin(PI) is 0, at 0.1 s left sin(PI/2)
			// gives a peak of 3 units, and at 0 s the body is back at 0.
			MyGameobjectUtil.SetLocalPositionY( HERO_BODY_GROUP, Mathf.Sin( Mathf.PI*(mJumpCount/JUMP_TIME) )*CONTENT_TOP_MARGIN );
		}

		if ( mOpenWaitCount > 0.0f ){
			mOpenWaitCount -= Time.deltaTime;
			if ( mOpenWaitCount <= 0.0f ){
				// Runs only once per open, because the counter stays at or below zero until the
				// next OpenEquipChangeBoard sets it again.
				DoListSort( BTN_SORT_TYPE.LEVEL );
			}
		}
	}
	
	/// <summary>
	/// Uses activeInHierarchy, so this also returns false when a parent object is inactive.
	/// </summary>
	public bool IsOpenEquipChangeBoard()
	{
		return ( gameObject.activeInHierarchy );
	}

	/// <summary>
	/// Order matters here: the snapshot must be taken before the first Change* call, because those
	/// calls compare the new stats against it.
	/// </summary>
	public void OpenEquipChangeBoard( EquipPartId.ID id )
	{
		mPartId		= id;

		// Ensures ten list buttons exist before any page is filled.
		InitListButtons();

		// 変更前の値を記録.
		for ( int i = 0; i < (int)StatusId.ID.NUM; i++ ){
			mPrevStatusValueArray[i] = UNIT_HERO.GetStatusData().GetStatusValue( (StatusId.ID)i );
		}
		mPrevWeight   = UNIT_HERO.GetStatusData().GetWeightValue();
		mPrevMoveSpeed = UNIT_HERO.GetStatusData().GetMoveSpeedLevel();
		mPrevTackle   = UNIT_HERO.GetStatusData().GetTackleLevel();

		// The list is not put on the buttons here; Update does that through DoListSort once this
		// delay runs out.
		mOpenWaitCount = OPEN_WAIT_TIME;

		// ロード演出.
		OAE_LOADING.ToActiveInstant(1f);

		switch( id ){
			case EquipPartId.ID.WEAPON:
				mPrevLevel		= UNIT_HERO.GetStatusData().GetWeaponLevel();
				mPrevWeaponId	= UNIT_HERO.GetStatusData().GetWeaponParam().mWeaponId;
				mItemNum = Global.Instance.GetBoxSD( id ).CountHasWeaponNum();
				BSF_LIST_NUM.UpdateString( mItemNum + "/" + (int)WeaponId.ID.NUM );
				// Re-applies the item already worn so the labels and image show it; every stat
				// equals the snapshot, so no "{" marks appear yet.
				ChangeWeapon( mPrevWeaponId, mPrevLevel );
				int weaponCount = 0;
				// Starts past ZERO, so weapons, armor and shields have no empty choice; only ids
				// with an owned level above zero enter the list.
				for ( WeaponId.ID wid = WeaponId.ID.ZERO + 1; wid < WeaponId.ID.NUM; wid++ ){
					int lv = Global.Instance.GetBoxSD( id ).GetWeaponLevel( wid );
					if ( lv > 0 ){
						// Overwrites an existing list entry in place, or appends a new one when
						// the list is too short.
						GetHasEquipListItem( weaponCount ).InitWeapon( wid, lv );
						weaponCount++;
					}
				}
				// Drops entries left over from an earlier open that had more items than this one.
				RemoveDontUseHasEquipListItem( weaponCount );
			break;
			
			case EquipPartId.ID.ARMOR:
				mPrevLevel		= UNIT_HERO.GetStatusData().GetArmorLevel();
				mPrevArmorId	= UNIT_HERO.GetStatusData().GetArmorParam().mArmorId;
				mItemNum = Global.Instance.GetBoxSD( id ).CountHasArmorNum();
				BSF_LIST_NUM.UpdateString( mItemNum + "/" + (int)ArmorId.ID.NUM );
				ChangeArmor( mPrevArmorId, mPrevLevel );
				int armorCount = 0;
				for ( ArmorId.ID aid = ArmorId.ID.ZERO + 1; aid < ArmorId.ID.NUM; aid++ ){
					int lv = Global.Instance.GetBoxSD( id ).GetArmorLevel( aid );
					if ( lv > 0 ){
						GetHasEquipListItem( armorCount ).InitArmor( aid, lv );
						armorCount++;
					}
				}
				RemoveDontUseHasEquipListItem( armorCount );
			break;
			
			case EquipPartId.ID.SHIELD:
				mPrevLevel		= UNIT_HERO.GetStatusData().GetShieldLevel();
				mPrevShieldId	= UNIT_HERO.GetStatusData().GetShieldParam().mShieldId;
				mItemNum = Global.Instance.GetBoxSD( id ).CountHasShieldNum();
				BSF_LIST_NUM.UpdateString( mItemNum + "/" + (int)ShieldId.ID.NUM );
				ChangeShield( mPrevShieldId, mPrevLevel );
				int shieldCount = 0;
				for ( ShieldId.ID sid = ShieldId.ID.ZERO + 1; sid < ShieldId.ID.NUM; sid++ ){
					int lv = Global.Instance.GetBoxSD( id ).GetShieldLevel( sid );
					if ( lv > 0 ){
						GetHasEquipListItem( shieldCount ).InitShield( sid, lv );
						shieldCount++;
					}
				}
				RemoveDontUseHasEquipListItem( shieldCount );
			break;
			
			case EquipPartId.ID.ACCESSORY:
				mPrevLevel		= UNIT_HERO.GetStatusData().GetAccessoryLevel();
				mPrevAccessoryId= UNIT_HERO.GetStatusData().GetAccessoryParam().mAccessoryId;
				// One is added for the "none" row, because the loop below starts at ZERO and lists
				// it when its level is above zero; the counter shows the total without that row,
				// e.g. 4 owned gives mItemNum 5 and a label of "4/..." against NUM minus one.
				mItemNum = Global.Instance.GetBoxSD( id ).CountHasAccessoryNum() + 1;
				BSF_LIST_NUM.UpdateString( (mItemNum-1) + "/" + ((int)AccessoryId.ID.NUM - 1) );
				ChangeAccessory( mPrevAccessoryId, mPrevLevel );
				int accessoryCount = 0;
				// Starts at ZERO, so the "none" accessory is listed whenever the box reports a
				// level above zero for it.
				for ( AccessoryId.ID accId = AccessoryId.ID.ZERO; accId < AccessoryId.ID.NUM; accId++ ){
					int lv = Global.Instance.GetBoxSD( id ).GetAccessoryLevel( accId );
					if ( lv > 0 ){
						GetHasEquipListItem( accessoryCount ).InitAccessory( accId, lv );
						accessoryCount++;
					}
				}
				RemoveDontUseHasEquipListItem( accessoryCount );
			break;
			
			case EquipPartId.ID.PET:
				mPrevLevel		= UNIT_HERO.GetStatusData().GetPetLevel();
				mPrevPetId	= UNIT_HERO.GetStatusData().GetPetParam().mMonsterId;
				// Same offset as for accessories: the extra row for ZERO is counted in mItemNum
				// and then removed from the shown count and the total.
				mItemNum = Global.Instance.GetBoxSD( id ).CountHasPetNum() + 1;
				BSF_LIST_NUM.UpdateString( (mItemNum-1) + "/" + ((int)MonsterId.ID.NUM - 1) );
				ChangePet( mPrevPetId, mPrevLevel );
				int petCount = 0;
				// Includes ZERO as the "no pet" choice, in the same way as the accessory loop.
				for ( MonsterId.ID pid = MonsterId.ID.ZERO; pid < MonsterId.ID.NUM; pid++ ){
					int lv = Global.Instance.GetBoxSD( id ).GetPetLevel( pid );
					if ( lv > 0 ){
						GetHasEquipListItem( petCount ).InitPet( pid, lv );
						petCount++;
					}
				}
				RemoveDontUseHasEquipListItem( petCount );
			break;
		}
		
		// English draws names and skills with the bitmap fonts; Japanese uses the Text labels and
		// shows the LABELS_JPN group.
		bool isEng = Global.Instance.IsEnglish();
		LABELS_JPN.SetActive( !isEng );
		BSF_NAME.gameObject.SetActive( isEng );
		TXT_NAME.gameObject.SetActive( !isEng );
		BSF_SKILL1.gameObject.SetActive(  isEng );
		BSF_SKILL2.gameObject.SetActive(  isEng );
		BSF_SKILL3.gameObject.SetActive(  isEng );
		TXT_SKILL1.gameObject.SetActive( !isEng );
		TXT_SKILL2.gameObject.SetActive( !isEng );
		TXT_SKILL3.gameObject.SetActive( !isEng );

		// With action false the images refresh without the jump, so every slot's picture matches
		// the hero; the accessory call does nothing in that case.
		UpdateImageWeapon( false );
		UpdateImageArmor( false );
		UpdateImageShield( false );
		UpdateImageAccessory( false );
		UpdateImagePet( false );

		// 装備品数から最大ページ数を算出.
		mMaxPageIndex = (mHasEquipList.Count - 1) / MAX_BTN_NUM;
		if ( mMaxPageIndex < 0 ) mMaxPageIndex = 0;

		// 広告を非表示.
		AdMobManager.Instance.HideBanner();

		// 開く演出.
		ObjActiveEffector oae = GetComponent<ObjActiveEffector>();
		if ( oae != null ){
			// Plays a horizontal scale-in lasting JUMP_TIME when the effector exists; without one,
			// the board is just switched on.
			oae.ToActive( ObjActiveEffector.TYPE.SCALE_X, 1, 0f, JUMP_TIME );
		}else{
			gameObject.SetActive( true );
		}
	}


	/// <summary>
	/// Fills the ten buttons with one page of mHasEquipList, marks the equipped item and sets the
	/// scroll. A negative index means "the page holding the equipped item", with page 0 as the
	/// fallback when it is not found.
	/// </summary>
	private void OpenPage( int pageIndex )
	{
		if ( pageIndex < 0 ){
			// 開こうとしているアイテムを装備しているページを開く.
			pageIndex = 0;
			switch( mPartId ){
			case EquipPartId.ID.WEAPON:
				for ( int i = 0; i < mHasEquipList.Count; i++ ){
					if ( mHasEquipList[i].GetWeaponId() == UNIT_HERO.GetStatusData().GetWeaponParam().mWeaponId ){
						// For example, an equipped item at list index 23 gives page 23/10 = 2.
						pageIndex = i / MAX_BTN_NUM;
						break;
					}
				}
				break;

			case EquipPartId.ID.ARMOR:
				for ( int i = 0; i < mHasEquipList.Count; i++ ){
					if ( mHasEquipList[i].GetArmorId() == UNIT_HERO.GetStatusData().GetArmorParam().mArmorId ){
						pageIndex = i / MAX_BTN_NUM;
						break;
					}
				}
				break;

			case EquipPartId.ID.SHIELD:
				for ( int i = 0; i < mHasEquipList.Count; i++ ){
					if ( mHasEquipList[i].GetShieldId() == UNIT_HERO.GetStatusData().GetShieldParam().mShieldId ){
						pageIndex = i / MAX_BTN_NUM;
						break;
					}
				}
				break;

			case EquipPartId.ID.ACCESSORY:
				for ( int i = 0; i < mHasEquipList.Count; i++ ){
					if ( mHasEquipList[i].GetAccessoryId() == UNIT_HERO.GetStatusData().GetAccessoryParam().mAccessoryId ){
						pageIndex = i / MAX_BTN_NUM;
						break;
					}
				}
				break;

			case EquipPartId.ID.PET:
				for ( int i = 0; i < mHasEquipList.Count; i++ ){
					if ( mHasEquipList[i].GetPetId() == UNIT_HERO.GetStatusData().GetPetParam().mMonsterId ){
						pageIndex = i / MAX_BTN_NUM;
						break;
					}
				}
				break;
			}
		}

		mCurrentPageIndex = pageIndex;

		// The label is one-based, so page index 0 out of max 2 reads "1 / 3".
		BSF_PAGE_INDEX.UpdateString( (pageIndex+1) + " / " + (mMaxPageIndex+1));

		// Page 2 starts at list index 20.
		int startIndex = pageIndex * MAX_BTN_NUM;
		int showBtnNum = 0;
		int hitBtnNo = -1;

		switch( mPartId ){
			case EquipPartId.ID.WEAPON:
				// Fills one button per list entry from startIndex and hides the buttons past the
				// end of the list, so a last page with 3 items shows 3 buttons.
				for ( int i = 0; i < MAX_BTN_NUM; i++ ){
					int index = startIndex + i;
					if ( index < mHasEquipList.Count ){
						EquipLevelData ed = GetHasEquipListItem( index );
						LIST_SELECT_BTN[i].InitWeaponSelectButton( ed.GetLevel(), ed.GetWeaponId() );
						LIST_SELECT_BTN[i].gameObject.SetActive( true );
						showBtnNum++;
						// Records which button on this page shows the equipped item; it stays -1
						// when that item is on another page.
						if ( ed.GetWeaponId() == UNIT_HERO.GetStatusData().GetWeaponParam().mWeaponId ){
							hitBtnNo = i;
						}
					}else{
						LIST_SELECT_BTN[i].gameObject.SetActive( false );
					}
				}
				break;
			
			case EquipPartId.ID.ARMOR:
				for ( int i = 0; i < MAX_BTN_NUM; i++ ){
					int index = startIndex + i;
					if ( index < mHasEquipList.Count ){
						EquipLevelData ed = GetHasEquipListItem( index );
						LIST_SELECT_BTN[i].InitArmorSelectButton( ed.GetLevel(), ed.GetArmorId() );
						LIST_SELECT_BTN[i].gameObject.SetActive( true );
						showBtnNum++;
						if ( ed.GetArmorId() == UNIT_HERO.GetStatusData().GetArmorParam().mArmorId ){
							hitBtnNo = i;
						}
					}else{
						LIST_SELECT_BTN[i].gameObject.SetActive( false );
					}
				}
				break;
			
			case EquipPartId.ID.SHIELD:
				for ( int i = 0; i < MAX_BTN_NUM; i++ ){
					int index = startIndex + i;
					if ( index < mHasEquipList.Count ){
						EquipLevelData ed = GetHasEquipListItem( index );
						LIST_SELECT_BTN[i].InitShieldSelectButton( ed.GetLevel(), ed.GetShieldId() );
						LIST_SELECT_BTN[i].gameObject.SetActive( true );
						showBtnNum++;
						if ( ed.GetShieldId() == UNIT_HERO.GetStatusData().GetShieldParam().mShieldId ){
							hitBtnNo = i;
						}
					}else{
						LIST_SELECT_BTN[i].gameObject.SetActive( false );
					}
				}
				break;

			case EquipPartId.ID.ACCESSORY:
				for ( int i = 0; i < MAX_BTN_NUM; i++ ){
					int index = startIndex + i;
					if ( index < mHasEquipList.Count ){
						EquipLevelData ed = GetHasEquipListItem( index );
						LIST_SELECT_BTN[i].InitAccessorySelectButton( ed.GetLevel(), ed.GetAccessoryId() );
						LIST_SELECT_BTN[i].gameObject.SetActive( true );
						showBtnNum++;
						if ( ed.GetAccessoryId() == UNIT_HERO.GetStatusData().GetAccessoryParam().mAccessoryId ){
							hitBtnNo = i;
						}
					}else{
						LIST_SELECT_BTN[i].gameObject.SetActive( false );
					}
				}
				break;
			
			case EquipPartId.ID.PET:
				for ( int i = 0; i < MAX_BTN_NUM; i++ ){
					int index = startIndex + i;
					if ( index < mHasEquipList.Count ){
						EquipLevelData ed = GetHasEquipListItem( index );
						LIST_SELECT_BTN[i].InitPetSelectButton( ed.GetLevel(), ed.GetPetId() );
						LIST_SELECT_BTN[i].gameObject.SetActive( true );
						showBtnNum++;
						if ( ed.GetPetId() == UNIT_HERO.GetStatusData().GetPetParam().mMonsterId ){
							hitBtnNo = i;
						}
					}else{
						LIST_SELECT_BTN[i].gameObject.SetActive( false );
					}
				}
				break;
		}
		
		// With no equipped item on this page, the blink highlight is hidden and the list scrolls
		// to the top.
		if ( hitBtnNo < 0 ){
			BLINK_PANEL.gameObject.SetActive( false );
			SCROLL_RECT.verticalNormalizedPosition = 1.0f;
		}else{
			BLINK_PANEL.gameObject.SetActive( true );
			LIST_SELECT_BTN[hitBtnNo].SetBlinkPanel( BLINK_PANEL );
			if ( showBtnNum > 4 ){
				// Scrolls so the equipped row is in view: button 0 gives 1.0 (top), 4 gives about
				// 0.56 and 9 gives 0.0 (bottom). With four or fewer rows the list stays at the
				// top.
				SCROLL_RECT.verticalNormalizedPosition = 1.0f - hitBtnNo / 9.0f;
			}else{
				SCROLL_RECT.verticalNormalizedPosition = 1.0f;
			}
		}

		// ロード演出.
		OAE_LOADING.ToActiveInstant(1f);

		// Shows the overlay fully and then sets it to disable with a vertical scale effect over
		// 0.2 s; BtnOk and BtnCancel stay blocked while its object is active.
		OAE_LOADING.ToDisable( ObjActiveEffector.TYPE.SCALE_Y, 1.0f, 0.0f, 0.2f );
	}

	/// <summary>
	/// Plays the NG sound instead of paging when already on the first page.
	/// </summary>
	public void BtnPrevPage()
	{
		if ( mCurrentPageIndex > 0 ){
			OpenPage( mCurrentPageIndex - 1 );

			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );
		}else{
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_NG );
		}
	}

	/// <summary>
	/// Plays the NG sound instead of paging when already on the last page.
	/// </summary>
	public void BtnNextPage()
	{
		if ( mCurrentPageIndex < mMaxPageIndex ){
			OpenPage( mCurrentPageIndex + 1 );
			
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );
		}else{
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_NG );
		}	
	}

	/// <summary>
	/// The hero already wears the chosen item, so confirming only reserves a save of the player
	/// data and pushes the new stats to the other boards. It is refused while the loading overlay
	/// is active.
	/// </summary>
	public void BtnOk()
	{
		if ( OAE_LOADING.gameObject.activeInHierarchy ){
			AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_NG );
			return;
		}
		AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );

		// 今の値を保存.
		Global.Instance.ReserveSavePlayerSd();

		DATA_BOARD.UpdateHeroStatusBoardsByEquipChange( UNIT_HERO.GetStatusData() );
		LIFE_BOARD.InitLifeBoard( UNIT_HERO.GetStatusData() );

		CloseBoard();
	}

	/// <summary>
	/// Returns without any sound while loading is shown. Otherwise it re-equips the id and level
	/// saved at open time for the current slot before closing.
	/// </summary>
	public void BtnCancel()
	{
		if ( OAE_LOADING.gameObject.activeInHierarchy ){
			return;
		}
		AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_CANCEL );

		// 戻す.
		switch( mPartId ){
		case EquipPartId.ID.WEAPON:
			ChangeWeapon( mPrevWeaponId, mPrevLevel );
			break;

		case EquipPartId.ID.ARMOR:
			ChangeArmor( mPrevArmorId, mPrevLevel );
			break;

		case EquipPartId.ID.SHIELD:
			ChangeShield( mPrevShieldId, mPrevLevel );
			break;

		case EquipPartId.ID.ACCESSORY:
			ChangeAccessory( mPrevAccessoryId, mPrevLevel );
			break;

		case EquipPartId.ID.PET:
			ChangePet( mPrevPetId, mPrevLevel );
			break;
		}

		CloseBoard();
	}

	public void BtnSortLevel()
	{
		BtnSort( BTN_SORT_TYPE.LEVEL );
	}

	public void BtnSortName()
	{
		BtnSort( BTN_SORT_TYPE.NAME );
	}

	/// <summary>
	/// Plays the OK sound, then sorts; the sort reopens the page holding the equipped item, not the
	/// page shown before.
	/// </summary>
	private void BtnSort( BTN_SORT_TYPE type )
	{
		AudioManager.Instance.PlayOneShotSe( SoundId.ID.SE_BTN_OK );

		DoListSort( type );
	}



	/// <summary>
	/// Equips the weapon on the hero and recomputes its stats before any label reads them; the two
	/// weapon rows show ATK and INT.
	/// </summary>
	public void ChangeWeapon( WeaponId.ID id, int level )
	{
		UNIT_HERO.ChangeWeapon( id, level );
		UNIT_HERO.GetStatusData().UpdateStatusValues();

		UpdateImageWeapon( true );

		bool isEng = Global.Instance.IsEnglish();

		BSF_LEVEL.UpdateString( "Lv" + level );
		if ( isEng ){
			BSF_NAME.UpdateString( UNIT_HERO.GetStatusData().GetWeaponParam().mNameEng );
		}else{
			TXT_NAME.text = UNIT_HERO.GetStatusData().GetWeaponParam().mNameJpn;
		}

		// The "{" mark goes on ATK only when it is strictly above the value at open time; an equal
		// or lower value gets a space.
		string atkPlus = (UNIT_HERO.GetStatusData().GetStatusValue(StatusId.ID.ATK) > mPrevStatusValueArray[(int)StatusId.ID.ATK] ?  "{" : " ");
		// In English the bitmap label holds the mark plus the stat code; in Japanese it holds only
		// the mark, and the stat name goes to the Text label.
		BSF_ITEM1_LABEL.UpdateString( atkPlus + (isEng ? "ATK": string.Empty) );
		if ( !isEng ){
			TXT_ITEM1_LABEL.text = StatusId.GetName( StatusId.ID.ATK, false );
		}
		BSF_ITEM1_VALUE.UpdateString( MyLongUtil.Long2Str( UNIT_HERO.GetStatusData().GetStatusValue(StatusId.ID.ATK) ) );

		string intPlus = (UNIT_HERO.GetStatusData().GetStatusValue(StatusId.ID.INT) > mPrevStatusValueArray[(int)StatusId.ID.INT] ?  "{" : " ");
		BSF_ITEM2_LABEL.UpdateString( intPlus + (isEng ? "INT": string.Empty) );
		if ( !isEng ){
			TXT_ITEM2_LABEL.text = StatusId.GetName( StatusId.ID.INT, false );
		}
		BSF_ITEM2_VALUE.UpdateString( MyLongUtil.Long2Str( UNIT_HERO.GetStatusData().GetStatusValue(StatusId.ID.INT) ) );

		BLINK_PANEL.gameObject.SetActive( false );
		// Moves the blink panel to the visible button with this weapon. If the weapon is on
		// another page, no button matches and the panel stays hidden.
		foreach( EquipSelectButton esb in LIST_SELECT_BTN ){
			if ( esb.GetWeaponId() == id ){
				esb.SetBlinkPanel( BLINK_PANEL );
				BLINK_PANEL.gameObject.SetActive( true );
				break;
			}
		}

		UpdateCommonInfo();
	}

	/// <summary>
	/// Same steps as ChangeWeapon, except that the two rows show DEF and MEN.
	/// </summary>
	public void ChangeArmor( ArmorId.ID id, int level )
	{
		UNIT_HERO.ChangeArmor( id, level );
		UNIT_HERO.GetStatusData().UpdateStatusValues();

		UpdateImageArmor( true );

		bool isEng = Global.Instance.IsEnglish();

		BSF_LEVEL.UpdateString( "Lv" + level );
		if ( isEng ){
			BSF_NAME.UpdateString( UNIT_HERO.GetStatusData().GetArmorParam().mNameEng );
		}else{			
			TXT_NAME.text = UNIT_HERO.GetStatusData().GetArmorParam().mNameJpn;
		}

		string defPlus = (UNIT_HERO.GetStatusData().GetStatusValue(StatusId.ID.DEF) > mPrevStatusValueArray[(int)StatusId.ID.DEF] ?  "{" : " ");
		BSF_ITEM1_LABEL.UpdateString( defPlus + (isEng ? "DEF": string.Empty) );
		if ( !isEng ){
			TXT_ITEM1_LABEL.text = StatusId.GetName( StatusId.ID.DEF, false );
		}
		BSF_ITEM1_VALUE.UpdateString( MyLongUtil.Long2Str( UNIT_HERO.GetStatusData().GetStatusValue(StatusId.ID.DEF) ) );
		
		string menPlus = (UNIT_HERO.GetStatusData().GetStatusValue(StatusId.ID.MEN) > mPrevStatusValueArray[(int)StatusId.ID.MEN] ?  "{" : " ");
		BSF_ITEM2_LABEL.UpdateString( menPlus + (isEng ? "MEN": string.Empty) );
		if ( !isEng ){
			TXT_ITEM2_LABEL.text = StatusId.GetName( StatusId.ID.MEN, false );
		}
		BSF_ITEM2_VALUE.UpdateString( MyLongUtil.Long2Str( UNIT_HERO.GetStatusData().GetStatusValue(StatusId.ID.MEN) ) );
		
		BLINK_PANEL.gameObject.SetActive( false );
		foreach( EquipSelectButton esb in LIST_SELECT_BTN ){
			if ( esb.GetArmorId() == id ){
				esb.SetBlinkPanel( BLINK_PANEL );
				BLINK_PANEL.gameObject.SetActive( true );
				break;
			}
		}
		
		UpdateCommonInfo();
	}

	/// <summary>
	/// Same steps as ChangeArmor, using the shield's id and image; its rows also show DEF and MEN.
	/// </summary>
	public void ChangeShield( ShieldId.ID id, int level )
	{
		UNIT_HERO.ChangeShield( id, level );
		UNIT_HERO.GetStatusData().UpdateStatusValues();

		UpdateImageShield( true );

		bool isEng = Global.Instance.IsEnglish();

		BSF_LEVEL.UpdateString( "Lv" + level );
		if ( isEng ){
			BSF_NAME.UpdateString( UNIT_HERO.GetStatusData().GetShieldParam().mNameEng );
		}else{			
			TXT_NAME.text = UNIT_HERO.GetStatusData().GetShieldParam().mNameJpn;
		}
		
		string defPlus = (UNIT_HERO.GetStatusData().GetStatusValue(StatusId.ID.DEF) > mPrevStatusValueArray[(int)StatusId.ID.DEF] ?  "{" : " ");
		BSF_ITEM1_LABEL.UpdateString( defPlus + (isEng ? "DEF": string.Empty) );
		if ( !isEng ){
			TXT_ITEM1_LABEL.text = StatusId.GetName( StatusId.ID.DEF, false );
		}
		BSF_ITEM1_VALUE.UpdateString( MyLongUtil.Long2Str( UNIT_HERO.GetStatusData().GetStatusValue(StatusId.ID.DEF) ) );
		
		string menPlus = (UNIT_HERO.GetStatusData().GetStatusValue(StatusId.ID.MEN) > mPrevStatusValueArray[(int)StatusId.ID.MEN] ?  "{" : " ");
		BSF_ITEM2_LABEL.UpdateString( menPlus + (isEng ? "MEN": string.Empty) );
		if ( !isEng ){
			TXT_ITEM2_LABEL.text = StatusId.GetName( StatusId.ID.MEN, false );
		}
		BSF_ITEM2_VALUE.UpdateString( MyLongUtil.Long2Str( UNIT_HERO.GetStatusData().GetStatusValue(StatusId.ID.MEN) ) );
		
		BLINK_PANEL.gameObject.SetActive( false );
		foreach( EquipSelectButton esb in LIST_SELECT_BTN ){
			if ( esb.GetShieldId() == id ){
				esb.SetBlinkPanel( BLINK_PANEL );
				BLINK_PANEL.gameObject.SetActive( true );
				break;
			}
		}
		
		UpdateCommonInfo();
	}

	/// <summary>
	/// Unlike weapon, armor and shield, the two rows show whichever stats the accessory's bonus
	/// ranks 0 and 1 name, and each row is blanked when its rank gives no stat.
	/// </summary>
	public void ChangeAccessory( AccessoryId.ID id, int level )
	{
		UNIT_HERO.ChangeAccessory( id, level );
		UNIT_HERO.GetStatusData().UpdateStatusValues();
		
		UpdateImageAccessory( true );
		
		bool isEng = Global.Instance.IsEnglish();
		
		// ZERO is a valid pick that takes the accessory off, so level and name are blanked instead
		// of read from a param.
		if ( id == AccessoryId.ID.ZERO ){
			BSF_LEVEL.UpdateString( string.Empty );
			if ( isEng ){
				BSF_NAME.UpdateString( string.Empty );
			}else{			
				TXT_NAME.text = string.Empty;
			}
		}else{
			BSF_LEVEL.UpdateString( "Lv" + level );
			if ( isEng ){
				BSF_NAME.UpdateString( UNIT_HERO.GetStatusData().GetAccessoryParam().mNameEng );
			}else{			
				TXT_NAME.text = UNIT_HERO.GetStatusData().GetAccessoryParam().mNameJpn;
			}
		}
		
		StatusId.ID add1StatusId = UNIT_HERO.GetStatusData().GetAccessoryParam().GetAddStatusIdByRank(0);		
		// A rank with no bonus returns an id at or past (int)StatusId.ID.NUM; the check both blanks that
		// row and keeps the index inside mPrevStatusValueArray.
		if ( (int)add1StatusId < (int)StatusId.ID.NUM ){
			string plus1 = (UNIT_HERO.GetStatusData().GetStatusValue(add1StatusId) > mPrevStatusValueArray[(int)add1StatusId] ?  "{" : " ");
			if ( isEng ){
				plus1 += StatusId.GetName( add1StatusId, isEng );
			}
			BSF_ITEM1_LABEL.UpdateString( plus1 );
			if ( !isEng ){
				TXT_ITEM1_LABEL.text = StatusId.GetName( add1StatusId, false );
			}
			BSF_ITEM1_VALUE.UpdateString( MyLongUtil.Long2Str( UNIT_HERO.GetStatusData().GetStatusValue(add1StatusId) ) );
		}else{
			BSF_ITEM1_LABEL.UpdateString( string.Empty );
			if ( !isEng ){
				TXT_ITEM1_LABEL.text = string.Empty;
			}
			BSF_ITEM1_VALUE.UpdateString( string.Empty );
		}

		// Second bonus row; it uses the same range check as the first, both to blank the row and
		// to keep the snapshot index valid.
		StatusId.ID add2StatusId = UNIT_HERO.GetStatusData().GetAccessoryParam().GetAddStatusIdByRank(1);		
		if ( (int)add2StatusId < (int)StatusId.ID.NUM ){
			string plus2 = (UNIT_HERO.GetStatusData().GetStatusValue(add2StatusId) > mPrevStatusValueArray[(int)add2StatusId] ?  "{" : " ");
			if ( isEng ){
				plus2 += StatusId.GetName( add2StatusId, isEng );
			}
			BSF_ITEM2_LABEL.UpdateString( plus2 );
			if ( !isEng ){
				TXT_ITEM2_LABEL.text = StatusId.GetName( add2StatusId, false );
			}
			BSF_ITEM2_VALUE.UpdateString( MyLongUtil.Long2Str( UNIT_HERO.GetStatusData().GetStatusValue(add2StatusId) ) );
		}else{
			BSF_ITEM2_LABEL.UpdateString( string.Empty );
			if ( !isEng ){
				TXT_ITEM2_LABEL.text = string.Empty;
			}
			BSF_ITEM2_VALUE.UpdateString( string.Empty );
		}

		// Same blink search as the other slots, matching on accessory id.
		BLINK_PANEL.gameObject.SetActive( false );
		foreach( EquipSelectButton esb in LIST_SELECT_BTN ){
			if ( esb.GetAccessoryId() == id ){
				esb.SetBlinkPanel( BLINK_PANEL );
				BLINK_PANEL.gameObject.SetActive( true );
				break;
			}
		}
		
		UpdateCommonInfo();
	}

	/// <summary>
	/// The pet can list up to three bonus stats, and the third one is drawn in the weight row.
	/// </summary>
	public void ChangePet( MonsterId.ID id, int level )
	{
		UNIT_HERO.ChangePet( id, level );
		UNIT_HERO.GetStatusData().UpdateStatusValues();
		
		UpdateImagePet( true );
		
		bool isEng = Global.Instance.IsEnglish();
		
		if ( id == MonsterId.ID.ZERO ){
			BSF_LEVEL.UpdateString( string.Empty );
			if ( isEng ){
				BSF_NAME.UpdateString( string.Empty );
			}else{			
				TXT_NAME.text = string.Empty;
			}
		}else{
			BSF_LEVEL.UpdateString( "Lv" + level );
			if ( isEng ){
				BSF_NAME.UpdateString( UNIT_HERO.GetStatusData().GetPetParam().mNameEng );
			}else{			
				TXT_NAME.text = UNIT_HERO.GetStatusData().GetPetParam().mNameJpn;
			}
		}

		// This must run before the pet rows below: it writes the weight row, and the third pet
		// stat, when there is one, overwrites it afterwards.
		UpdateCommonInfo();
		
		// Ranks whose id is at or past NUM give no stat, so that row is blanked, in the same way
		// as for accessories.
		StatusId.ID add1StatusId = UNIT_HERO.GetStatusData().GetPetParam().GetPetStatusIdByRank(0);		
		if ( (int)add1StatusId < (int)StatusId.ID.NUM ){
			string plus1 = (UNIT_HERO.GetStatusData().GetStatusValue(add1StatusId) > mPrevStatusValueArray[(int)add1StatusId] ?  "{" : " ");
			if ( isEng ){
				plus1 += StatusId.GetName( add1StatusId, isEng );
			}
			BSF_ITEM1_LABEL.UpdateString( plus1 );
			if ( !isEng ){
				TXT_ITEM1_LABEL.text = StatusId.GetName( add1StatusId, false );
			}
			BSF_ITEM1_VALUE.UpdateString( MyLongUtil.Long2Str( UNIT_HERO.GetStatusData().GetStatusValue(add1StatusId) ) );
		}else{
			BSF_ITEM1_LABEL.UpdateString( string.Empty );
			if ( !isEng ){
				TXT_ITEM1_LABEL.text = string.Empty;
			}
			BSF_ITEM1_VALUE.UpdateString( string.Empty );
		}
		
		StatusId.ID add2StatusId = UNIT_HERO.GetStatusData().GetPetParam().GetPetStatusIdByRank(1);		
		if ( (int)add2StatusId < (int)StatusId.ID.NUM ){
			string plus2 = (UNIT_HERO.GetStatusData().GetStatusValue(add2StatusId) > mPrevStatusValueArray[(int)add2StatusId] ?  "{" : " ");
			if ( isEng ){
				plus2 += StatusId.GetName( add2StatusId, isEng );
			}
			BSF_ITEM2_LABEL.UpdateString( plus2 );
			if ( !isEng ){
				TXT_ITEM2_LABEL.text = StatusId.GetName( add2StatusId, false );
			}
			BSF_ITEM2_VALUE.UpdateString( MyLongUtil.Long2Str( UNIT_HERO.GetStatusData().GetStatusValue(add2StatusId) ) );
		}else{
			BSF_ITEM2_LABEL.UpdateString( string.Empty );
			if ( !isEng ){
				TXT_ITEM2_LABEL.text = string.Empty;
			}
			BSF_ITEM2_VALUE.UpdateString( string.Empty );
		}
		
		// The third rank reuses the weight label and value widgets, because only two item rows
		// exist.
		StatusId.ID add3StatusId = UNIT_HERO.GetStatusData().GetPetParam().GetPetStatusIdByRank(2);		
		if ( (int)add3StatusId < (int)StatusId.ID.NUM ){
			string plus3 = (UNIT_HERO.GetStatusData().GetStatusValue(add3StatusId) > mPrevStatusValueArray[(int)add3StatusId] ?  "{" : " ");
			if ( isEng ){
				plus3 += StatusId.GetName( add3StatusId, isEng );
			}
			BSF_WEIGHT_LABEL.UpdateString( plus3 );
			if ( !isEng ){
				TXT_WEIGHT_LABEL.text = StatusId.GetName( add3StatusId, false );
			}
			BSF_WEIGHT_VALUE.UpdateString( MyLongUtil.Long2Str( UNIT_HERO.GetStatusData().GetStatusValue(add3StatusId) ) );
		}else{
			BSF_WEIGHT_LABEL.UpdateString( string.Empty );
			if ( !isEng ){
				TXT_WEIGHT_LABEL.text = string.Empty;
			}
			BSF_WEIGHT_VALUE.UpdateString( string.Empty );
		}

		BLINK_PANEL.gameObject.SetActive( false );
		foreach( EquipSelectButton esb in LIST_SELECT_BTN ){
			if ( esb.GetPetId() == id ){
				esb.SetBlinkPanel( BLINK_PANEL );
				BLINK_PANEL.gameObject.SetActive( true );
				break;
			}
		}
	}



	/// <summary>
	/// Switches the board off at once, with no closing effect, after showing the banner ad again.
	/// </summary>
	private void CloseBoard()
	{
		// 広告表示.
		AdMobManager.Instance.ShowBanner();

		gameObject.SetActive( false );
	}


	/// <summary>
	/// Moves the blink panel back under the board, so it is not a child of any list button when
	/// button 0 is cloned or the buttons are reset.
	/// </summary>
	private void InitListButtons()
	{
		// お掃除.
		BLINK_PANEL.transform.SetParent( transform );
		
		// 選択ボタンを必要分生成.
		for ( int i = LIST_SELECT_BTN.Count; i < MAX_BTN_NUM; i++ ){
			GameObject obj = Instantiate( LIST_SELECT_BTN[0].gameObject, Vector3.zero, Quaternion.identity ) as GameObject;
			obj.transform.SetParent( LIST_SELECT_BTN[0].transform.parent );
			MyGameobjectUtil.SetLocalScale( obj, 1.0f, 1.0f, 1.0f );
			MyGameobjectUtil.SetLocalPositionX( obj, LIST_SELECT_BTN[0].transform.localPosition.x );
			EquipSelectButton esb = obj.GetComponent<EquipSelectButton>();
			LIST_SELECT_BTN.Add( esb );
			// Places each clone by its index; button 4, for example, goes to -3 - 104 = -107.
			MyGameobjectUtil.SetLocalPositionY( obj, -CONTENT_TOP_MARGIN - SELECT_BUTTON_INTERVAL_Y*i );
		}

		// 戻す.
		MyGameobjectUtil.SetLocalPositionY( LIST_SELECT_BTN[0].gameObject, -CONTENT_TOP_MARGIN );
		
		// スクロールエリアのサイズも変更しとく.
		Vector2 sizeDelta = CONTENT_RECT.sizeDelta;
		// The content height is fixed on each open, whatever the number of rows actually shown.
		sizeDelta.y = 261.0f;
		CONTENT_RECT.sizeDelta = sizeDelta;
	}

	/// <summary>
	/// Highlights the active sort button at full opacity and dims the other to half, sorts the
	/// owned list, and then reopens the page holding the equipped item.
	/// </summary>
	private void DoListSort( BTN_SORT_TYPE type )
	{
		MyImageUtil.SetOpacity( BTN_SORT_LEVEL.image, (type == BTN_SORT_TYPE.LEVEL) ? 1.0f : 0.5f );
		MyImageUtil.SetOpacity( BTN_SORT_NAME.image,  (type == BTN_SORT_TYPE.NAME) ? 1.0f : 0.5f );

		switch( type ){
		case BTN_SORT_TYPE.LEVEL:
			// b minus a gives descending levels; List.Sort is not stable, so items with equal
			// levels may swap order.
			mHasEquipList.Sort( (a,b) => (b.GetLevel() - a.GetLevel()) );
			break;

		case BTN_SORT_TYPE.NAME:
			// string.Compare is culture-sensitive and orders names in ascending order.
			mHasEquipList.Sort( (a,b) => ( string.Compare(a.GetName(), b.GetName()) ) );
			break;
		}

		OpenPage( -1 );
	}

	/// <summary>
	/// Redraws the rows shared by all slots: weight, move and tackle with "{" marks against the
	/// snapshot, the five elemental values and the three skill names.
	/// </summary>
	private void UpdateCommonInfo()
	{
		HeroStatusData hsd = UNIT_HERO.GetStatusData();
		
		bool isEng = Global.Instance.IsEnglish();
		
		string weightPlus = (hsd.GetWeightValue() > mPrevWeight ? "{" : " ");
		BSF_WEIGHT_LABEL.UpdateString( weightPlus + (isEng ? "WEIGHT" : string.Empty) );
		if ( !isEng ){
			// The Japanese weight label is fixed here; the pet's third stat row can replace it
			// later.
			TXT_WEIGHT_LABEL.text = "重さ";
		}
		// Concatenating with string.Empty turns the int into text for the bitmap font.
		BSF_WEIGHT_VALUE.UpdateString( string.Empty + hsd.GetWeightValue() );
		
		string movePlus = (hsd.GetMoveSpeedLevel() > mPrevMoveSpeed ? "{" : " ");
		BSF_MOVE_LABEL.UpdateString( movePlus + (isEng ? "MOVE" : string.Empty) );
		BSF_MOVE_VALUE.UpdateString( "Lv" + hsd.GetMoveSpeedLevel() );
		
		string tacklePlus = (hsd.GetTackleLevel() > mPrevTackle ? "{" : " ");
		BSF_TACKLE_LABEL.UpdateString( tacklePlus + (isEng ? "TACKLE" : string.Empty) );
		BSF_TACKLE_VALUE.UpdateString( "Lv" + hsd.GetTackleLevel() );
		
		BSF_ELM_FIRE.UpdateString( string.Empty + hsd.GetElementalValue(ElementalId.ID.FIRE) );
		BSF_ELM_WATER.UpdateString( string.Empty + hsd.GetElementalValue(ElementalId.ID.WATER) );
		BSF_ELM_LEAF.UpdateString( string.Empty + hsd.GetElementalValue(ElementalId.ID.LEAF) );
		BSF_ELM_LIGHT.UpdateString( string.Empty + hsd.GetElementalValue(ElementalId.ID.LIGHT) );
		BSF_ELM_DARK.UpdateString( string.Empty + hsd.GetElementalValue(ElementalId.ID.DARK) );
		
		if ( isEng ){
			// Each skill name is built from the skill param and its level, for the chosen
			// language.
			BSF_SKILL1.UpdateString(  hsd.GetSkillParam(0).CreateNameStr( isEng, hsd.GetSkillLevel(0) ) );
			BSF_SKILL2.UpdateString(  hsd.GetSkillParam(1).CreateNameStr( isEng, hsd.GetSkillLevel(1) ) );
			BSF_SKILL3.UpdateString(  hsd.GetSkillParam(2).CreateNameStr( isEng, hsd.GetSkillLevel(2) ) );
		}else{
			TXT_SKILL1.text = hsd.GetSkillParam(0).CreateNameStr( isEng, hsd.GetSkillLevel(0) );
			TXT_SKILL2.text = hsd.GetSkillParam(1).CreateNameStr( isEng, hsd.GetSkillLevel(1) );
			TXT_SKILL3.text = hsd.GetSkillParam(2).CreateNameStr( isEng, hsd.GetSkillLevel(2) );
		}
	}

	/// <summary>
	/// Loads the whole weapon sprite sheet on each call and picks the frame at mPicNo; with action
	/// true it also plays a highlight on the image and starts the hero jump.
	/// </summary>
	private void UpdateImageWeapon( bool action )
	{
		string picFileName = WeaponId.GetFilePath();
		Sprite[] spriteArray = Resources.LoadAll<Sprite>(picFileName);
		IMG_HERO_WEAPON.sprite = spriteArray[UNIT_HERO.GetStatusData().GetWeaponParam().mPicNo];

		if ( action ){
			ObjActiveEffector oae = IMG_HERO_WEAPON.GetComponent<ObjActiveEffector>();
			if ( oae != null ){
				oae.ToActive( ObjActiveEffector.TYPE.HIGHLIGHT_XY_NYON, 1.0f, 0.05f, 0.1f );
			}
			mJumpCount = JUMP_TIME;
		}
	}
	
	/// <summary>
	/// Same as UpdateImageWeapon, using the armor sheet and image.
	/// </summary>
	private void UpdateImageArmor( bool action )
	{
		string picFileName = ArmorId.GetFilePath();
		Sprite[] spriteArray = Resources.LoadAll<Sprite>(picFileName);
		IMG_HERO_ARMOR.sprite = spriteArray[UNIT_HERO.GetStatusData().GetArmorParam().mPicNo];

		if ( action ){
			ObjActiveEffector oae = IMG_HERO_ARMOR.GetComponent<ObjActiveEffector>();
			if ( oae != null ){
				oae.ToActive( ObjActiveEffector.TYPE.HIGHLIGHT_XY_NYON, 1.0f, 0.05f, 0.1f );
			}
			mJumpCount = JUMP_TIME;
		}
	}
	
	/// <summary>
	/// Same as UpdateImageWeapon, using the shield sheet and image.
	/// </summary>
	private void UpdateImageShield( bool action )
	{
		string picFileName = ShieldId.GetFilePath();
		Sprite[] spriteArray = Resources.LoadAll<Sprite>(picFileName);
		IMG_HERO_SHIELD.sprite = spriteArray[UNIT_HERO.GetStatusData().GetShieldParam().mPicNo];

		if ( action ){
			ObjActiveEffector oae = IMG_HERO_SHIELD.GetComponent<ObjActiveEffector>();
			if ( oae != null ){
				oae.ToActive( ObjActiveEffector.TYPE.HIGHLIGHT_XY_NYON, 1.0f, 0.05f, 0.1f );
			}
			mJumpCount = JUMP_TIME;
		}
	}

	/// <summary>
	/// No image is drawn for accessories; a change only starts the hero jump.
	/// </summary>
	private void UpdateImageAccessory( bool action )
	{
		if ( action ){
			mJumpCount = JUMP_TIME;
		}
	}

	/// <summary>
	/// Picks the sprite sheet by the pet's size id and makes the image square at that size's width.
	/// With action true it plays the highlight but does not start the jump.
	/// </summary>
	private void UpdateImagePet( bool action )
	{
		string picFileName = MonsterSizeId.GetFilePath( UNIT_HERO.GetStatusData().GetPetParam().mSizeId );
		Sprite[] spriteArray = Resources.LoadAll<Sprite>(picFileName);
		IMG_PET_BODY.sprite = spriteArray[UNIT_HERO.GetStatusData().GetPetParam().mPicNo];
		
		RectTransform rt = IMG_PET_BODY.GetComponent<RectTransform>();
		if ( rt != null ){
			Vector2 size = rt.sizeDelta;
			size.x = MonsterSizeId.GetImageSize( UNIT_HERO.GetStatusData().GetPetParam().mSizeId );
			size.y = size.x;
			rt.sizeDelta = size;
		}

		if ( action ){
			ObjActiveEffector oae = IMG_PET_BODY.GetComponent<ObjActiveEffector>();
			if ( oae != null ){
				oae.ToActive( ObjActiveEffector.TYPE.HIGHLIGHT_XY_NYON, 1.0f, 0.05f, 0.1f );
			}
		}
	}


	/// <summary>
	/// Returns the entry at index, first appending blank entries until it exists; with 3 entries,
	/// index 5 adds three. During a fill the loops ask for the next index in turn, so at most one
	/// entry is added per call.
	/// </summary>
	private EquipLevelData GetHasEquipListItem( int index )
	{
		for ( int i = mHasEquipList.Count; i < index + 1; i++ ){
			mHasEquipList.Add( new EquipLevelData() );
		}
		return ( mHasEquipList[index] );
	}

	/// <summary>
	/// Cuts the list down to usedSize; with 12 entries and 7 used, it removes entries 7 through 11.
	/// </summary>
	private void RemoveDontUseHasEquipListItem( int usedSize )
	{
		int removeNum = mHasEquipList.Count - usedSize;
		if ( removeNum > 0 ){
			mHasEquipList.RemoveRange( usedSize, removeNum );
		}
	}
}
