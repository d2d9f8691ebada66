/*
 * Holds the handlers behind the debug panel's buttons; each one reaches straight into shared game
 * state through Global.Instance, UNIT_HERO and the box data. Handlers mostly follow the same
 * order: change the saved player or box data, push equipment or stats into the hero's status,
 * recompute it, refresh DATA_BOARD when shown, then save. ChangeEquips reads item levels back from
 * the box data, so the callers set those levels first. Opening the board closes MENU_PANEL and
 * syncs the auto-move label, and several actions hide the board again.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugMenuBoard : MonoBehaviour
{

	// ====================================================================================
	//	変数.
	// ====================================================================================
	public MenuPanel		MENU_PANEL;
	/// <summary>
	/// Scene references assigned in the Inspector; none are null-checked, so every handler that
	/// uses one expects it to be set.
	/// </summary>
	public RoomBoard		ROOM_BOARD;
	public DataBoard		DATA_BOARD;
	public UnitHero			UNIT_HERO;
	/// <summary>
	/// Label of the auto-move toggle button; it is set from Global.Instance.IsAutoMove() both on
	/// open and after each toggle, so it always matches the flag.
	/// </summary>
	public Text				TXT_AUTO_MOVE_BTN_LABEL;

	/// <summary>
	/// Closes the regular menu first so both panels are not open together, then syncs the toggle
	/// label before showing this board.
	/// </summary>
	public void OpenDebugMenuBoard()
	{
		if (MENU_PANEL.IsOpenMenu()) {
			MENU_PANEL.CloseMenu();
		}
		TXT_AUTO_MOVE_BTN_LABEL.text = Global.Instance.IsAutoMove() ? "自動" : "手動";
		this.gameObject.SetActive(true);
	}
	public void CloseDebugMenuBoard()
	{
		this.gameObject.SetActive(false);
	}

	public void BtnOpen()
	{
		this.OpenDebugMenuBoard ();
	}
	public void BtnClose()
	{
		this.CloseDebugMenuBoard ();
	}

	/// <summary>
	/// Moves the record position straight to the last distance from FieldParamMaster, using the
	/// player save data's own update method.
	/// </summary>
	public void BtnGoalDistance()
	{
		Global.Instance.GetPlayerSD ().UpdateRecordPosition (FieldParamMaster.GetLastDistance ());
	}
	/// <summary>
	/// Opens the room board for the warp building at the player's current position, then hides this
	/// board so the room board is not covered.
	/// </summary>
	public void BtnEnterWarp()
	{
		ROOM_BOARD.OpenRoomBoard (BuildingId.ID.WARP_POINT, Global.Instance.GetPlayerSD().mCurrentPosition);
		this.CloseDebugMenuBoard ();
	}
	public void BtnEnterHouse()
	{
		ROOM_BOARD.OpenRoomBoard (BuildingId.ID.HOUSE, Global.Instance.GetPlayerSD().mCurrentPosition);
		this.CloseDebugMenuBoard ();
	}

	/// <summary>
	/// Gives one fixed item of each slot level 99999, both in the box data and on the hero, then
	/// recomputes stats and saves player and box data. The box write and the hero change use the
	/// same level, so the equipped item and the stored item agree.
	/// </summary>
	public void BtnStrongEquip()
	{
		int lLv = 99999;
		WeaponId.ID weapon = WeaponId.ID.SHURIKEN;
		ArmorId.ID armor = ArmorId.ID.NINJA;
		ShieldId.ID shield = ShieldId.ID.NETGUARD;
		AccessoryId.ID accessory = AccessoryId.ID.DASHSHOES;
		MonsterId.ID pet = MonsterId.ID.ROADRUNNER;
		Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).SetWeaponLevel(weapon, lLv);
		Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).SetArmorLevel(armor, lLv);
		Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).SetShieldLevel(shield, lLv);
		Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).SetAccessoryLevel(accessory, lLv);
		Global.Instance.GetBoxSD(EquipPartId.ID.PET).SetPetLevel(pet, lLv);
		UNIT_HERO.ChangeWeapon (weapon, lLv);
		UNIT_HERO.ChangeArmor (armor, lLv);
		UNIT_HERO.ChangeShield (shield, lLv);
		UNIT_HERO.ChangeAccessory (accessory, lLv);
		UNIT_HERO.ChangePet(pet, lLv);
		UNIT_HERO.GetStatusData().UpdateStatusValues();
		Global.Instance.ReserveSavePlayerSd();
		Global.Instance.SavePlayerSD(UNIT_HERO.GetStatusData());
		Global.Instance.SaveAllBoxSD();
	}
	/// <summary>
	/// Sets every item of every slot to a level equal to the player's current position; at position
	/// 12, all weapons, armor, shields, accessories and pets get level 12. Each loop starts at 1,
	/// so the ID with value 0 is never changed. Only the box data is saved; the hero's equipped
	/// items are not touched.
	/// </summary>
	public void BtnEquipComplete()
	{
		int lLv = Global.Instance.GetPlayerSD().mCurrentPosition;
		int i;
		for (i = 1; i < (int)WeaponId.ID.NUM; i++) 
		{
			Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).SetWeaponLevel((WeaponId.ID)i, lLv);
		}
		for (i = 1; i < (int)ArmorId.ID.NUM; i++) 
		{
			Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).SetArmorLevel((ArmorId.ID)i, lLv);
		}
		for (i = 1; i < (int)ShieldId.ID.NUM; i++) 
		{
			Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).SetShieldLevel((ShieldId.ID)i, lLv);
		}
		for (i = 1; i < (int)AccessoryId.ID.NUM; i++) 
		{
			Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).SetAccessoryLevel((AccessoryId.ID)i, lLv);
		}
		for (i = 1; i < (int)MonsterId.ID.NUM; i++) 
		{
			Global.Instance.GetBoxSD(EquipPartId.ID.PET).SetPetLevel((MonsterId.ID)i, lLv);
		}
		Global.Instance.SaveAllBoxSD();
	}
	/// <summary>
	/// Raises the record position by 10 and redraws the distance display with the new value.
	/// </summary>
	public void BtnAddRecordPosition()
	{
		AudioManager.Instance.PlayOneShotSe (SoundId.ID.SE_BTN_OK);
		Global.Instance.GetPlayerSD ().mRecordPosition += 10;
		DATA_BOARD.UpdateRecordDistance (Global.Instance.GetPlayerSD ().mRecordPosition);
	}
	/// <summary>
	/// Adds 999999999 gold through AddGemValue; any limit on the total is left to that method.
	/// </summary>
	public void BtnRich()
	{
		AudioManager.Instance.PlayOneShotSe (SoundId.ID.SE_COIN);
		Global.Instance.GetPlayerSD().AddGemValue (GemId.ID.GOLD, 999999999);
	}
	/// <summary>
	/// Flips the auto-move flag and reads it back, so the label shows whatever Global actually
	/// stored.
	/// </summary>
	public void BtnSwitchAutoMove()
	{
		AudioManager.Instance.PlayOneShotSe (SoundId.ID.SE_BTN_OK);
		Global.Instance.SetAutoMoveFlg (!Global.Instance.IsAutoMove ());
		TXT_AUTO_MOVE_BTN_LABEL.text = Global.Instance.IsAutoMove() ? "自動" : "手動";
	}
	/// <summary>
	/// Adds exactly the experience needed for the next level. A positive AddExp result starts the
	/// level-up sequence, and the rest runs only if DoAutoPtAssignment returns true. The life bonus
	/// is the VIT auto points times 50; with 3 points the hero gains 150 life. Only then are the
	/// player data saved and the level and status boards redrawn.
	/// </summary>
	public void BtnLevelup()
	{
		long lExp = UNIT_HERO.GetStatusData ().AddExp (UNIT_HERO.GetStatusData().GetNextLevelExp ());
		if (lExp > 0) {
			AudioManager.Instance.PlayOneShotSe (SoundId.ID.JINGLE_LEVELUP);
			if (UNIT_HERO.GetStatusData ().DoAutoPtAssignment ()) {
				UNIT_HERO.GetStatusData ().UpdateStatusValues ();
				UNIT_HERO.GetStatusData ().AddLife (UNIT_HERO.GetStatusData ().GetAutoPt (StPointId.ID.VIT) * 10 * 5);
				Global.Instance.SavePlayerSD (UNIT_HERO.GetStatusData ());
				DATA_BOARD.UpdateLevelBoard (UNIT_HERO.GetStatusData ());
				DATA_BOARD.UpdateStatusBoard (UNIT_HERO.GetStatusData ());
			}
		}
	}
	/// <summary>
	/// Runs 1000 level-ups that only assign points, with no stat recompute, sound, save or redraw.
	/// The final BtnLevelup call adds one more level and does the recompute, save and board
	/// refresh, but only if that last level-up succeeds.
	/// </summary>
	public void BtnSuperLevelUp()
	{
		for (int i = 0; i < 1000; i++) 
		{
			long lExp = UNIT_HERO.GetStatusData ().AddExp (UNIT_HERO.GetStatusData().GetNextLevelExp ());
			if (lExp > 0) {
				UNIT_HERO.GetStatusData ().DoAutoPtAssignment ();
			}
		}

		this.BtnLevelup ();
	}
	/// <summary>
	/// Gold scales with the current position; at position 7 the player gains 70.
	/// </summary>
	public void BtnGetGold()
	{
		AudioManager.Instance.PlayOneShotSe (SoundId.ID.SE_COIN);
		Global.Instance.GetPlayerSD().AddGemValue (GemId.ID.GOLD, Global.Instance.GetPlayerSD().mCurrentPosition * 10);
	}
	/// <summary>
	/// Passes a huge amount to AddLife; how far life actually rises depends on that method.
	/// </summary>
	public void BtnRecovery()
	{
		AudioManager.Instance.PlayOneShotSe (SoundId.ID.SE_BTN_OK);
		UNIT_HERO.GetStatusData ().AddLife (99999999999999999L);
	}
	/// <summary>
	/// Sets life to 1 instead of 0, leaving the hero one hit from death.
	/// </summary>
	public void BtnDeath()
	{
		AudioManager.Instance.PlayOneShotSe (SoundId.ID.SE_BTN_OK);
		UNIT_HERO.GetStatusData ().SetLife (1);
	}

	/// <summary>
	/// Builds a fixed mid-game state: random 20 to 40 of each gem, set item levels, equipped gear,
	/// level and stat points, then a save and a position of 7. The stat fields are written to the
	/// player save data first, because DataCopyFromPlayerSaveData then copies them into the hero's
	/// status before the recompute and the life top-up.
	/// </summary>
	public void BtnMovie1()
	{
		int i = 0;

		// お金
		for (i = 0; i < (int)GemId.ID.NUM; i++) {
			// Every gem ID is reached by casting the loop index.
			Global.Instance.GetPlayerSD().AddGemValue ((GemId.ID)(i), RandomManager.Instance.GetIntRand(20, 40));
		}
		// 道具
		Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).SetWeaponLevel (WeaponId.ID.LONGSWORD, 2);
		// These level writes must come before ChangeEquips, which reads each equipped item's level
		// back from the box data.
		Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).SetWeaponLevel (WeaponId.ID.HAMMER, 4);
		Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).SetWeaponLevel (WeaponId.ID.FIREROD, 4);
		Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).SetArmorLevel (ArmorId.ID.BRONZEARMOR, 2);
		Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).SetArmorLevel (ArmorId.ID.ROBE, 3);
		Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).SetShieldLevel (ShieldId.ID.BRONZESHIELD, 2);
		Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).SetAccessoryLevel (AccessoryId.ID.DASHSHOES, 3);
		Global.Instance.GetBoxSD(EquipPartId.ID.PET).SetPetLevel (MonsterId.ID.ACORN, 1);
		Global.Instance.GetBoxSD(EquipPartId.ID.PET).SetPetLevel (MonsterId.ID.RABBY, 3);
		Global.Instance.GetBoxSD(EquipPartId.ID.PET).SetPetLevel (MonsterId.ID.EYEBALL, 4);
		// 装備
		this.ChangeEquips (WeaponId.ID.LONGSWORD, ArmorId.ID.BRONZEARMOR, ShieldId.ID.BRONZESHIELD, AccessoryId.ID.DASHSHOES, MonsterId.ID.ACORN);
		// ステータス
		Global.Instance.GetPlayerSD().mPlayerName = "ゆうしゃ";
		Global.Instance.GetPlayerSD().mLevel = 15;
		Global.Instance.GetPlayerSD().mStPtPow = 12;
		Global.Instance.GetPlayerSD().mStPtVit = 12;
		Global.Instance.GetPlayerSD().mStPtInt = 26;
		Global.Instance.GetPlayerSD().mStPtSpd = 15;
		Global.Instance.GetPlayerSD().mStPtLuk = 10;
		// Copying after every field assignment above is what brings the new level and stat points
		// into the hero's status.
		UNIT_HERO.GetStatusData ().DataCopyFromPlayerSaveData (Global.Instance.GetPlayerSD ());
		UNIT_HERO.GetStatusData ().UpdateStatusValues();
		UNIT_HERO.GetStatusData ().AddLife (99999999999999999L);
		// 保存
		Global.Instance.ReserveSavePlayerSd();
		Global.Instance.SavePlayerSD(UNIT_HERO.GetStatusData());
		Global.Instance.SaveAllBoxSD();
		// 位置
		Global.Instance.GetPlayerSD ().mCurrentPosition = 7;

	}
	/// <summary>
	/// Same sequence as BtnMovie1 with an early-game setup: 50 to 200 of each gem, level 5 and
	/// position 4. The accessory passed to ChangeEquips is AccessoryId.ID.ZERO rather than the
	/// POWERRING set here, so the ring stays in the box unequipped.
	/// </summary>
	public void BtnScreenShot1()
	{
		int i = 0;

		// お金
		for (i = 0; i < (int)GemId.ID.NUM; i++) {
			Global.Instance.GetPlayerSD().AddGemValue ((GemId.ID)(i), RandomManager.Instance.GetIntRand(50, 200));
		}
		// 道具
		Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).SetWeaponLevel (WeaponId.ID.LONGSWORD, 2);
		Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).SetWeaponLevel (WeaponId.ID.HEATLANCE, 4);
		Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).SetWeaponLevel (WeaponId.ID.BOUQUET, 5);
		Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).SetWeaponLevel (WeaponId.ID.SAWTOOTH, 7);
		Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).SetWeaponLevel (WeaponId.ID.BLOODSWORD, 3);
		Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).SetWeaponLevel (WeaponId.ID.EXCALIBUR, 4);
		Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).SetWeaponLevel (WeaponId.ID.BONEROD, 6);
		Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).SetWeaponLevel (WeaponId.ID.SPEAR, 2);
		Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).SetArmorLevel (ArmorId.ID.BRONZEARMOR, 2);
		Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).SetShieldLevel (ShieldId.ID.BRONZESHIELD, 2);
		Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).SetAccessoryLevel (AccessoryId.ID.POWERRING, 4);
		Global.Instance.GetBoxSD(EquipPartId.ID.PET).SetPetLevel (MonsterId.ID.DOGGY, 5);
		// 装備
		this.ChangeEquips (WeaponId.ID.LONGSWORD, ArmorId.ID.BRONZEARMOR, ShieldId.ID.BRONZESHIELD, AccessoryId.ID.ZERO, MonsterId.ID.DOGGY);
		// ステータス
		Global.Instance.GetPlayerSD().mPlayerName = "ゆうしゃ";
		Global.Instance.GetPlayerSD().mLevel = 5;
		Global.Instance.GetPlayerSD().mStPtPow = 7;
		Global.Instance.GetPlayerSD().mStPtVit = 5;
		Global.Instance.GetPlayerSD().mStPtInt = 3;
		Global.Instance.GetPlayerSD().mStPtSpd = 4;
		Global.Instance.GetPlayerSD().mStPtLuk = 6;
		UNIT_HERO.GetStatusData ().DataCopyFromPlayerSaveData (Global.Instance.GetPlayerSD ());
		UNIT_HERO.GetStatusData ().UpdateStatusValues();
		UNIT_HERO.GetStatusData ().AddLife (99999999999999999L);
		// 保存
		Global.Instance.ReserveSavePlayerSd();
		Global.Instance.SavePlayerSD(UNIT_HERO.GetStatusData());
		Global.Instance.SaveAllBoxSD();
		// 位置
		Global.Instance.GetPlayerSD ().mCurrentPosition = 4;
	}
	/// <summary>
	/// Late-game setup on the same sequence: random gems, then 23000 extra gold on top, high-level
	/// gear equipped, level 50 and position 41.
	/// </summary>
	public void BtnScreenShot2()
	{
		int i = 0;

		// お金
		for (i = 0; i < (int)GemId.ID.NUM; i++) {
			Global.Instance.GetPlayerSD().AddGemValue ((GemId.ID)(i), RandomManager.Instance.GetIntRand(50, 200));
		}
		// This comes after the random loop, so gold ends 23000 above its random share.
		Global.Instance.GetPlayerSD ().AddGemValue (GemId.ID.GOLD, 23000);
		// 道具
		Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).SetWeaponLevel (WeaponId.ID.LONGINUS, 49);
		Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).SetArmorLevel (ArmorId.ID.SUCCUBUS, 47);
		Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).SetShieldLevel (ShieldId.ID.SNAKESHIELD, 45);
		Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).SetAccessoryLevel (AccessoryId.ID.SCORPIONTAIL, 30);
		Global.Instance.GetBoxSD(EquipPartId.ID.PET).SetPetLevel (MonsterId.ID.AHRIMAN, 42);
		// 装備
		this.ChangeEquips (WeaponId.ID.LONGINUS, ArmorId.ID.SUCCUBUS, ShieldId.ID.SNAKESHIELD, AccessoryId.ID.SCORPIONTAIL, MonsterId.ID.AHRIMAN);
		// ステータス
		Global.Instance.GetPlayerSD().mPlayerName = "ゆうしゃ";
		Global.Instance.GetPlayerSD().mLevel = 50;
		Global.Instance.GetPlayerSD().mStPtPow = 46;
		Global.Instance.GetPlayerSD().mStPtVit = 74;
		Global.Instance.GetPlayerSD().mStPtInt = 58;
		Global.Instance.GetPlayerSD().mStPtSpd = 30;
		Global.Instance.GetPlayerSD().mStPtLuk = 52;
		UNIT_HERO.GetStatusData ().DataCopyFromPlayerSaveData (Global.Instance.GetPlayerSD ());
		UNIT_HERO.GetStatusData ().UpdateStatusValues();
		UNIT_HERO.GetStatusData ().AddLife (99999999999999999L);
		// 保存
		Global.Instance.ReserveSavePlayerSd();
		Global.Instance.SavePlayerSD(UNIT_HERO.GetStatusData());
		Global.Instance.SaveAllBoxSD();
		// 位置
		Global.Instance.GetPlayerSD ().mCurrentPosition = 41;
	}

	// 装備をつけ替える
	private void ChangeEquips(WeaponId.ID weapon, ArmorId.ID armor, ShieldId.ID shield, AccessoryId.ID accessory, MonsterId.ID pet)
	{
		UNIT_HERO.ChangeWeapon (weapon, Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).GetWeaponLevel(weapon));
		UNIT_HERO.ChangeArmor (armor, Global.Instance.GetBoxSD(EquipPartId.ID.ARMOR).GetArmorLevel(armor));
		UNIT_HERO.ChangeShield (shield, Global.Instance.GetBoxSD(EquipPartId.ID.SHIELD).GetShieldLevel(shield));
		UNIT_HERO.ChangeAccessory (accessory, Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).GetAccessoryLevel(accessory));
		UNIT_HERO.ChangePet (pet, Global.Instance.GetBoxSD(EquipPartId.ID.PET).GetPetLevel(pet));
		// The recompute must run after all five changes so the boards show stats that include
		// every new item.
		UNIT_HERO.GetStatusData().UpdateStatusValues();
		DATA_BOARD.UpdateLevelBoard (UNIT_HERO.GetStatusData ());
		DATA_BOARD.UpdateStatusBoard (UNIT_HERO.GetStatusData ());
	}

}
