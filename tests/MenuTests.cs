/*
 * Drives the three menu scripts through their drawn buttons and mouse messages. It checks what
 * they save to preferences, the volume they set and the level they load. Textures made with Art
 * carry the names that Click and Drawn look for, because Host finds buttons by the content of
 * their GUI calls. Host's level list fixes the indices, with 1 being SelectionMenu.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : Host
{
	private MainMenuNew menu;

	public MainMenuTests ()
	{
		menu = Add<MainMenuNew>("MainMenu");
		menu.SoundOn.normal.background = Art("SoundOn");
		menu.SoundOff.normal.background = Art("SoundOff");
		menu.Quittaxture.normal.background = Art("Quit");
		menu.TryMetaxture.normal.background = Art("TryMe");
	}

	[Fact]
	public void FirstStartSetsDefaultsAndPlayLoadsTheSelectionMenu ()
	{
		// The first frame writes defaults only where no preference is saved yet.
		Engine.Frame();
		Assert.Equal("steering", PlayerPrefs.GetString("TurnControl"));
		Assert.Equal("On", PlayerPrefs.GetString("Sound"));
		Assert.Equal(1, AudioListener.volume);

		// The start button shows the activity indicator before loading SelectionMenu.
		Click("MainMenu/Start-off");
		Assert.True(Handheld.activityIndicatorShown);
		Assert.Equal("SelectionMenu", Application.loadedLevelName);
	}

	[Fact]
	public void FirstStartKeepsTheSavedSoundAndControl ()
	{
		// These are saved before the first frame, so the menu must keep them rather than write its
		// defaults.
		PlayerPrefs.SetString("Sound", "Off");
		PlayerPrefs.SetString("TurnControl", "accelometer");
		Engine.Frame();
		Assert.Equal("Off", PlayerPrefs.GetString("Sound"));
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("accelometer", PlayerPrefs.GetString("TurnControl"));
		// The sound button is drawn with the texture that matches the saved state.
		Assert.True(Drawn("SoundOff"));
	}

	[Fact]
	public void SoundButtonTogglesSoundAndVolume ()
	{
		Engine.Frame();
		// Clicking the button drawn for the current state flips both the preference and
		// AudioListener.volume. The next click uses the other texture's name.
		Click("SoundOn");
		Assert.Equal("Off", PlayerPrefs.GetString("Sound"));
		Assert.Equal(0, AudioListener.volume);
		Click("SoundOff");
		Assert.Equal("On", PlayerPrefs.GetString("Sound"));
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void SettingsPageChoosesSteeringOrTiltAndGoesBack ()
	{
		Engine.Frame();
		// Settings buttons swap between _off and _on names, so the chosen control is drawn as
		// Control_Slim_on 1.
		Click("Setting_off");
		Click("Control_tilt_off 1");
		Assert.Equal("accelometer", PlayerPrefs.GetString("TurnControl"));
		Click("Control_Slim_off 1");
		Assert.Equal("steering", PlayerPrefs.GetString("TurnControl"));
		Assert.True(Drawn("Control_Slim_on 1"));
		Click("Back1");
		Assert.True(Drawn("MainMenu/Start-off"));
	}

	[Fact]
	public void EscapeOpensAndClosesTheQuitDialog ()
	{
		Engine.Frame();
		// Escape is read on key-up. Opening the quit dialog also sets CallUnityAd.callAds.
		Input.keysUp.Add(KeyCode.Escape);
		Engine.Frame();
		Assert.True(CallUnityAd.callAds);
		Assert.True(Drawn("Dialog1"));
		// TryMe closes the dialog and returns to the main menu.
		Click("TryMe");
		Assert.True(Drawn("MainMenu/Start-off"));

		// A second Escape while the dialog is open closes it again.
		Input.keysUp.Add(KeyCode.Escape);
		Engine.Frame();
		Input.keysUp.Add(KeyCode.Escape);
		Engine.Frame();
		Assert.False(Drawn("Dialog1"));

		Input.keysUp.Add(KeyCode.Escape);
		Engine.Frame();
		Click("Quit");
		Assert.True(Application.quitAsked);
	}
}

public class MenuControlTests : Host
{
	[Fact]
	public void MouseColoursTheItemAndClickLoadsLevelOneOrQuits ()
	{
		// Clicking Play loads level index 1, which is SelectionMenu in Host's list, one frame
		// later. Quit asks to quit at once, without a frame.
		var item = Add<MenuControl>("Play");
		var renderer = item.gameObject.AddComponent<Renderer>();
		item.gameObject.SendMessage("OnMouseEnter");
		Assert.Equal(Color.red, renderer.material.color);
		item.gameObject.SendMessage("OnMouseExit");
		Assert.Equal(Color.white, renderer.material.color);
		item.gameObject.SendMessage("OnMouseDown");
		Engine.Frame();
		Assert.Equal(1, Application.loadedLevel);

		item = Add<MenuControl>("Quit");
		item.isQuit = true;
		item.gameObject.SendMessage("OnMouseDown");
		Assert.True(Application.quitAsked);
	}
}

public class SelectionMenuTests : Host
{
	private SelectionMenu menu;

	public SelectionMenuTests ()
	{
		menu = Add<SelectionMenu>("SelectionMenu");
		// HighestCar reads 1 before any purchase. The price buttons show that index 1 costs 60 and
		// index 2 costs 120.
		menu.Arr = new[] { new GameObject("kipplader"), new GameObject("kipplader1"), new GameObject("Truck") };
		menu.Back.normal.background = Art("Back");
		menu.playStyle.normal.background = Art("Play");
		menu.LeftButton.normal.background = Art("Left");
		menu.RightButton.normal.background = Art("Right");
	}

	[Fact]
	public void BuyingTheSecondTruckAndPlayingItSavesItsName ()
	{
		PlayerPrefs.SetInt("TOTALCOINS", 70);
		Engine.Frame();
		Assert.True(Drawn("70"));
		// Right shows the next truck and hides the current one. The extra frame lets the shown
		// truck turn away from its starting rotation.
		Click("Right");
		Engine.Frame();
		Assert.True(menu.Arr[1].activeSelf);
		Assert.False(menu.Arr[0].activeSelf);
		Assert.NotEqual(Quaternion.identity, menu.Arr[1].transform.rotation);

		// Play stays hidden until the shown truck is bought.
		Assert.False(Drawn("Play"));
		// 70 minus the price of 60 leaves 10, and HighestCar rises to 2.
		Click("60");
		Assert.Equal(10, PlayerPrefs.GetInt("TOTALCOINS"));
		Assert.Equal(2, PlayerPrefs.GetInt("HighestCar"));
		Click("Play");
		// Play saves the shown truck's object name as PlayerCar.
		Assert.Equal("kipplader1", PlayerPrefs.GetString("PlayerCar"));
		Assert.Equal("LevelsMenu", Application.loadedLevelName);
	}

	[Fact]
	public void TooFewCoinsBuyNothingAndBackLoadsTheMainMenu ()
	{
		PlayerPrefs.SetInt("TOTALCOINS", 119);
		Engine.Frame();
		Click("Right");
		Click("Right");
		// One coin short: nothing is spent and HighestCar stays at 1.
		Click("120");
		Assert.Equal(119, PlayerPrefs.GetInt("TOTALCOINS"));
		Assert.Equal(1, PlayerPrefs.GetInt("HighestCar"));
		Assert.False(Drawn("Play"));
		Click("Left");
		Click("Left");
		Assert.True(menu.Arr[0].activeSelf);
		Click("Back");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}
}
