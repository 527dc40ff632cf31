// Starts the game the way the player does, on a fresh save in a temp folder, and drives it with the player's commands.
using System;
using System.IO;
using System.Text;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public sealed class GameRun : IDisposable
{
	/// <summary>
	/// Each run gets its own save file, so no test sees another's prefs.
	/// </summary>
	public readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
	public readonly StringBuilder output = new StringBuilder();

	public GameRun(params string[] save)
	{
		// Each argument becomes one line of the save, in key=value form.
		File.WriteAllLines(prefs, save);
		Restart();
	}

	public void Restart()
	{
		// The output is rebound before the start, so the log of a restart also lands in this run's
		// buffer.
		Engine.Output = line => output.AppendLine(line);
		Player.Start(prefs);
	}

	public string Run(params string[] commands)
	{
		// Only the output produced by these commands is returned.
		int from = output.Length;
		foreach (string c in commands) Player.Run(c);
		return output.ToString(from, output.Length - from);
	}

	/// <summary>
	/// This is fetched each time because a restart or the Home button replaces gameMain.
	/// </summary>
	public gameMain main { get { return Player.Game(); } }
	public charaData data { get { return main.GetComponent<charaData>(); } }

	public void Dispose()
	{
		File.Delete(prefs);
	}
}
