using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game as the player builds and runs it, from a fresh game state (the engine stand-in and xGameVar are static).
public sealed class Game
{
	public readonly Player player;

	/// <summary>
	/// The snapshot is taken once, and arrays are copied so that a test writing into one leaves the
	/// snapshot as it was.
	/// </summary>
	private static readonly Dictionary<FieldInfo, object> Fresh = typeof(xGameVar).GetFields().ToDictionary(f => f, f => f.GetValue(null) is Array array ? array.Clone() : f.GetValue(null));

	public Game(string dataPath = null, bool toTitle = true)
	{
		foreach (FieldInfo field in typeof(xGameVar).GetFields())
		{
			// Each restore clones the array again, so one game's writes into an array never reach
			// the next game.
			field.SetValue(null, Fresh[field] is Array array ? array.Clone() : Fresh[field]);
		}
		Input.mouseHeld = false;
		// A fixed seed makes patterns, missions and prizes repeat from run to run.
		UnityEngine.Random.seed = 7;
		player = new Player(dataPath ?? Directory.CreateTempSubdirectory().FullName);
		if (toTitle)
		{
			// Without a logo, the splash gives way to the title in under 190 frames.
			Do("frames 220");
		}
	}

	// runs the commands, one a line; returns what the last one printed
	public string Do(params string[] commands)
	{
		string printed = null;
		foreach (string command in commands)
		{
			printed = player.Command(command);
		}
		return printed;
	}

	public string Screen()
	{
		return player.Command("screen");
	}

	public static T Get<T>(object target, string name)
	{
		return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
	}

	public static void Set(object target, string name, object value)
	{
		target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
	}

	public static object Call(object target, string name)
	{
		return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, null);
	}
}
