/*
 * Checks the title scene, reached from the field through the menu: the shown version and last
 * slot, choosing a slot, starting a slot and the files it writes, deleting by twenty taps, and the
 * language and frame-rate switches. Also covered: credits and the back key. ToTitle starts the
 * host and asserts the title scene, so every other test begins there.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The title scene's jobs, reached from the field as a player does.</summary>
public class TitleTests : GameTest
{
	void ToTitle()
	{
		Host.Start();
		Run("wait 3", "MenuPanel.BtnGoTitle", "wait 2");
		Assert.Equal("TitleScene", Player.CurrentScene);
	}

	[Fact]
	public void BackToTitleShowsTitleVersionAndLastSlot()
	{
		ToTitle();
		Assert.Equal("VER 1.0.1", Shown("BF_VERSION"));
		Assert.Equal("No.1", Shown("BF_NO"));
		Assert.Equal("PLAYER1", Shown("TXT_PLAYER_NAME"));
		Assert.Contains("[BGM] Sounds/BGM033", Out.ToString());
	}

	[Fact]
	public void ChoosingASlotShowsItsPlayerOutfitAndColours()
	{
		// Slot 1 (shown as No.2) is given a staff and a red name colour, then shut down so the
		// title reads it from files.
		Global.Instance.LoadGameSaveData(1);
		var hero = new HeroStatusData();
		hero.ChangeWeapon(WeaponId.ID.STAFF, 1);
		Global.Instance.ReserveSavePlayerSd();
		Global.Instance.SavePlayerSD(hero);
		Global.Instance.GetSystemSD().SetColorValueFont(1, 1255000000);
		Global.Instance.SaveSystemSD();
		GameHost.Shutdown();
		ToTitle();

		Run("TitleSceneManager.BtnSelectSave2");
		Assert.Equal("No.2", Shown("BF_NO"));
		Assert.Equal("PLAYER2", Shown("TXT_PLAYER_NAME"));
		Assert.Equal("Sprites/Unit/weapon_" + WeaponParamMaster.GetParam(WeaponId.ID.STAFF).mPicNo,
			GameHost.Find<RoomUnit>().IMG_WEAPON.sprite.name);
		// The chosen slot's own button is made non-interactable.
		Assert.False(GameHost.Find<TitleSceneManager>().LIST_SAVE_IDX_BTN[1].interactable);
		Assert.Equal(Color.red, GameHost.Find<TitleSceneManager>().TXT_PLAYER_NAME.color);

		Run("TitleSceneManager.BtnSelectSave4");
		Assert.Equal("NO DATA", Shown("TXT_PLAYER_NAME"));
		// An empty slot shows no level text; null counts as empty.
		Assert.Equal("", Shown("BF_LEVEL") ?? "");
	}

	[Fact]
	public void StartLoadsTheChosenSlotAndPlayWritesOnlyItsFiles()
	{
		ToTitle();
		// The files present before play must all survive it.
		string[] before = Directory.GetFiles(DIR);
		// The third slot button is index 2, so only the minsla2 files should appear.
		Run("TitleSceneManager.BtnSelectSave3", "TitleSceneManager.BtnGameStart", "wait 3", "RoomBoard.BtnOut", "pause");
		Assert.Equal("FieldScene", Player.CurrentScene);
		Assert.True(File.Exists(Path.Combine(DIR, "minsla2_psd.bytes")));
		Assert.False(File.Exists(Path.Combine(DIR, "minsla1_psd.bytes")));
		Assert.Equal(2, Global.Instance.GetSystemSD().mLastPlaySaveIndex);
		// The last played index survives a restart.
		Restart();
		Assert.Equal(2, Global.Instance.GetSystemSD().mLastPlaySaveIndex);
		Assert.All(before, f => Assert.True(File.Exists(f)));
	}

	[Fact]
	public void DeleteNeedsTwentyTapsAndRemovesTheSlotWithItsBackups()
	{
		ToTitle();
		Run("TitleSceneManager.BtnGameStart", "wait 3", "RoomBoard.BtnOut", "MenuPanel.BtnGoTitle", "wait 2");
		string psd = Path.Combine(DIR, "minsla0_psd.bytes");
		Assert.True(File.Exists(psd));
		// Nineteen taps only count up and keep the file.
		for (int i = 0; i < 19; i++) Run("TitleSceneManager.BtnDelete");
		Assert.Equal("DELETE TAP\\n19 / 20", Shown("TXT_DELETE_COUNT"));
		Assert.True(File.Exists(psd));

		Run("TitleSceneManager.BtnDelete");
		// The twentieth tap removes every slot 0 file, backups included.
		Assert.Empty(Directory.GetFiles(DIR, "minsla0_*"));
		Assert.Equal("NO DATA", Shown("TXT_PLAYER_NAME"));
	}

	[Fact]
	public void LanguageSwitchesTheTitleAndIsKeptAfterRestart()
	{
		ToTitle();
		string english = Shown("TXT_TITLE");
		Run("TitleSceneManager.BtnSwitchLang");
		Assert.NotEqual(english, Shown("TXT_TITLE"));
		// After the switch the frame-rate info shows Japanese text.
		Assert.Equal("滑らかモード", Shown("TXT_FPS_INFO"));
		Run("TitleSceneManager.BtnGameStart", "wait 3");
		Restart();
		Run("wait 3");
		// The move-left label is still in Japanese after restart, so the language choice was
		// saved.
		Assert.Equal("← 左に移動　", Shown("TXT_MOVE_LEFT"));
	}

	[Fact]
	public void FrameRateSwitchShowsThirtyAndTheGameRunsAtIt()
	{
		ToTitle();
		Run("TitleSceneManager.BtnSwitchFps");
		Assert.Equal("FPS:30", Shown("BF_FPS_LABEL"));
		Run("TitleSceneManager.BtnGameStart");
		// Starting the game applies the chosen 30 as the target frame rate.
		Assert.Equal(30, Application.targetFrameRate);
	}

	[Fact]
	public void CreditsOpenAndCloseByTapOrBackKey_AndBackKeyOnBareTitleQuits()
	{
		ToTitle();
		Run("TitleSceneManager.BtnCredit");
		Assert.StartsWith("CREDIT", Shown("TXT_CREDIT"));
		Run("CreditPanel.CloseCreditPanel");
		Assert.Null(Shown("TXT_CREDIT"));
		Run("TitleSceneManager.BtnCredit", "key Escape");
		Assert.Null(Shown("TXT_CREDIT"));
		// The back key first closes the credits; only on the bare title does it quit.
		Assert.False(Host.Quit);
		Run("key Escape");
		Assert.True(Host.Quit);
	}
}
