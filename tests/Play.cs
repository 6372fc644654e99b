// Test helper: a fresh engine with the example host's scenes, driven by the host's own commands.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
	// taps on the screens' buttons
	protected const string PlayButton = "tap 745 520", MusicButton = "tap 190 700", FxButton = "tap 390 700";
	protected const string Boar = "tap 120 460", Bear = "tap 315 460", Pig = "tap 510 460", Stag = "tap 705 460", Fox = "tap 900 460";
	protected const string Day = "tap 400 165", Night = "tap 620 165", Back = "tap 80 670", LevelOne = "tap 120 290", LevelTwo = "tap 176 500";
	protected const string StartButton = "tap 560 490", Fire = "tap 900 700", Pause = "tap 940 120", Zoom = "tap 90 670";
	// the level buttons of a map, level 1 to 8
	protected static readonly string[] Levels = { "tap 120 290", "tap 176 500", "tap 361 630", "tap 486 460", "tap 456 240", "tap 646 360", "tap 741 210", "tap 960 220" };

	readonly StringWriter output = new StringWriter();

	protected Play()
	{
		Start();
	}

	/// <summary>Starts the game afresh at the main menu, with the given PlayerPrefs set first.</summary>
	protected string Start(params (string key, int value)[] prefs)
	{
		Engine.Reset();
		Engine.Out = output;
		UnityEngine.Random.seed = 1;
		foreach (var pref in prefs)
			PlayerPrefs.SetInt(pref.key, pref.value);
		return Run(Host.Start);
	}

	/// <summary>From a fresh start, enters a level of an animal set by day, past the tutorial; level 2 and up are unlocked first.</summary>
	protected string Enter(string set, int level = 1, int seed = 1)
	{
		Start(("Levelone", 2), ("Level_" + level, 1), ("LevelB_" + level, 1), ("LevelP_" + level, 1), ("LevelS_" + level, 1), ("LevelF_" + level, 1));
		UnityEngine.Random.seed = seed;
		return Run(PlayButton, Day, set, Levels[level - 1]);
	}

	/// <summary>Runs host commands and returns what they printed.</summary>
	protected string Run(params string[] commands)
	{
		return Run(() => Array.ForEach(commands, command => Host.Run(command)));
	}

	string Run(Action action)
	{
		int from = output.GetStringBuilder().Length;
		action();
		return output.ToString().Substring(from);
	}

	/// <summary>The GUI line of the last frame that holds the text, or null.</summary>
	protected static string Gui(string text)
	{
		return Engine.gui.FirstOrDefault(line => line.Contains(text));
	}

	protected static GameObject Find(string name)
	{
		return Engine.Objects.FirstOrDefault(o => o.name == name);
	}

	public void Dispose()
	{
		Assert.Equal(0, Engine.errors);
	}
}
