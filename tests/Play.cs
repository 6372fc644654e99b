// Test helper: a fresh engine with the example host's scenes, driven by the host's own commands.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
	readonly StringWriter output = new StringWriter();

	protected Play()
	{
		Engine.Reset();
		Engine.Out = output;
		UnityEngine.Random.seed = 1;
		Host.Start();
	}

	/// <summary>Runs host commands and returns what they printed.</summary>
	protected string Run(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string command in commands)
			Host.Run(command);
		return output.ToString().Substring(from);
	}

	/// <summary>The GUI line of the last frame that holds the text, or null.</summary>
	protected static string Gui(string text)
	{
		return Engine.gui.FirstOrDefault(line => line.Contains(text));
	}

	protected static GameObject Find(string name)
	{
		return Engine.Objects.First(o => o.name == name);
	}

	public void Dispose()
	{
		Assert.Equal(0, Engine.errors);
	}
}
