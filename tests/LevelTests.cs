/*
 * Each test sets up through Enter, or through Start with saved PlayerPrefs pairs followed by the
 * menu buttons, then drives the level with Run. It checks the tagged lines Run prints, such as
 * "[scene]", "[ads]", "[audio]" and "[social]", along with GUI lines, Time.timeScale and
 * PlayerPrefs. A time scale of 0 marks a stopped game, and a GUI line naming Radar shows the hunt
 * running.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// A level's frame: intro, countdown, game over, pause, level complete, rating, ads, achievements.
public class LevelTests : Play
{
	static int Blips() { return Engine.gui.Count(line => line.Contains("Radar.blipTexture")); }

	[Fact]
	public void IntroNamesTheGoalAndStartBeginsTheCountdownAndTheRadar()
	{
		Enter(Boar, 3);
		Assert.NotNull(Gui("\"Hunt 3 Boars to Complete\""));
		Assert.NotNull(Gui("\"this Level\""));
		Assert.Null(Gui("Radar"));
		Run(StartButton, "wait 2");
		// Level 3 allows 90 s (see EachLevelHasItsTimeLimit), so after a 2 s wait the timer reads
		// 88.
		Assert.NotNull(Gui("\"Timer : 88\""));
		Assert.NotNull(Gui("Radar.radarTexture"));
	}

	[Fact]
	public void EachLevelHasItsTimeLimit()
	{
		// Indexed by level - 1: level 1 allows 30 s and level 8 allows 160 s.
		int[] limits = { 30, 50, 90, 100, 110, 140, 150, 160 };
		for (int level = 1; level <= 8; level++)
		{
			Enter(Boar, level);
			Run(StartButton);
			Assert.NotNull(Gui("\"Timer : " + limits[level - 1] + "\""));
		}
	}

	[Fact]
	public void EachSetNamesItsAnimalsInTheGoal()
	{
		string[] sets = { Boar, Bear, Pig, Stag, Fox }, one = { "Boar", "Bear", "Pig", "Stag", "Fox" }, two = { "Boars", "Bears", "pigs", "Stags", "Fox's" };
		for (int i = 0; i < sets.Length; i++)
		{
			Enter(sets[i], 1);
			Assert.NotNull(Gui("\"Hunt 1 " + one[i] + " to Complete\""));
			Enter(sets[i], 2);
			Assert.NotNull(Gui("\"Hunt 2 " + two[i] + " to Complete\""));
		}
	}

	[Fact]
	public void CountdownWarnsUnderTwentySecondsThenTheGameIsOver()
	{
		Enter(Boar);
		// Level 1 allows 30 s: after 10 s, 20 remain and there is no warning; one more second
		// leaves 19, under twenty, and the warning starts; 20 more seconds run past the limit.
		Assert.DoesNotContain("TimerSound", Run(StartButton, "wait 10"));
		Assert.Contains("[audio] TimerSound play TimerSound.clip", Run("wait 1"));
		string over = Run("wait 20");
		Assert.Contains("[audio] TimerSound stop TimerSound.clip", over);
		Assert.Contains("[ads] interstitial shown", over);
		Assert.Equal(0, Time.timeScale);
		Assert.Null(Gui("Radar"));
		Assert.NotNull(Gui("Button (370, 330, 318, 75) \"\" FPSInputController.pause_Menu1.button"));
		// The tap at (520, 365) falls inside the button rect above, which spans x 370 to 688 and y
		// 330 to 405.
		Assert.Contains("[scene] Game\n", Run("tap 520 365"));
		Assert.Equal(1, Time.timeScale);
		Run(StartButton, "wait 30");
		Assert.Contains("[scene] mainmenu", Run("tap 520 485"));
	}

	[Fact]
	public void PauseShowsAVideoThenAnInterstitialAndResumeRestoresTheWarning()
	{
		Enter(Boar, 2);
		// Level 2 allows 50 s, so 32 s in leaves 18, and the warning is already playing, which is
		// why pausing stops it.
		Run(StartButton, "wait 32");
		string pause = Run(Pause);
		Assert.Contains("[audio] TimerSound stop", pause);
		Assert.Contains("[ads] video shown", pause);
		Run("tap 100 100", "wait 0.1");
		Assert.Equal(0, Time.timeScale);
		Assert.Null(Gui("Radar"));
		Assert.Contains("[audio] TimerSound play", Run("tap 520 345", "wait 0.1"));
		Assert.Equal(1, Time.timeScale);
		Assert.NotNull(Gui("Radar.radarTexture"));
		Assert.Contains("[ads] interstitial shown", Run(Pause));
		Assert.Contains("[scene] Game\n", Run("tap 520 445"));
		Assert.Contains("[scene] mainmenu", Run(StartButton, Pause, "tap 520 545"));
	}

	[Fact]
	public void AdFreePlayerSeesNoAds()
	{
		// Levelone at 2 is the value the tutorial stores once finished (see
		// LevelOneTutorialLeadsFromSwipeToZoomToShoot).
		Start(("Levelone", 2), ("AdFree", 1));
		// The 31 s wait runs past level 1's 30 s limit, so this run also reaches game over, still
		// without an ad.
		Assert.DoesNotContain("[ads]", Run(PlayButton, Day, Boar, LevelOne, StartButton, Pause, "tap 520 345", "wait 31"));
		Assert.Equal(0, Time.timeScale);
		Assert.DoesNotContain("[ads]", Run("tap 520 365", StartButton, Fire, "wait 6"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level_2"));
	}

	[Fact]
	public void LevelCompletePaysUnlocksAndGoesOn()
	{
		Enter(Boar);
		string complete = Run(StartButton, Fire, "wait 5.5");
		Assert.Contains("[ads] interstitial shown", complete);
		Assert.Equal(1, PlayerPrefs.GetInt("Level_2"));
		// 2 * 30 + 400 = 460, the total that is drawn on the complete screen beside 30, 400 and
		// 60.
		Assert.Equal(2 * 30 + 400, PlayerPrefs.GetInt("Cash"));
		Assert.Equal(0, Time.timeScale);
		Assert.Null(Gui("Radar"));
		foreach (string value in new[] { "460", "30", "400", "60" })
			Assert.NotNull(Gui("\"" + value + "\""));
		Assert.Contains("[scene] Game\n", Run("tap 510 715"));
		// The tap at (510, 715) reloads the same level and leaves Level_No at 1; the tap at (840,
		// 715) below moves it to 2.
		Assert.Equal(1, PlayerPrefs.GetInt("Level_No"));
		Run(StartButton, Fire, "wait 5.5");
		Assert.Contains("[scene] Game\n", Run("tap 840 715"));
		Assert.Equal(2, PlayerPrefs.GetInt("Level_No"));
		Assert.NotNull(Gui("\"Hunt 2 Boars to Complete\""));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void LevelCompleteGoesToTheMenuAndTheLastLevelHasNoNext()
	{
		Enter(Pig, 8);
		// Set to 1, the value that the rate-now choice stores in LevelTwoAsksForARatingFirst.
		PlayerPrefs.SetInt("Rateit", 1);
		Run(StartButton);
		for (int i = 0; i < 8; i++)
			Run(Fire, "wait 0.5");
		Run("wait 5");
		Assert.NotNull(Gui("FPSInputController.pause_Menu1.button"));
		// Level 8 is the last, so it draws no pause_Menu3 button.
		Assert.Null(Gui("FPSInputController.pause_Menu3.button"));
		Assert.Contains("[scene] mainmenu", Run("tap 180 715"));
	}

	[Fact]
	public void EachSetUnlocksItsOwnNextLevel()
	{
		string[] sets = { Boar, Bear, Pig, Stag, Fox, Boar, Boar };
		// Paired by index with sets and keys: Selection 5 and 6 still enter the Boar set yet
		// unlock LevelR_2 and LevelSN_2, so the key follows the Selection value.
		int[] selections = { 1, 2, 3, 4, 8, 5, 6 };
		string[] keys = { "Level_2", "LevelB_2", "LevelP_2", "LevelS_2", "LevelF_2", "LevelR_2", "LevelSN_2" };
		for (int i = 0; i < sets.Length; i++)
		{
			Enter(sets[i]);
			PlayerPrefs.SetInt("Selection", selections[i]);
			Run("tap 560 490", Fire, "wait 6");
			// Only the one key may be 1, so each pass must begin without the unlocks of the passes
			// before it.
			Assert.Equal(new[] { keys[i] }, keys.Where(key => PlayerPrefs.GetInt(key) == 1));
		}
	}

	[Fact]
	public void LevelTwoAsksForARatingFirst()
	{
		// Choice indexes 0, 1 and 2 store Rateit 1, 2 and 3, and only index 0 opens the store
		// page.
		string[] choices = { "tap 512 350", "tap 512 430", "tap 512 510" };
		for (int choice = 0; choice < 3; choice++)
		{
			Enter(Pig, 2);
			string complete = Run(StartButton, Fire, "wait 0.5", Fire, "wait 5.5");
			Assert.DoesNotContain("[ads]", complete);
			Assert.NotNull(Gui("FPSInputController.ratenow"));
			string rated = Run(choices[choice]);
			Assert.Equal(choice == 0, rated.Contains("[url] https://play.google.com/store/apps/details?id=com.example.hunting"));
			Assert.Equal(choice + 1, PlayerPrefs.GetInt("Rateit"));
			Assert.Null(Gui("FPSInputController.ratenow"));
			Assert.NotNull(Gui("FPSInputController.missionCompleteTexture"));
		}
		// After the loop Rateit is 3, so finishing level 2 once more shows no prompt.
		Run("tap 510 715", StartButton, Fire, "wait 0.5", Fire, "wait 5.5");
		Assert.Null(Gui("FPSInputController.ratenow"));
	}

	[Fact]
	public void LaterAsksAgainAndNeverDoesNot()
	{
		foreach (int rateit in new[] { 2, 3 })
		{
			Enter(Pig, 2);
			PlayerPrefs.SetInt("Rateit", rateit);
			// The restart through the pause menu (tap 520 445) comes before the win, so the prompt
			// is judged after a reload: Rateit 2 shows it again, and 3 does not.
			Run(StartButton, Pause, "tap 520 445", StartButton, Fire, "wait 0.5", Fire, "wait 5.5");
			Assert.Equal(rateit == 2, Gui("FPSInputController.ratenow") != null);
		}
	}

	[Fact]
	public void RadarShowsLiveAnimalsInRange()
	{
		Enter(Boar, 2);
		Run(StartButton, "wait 0.1");
		// Two boars are placed but one blip shows, so only one is within range; killing it leaves
		// none while the radar itself stays drawn.
		Assert.Equal(1, Blips());
		Run(Fire, "wait 0.1");
		Assert.Equal(0, Blips());
		Assert.NotNull(Gui("Radar.radarTexture"));
	}

	[Fact]
	public void NightButtonTurnsNightVisionOnAndOff()
	{
		Start(("Levelone", 2));
		Run(PlayButton, Night, Bear, LevelOne, StartButton, "tap 80 430", "wait 0.1");
		Assert.NotNull(Gui("Texture (0, 0, 1024, 768) \"\" NightVision.nightTexture"));
		Run("tap 80 430", "wait 0.1");
		Assert.Null(Gui("NightVision"));
		Enter(Bear);
		Run(StartButton, "tap 80 430", "wait 0.1");
		// Entered through Enter rather than the Night button, the same tap draws nothing named
		// nightstyle.
		Assert.Null(Gui("nightstyle"));
	}

	[Fact]
	public void LevelOneTutorialLeadsFromSwipeToZoomToShoot()
	{
		Run(PlayButton, Day, Boar, LevelOne, StartButton, "wait 1");
		Assert.NotNull(Gui("\"Swipe Here To Rotate\""));
		// The game stays stopped while the swipe hint shows.
		Assert.Equal(0, Time.timeScale);
		Run("tap 300 400", "wait 2.5");
		Assert.NotNull(Gui("\"Tap To Zoom\""));
		Run(Zoom);
		Assert.NotNull(Gui("\"Aim To Target\""));
		Assert.NotNull(Gui("\"Tap To Shoot\""));
		Run(Fire, "wait 0.1");
		// Levelone becomes 2 after the tutorial shot, the value other tests pass to Start.
		Assert.Equal(2, PlayerPrefs.GetInt("Levelone"));
		Assert.Null(Gui("\"Tap To Shoot\""));
	}

	[Fact]
	public void AchievementsAreReportedOnceAtEachTenKills()
	{
		// Total_score 19: at start INTERN is reported but no STAR; one kill makes 20, which
		// reports STAR; a restart afterwards reports nothing again.
		Start(("Levelone", 2), ("Total_score", 19), ("Level_2", 1));
		string start = Run(PlayButton, Day, Boar, Levels[1], "wait 0.1");
		Assert.Contains("[social] signed in", start);
		Assert.Contains("[social] achievement YOUR_ACHIEVEMENT_HUNTER_INTERN_ID 100", start);
		Assert.DoesNotContain("STAR", start);
		Assert.Contains("[social] achievement YOUR_ACHIEVEMENT_HUNTER_STAR_ID 100", Run(StartButton, Fire, "wait 0.1"));
		Assert.DoesNotContain("achievement", Run(Pause, "tap 520 445", "wait 0.1"));
	}
}
