/*
 * Walks from the selection screen to each animal map and into levels, checking saved prefs, the
 * scenes that load, lock state and the pause overlay. Arrays are matched by index to the Boar,
 * Bear, Pig, Stag, Fox taps.
 */
using UnityEngine;
using Xunit;

public class SelectionTests : Play
{
	[Fact]
	public void DayAndNightSetTheDayFlag()
	{
		Run(PlayButton, Night);
		Assert.False(LevelSelection.day);
		// The Box GUI line is searched for the quoted label so that only the drawn text matches.
		Assert.Contains("\"Night\"", Gui("Box"));
		Run(Day);
		Assert.True(LevelSelection.day);
	}

	[Fact]
	public void EachAnimalSetSavesItsSelectionAndOpensItsMap()
	{
		string[] sets = { Boar, Bear, Pig, Stag, Fox }, maps = { "Levels", "Levels1", "Levels2", "Levels3", "Level5" };
		// The Fox set saves 8, not 5.
		int[] selections = { 1, 2, 3, 4, 8 };
		Run(PlayButton, Day);
		for (int i = 0; i < sets.Length; i++)
		{
			Assert.Contains("[audio] Sound play Sound.button_Sound", Run(sets[i], "wait 0.1"));
			Assert.Equal(selections[i], PlayerPrefs.GetInt("Selection"));
			Assert.Contains(maps[i] + ".skinn.box", Gui("Box"));
			Assert.Null(Gui("\"Boar\""));
			// Back returns to the Selection scene, so each pass starts at the set buttons with Day
			// still chosen.
			Assert.Contains("[scene] Selection", Run(Back));
		}
	}

	[Fact]
	public void EachMapLoadsItsDayAndItsNightScene()
	{
		string[] sets = { Boar, Bear, Pig, Stag, Fox };
		// The Stag night scene is not named after its day scene.
		string[] scenes = { "Game", "Game_part2", "Game_part3", "Game_part6", "Game_part8" }, nights = { "Game_N", "Game_part2_N", "Game_part3_N", "Game_part4_N", "Game_part8_N" };
		for (int i = 0; i < sets.Length; i++)
		{
			Start();
			// The trailing newline stops a prefix match, so "Game" does not also pass on "Game_N".
			Assert.Contains("[scene] " + scenes[i] + "\n", Run(PlayButton, Day, sets[i], LevelOne));
			Start();
			Run(PlayButton, Night, sets[i], "wait 0.1");
			// A night map draws a full-screen night texture.
			Assert.Contains(".nighttexture", Gui("Texture (0, 0, 1024, 768)"));
			Assert.Contains("[scene] " + nights[i] + "\n", Run(LevelOne));
			Assert.Equal(1, PlayerPrefs.GetInt("Level_No"));
		}
	}

	[Fact]
	public void LockedLevelDoesNothingAndAnUnlockedOneLoads()
	{
		string[] keys = { "Level_2", "LevelB_2", "LevelP_2", "LevelS_2", "LevelF_2" }, sets = { Boar, Bear, Pig, Stag, Fox };
		for (int i = 0; i < sets.Length; i++)
		{
			Start();
			Run(PlayButton, sets[i], "wait 0.1");
			// The level-two button is found by its GUI rectangle, which starts at (110, 450.
			Assert.Contains(".locked.button", Gui("(110, 450"));
			Assert.DoesNotContain("[scene]", Run(LevelTwo));
			// The map reads the pref again on its next GUI frame without a reload.
			PlayerPrefs.SetInt(keys[i], 1);
			Run("wait 0.1");
			Assert.Contains(".skinn2.button", Gui("(110, 450"));
			// This is only a prefix check, because each set loads a differently named scene.
			Assert.Contains("[scene] Game", Run(LevelTwo));
			Assert.Equal(2, PlayerPrefs.GetInt("Level_No"));
			Assert.Null(Find("Sound"));
		}
	}

	[Fact]
	public void LevelOneOnTheBoarMapStartsTheTutorialUnlessItIsDone()
	{
		Run(PlayButton, Boar, LevelOne);
		// On a fresh start, level one sets Levelone to 1. With Levelone already at 2, it stays 2.
		Assert.Equal(1, PlayerPrefs.GetInt("Levelone"));
		Start(("Levelone", 2));
		Run(PlayButton, Boar, LevelOne);
		Assert.Equal(2, PlayerPrefs.GetInt("Levelone"));
	}

	[Fact]
	public void PauseOverlayFreezesTimeAndResumeHidesIt()
	{
		Run(PlayButton, Boar, LevelOne, "activate PauseMenu", "wait 0.1");
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(Gui("pausemenu.guiSkin.Resume"));
		Assert.Contains("[audio] One shot audio one shot pausemenu.clip", Run("tap 312 410"));
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Gui("pausemenu"));
	}

	[Fact]
	public void PauseOverlayRestartsTheLevelOrGoesToTheMenu()
	{
		Run(PlayButton, Boar, LevelOne, "activate PauseMenu");
		Assert.Contains("[scene] Game", Run("tap 512 410"));
		// Both exits reset timeScale to 1 because Unity keeps timeScale across scene loads.
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("[scene] mainmenu", Run("activate PauseMenu", "tap 712 410"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PauseOverlayClickIsSilentWithEffectsOff()
	{
		Run(FxButton, PlayButton, Boar, LevelOne, "activate PauseMenu");
		// With effects off, the resume tap prints no audio line at all.
		Assert.DoesNotContain("[audio]", Run("tap 312 410"));
	}
}
