/*
 * Drives the colour edit scene with host commands and checks the colours shown on the board,
 * button and font previews, on the picker and on the title's player name. Each test begins with
 * ToColorEdit, which starts the host on the empty folder the base class prepares and goes from the
 * menu to the title and on to the colour scene. Save, Cancel and the back key are then followed
 * back to the title, and Restart reloads the system save to show which colour values reached the
 * file.
 */
using UnityEngine;
using Xunit;

/// <summary>The colour edit scene's jobs, entered from the title.</summary>
public class ColorEditTests : GameTest
{
	/// <summary>
	/// The colour the tests expect preset 4 to give, built from the components 96, 175 and 255.
	/// </summary>
	static readonly Color LIGHT_BLUE = MyColorUtil.CreateColor(96, 175, 255);

	/// <summary>
	/// A getter, so each use calls GameHost.Find again rather than keeping a reference across scene
	/// changes.
	/// </summary>
	ColorEditSceneManager Scene { get { return GameHost.Find<ColorEditSceneManager>(); } }

	void ToColorEdit()
	{
		Host.Start();
		// Each press is followed by a wait for the scene change it starts.
		Run("wait 3", "MenuPanel.BtnGoTitle", "wait 2", "TitleSceneManager.BtnColorEdit", "wait 2");
		Assert.Equal("ColorEditScene", Player.CurrentScene);
	}

	[Fact]
	public void EnterShowsTheSlotColoursAndPicksTheBoard()
	{
		ToColorEdit();
		// On a new save the previews show black for the board and white for the font, and the
		// picker holds the board's colour because the board is the part chosen on entry, which is
		// also why its button is disabled.
		Assert.Equal(Color.black, Scene.IMG_RESULT_BOARD.color);
		Assert.Equal(Color.white, Scene.TXT_RESULT_FONT.color);
		Assert.Equal(Color.black, GameHost.Find<CUIColorPicker>().Color);
		Assert.False(Scene.BTN_BOARD.interactable);
	}

	[Fact]
	public void PresetSetsAllThreeAndMovesThePickerToTheEditedPart()
	{
		ToColorEdit();
		// Choosing the font first shows that a preset sets all three parts at once, while the
		// picker follows the selected part.
		Run("ColorEditSceneManager.BtnSelectFont", "ColorEditSceneManager.BtnDefaultColor 4");
		Assert.Equal(Color.black, Scene.IMG_RESULT_BOARD.color);
		Assert.Equal(LIGHT_BLUE, Scene.LIST_IMG_RESULT_BUTTON[0].color);
		Assert.Equal(LIGHT_BLUE, Scene.TXT_RESULT_FONT.color);
		Assert.Equal(LIGHT_BLUE, GameHost.Find<CUIColorPicker>().Color);
	}

	[Fact]
	public void PickerRecoloursOnlyTheChosenPart()
	{
		ToColorEdit();
		// set_Color calls the picker's Color setter as a method, as when the player picks red
		// while the button part is selected.
		Run("ColorEditSceneManager.BtnSelectButton", "CUIColorPicker.set_Color 255 0 0");
		// A disabled button marks the selected part, so choosing the button re-enables the board's
		// button.
		Assert.False(Scene.BTN_BUTTON.interactable);
		Assert.True(Scene.BTN_BOARD.interactable);
		Assert.Equal(Color.red, Scene.LIST_IMG_RESULT_BUTTON[0].color);
		Assert.Equal(Color.black, Scene.IMG_RESULT_BOARD.color);
		Assert.Equal(Color.white, Scene.TXT_RESULT_FONT.color);
	}

	[Fact]
	public void SaveKeepsColoursForTheLastPlayedSlotOnly()
	{
		ToColorEdit();
		Run("ColorEditSceneManager.BtnDefaultColor 4", "ColorEditSceneManager.BtnSave", "wait 2");
		Assert.Equal("TitleScene", Player.CurrentScene);
		Assert.Equal(LIGHT_BLUE, GameHost.Find<TitleSceneManager>().TXT_PLAYER_NAME.color);
		// Selecting the second save turns the name white again, so the saved colour belongs only
		// to the played slot 0.
		Run("TitleSceneManager.BtnSelectSave2");
		Assert.Equal(Color.white, GameHost.Find<TitleSceneManager>().TXT_PLAYER_NAME.color);

		Restart();
		Assert.Equal(MyColorUtil.CreateColorValue(LIGHT_BLUE), Global.Instance.GetSystemSD().GetColorValueFont(0));
		// Slot 1 still holds the value it had before the save.
		Assert.Equal(1255255255, Global.Instance.GetSystemSD().GetColorValueFont(1));
	}

	[Fact]
	public void CancelAndBackKeyReturnWithNothingSaved()
	{
		ToColorEdit();
		// Cancel after a preset leaves the title name white.
		Run("ColorEditSceneManager.BtnDefaultColor 4", "ColorEditSceneManager.BtnCancel", "wait 2");
		Assert.Equal("TitleScene", Player.CurrentScene);
		Assert.Equal(Color.white, GameHost.Find<TitleSceneManager>().TXT_PLAYER_NAME.color);

		// The back key behaves like Cancel: preset 5 is dropped as well.
		Run("TitleSceneManager.BtnColorEdit", "wait 2", "ColorEditSceneManager.BtnDefaultColor 5", "key Escape", "wait 2");
		Assert.Equal("TitleScene", Player.CurrentScene);
		Assert.Equal(Color.white, GameHost.Find<TitleSceneManager>().TXT_PLAYER_NAME.color);
		Restart();
		// After Restart, slot 0's board value is still the value it started with.
		Assert.Equal(1000000000, Global.Instance.GetSystemSD().GetColorValueBoard(0));
	}
}
