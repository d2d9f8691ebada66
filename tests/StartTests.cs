/*
 * Starts the game through the host and checks where it lands. A fresh start reaches the field at
 * the castle with the room open, and after title skip is switched off in options a restart stops
 * at the title.
 */
using UnityEngine;
using Xunit;

/// <summary>The start: the host loads PreTitleScene and the game goes on from there.</summary>
public class StartTests : GameTest
{
	[Fact]
	public void FreshStartEntersFieldAtCastle_AndWithTitleSkipOffTheNextStartStopsAtTitle()
	{
		Host.Start();
		Run("wait 3");
		Assert.Equal("FieldScene", Player.CurrentScene);
		Assert.Equal("0km", Shown("GemBoard/BSF_DISTANCE"));
		Assert.True(GameHost.Find<RoomBoard>().IsOpenRoomBoard());
		Assert.Equal("CASTLE", Shown("TXT_FIELD_NAME_MAIN"));

		Run("RoomBoard.BtnOut", "FieldSceneManager.BtnMenu", "MenuPanel.BtnMenuListOption",
			"OptionBoard.BtnSwitchTitleSkip", "MenuPanel.BtnMenuListOption", "wait 1");
		Restart();
		Run("wait 3");
		Assert.Equal("TitleScene", Player.CurrentScene);
		Assert.Equal("No.1", Shown("BF_NO"));
	}

	[Fact]
	public void SoundsPlayWhenTheirHolderObjectIsAlreadyThere()
	{
		// An AudioManager object made before start must still let music play.
		Object.DontDestroyOnLoad(new GameObject("AudioManager"));
		Host.Start();
		Run("wait 3");
		Assert.Contains("[BGM] Sounds/bgm_castle", Out.ToString());
	}
}
