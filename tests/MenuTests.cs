/*
 * Drives the main menu through host commands and checks the printed log, PlayerPrefs, GUI lines
 * and scene objects. Each test starts from the fresh menu that the Play base class builds, so
 * PlayerPrefs such as Music and FX start at 1.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void PlayOpensSelection()
	{
		Assert.Contains("[scene] Selection", Run("wait 1", PlayButton));
		Assert.NotNull(Gui("\"Boar\""));
	}

	[Fact]
	public void MainMenuShowsTheTotalScore()
	{
		// The score pref is set before the host starts, and the short wait lets the menu draw a
		// GUI frame that Gui can search.
		Start(("Total_score", 12));
		Run("wait 0.1");
		Assert.Contains("\"12\" Main_Menu.scorestyle", Gui("scorestyle"));
	}

	[Fact]
	public void MusicButtonStopsAndRestartsTheBackground()
	{
		// Music starts on, so the first tap stops the music and stores 0, and the second tap
		// restores it and also plays the click.
		Assert.Contains("[audio] Sound stop Sound.backGround_Music", Run(MusicButton));
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		string on = Run(MusicButton);
		Assert.Contains("[audio] Sound play Sound.backGround_Music", on);
		Assert.Contains("[audio] Sound play Sound.button_Sound", on);
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
	}

	[Fact]
	public void EffectsButtonTurnsClicksOffAndOn()
	{
		// The tap that turns effects off makes no click. The tap that turns them back on does
		// click.
		Assert.DoesNotContain("button_Sound", Run(FxButton));
		Assert.Equal(0, PlayerPrefs.GetInt("FX"));
		Assert.Contains("[audio] Sound play Sound.button_Sound", Run(FxButton));
		Assert.Equal(1, PlayerPrefs.GetInt("FX"));
	}

	[Fact]
	public void StoreButtonsOpenTheirLinks()
	{
		Assert.Contains("[url] https://play.google.com/store/apps/developer?id=Example+Studio", Run("tap 590 700"));
		Assert.Contains("[url] https://play.google.com/store/apps/details?id=com.example.game", Run("tap 790 700"));
	}

	[Fact]
	public void EscapeOpensTheExitDialogWhichBlocksTheOtherButtons()
	{
		// With the exit dialog open, Play loads no scene and Music stays 1, which shows both
		// buttons were ignored.
		Assert.DoesNotContain("[scene]", Run("key escape", PlayButton, MusicButton));
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		// This tap closes the dialog, so its yesstyle line is no longer drawn.
		Run("tap 620 420");
		Assert.Null(Gui("yesstyle"));
		Assert.Contains("[quit]", Run("key escape", "tap 380 420"));
		Assert.False(Host.Run("wait 1"));
	}

	[Fact]
	public void OneSoundIsKeptUntilALevelAndTheMenuMakesANewOne()
	{
		// Going to the map and back to Selection still leaves exactly one Sound object. Entering a
		// level stops the music and removes it, and the pause menu's menu button creates a new
		// one.
		Run(PlayButton, Boar, Back);
		Assert.Single(Engine.Objects, o => o.name == "Sound");
		Assert.Contains("[audio] Sound stop Sound.backGround_Music", Run(Boar, LevelOne));
		Assert.Null(Find("Sound"));
		Assert.Contains("[audio] Sound play Sound.backGround_Music", Run("activate PauseMenu", "tap 712 410"));
		Assert.NotNull(Find("Sound"));
	}

	[Fact]
	public void ClickPlaysOnlyWithEffectsOn()
	{
		Run(FxButton);
		string play = Run(PlayButton);
		Assert.Contains("[scene] Selection", play);
		Assert.DoesNotContain("button_Sound", play);
	}

	[Fact]
	public void BearRoarsAndRunsItsLoopThenTheStagsFollow()
	{
		// Starting positions are saved so the test can tell which stag has moved.
		Vector3 stag = Find("Stag").transform.position, stag2 = Find("Stag2").transform.position;
		Run("wait 2");
		Assert.Equal("walk", Find("Bear").GetComponent<Animation>().playing);
		Assert.False(Bearmenu.bearroar);
		Assert.Equal(stag, Find("Stag").transform.position);
		Assert.NotEqual(stag2, Find("Stag2").transform.position);
		// Exactly one roar line appears between 2 s and 5 s, so the roar does not repeat.
		Assert.Single(Run("wait 3").Split('\n'), line => line == "[audio] Bear one shot Bearmenu.roar");
		Assert.True(Bearmenu.bearroar);
		Run("wait 1");
		Assert.NotEqual(stag, Find("Stag").transform.position);
		Assert.Null(Find("Splash"));
		Assert.Equal("Run", Find("Bear").GetComponent<Animation>().playing);
	}

	[Fact]
	public void BearRoarIsSilentWithEffectsOff()
	{
		// With effects off, six seconds pass with no roar, yet the flag is still set.
		Assert.DoesNotContain("roar", Run(FxButton, "wait 6"));
		Assert.True(Bearmenu.bearroar);
	}

	[Fact]
	public void MenuCameraSwingsOneWayForTenSecondsThenBack()
	{
		Transform camera = Find("Main Camera").transform;
		Quaternion start = camera.rotation;
		Run("wait 0.0167");
		// A dot product above 0.999 puts the camera within about 2.6° of a 15° turn from its start
		// after one 60 fps frame. After 10.5 s the turn is reversed.
		Assert.True(Vector3.Dot(camera.forward, start * Quaternion.Euler(0, 15, 0) * Vector3.forward) > 0.999f);
		Run("wait 10.5");
		Quaternion before = camera.rotation;
		Run("wait 0.0167");
		Assert.True(Vector3.Dot(camera.forward, before * Quaternion.Euler(0, -15, 0) * Vector3.forward) > 0.999f);
	}
}
