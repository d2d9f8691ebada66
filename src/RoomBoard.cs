/*
 * Drives the room screen shown on entering a building (castle, shops, warp point, house, apology
 * house) and the speech of its resident character. OpenRoomBoard picks the background, layout
 * numbers, sprite pair and first line of speech for the building, opens exactly one matching
 * sub-board, and closes the others. Update then polls each frame: it redraws gold when it changes,
 * refreshes the hero figure once an equip board closes, types out pending speech, and swaps the
 * pet pose. Speech is a string queue that pauses at each "." until BtnYes advances it.
 * BtnRandomEquip cycles through best, random and undo loadouts, with snapshots kept in fields that
 * are cleared on every open.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Collections.Generic;

public class RoomBoard : MonoBehaviour
{
	/// <summary>
	/// Seconds between typed speech characters; CloseRoomBoard also reuses it as the
	/// close-animation length.
	/// </summary>
	const float TALK_ACTION_INTERVAL = 0.1f;
	/// <summary>
	/// Seconds between pet pose switches in Update.
	/// </summary>
	const float PET_ACTION_INTERVAL = 0.5f;

	public RoomUnit ROOM_UNIT;
	public Image IMG_MOB;
	public ObjActiveEffector OAE_MOB_SERIF_GROUP;
	public Text TXT_MOB_SERIF;
	public RoomBackPanel ROOM_BACK_PANEL;
	public ShopSelectBoard SHOP_SELECT_BOARD;
	public WarpInputBoard WARP_INPUT_BOARD;
	public HouseServiceBoard HOUSE_SERVICE_BOARD;
	public ApologyBoard APOLOGY_BOARD;
	public EquipChangeBoard EQUIP_CHANGE_BOARD;
	public EquipSetBoard EQUIP_SET_BOARD;

	public UnitHero UNIT_HERO;
	public LifeBoard LIFE_BOARD;
	public GemBoard GEM_BOARD;
	public LifeBoard HOUSE_LIFE_BOARD;
	public DataBoard DATA_BOARD;

	public Image IMG_BACKGROUND;
	public Sprite SPRITE_BG_CASTLE;
	public Sprite SPRITE_BG_HOUSE;
	public Sprite SPRITE_BG_SHOP;
	public Sprite SPRITE_BG_WARP;

	public GameObject BTN_YES;
	public BitmapFont BF_ROOM_GOLD;
	public BitmapFont BF_BTN_RANDOM_LABEL_ENG;
	public Text TXT_BTN_RANDOM_LABEL_JPN;


	private BuildingId.ID mBuildingId;

	/// <summary>
	/// Speech text shown so far; SetMobSerif resets it, and Update and BtnYes grow it one character
	/// at a time from mSerifStack.
	/// </summary>
	private string mCurrentSerif = string.Empty;
	/// <summary>
	/// Speech characters not yet shown. A "." in it is a pause point: Update stops typing there,
	/// and only BtnYes removes it.
	/// </summary>
	private string mSerifStack = string.Empty;
	/// <summary>
	/// Last gold value drawn. It starts at -1 so that the first Update differs and draws;
	/// OpenRoomBoard also syncs it so the open does not redraw twice.
	/// </summary>
	private int mCacheGold = -1;
	/// <summary>
	/// True when an equip-change or equip-set board was open on the previous frame, so Update can
	/// act once on the frame both are seen closed.
	/// </summary>
	private bool mEquipChangeBoardCheckFlg = false;

	/// <summary>
	/// The two frames of the resident character, loaded as a consecutive pair from the mob sprite
	/// sheet in OpenRoomBoard and swapped by ChangeMobPic.
	/// </summary>
	private Sprite mMobPicSprite1;
	private Sprite mMobPicSprite2;
	/// <summary>
	/// Countdown timers decremented by Time.deltaTime in Update; each fires when it reaches zero or
	/// below.
	/// </summary>
	private float mTalkActionCount = 0.0f;
	private float mPetActionCount = 0.0f;

	/// <summary>
	/// Set on every OpenRoomBoard, so the first random-equip press after entering equips the best
	/// items instead of a random set.
	/// </summary>
	private bool mFirstRandomEquipFlg = false;
	/// <summary>
	/// Candidate pools for random equipment, built lazily on the first random press and set to null
	/// on every open so they reflect the item box at that time.
	/// </summary>
	private List<WeaponId.ID> mRandomWeaponList = null;
	private List<ArmorId.ID> mRandomArmorList = null;
	private List<ShieldId.ID> mRandomShieldList = null;
	private List<AccessoryId.ID> mRandomAccessoryList = null;
	private List<MonsterId.ID> mRandomPetList = null;
	/// <summary>
	/// Equipment snapshot taken before a best or random equip, for the undo press.
	/// mRandomPrevWeapon doubles as the flag: when it is ZERO, no undo is pending.
	/// </summary>
	private WeaponId.ID mRandomPrevWeapon;
	private ArmorId.ID mRandomPrevArmor;
	private ShieldId.ID mRandomPrevShield;
	private AccessoryId.ID mRandomPrevAccessory;
	private MonsterId.ID mRandomPrevPet;


	/// <summary>
	/// Runs each frame while the board is active; the gold, equip-close, talk and pet checks are
	/// independent of one another.
	/// </summary>
	void Update()
	{
		// ゴールド増減チェック
		if (mCacheGold != Global.Instance.GetPlayerSD().mGemGold) {
			mCacheGold = Global.Instance.GetPlayerSD().mGemGold;
			this.UpdateRoomGold();
		}


		// 装備変更終了時の表示チェック
		if ((mEquipChangeBoardCheckFlg != false) &&
			(EQUIP_CHANGE_BOARD.IsOpenEquipChangeBoard() == false) &&
			(EQUIP_SET_BOARD.IsOpenEquipSetBoard() == false)) {
			// Both equip boards are now closed after one was open last frame, so the hero figure
			// is rebuilt once, and whichever of the shop or house service boards is open is
			// notified.
			this.UpdateRoomUnit(false, EquipPartId.ID.NUM);

			if (SHOP_SELECT_BOARD.IsOpenShopSelectBoard() != false) {
				SHOP_SELECT_BOARD.HasEquipChangeAction();
			}
			if (HOUSE_SERVICE_BOARD.IsOpenHouseServiceBoard() != false) {
				HOUSE_SERVICE_BOARD.EquipChangeAction();
			}
		}
		// Recomputed every frame, so the block above fires only on the first frame after a close.
		mEquipChangeBoardCheckFlg = EQUIP_CHANGE_BOARD.IsOpenEquipChangeBoard() || EQUIP_SET_BOARD.IsOpenEquipSetBoard();


		// しゃべりアクション
		mTalkActionCount -= Time.deltaTime;
		// The timer is reset to the full interval, not carried over, so at most one character
		// appears per frame even after a long frame.
		if (mTalkActionCount <= 0.0f)
		{
			mTalkActionCount = TALK_ACTION_INTERVAL;

			if (mSerifStack.Length > 0)
			{
				// A "." at the front stalls typing: nothing is removed, so every later tick does
				// nothing until BtnYes consumes it. For example, with a queue of "AB.CD", A and B
				// appear on two ticks, then typing waits.
				if (mSerifStack.Substring(0, 1) == ".")
				{
				} else {
					// Each typed character moves from the queue to the shown text, flips the mouth
					// frame and plays the voice sound.
					mCurrentSerif += mSerifStack.Substring(0, 1);
					mSerifStack = mSerifStack.Remove(0, 1);
					TXT_MOB_SERIF.text = mCurrentSerif;
					this.ChangeMobPic(-1);

					AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_KING_VOICE);

				}
			}
		}


		// ペットアクション
		mPetActionCount -= Time.deltaTime;
		if (mPetActionCount <= 0.0f)
		{
			mPetActionCount = PET_ACTION_INTERVAL;

			ROOM_UNIT.SwitchPetPose();
		}
	}

	public bool IsOpenRoomBoard()
	{
		return gameObject.activeInHierarchy;
	}

	/// <summary>
	/// True only while the board is active and the building is one of the five shops.
	/// </summary>
	public bool IsOpenShopRoomBoard()
	{
		if (this.IsOpenRoomBoard() == false) {
			return false;
		}

		switch (mBuildingId)
		{
			case BuildingId.ID.WEAPON_SHOP:
			case BuildingId.ID.ARMOR_SHOP:
			case BuildingId.ID.SHIELD_SHOP:
			case BuildingId.ID.ACCESSORY_SHOP:
			case BuildingId.ID.PET_SHOP:
				return true;
			default:
				return false;
		}
	}

	/// <summary>
	/// Sets up the room for building id. Layout defaults are declared first and may be overwritten
	/// by the switch, and then again by the shop block, so shop values always win. distance goes
	/// only to the shop board. The random-equip state is reset before UpdateRandomEquipButton so
	/// the button shows its first label.
	/// </summary>
	public void OpenRoomBoard(BuildingId.ID id, int distance)
	{
		mBuildingId = id;
		bool now_eng = Global.Instance.IsEnglish();

		// 表示項目初期化
		mFirstRandomEquipFlg = true;
		mRandomWeaponList = null;
		mRandomArmorList = null;
		mRandomShieldList = null;
		mRandomAccessoryList = null;
		mRandomPetList = null;
		this.UpdateRandomEquipButton(true);
		this.UpdateRoomUnit(false, EquipPartId.ID.NUM);

		mCacheGold = Global.Instance.GetPlayerSD().mGemGold;
		this.UpdateRoomGold();

		EquipPartId.ID shopPartId = EquipPartId.ID.NUM;
		bool warpFlg = false;
		bool houseServiceFlg = false;
		bool apologyFlg = false;

		// Local x positions for the hero figure, resident sprite and speech bubble, the bubble
		// width, and the index of the first of two sprite frames. An id not handled by the switch
		// keeps these defaults and sprite index 0.
		float unitPx = 0.0f;
		float monsterPx = 43.0f + 19.0f;
		int spritesPicIndex = 0;
		float mobSerifPx = 0.0f;
		float mobSerifWidth = 100.0f;

		switch (id)
		{
			case BuildingId.ID.KINGS_CASTLE:
				IMG_BACKGROUND.sprite = this.SPRITE_BG_CASTLE;
				houseServiceFlg = true;
				unitPx = 0.0f;
				monsterPx = 43.0f + 19.0f;
				spritesPicIndex = 2;
				mobSerifPx = -10.0f;
				mobSerifWidth = 132.0f;

				string serif = string.Empty;
				// A living hero gets a greeting only when mRecordPosition is above 0; a dead hero
				// always gets the game-over line. Every case then has the king's record-based line
				// appended.
				if (UNIT_HERO.GetStatusData().IsLive() != false) {
					if (Global.Instance.GetPlayerSD().mRecordPosition > 0) {
						serif = now_eng ? "ＷＥＬＣＯＭＥ\u3000ＢＡＣＫ！▼." : Global.Instance.GetPlayerSD().mPlayerName + "よ、よくぞ戻った！▼.";
					}
				} else if (now_eng) {
					serif = "ＧＡＭＥ\u3000ＯＶＥＲ！\u3000ＢＵＴ\u3000ＤＯ！▼.ＮＯＴ\u3000ＬＯＳＥ\u3000ＨＥＡＲＴ！！▼.";
				} else {
					string playerName = Global.Instance.GetPlayerSD().mPlayerName;
					// In Japanese, names over 8 characters are replaced with a fixed phrase before
					// the speech line is built.
					if (playerName.Length > 8) {
						playerName = "おお、勇者";
					}
					serif = playerName + "よ死んでしまうとは情けない。▼.暇なんじゃろ？…まあよい、そんなことよりも▼.";
				}
				serif += KingsSerifMaster.GetSerif(now_eng, Global.Instance.GetPlayerSD().mRecordPosition);

				// The offer of mKingsGold is appended with "▼." pauses, so the player must press
				// Yes through the text before BtnYes pays it out.
				if (Global.Instance.GetPlayerSD().mKingsGold > 0) {
					serif += now_eng ? "▼.Ｉ'ＬＬ\u3000ＧＩＶＥ\u3000ＧＯＬＤ\u3000ＴＯ\u3000ＹＯＵ．▼. " + Global.Instance.GetPlayerSD().mKingsGold + "Ｇ！\u3000ＤＯ\u3000ＹＯＵ\u3000ＷＡＮＴ？" : "▼.そうじゃ、" + (UNIT_HERO.GetStatusData().IsActiveLovely() ? "可愛い" : string.Empty) + "おぬしにお小遣いをやろう。▼." + Global.Instance.GetPlayerSD().mKingsGold + "Ｇじゃ。欲しいか？";
				}

				this.SetMobSerif(serif);
				break;

			case BuildingId.ID.WEAPON_SHOP:
				shopPartId = EquipPartId.ID.WEAPON;
				IMG_BACKGROUND.sprite = this.SPRITE_BG_SHOP;
				break;
			case BuildingId.ID.ARMOR_SHOP:
				shopPartId = EquipPartId.ID.ARMOR;
				IMG_BACKGROUND.sprite = this.SPRITE_BG_SHOP;
				break;
			case BuildingId.ID.SHIELD_SHOP:
				shopPartId = EquipPartId.ID.SHIELD;
				IMG_BACKGROUND.sprite = this.SPRITE_BG_SHOP;
				break;
			case BuildingId.ID.ACCESSORY_SHOP:
				shopPartId = EquipPartId.ID.ACCESSORY;
				IMG_BACKGROUND.sprite = this.SPRITE_BG_SHOP;
				break;
			case BuildingId.ID.PET_SHOP:
				shopPartId = EquipPartId.ID.PET;
				IMG_BACKGROUND.sprite = this.SPRITE_BG_SHOP;
				break;

			case BuildingId.ID.WARP_POINT:
				warpFlg = true;
				IMG_BACKGROUND.sprite = this.SPRITE_BG_WARP;
				unitPx = -20.0f;
				monsterPx = 20.0f;
				mobSerifPx = 0.0f;
				mobSerifWidth = 70.0f;
				spritesPicIndex = 4;
				this.SetMobSerif(now_eng ? " ． ． ． ． ． ． ． ．" : "どこへワープしますか？");
				break;
			case BuildingId.ID.HOUSE:
				houseServiceFlg = true;
				IMG_BACKGROUND.sprite = this.SPRITE_BG_HOUSE;
				spritesPicIndex = 6;
				mobSerifPx = 18.0f;
				mobSerifWidth = 76.0f;
				this.SetMobSerif(now_eng ? "ＴＡＫＥ\u3000Ａ\u3000ＲＥＳＴ" : "ゆっくりしていってね");
				break;
			case BuildingId.ID.APOLOGY_HOUSE:
				apologyFlg = true;
				IMG_BACKGROUND.sprite = this.SPRITE_BG_HOUSE;
				unitPx = -20.0f;
				monsterPx = 40.0f;
				mobSerifPx = 21.0f;
				mobSerifWidth = 110.0f;
				spritesPicIndex = 10;
				this.SetMobSerif(now_eng ? "Ｉ’Ｍ\u3000ＳＯ\u3000ＳＯ\u3000ＳＯ\u3000ＳＯＲＲＹ．" : "ごめんなさいごめんなさいごめんなさい…");
				break;
		}

		// shopPartId stays NUM for all but the five shops, so this block runs only for shops: it
		// opens the shop board and overrides the switch's layout and speech.
		if (shopPartId != EquipPartId.ID.NUM)
		{
			SHOP_SELECT_BOARD.OpenShopSelectBoard(shopPartId, distance);
			unitPx = 36.0f;
			monsterPx = 43.0f + 19.0f;
			spritesPicIndex = 8;
			mobSerifPx = 33.0f;
			mobSerifWidth = 44.0f;
			this.SetMobSerif(now_eng ? "ＷＥＬＣＯＭＥ" : "いらっしゃい！");
		} else {
			SHOP_SELECT_BOARD.CloseShopSelectBoard();
		}

		if (warpFlg != false) {
			WARP_INPUT_BOARD.OpenWarpInputBoard();
		} else {
			WARP_INPUT_BOARD.CloseWarpInputBoard();
		}

		if (houseServiceFlg != false)
		{
			HOUSE_SERVICE_BOARD.OpenHouseServiceBoard(id == BuildingId.ID.HOUSE);
		} else {
			HOUSE_SERVICE_BOARD.CloseHouseServiceBoard();
		}

		if (apologyFlg != false) {
			APOLOGY_BOARD.OpenApologyBoard();
		} else {
			APOLOGY_BOARD.CloseApologyBoard();
		}

		// The Yes button only exists in the castle, where it pages speech and accepts the gold
		// offer.
		BTN_YES.SetActive(id == BuildingId.ID.KINGS_CASTLE);


		MyGameobjectUtil.SetLocalPositionX(ROOM_UNIT.gameObject, unitPx);

		// The sheet is indexed as frame pairs. For example, the castle's index 2 uses frames 2 and
		// 3, and a shop uses 8 and 9.
		Sprite[] picSprites = Resources.LoadAll<Sprite>("Sprites/Unit/mob32x32");
		mMobPicSprite1 = picSprites[spritesPicIndex];
		mMobPicSprite2 = picSprites[spritesPicIndex + 1];
		this.ChangeMobPic(0);
		MyGameobjectUtil.SetLocalPositionX(IMG_MOB.gameObject, monsterPx);

		// The bubble is shown instantly, and its position and width are set per building, before
		// the open animation starts.
		OAE_MOB_SERIF_GROUP.ToActiveInstant(1.0f);
		MyGameobjectUtil.SetLocalPositionX(OAE_MOB_SERIF_GROUP.gameObject, mobSerifPx);
		RectTransform serifRect = OAE_MOB_SERIF_GROUP.GetComponent<RectTransform>();
		if (serifRect != null) {
			Vector2 sizeDelta = serifRect.sizeDelta;
			sizeDelta.x = mobSerifWidth;
			serifRect.sizeDelta = sizeDelta;
		}

		AudioManager.Instance.SwitchBgm(id == BuildingId.ID.WARP_POINT ? SoundId.ID.BGM_MAP : SoundId.ID.BGM_CASTLE);

		// The back panel and this board animate over the same 0.3 seconds; without an
		// ObjActiveEffector the board is simply activated.
		float checkActionTime = 0.3f;
		ROOM_BACK_PANEL.OpenRoomBackPanel(checkActionTime);
		ObjActiveEffector ef = GetComponent<ObjActiveEffector>();
		if (ef != null) {
			ef.ToActive(ObjActiveEffector.TYPE.SCALE_XY_NYON, 1.0f, 0.0f, checkActionTime);
		} else {
			gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Rebuilds the room figure from the current hero state every call, then optionally plays a
	/// jump or a part-specific action; NUM means no part action.
	/// </summary>
	public void UpdateRoomUnit(bool jumpFlg, EquipPartId.ID actionPart)
	{
		ROOM_UNIT.InitRoomUnit(UNIT_HERO);

		if (jumpFlg != false) {
			ROOM_UNIT.DoJump();
		}

		if (actionPart != EquipPartId.ID.NUM) {
			ROOM_UNIT.DoPartAction(actionPart);
		}
	}

	/// <summary>
	/// Saves the hero's state to player data and switches the BGM to NUM before the 0.1-second
	/// close animation.
	/// </summary>
	public void CloseRoomBoard()
	{
		// Leaving the castle passes a very large amount to AddLife, then redraws LIFE_BOARD from
		// the updated status.
		if (mBuildingId == BuildingId.ID.KINGS_CASTLE) {
			UNIT_HERO.GetStatusData().AddLife(99999999999999999L);
			LIFE_BOARD.SetNowLife(UNIT_HERO.GetStatusData(), true);
		}
		Global.Instance.SavePlayerSD(UNIT_HERO.GetStatusData());
		AudioManager.Instance.SwitchBgm(SoundId.ID.NUM);

		float checkActionTime = TALK_ACTION_INTERVAL;
		ROOM_BACK_PANEL.CloseRoomBackPanel(checkActionTime);
		ObjActiveEffector ef = GetComponent<ObjActiveEffector>();
		if (ef != null) {
			ef.ToDisable(ObjActiveEffector.TYPE.SCALE_Y, 1.0f, 0.0f, checkActionTime);
		} else {
			gameObject.SetActive(false);
		}
	}

	public void BtnChangeWeapon()
	{
		this.BtnChangeEquip(EquipPartId.ID.WEAPON);
	}

	public void BtnChangeArmor()
	{
		this.BtnChangeEquip(EquipPartId.ID.ARMOR);
	}

	public void BtnChangeShield()
	{
		this.BtnChangeEquip(EquipPartId.ID.SHIELD);
	}

	public void BtnChangeAccessory()
	{
		this.BtnChangeEquip(EquipPartId.ID.ACCESSORY);
	}

	public void BtnChangePet()
	{
		this.BtnChangeEquip(EquipPartId.ID.PET);
	}

	/// <summary>
	/// Shared by the five part buttons; Update notices when the change board closes and refreshes
	/// the room.
	/// </summary>
	private void BtnChangeEquip(EquipPartId.ID id)
	{
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);
		EQUIP_CHANGE_BOARD.OpenEquipChangeBoard(id);
	}

	public void BtnSetEquip()
	{
		this.BtnOpenEquipSet(EquipSetBoard.OPERATION_TYPE.EQUIP);
	}

	public void BtnSetEntry()
	{
		this.BtnOpenEquipSet(EquipSetBoard.OPERATION_TYPE.ENTRY);
	}

	private void BtnOpenEquipSet(EquipSetBoard.OPERATION_TYPE type)
	{
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_BTN_OK);
		EQUIP_SET_BOARD.OpenEquipSetBoard(type);
	}

	/// <summary>
	/// Each press does one of three things. If an undo snapshot exists, it restores that loadout
	/// and clears the snapshot. On the first press since opening, it equips the highest-ranked item
	/// per part. After that it equips a random set. Both the best and the random paths snapshot the
	/// current loadout first via UpdateRandomEquipButton(false). All paths then recompute stats,
	/// redraw the data and life boards, and make the figure jump.
	/// </summary>
	public void BtnRandomEquip()
	{
		// 装備ピカ音再生
		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_EQUIP);

		if (mRandomPrevWeapon != WeaponId.ID.ZERO) {
			//  「元に戻す」機能

			// 前の装備
			UNIT_HERO.ChangeWeapon(mRandomPrevWeapon, Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).GetWeaponLevel(mRandomPrevWeapon));
			UNIT_HERO.ChangeArmor(mRandomPrevArmor, Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).GetArmorLevel(mRandomPrevArmor));
			UNIT_HERO.ChangeShield(mRandomPrevShield, Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).GetShieldLevel(mRandomPrevShield));
			UNIT_HERO.ChangeAccessory(mRandomPrevAccessory, Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).GetAccessoryLevel(mRandomPrevAccessory));
			UNIT_HERO.ChangePet(mRandomPrevPet, Global.Instance.GetBoxSD(EquipPartId.ID.PET).GetPetLevel(mRandomPrevPet));
			this.UpdateRandomEquipButton(true);
		} else if (mFirstRandomEquipFlg != false) {
			// 初回装備
			mFirstRandomEquipFlg = false;
			this.UpdateRandomEquipButton(false);

			WeaponId.ID weapon = Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).GetMaxWeaponId();
			ArmorId.ID armor = Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).GetMaxArmorId();
			ShieldId.ID shield = Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).GetMaxShieldId();
			AccessoryId.ID accessory = Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).GetMaxAccessoryId();
			MonsterId.ID pet = Global.Instance.GetBoxSD(EquipPartId.ID.PET).GetMaxPetId();
			UNIT_HERO.ChangeWeapon(weapon, Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).GetWeaponLevel(weapon));
			UNIT_HERO.ChangeArmor(armor, Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).GetArmorLevel(armor));
			UNIT_HERO.ChangeShield(shield, Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).GetShieldLevel(shield));
			UNIT_HERO.ChangeAccessory(accessory, Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).GetAccessoryLevel(accessory));
			UNIT_HERO.ChangePet(pet, Global.Instance.GetBoxSD(EquipPartId.ID.PET).GetPetLevel(pet));
		} else {
			// ランダム装備
			this.UpdateRandomEquipButton(false);

			if (mRandomWeaponList == null) {
				mRandomWeaponList = new List<WeaponId.ID>();
				// A candidate must reach half the part's top level, at least 1. For example, a top
				// level of 7 gives 7/2 = 3, so only IDs at level 3 or higher qualify; a top level
				// of 1 gives 0, which is raised to 1.
				int minWeaponLevel = Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).GetMaxWeaponLevel() / 2;
				if (minWeaponLevel < 1) {
					minWeaponLevel = 1;
				}
				// Each loop runs over every ID of its enum but ZERO.
				for (int i = 1; i < (int)WeaponId.ID.NUM; i++) {
					WeaponId.ID checkId = (WeaponId.ID)i;
					int checkLevel = Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).GetWeaponLevel(checkId);
					if (checkLevel >= minWeaponLevel) {
						mRandomWeaponList.Add(checkId);
					}
				}
			}
			if (mRandomArmorList == null) {
				mRandomArmorList = new List<ArmorId.ID>();
				int minArmorLevel = Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).GetMaxArmorLevel() / 2;
				if (minArmorLevel < 1) {
					minArmorLevel = 1;
				}
				for (int i = 1; i < (int)ArmorId.ID.NUM; i++) {
					ArmorId.ID checkId = (ArmorId.ID)i;
					int checkLevel = Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).GetArmorLevel(checkId);
					if (checkLevel >= minArmorLevel) {
						mRandomArmorList.Add(checkId);
					}
				}
			}
			if (mRandomShieldList == null) {
				mRandomShieldList = new List<ShieldId.ID>();
				int minShieldLevel = Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).GetMaxShieldLevel() / 2;
				if (minShieldLevel < 1) {
					minShieldLevel = 1;
				}
				for (int i = 1; i < (int)ShieldId.ID.NUM; i++) {
					ShieldId.ID checkId = (ShieldId.ID)i;
					int checkLevel = Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).GetShieldLevel(checkId);
					if (checkLevel >= minShieldLevel) {
						mRandomShieldList.Add(checkId);
					}
				}
			}
			if (mRandomAccessoryList == null) {
				mRandomAccessoryList = new List<AccessoryId.ID>();
				int minAccessoryLevel = Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).GetMaxAccessoryLevel() / 2;
				if (minAccessoryLevel < 1) {
					minAccessoryLevel = 1;
				}
				for (int i = 1; i < (int)AccessoryId.ID.NUM; i++) {
					AccessoryId.ID checkId = (AccessoryId.ID)i;
					int checkLevel = Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).GetAccessoryLevel(checkId);
					if (checkLevel >= minAccessoryLevel) {
						mRandomAccessoryList.Add(checkId);
					}
				}
				// When no accessory qualifies, ZERO is the sole entry, so the random pick below
				// has at least one entry; the pet list does the same.
				if (mRandomAccessoryList.Count < 1) {
					mRandomAccessoryList.Add(AccessoryId.ID.ZERO);
				}
			}
			if (mRandomPetList == null) {
				mRandomPetList = new List<MonsterId.ID>();
				int minPetLevel = Global.Instance.GetBoxSD(EquipPartId.ID.PET).GetMaxPetLevel() / 2;
				if (minPetLevel < 1) {
					minPetLevel = 1;
				}
				for (int i = 1; i < (int)MonsterId.ID.NUM; i++) {
					MonsterId.ID checkId = (MonsterId.ID)i;
					int checkLevel = Global.Instance.GetBoxSD(EquipPartId.ID.PET).GetPetLevel(checkId);
					if (checkLevel >= minPetLevel) {
						mRandomPetList.Add(checkId);
					}
				}
				if (mRandomPetList.Count < 1) {
					mRandomPetList.Add(MonsterId.ID.ZERO);
				}
			}

			// One independent pick per part, from a pool fixed until the next OpenRoomBoard.
			WeaponId.ID weapon = mRandomWeaponList[RandomManager.Instance.GetIntRand(0, mRandomWeaponList.Count)];
			ArmorId.ID armor = mRandomArmorList[RandomManager.Instance.GetIntRand(0, mRandomArmorList.Count)];
			ShieldId.ID shield = mRandomShieldList[RandomManager.Instance.GetIntRand(0, mRandomShieldList.Count)];
			AccessoryId.ID accessory = mRandomAccessoryList[RandomManager.Instance.GetIntRand(0, mRandomAccessoryList.Count)];
			MonsterId.ID pet = mRandomPetList[RandomManager.Instance.GetIntRand(0, mRandomPetList.Count)];
			UNIT_HERO.ChangeWeapon(weapon, Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).GetWeaponLevel(weapon));
			UNIT_HERO.ChangeArmor(armor, Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).GetArmorLevel(armor));
			UNIT_HERO.ChangeShield(shield, Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).GetShieldLevel(shield));
			UNIT_HERO.ChangeAccessory(accessory, Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).GetAccessoryLevel(accessory));
			UNIT_HERO.ChangePet(pet, Global.Instance.GetBoxSD(EquipPartId.ID.PET).GetPetLevel(pet));
		}

		// Stats are recomputed before any board reads them, so the data, life and house life
		// boards show the new loadout; the house life board is refreshed only while active.
		UNIT_HERO.GetStatusData().UpdateStatusValues();
		DATA_BOARD.UpdateStatusBoard(UNIT_HERO.GetStatusData());
		DATA_BOARD.UpdateEquipBoard(UNIT_HERO.GetStatusData());
		DATA_BOARD.UpdateSkillBoard(UNIT_HERO.GetStatusData());
		LIFE_BOARD.InitLifeBoard(UNIT_HERO.GetStatusData());
		if (HOUSE_LIFE_BOARD.gameObject.activeInHierarchy != false) {
			HOUSE_LIFE_BOARD.InitLifeBoard(UNIT_HERO.GetStatusData());
		}

		this.UpdateRoomUnit(true, EquipPartId.ID.NUM);
	}

	public void BtnOut()
	{
		if (SHOP_SELECT_BOARD.IsOpenShopSelectBoard() != false)
		{
			SHOP_SELECT_BOARD.ShopExitAction();
		}

		AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_DOOR_CLOSE);
		this.CloseRoomBoard();
	}

	/// <summary>
	/// Back closes the innermost open board first: the equip change board, then the equip set
	/// board, and otherwise it leaves the room.
	/// </summary>
	public void BackKeyAction()
	{
		if(EQUIP_CHANGE_BOARD.IsOpenEquipChangeBoard() != false) {
			EQUIP_CHANGE_BOARD.BtnCancel();
		} else if      (EQUIP_SET_BOARD.IsOpenEquipSetBoard() != false) {
			EQUIP_SET_BOARD.BtnCancel();
		} else
		this.BtnOut();
	}

	/// <summary>
	/// Pages castle speech, or accepts the king's offer. Outside the castle it only hides itself.
	/// </summary>
	public void BtnYes()
	{
		if (mBuildingId != BuildingId.ID.KINGS_CASTLE) {
			BTN_YES.SetActive(false);
			return;
		}

		SoundId.ID soundId = SoundId.ID.SE_BTN_OK;

		// At a "." the pause is consumed and the bubble cleared, so typing resumes on the next
		// Update tick. Mid-sentence, the rest of the text up to the next "." is shown at once.
		// With "AB.CD" and only A shown, one press shows AB, the next clears the bubble, and C and
		// D then type out.
		if (mSerifStack.Length > 0)
		{
			if (mSerifStack.Substring(0, 1) == ".")
			{
				mSerifStack = mSerifStack.Remove(0, 1);
				mCurrentSerif = string.Empty;
				TXT_MOB_SERIF.text = mCurrentSerif;
			} else {
				while (mSerifStack.Length > 0)
				{
					string check = mSerifStack.Substring(0, 1);
					if(check == ".") {
						break;
					}
					mSerifStack = mSerifStack.Remove(0, 1);
					mCurrentSerif += check;
					TXT_MOB_SERIF.text = mCurrentSerif;
					this.ChangeMobPic(0);
				}

				soundId = SoundId.ID.SE_KING_VOICE;
			}
		} else {
			// The queue is empty, so this press ends the talk: the button hides and the bubble
			// closes.
			BTN_YES.SetActive(false);
			OAE_MOB_SERIF_GROUP.ToDisable(ObjActiveEffector.TYPE.SCALE_Y, 1.0f, 0.0f, TALK_ACTION_INTERVAL);

			// The gift is paid once; zeroing mKingsGold keeps a later visit from offering it again
			// until it is set elsewhere.
			if (Global.Instance.GetPlayerSD().mKingsGold > 0)
			{
				Global.Instance.GetPlayerSD().AddGemValue(GemId.ID.GOLD, Global.Instance.GetPlayerSD().mKingsGold);
				Global.Instance.GetPlayerSD().mKingsGold = 0;
				GEM_BOARD.UpdateGem(GemId.ID.GOLD, Global.Instance.GetPlayerSD().mGemGold);

				AudioManager.Instance.PlayOneShotSe(SoundId.ID.SE_PAY);
			}
		}

		AudioManager.Instance.PlayOneShotSe(soundId);
	}

	/// <summary>
	/// Replaces any speech in progress. The text starts empty and Update types it out; the bubble
	/// scales in over 0.3 seconds.
	/// </summary>
	public void SetMobSerif(string str)
	{
		mCurrentSerif = string.Empty;
		mSerifStack = str;
		TXT_MOB_SERIF.text = mCurrentSerif;
		OAE_MOB_SERIF_GROUP.ToActive(ObjActiveEffector.TYPE.SCALE_Y, 1.0f, 0.0f, 0.3f);
	}

	/// <summary>
	/// Draws the player's current gold with a "G" suffix and pops the label if it has an effector;
	/// Update calls it whenever the gold value changes.
	/// </summary>
	public void UpdateRoomGold()
	{
		BF_ROOM_GOLD.UpdateString(Global.Instance.GetPlayerSD().mGemGold + "G");

		ObjActiveEffector ef = BF_ROOM_GOLD.GetComponent<ObjActiveEffector>();
		if (ef != null) {
			ef.ToActive(ObjActiveEffector.TYPE.SCALE_Y, 0.6f, 0.0f, 0.2f);
		}
	}

	/// <summary>
	/// A negative index toggles between the two frames (used per typed character); 1 selects the
	/// second frame, and any other value selects the first.
	/// </summary>
	private void ChangeMobPic(int index)
	{
		if(index < 0) {
			IMG_MOB.sprite = IMG_MOB.sprite == mMobPicSprite1 ? mMobPicSprite2 : mMobPicSprite1;
		} else {
			IMG_MOB.sprite = index == 1 ? mMobPicSprite2 : mMobPicSprite1;
		}
	}

	/// <summary>
	/// reset true restores the "RANDOM" label and clears the undo snapshot by setting
	/// mRandomPrevWeapon to ZERO. reset false shows "UNDO" and records the hero's current five
	/// items; the callers run it before equipping, so the snapshot holds the loadout the undo press
	/// will restore.
	/// </summary>
	private void UpdateRandomEquipButton(bool reset)
	{

		if (reset)
		{
			if (Global.Instance.IsEnglish()) {
				BF_BTN_RANDOM_LABEL_ENG.UpdateString("RANDOM");
			} else {
				TXT_BTN_RANDOM_LABEL_JPN.text = "おまかせ";
			}
			mRandomPrevWeapon = WeaponId.ID.ZERO;
		} else
		{
			if (Global.Instance.IsEnglish())
			{
				BF_BTN_RANDOM_LABEL_ENG.UpdateString("UNDO");
			} else {
				TXT_BTN_RANDOM_LABEL_JPN.text = "元に戻す";
			}

			mRandomPrevWeapon = UNIT_HERO.GetStatusData().GetWeaponParam().mWeaponId;
			mRandomPrevArmor = UNIT_HERO.GetStatusData().GetArmorParam().mArmorId;
			mRandomPrevShield = UNIT_HERO.GetStatusData().GetShieldParam().mShieldId;
			mRandomPrevAccessory = UNIT_HERO.GetStatusData().GetAccessoryParam().mAccessoryId;
			mRandomPrevPet = UNIT_HERO.GetStatusData().GetPetParam().mMonsterId;
		}
	}
}
