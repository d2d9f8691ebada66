/*
 * Tests the castle's outfit features: a change board that pages through owned items, sorts them,
 * tries one on and then keeps it or puts the old one back, a set board that stores outfits and
 * restores them, and the random button. ToCastleWithBox writes a played slot and fills its weapon
 * and accessory boxes. It saves them and restarts the host, so the castle opens from those files.
 * TryOn finds an item by its level on any page and taps it. The tests then read the hero's status,
 * the shown labels and, after Restart, the save data.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Changing the outfit from the box, at the castle (a played slot has the buttons).</summary>
public class EquipTests : PlayTest
{
	/// <summary>
	/// A getter, so every use looks the board up again.
	/// </summary>
	static EquipChangeBoard Change { get { return GameHost.Find<EquipChangeBoard>(); } }

	/// <summary>A played slot owning twelve weapons and one accessory, at the castle.</summary>
	void ToCastleWithBox()
	{
		PlayedSlot(300, record: 5);
		// PlayedSlot shuts the program down once it has written the slot, so the slot is loaded
		// again here before the boxes are filled.
		Global.Instance.LoadGameSaveData(0);
		// Weapons 2 to 12 get levels 12 to 22, so a level names a weapon: 15 is weapon 5 and 13 is
		// weapon 3. With the slot's long sword at level 2, the hero owns twelve weapons.
		for (int i = 2; i <= 12; i++) Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).SetWeaponLevel((WeaponId.ID)i, i + 10);
		Global.Instance.GetBoxSD(EquipPartId.ID.ACCESSORY).SetAccessoryLevel(AccessoryId.ID.ZERO + 1, 3);
		// The boxes are written before the shutdown, so the new host reads them from the folder.
		Global.Instance.SaveAllBoxSD();
		GameHost.Shutdown();
		Host.Start();
		Run("wait 3");
		Assert.True(GameHost.Find<RoomBoard>().IsOpenRoomBoard());
	}

	/// <summary>Turns to the page listing the item of that level and taps it.</summary>
	void TryOn(int level)
	{
		// Three presses reach the first page from wherever the board opened. The loop below
		// searches up to three pages.
		for (int i = 0; i < 3; i++) Run("EquipChangeBoard.BtnPrevPage");
		// The next-page press sits in the loop's increment, so it runs only after a page has been
		// searched without a match.
		for (int page = 0; page < 3; page++, Run("EquipChangeBoard.BtnNextPage")) {
			// Only the rows shown on the page are counted. The position among them is the index
			// given to the tap command below.
			int index = Change.LIST_SELECT_BTN.Where(b => b.gameObject.activeInHierarchy).ToList().FindIndex(b => b.GetLevel() == level);
			if (index >= 0) {
				// The page's loading cover holds OK and Cancel for a moment.
				Run("EquipSelectButton[" + index + "].BtnAction", "wait 0.5");
				return;
			}
		}
		Assert.Fail("no item of level " + level);
	}

	[Fact]
	public void ChangeBoardListsOwnedItemsByPageTriesOnKeepsOrPutsBack()
	{
		ToCastleWithBox();
		Run("RoomBoard.BtnChangeWeapon", "wait 1");
		Assert.True(Change.IsOpenEquipChangeBoard());
		// The count reads owned over all weapons. Twelve owned items at ten rows a page make two
		// pages.
		Assert.Equal("12/" + (int)WeaponId.ID.NUM, Shown("BSF_LIST_NUM"));
		// It opens at the page of the weapon worn.
		Assert.Equal("2 / 2", Shown("BSF_PAGE_INDEX"));
		// The board opens at the worn long sword's page, the second one, which holds two rows.
		Assert.Equal(2, Change.LIST_SELECT_BTN.Count(b => b.gameObject.activeSelf));
		Run("EquipChangeBoard.BtnPrevPage");
		Assert.Equal("1 / 2", Shown("BSF_PAGE_INDEX"));
		Assert.Equal(10, Change.LIST_SELECT_BTN.Count(b => b.gameObject.activeSelf));
		// Highest first; it stays at the worn weapon's page, the last.
		Run("EquipChangeBoard.BtnSortLevel");
		// Sorted highest first, the last page holds the two lowest levels, weapon 2 at 12 and the
		// long sword at 2.
		Assert.Equal(new[] { 12, 2 }, Change.LIST_SELECT_BTN.Where(b => b.gameObject.activeSelf).Select(b => b.GetLevel()));
		Run("EquipChangeBoard.BtnSortName");
		string[] names = Change.LIST_SELECT_BTN.Where(b => b.gameObject.activeSelf).Select(b => b.GetName()).ToArray();
		// The names on the page must already be in ordinal order.
		Assert.Equal(names.OrderBy(n => n, System.StringComparer.Ordinal), names);

		string tried = WeaponParamMaster.GetParam((WeaponId.ID)5).mNameEng;
		// Level 15 is weapon 5. Trying it on changes the hero's weapon, the board's name label,
		// the sprite path and the first skill line before anything is kept.
		TryOn(15);
		Assert.Equal(tried, Hero.GetStatusData().GetWeaponParam().mNameEng);
		Assert.Equal(tried, Shown("EquipChangeBoard/BSF_NAME"));
		Assert.Equal("Sprites/Unit/weapon_" + WeaponParamMaster.GetParam((WeaponId.ID)5).mPicNo, Hero.SPRITE_WEAPON.sprite.name);
		Assert.Equal(Hero.GetStatusData().GetSkillParam(0).CreateNameStr(true, Hero.GetStatusData().GetSkillLevel(0)), Shown("EquipChangeBoard/BSF_SKILL1"));
		Run("EquipChangeBoard.BtnCancel", "wait 1");
		// Cancel puts the long sword back.
		Assert.Equal(WeaponId.ID.LONGSWORD, Hero.GetStatusData().GetWeaponParam().mWeaponId);

		Run("RoomBoard.BtnChangeWeapon", "wait 1");
		TryOn(13);
		// Level 13 is weapon 3. OK keeps it, and after leaving the castle the data board shows its
		// name. After Restart the saved equipped weapon is still weapon 3.
		Run("EquipChangeBoard.BtnOk", "wait 1", "RoomBoard.BtnOut", "wait 1");
		WeaponId.ID kept = Hero.GetStatusData().GetWeaponParam().mWeaponId;
		Assert.Equal((WeaponId.ID)3, kept);
		Assert.Equal(WeaponParamMaster.GetParam(kept).mNameEng, Shown("DataBoard/BSF_WEAPON"));
		Restart();
		Assert.Equal(kept, Global.Instance.GetPlayerSD().GetEquipWeaponId());
	}

	[Fact]
	public void AnEmptyAccessorySlotCanBeChosenAndBackKeyPutsTheOldOneBack()
	{
		ToCastleWithBox();
		Run("RoomBoard.BtnChangeAccessory", "wait 1");
		// One accessory is owned, shown against NUM minus one. The two rows are that accessory and
		// an empty choice at level 0.
		Assert.Equal("1/" + ((int)AccessoryId.ID.NUM - 1), Shown("BSF_LIST_NUM"));
		Assert.Equal(2, Change.LIST_SELECT_BTN.Count(b => b.gameObject.activeSelf));
		TryOn(3);
		Assert.Equal(AccessoryId.ID.ZERO + 1, Hero.GetStatusData().GetAccessoryParam().mAccessoryId);
		Run("EquipChangeBoard.BtnOk", "wait 1", "RoomBoard.BtnChangeAccessory", "wait 1");
		// Level 0 is the empty accessory, ZERO.
		TryOn(0);
		Assert.Equal(AccessoryId.ID.ZERO, Hero.GetStatusData().GetAccessoryParam().mAccessoryId);
		// The back key closes the board like Cancel and puts back the accessory kept before.
		Run("key Escape", "wait 1");
		Assert.False(Change.IsOpenEquipChangeBoard());
		Assert.Equal(AccessoryId.ID.ZERO + 1, Hero.GetStatusData().GetAccessoryParam().mAccessoryId);
	}

	[Fact]
	public void SetsStoreTheOutfitAndPutItBackOn()
	{
		ToCastleWithBox();
		Run("RoomBoard.BtnChangeWeapon", "wait 1");
		TryOn(14);
		Run("EquipChangeBoard.BtnOk", "wait 1");
		WeaponId.ID stored = Hero.GetStatusData().GetWeaponParam().mWeaponId;
		// Set 0 stores the worn outfit, and the set save file named below appears in the folder.
		Run("RoomBoard.BtnSetEntry", "wait 1", "EquipSetButton[0].BtnAction", "EquipSetBoard.BtnOk", "wait 1");
		Assert.Equal(stored, Global.Instance.GetSetSD().GetWeapon(0));
		Assert.True(File.Exists(Path.Combine(DIR, "minsla0_ssd.bytes")));

		Run("RoomBoard.BtnChangeWeapon", "wait 1");
		TryOn(17);
		Run("EquipChangeBoard.BtnOk", "wait 1");
		Assert.NotEqual(stored, Hero.GetStatusData().GetWeaponParam().mWeaponId);
		// Cancel on the set board leaves the current weapon on.
		Run("RoomBoard.BtnSetEquip", "wait 1", "EquipSetButton[0].BtnAction", "EquipSetBoard.BtnCancel", "wait 1");
		Assert.NotEqual(stored, Hero.GetStatusData().GetWeaponParam().mWeaponId);
		// OK puts set 0's weapon back on the hero.
		Run("RoomBoard.BtnSetEquip", "wait 1", "EquipSetButton[0].BtnAction", "EquipSetBoard.BtnOk", "wait 1");
		Assert.Equal(stored, Hero.GetStatusData().GetWeaponParam().mWeaponId);
		Assert.Equal(Hero.GetStatusData().GetWeaponParam().mNameEng, Shown("DataBoard/BSF_WEAPON"));

		// A second set with a higher total comes first when sorted by total level.
		Run("RoomBoard.BtnChangeWeapon", "wait 1");
		TryOn(17);
		// Level 17 is weapon 7. Storing it as set 1 gives that set the higher total level.
		Run("EquipChangeBoard.BtnOk", "wait 1", "RoomBoard.BtnSetEntry", "wait 1", "EquipSetButton[1].BtnAction", "EquipSetBoard.BtnOk", "wait 1");
		Run("RoomBoard.BtnSetEquip", "wait 1", "EquipSetBoard.BtnSortTotalLevel");
		EquipSetBoard sets = GameHost.Find<EquipSetBoard>();
		// Rows are placed by y, with the first row at the top. Sorted by total level, set 1 is
		// above set 0. Sorted by number, the order reverses.
		Assert.True(sets.LIST_SET_BTN[1].transform.localPosition.y > sets.LIST_SET_BTN[0].transform.localPosition.y);
		Run("EquipSetBoard.BtnSortNo");
		Assert.True(sets.LIST_SET_BTN[0].transform.localPosition.y > sets.LIST_SET_BTN[1].transform.localPosition.y);
		// The empty row left hidden by the longer entry list takes no place in the sort.
		Run("EquipSetBoard.BtnCancel", "wait 1", "RoomBoard.BtnSetEntry", "wait 1", "EquipSetBoard.BtnCancel", "wait 1",
			"RoomBoard.BtnSetEquip", "wait 1", "EquipSetBoard.BtnSortTotalLevel");
		Assert.False(sets.LIST_SET_BTN[2].gameObject.activeSelf);
		Assert.Equal(-3f, sets.LIST_SET_BTN[1].transform.localPosition.y);
	}

	[Fact]
	public void RandomButtonGivesTheBestThenUndoesThenDrawsAtRandom()
	{
		ToCastleWithBox();
		// The first press wears the best weapon, weapon 12 at level 22, and relabels the button
		// UNDO.
		Run("RoomBoard.BtnRandomEquip");
		Assert.Equal((WeaponId.ID)12, Hero.GetStatusData().GetWeaponParam().mWeaponId);
		Assert.Equal("UNDO", Shown("BF_BTN_RANDOM_LABEL_ENG"));
		Assert.Equal(WeaponParamMaster.GetParam((WeaponId.ID)12).mNameEng, Shown("DataBoard/BSF_WEAPON"));
		// The second press undoes the change, bringing back the long sword and the RANDOM label.
		Run("RoomBoard.BtnRandomEquip");
		Assert.Equal(WeaponId.ID.LONGSWORD, Hero.GetStatusData().GetWeaponParam().mWeaponId);
		Assert.Equal("RANDOM", Shown("BF_BTN_RANDOM_LABEL_ENG"));
		Run("RoomBoard.BtnRandomEquip");
		// The third press draws a weapon whose box level must be at least 11, which weapons 2 to
		// 12 meet.
		Assert.True(Global.Instance.GetBoxSD(EquipPartId.ID.WEAPON).GetWeaponLevel(Hero.GetStatusData().GetWeaponParam().mWeaponId) >= 11);
		Assert.Equal("UNDO", Shown("BF_BTN_RANDOM_LABEL_ENG"));
	}
}
