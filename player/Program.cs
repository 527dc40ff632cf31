// The start: Unity's scene loading and player loop, done by the project itself.
// Builds the scene (Scene.Start), then reads the player's commands, one a line, from standard input.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Player.Start(Environment.GetEnvironmentVariable("GAME_PREFS") ?? "PlayerPrefs.txt");
		string line;
		while ((line = Console.ReadLine()) != null && Player.Run(line)) {
		}
	}
}
