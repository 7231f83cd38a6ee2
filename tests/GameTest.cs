using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program afresh for each test, as the start does, with the shared state cleared, and
/// keeps what it prints.
/// </summary>
public abstract class GameTest : IDisposable {
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected GameTest() {
		Console.SetOut(output);
		Engine.Reset();
		typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Program.Start();
	}

	public void Dispose() { Console.SetOut(console); }

	protected string Log { get { return output.ToString(); } }

	protected static void Do(params string[] lines) {
		foreach (var line in lines) Program.Do(line);
	}

	protected static GameObject Get(string name) { return Program.Get(name); }

	protected static T Get<T>(string name) { return Program.Get(name).GetComponent<T>(); }

	protected static GameManager game { get { return GameManager.Instance; } }

	/// <summary>The object's height in the world, where the panels and the HUD slide.</summary>
	protected static float y(string name) { return Get(name).transform.position.y; }

	/// <summary>From the main menu through the level screen into round n, levels up to n open.</summary>
	protected static void Play(int level) {
		PlayerPrefs.SetInt("Level", level);
		Do("press MainMenu btnPlay", "press Levels btnLevel " + level);
	}
}
