using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's scenes as a player would, from a fresh save, keeping what they print.</summary>
public abstract class Play
{
	readonly StringWriter printed = new StringWriter();

	protected Play()
	{
		Console.SetOut(printed);
		PlayerPrefs.DeleteAll();
		Scenes.Register();
	}

	protected string Printed => printed.ToString();

	protected static GameObject O(string name) => Engine.Objects.First(o => o.name == name);

	protected static bool Shown(string name) => O(name).activeSelf;

	protected static float X(string name) => O(name).transform.position.x;

	protected static RealPlayerScript Player => O("Player").GetComponent<RealPlayerScript>();

	protected static void Send(string name, string method) => O(name).SendMessage(method);

	protected static void Wait(float seconds) => Engine.Run(seconds);

	// Holds a move button down for that long, then lets it go for a frame.
	protected static void Walk(string direction, float seconds)
	{
		Send("Player", "RestartMove" + direction);
		Send("Player", "Move" + direction);
		Wait(seconds);
		Send("Player", "StopMove" + direction);
		Wait(0.02f);
	}

	protected static void SignIn()
	{
		Engine.Load("Menu");
		Wait(1.1f);
	}
}
