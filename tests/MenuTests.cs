/*
 * Checks the field menu and the boards it opens, the share button and the ads, through host
 * commands and the screen text. The boards are point assignment, automatic points, detail info,
 * log, options and feedback. Tests write a slot with PlayedSlot where its stats matter, and ToMenu
 * enters the field and opens the menu. The console lines kept in Out are searched to see what the
 * game played or opened: sounds, URLs, captures, shares and ads. Restart shows which options were
 * saved.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The field's menu and what it opens, the share button and the ads.</summary>
public class MenuTests : PlayTest
{
	/// <summary>
	/// A getter, so each use looks the panel up again.
	/// </summary>
	static MenuPanel Menu { get { return GameHost.Find<MenuPanel>(); } }

	void ToMenu()
	{
		ToField();
		Run("FieldSceneManager.BtnMenu", "wait 1");
		Assert.True(Menu.IsOpenMenu());
	}

	[Fact]
	public void MenuPausesPlayClosesByButtonOrBackKeyAndIsRefusedToTheDead()
	{
		PlayedSlot(1);
		ToField();
		// The menu opens while a drag is still held.
		Run("InputPanel.OnInputStartDrag 600 480", "FieldSceneManager.BtnMenu");
		float x = Hero.GetPosX();
		Run("wait 1");
		// A second's wait leaves the hero where it was, so the open menu stops play.
		Assert.Equal(x, Hero.GetPosX());
		Run("MenuPanel.BtnCloseMenu", "wait 1");
		Assert.False(Menu.IsOpenMenu());
		// Escape opens the menu, and a second Escape closes it.
		Run("key Escape", "wait 1");
		Assert.True(Menu.IsOpenMenu());
		Run("key Escape", "wait 1");
		Assert.False(Menu.IsOpenMenu());

		Run("InputPanel.OnInputStartDrag 600 480");
		Until(() => !Hero.GetStatusData().IsLive(), 300, "the hero died");
		// Once the hero is dead the menu stays shut, and the last console line is that sound
		// effect at volume 0.2.
		Run("FieldSceneManager.BtnMenu");
		Assert.False(Menu.IsOpenMenu());
		Assert.EndsWith("[SE] Sounds/pp_off_extinction volume=0.2", Out.ToString().Trim());
	}

	[Fact]
	public void StatusPointsNotYetGivenAreAssignedFromTheMenu()
	{
		PlayToLevelUpBoard();
		// The level-up board is closed with all 7 points left, and the menu's assignment board
		// shows them.
		Run("StPtAssignmentBoard.BtnOk", "wait 1", "InputPanel.OnInputEnd", "FieldSceneManager.BtnMenu", "wait 1");
		Run("MenuPanel.BtnMenuListSpAssignment", "wait 1");
		Assert.Equal("7pt", Shown("BSF_REST_PT"));
		Run("StPtAssignmentBoard.BtnStPtVit true", "StPtAssignmentBoard.BtnStPtVit true", "StPtAssignmentBoard.BtnOk", "wait 1");
		// Two raises take VIT from 10 to 12.
		Assert.Equal("12", Shown("DataBoard/BSF_VIT"));
		Assert.Equal(600, Hero.GetStatusData().GetMaxLife());
	}

	[Fact]
	public void AutomaticPointsAreKeptAndAssignedAtTheNextLevelUp()
	{
		// A hero with points left to give, whose slot gives one POW point a level.
		PlayedSlot(50, level: 30);
		ToMenu();
		// Lowering VIT at 0 is refused. The sum stays at the 1 POW point, and no VIT count is
		// shown.
		Run("MenuPanel.BtnMenuListAutoAssignment", "wait 1", "AutoPtAssignmentBoard.BtnAutoPtVit false");
		Assert.Equal("1pt", Shown("BSF_SUM_PT"));
		Assert.Null(Shown("BSF_ASSIGN_PT_VIT"));
		Run("AutoPtAssignmentBoard.BtnAutoPtVit true", "AutoPtAssignmentBoard.BtnAutoPtVit true");
		Assert.Equal("2", Shown("BSF_ASSIGN_PT_VIT"));
		Run("AutoPtAssignmentBoard.BtnOk", "wait 1", "MenuPanel.BtnCloseMenu", "wait 1");
		// Two raises set VIT's automatic points to 2.
		Assert.Equal(2, Hero.GetStatusData().GetAutoPt(StPointId.ID.VIT));

		WalkRight();
		Until(() => Hero.GetStatusData().GetLevel() > 30, 60, "level up");
		// At the level-up the board stays shut. The points go out as set: VIT is 50 plus 2 and POW
		// is 50 plus 1.
		Assert.False(GameHost.Find<StPtAssignmentBoard>().IsOpenStPtAssignmentBoard());
		Assert.Equal(52, Hero.GetStatusData().GetStPt(StPointId.ID.VIT));
		Assert.Equal(51, Hero.GetStatusData().GetStPt(StPointId.ID.POW));
	}

	[Fact]
	public void DetailInfoListsTheHerosValuesOneLineEach()
	{
		ToMenu();
		Run("MenuPanel.BtnMenuListInfo", "wait 1");
		string screen = GameHost.Screen();
		// The detail lines include a full-width label and a bonus line.
		Assert.Contains("DetailInfoBoard/LIST_LINE(Clone)/TXT_LABEL: 　ＲＵＢＹ", screen);
		Assert.Contains("DetailInfoBoard/LIST_LINE(Clone)/TXT_LABEL: ・DEF+10%", screen);
		Assert.True(screen.Split('\n').Count(l => l.Contains("DetailInfoBoard/LIST_LINE")) > 20);
	}

	[Fact]
	public void LogBoardShowsRecentLinesAndATapClosesIt()
	{
		ToMenu();
		Run("MenuPanel.BtnMenuListLog", "wait 1");
		LogBoard log = GameHost.Find<LogBoard>();
		Assert.True(log.IsOpenLogBoard(true));
		// The first non-empty log line ends with the start message.
		Assert.EndsWith("Game start.", log.LIST_TXT_LINE.Select(t => t.text).First(t => t != ""));
		// With the menu closed, a tap closes the log.
		Run("MenuPanel.BtnCloseMenu", "InputPanel.OnInputStartTap 600 480", "wait 1");
		Assert.False(log.IsOpenLogBoard(false));
	}

	[Fact]
	public void OptionsStepVolumesSwitchSettingsRenameAndAreKeptAfterRestart()
	{
		ToMenu();
		Run("MenuPanel.BtnMenuListOption", "wait 1");
		// Each raise plays the sound effect at the new volume. The last raise reaches 10 and plays
		// it at 1.0.
		for (int i = 0; i < 9; i++) Run("OptionBoard.BtnAddVolumeSe true");
		Assert.Equal("10", Shown("BF_VOLUME_SE_VALUE"));
		Assert.EndsWith("[SE] Sounds/pp_off_extinction volume=1.0", Out.ToString().Trim());
		// Five lowerings bring the BGM volume to 0.
		for (int i = 0; i < 5; i++) Run("OptionBoard.BtnAddVolumeBgm false");
		Assert.Equal("0", Shown("BF_VOLUME_BGM_VALUE"));
		Run("OptionBoard.BtnSwitchHitEffect", "OptionBoard.BtnSwitchScreenFlash", "OptionBoard.BtnSwitchDamageDetail");
		Assert.Equal("OFF", Shown("BF_HIT_EFFECT_BTN_LABEL"));
		Assert.Equal("OFF", Shown("BF_SCREEN_FLASH_BTN_LABEL"));
		Assert.Equal("OFF", Shown("BF_DMG_DETAIL_BTN_LABEL"));

		// Setting the field's text fires its value-change handler, as Unity's InputField does.
		Run("set OptionBoard.INPUT_PLAYER_NAME.text", "OptionBoard.OnPlayerNameValueChange", "OptionBoard.OnPlayerNameEndEdit",
			"OptionBoard.OnPlayerNameValueChange Player");
		// After the field is emptied, the name shown is Player.
		Assert.Equal("Player", Shown("DataBoard/TXT_PLAYER_NAME"));
		Run("set OptionBoard.INPUT_PLAYER_NAME.text Taro", "OptionBoard.OnPlayerNameValueChange Taro", "OptionBoard.OnPlayerNameEndEdit Taro");
		Assert.Equal("Taro", Shown("DataBoard/TXT_PLAYER_NAME"));
		// pause writes the save that Restart then reads.
		Run("MenuPanel.BtnCloseMenu", "wait 1", "pause");

		Restart();
		Run("wait 3");
		Assert.Equal(10, Global.Instance.GetSystemSD().mVolumeSe);
		Assert.False(Global.Instance.GetSystemSD().mHitEffectFlg);
		Assert.Equal("Taro", Shown("DataBoard/TXT_PLAYER_NAME"));
		// After Restart the castle BGM plays at the saved volume 0.
		Assert.Contains("[BGM] Sounds/bgm_castle loop=True volume=0.0", Out.ToString());
	}

	[Fact]
	public void WithHitEffectsOffAFightNoLongerShakesTheCamera()
	{
		PlayedSlot(300);
		ToMenu();
		Run("MenuPanel.BtnMenuListOption", "wait 1", "OptionBoard.BtnSwitchHitEffect", "MenuPanel.BtnCloseMenu", "wait 1");
		Transform camera = GameHost.Find<MainCamera>().transform;
		WalkRight();
		// The wait also stops early if the camera moves, which makes the next check fail.
		Until(() => Psd.mTotalKillNum >= 3 || camera.localPosition.x != 0f, 60, "three kills");
		Assert.Equal(0f, camera.localPosition.x);

		Run("FieldSceneManager.BtnMenu", "wait 1", "MenuPanel.BtnMenuListOption", "wait 1", "OptionBoard.BtnSwitchHitEffect", "MenuPanel.BtnCloseMenu", "wait 1");
		WalkRight();
		// With hit effects on again, a hit moves the camera's x.
		Until(() => camera.localPosition.x != 0f, 60, "a hit shakes the camera");
	}

	[Fact]
	public void FeedbackBoardOpensEachPage()
	{
		ToMenu();
		Run("MenuPanel.BtnMenuListFeedback", "wait 1", "RallatiaBoard.BtnMoreGame", "RallatiaBoard.BtnTwitter", "RallatiaBoard.BtnReview");
		// Each of the three buttons writes one OpenURL line.
		Assert.Equal(3, Out.ToString().Split('\n').Count(l => l.StartsWith("[OpenURL] https://")));
	}

	[Fact]
	public void ShareCapturesTheScreenAndPostsThePlayTimeWithIt()
	{
		ToField();
		Run("FieldSceneManager.BtnTweet");
		Button tweet = GameHost.Find<FieldSceneManager>().BTN_TWEET;
		Assert.False(tweet.interactable);
		// Substring(16) skips the 16 characters of "[ScreenCapture] ", leaving the file path.
		string png = Out.ToString().Split('\n').First(l => l.StartsWith("[ScreenCapture] ")).Substring(16);
		// The capture is written into the save folder.
		Assert.Equal(DIR, Path.GetDirectoryName(png));
		Assert.True(File.Exists(png));
		Run("wait 1");
		// The button is disabled during the capture and enabled again a second later.
		Assert.True(tweet.interactable);
		string share = Out.ToString().Split('\n').First(l => l.StartsWith("[Share]"));
		// The share line starts with the play time and ends with the capture's path.
		Assert.StartsWith("[Share] PlayTime[0h0m]", share);
		Assert.EndsWith(png, share);
	}

	[Fact]
	public void BannerAfterTheSplashAndAnInterstitialOnALaterReturnToBase()
	{
		PlayedSlot(300, gold: 100);
		Host.Start();
		Run("wait 3");
		// The banner and the interstitial are both loaded right after the splash.
		Assert.Contains("[AdMob] banner loaded and shown", Out.ToString());
		Assert.Contains("[AdMob] interstitial loaded", Out.ToString());
		Run("RoomBoard.BtnOut", "wait 1");
		for (int i = 0; i < 3; i++) {
			// Before each trip the interstitial has not yet been shown.
			Assert.DoesNotContain("[AdMob] interstitial shown", Out.ToString());
			ReachDistance(1);
			Until(() => GameHost.Find<BuildingEnterBoard>().IsOpenBuildingEnterBoard(), 30, "on the warp point");
			// Each trip walks to area 1, enters the warp point, chooses the lowest position and
			// pays to warp back to area 0.
			Run("BuildingEnterBoard.BtnEnter", "wait 1", "WarpInputBoard.BtnMinPos", "WarpInputBoard.BtnWarp", "WarpInputBoard.BtnPay", "wait 1");
			Assert.Equal(0, Psd.mCurrentPosition);
			Run("RoomBoard.BtnOut", "wait 1");
		}
		// After the third return the interstitial has been shown and closed.
		Assert.Contains("[AdMob] interstitial shown and closed", Out.ToString());
	}
}
