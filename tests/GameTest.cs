using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene with the game's levels listed, and reads what the game logs.
public abstract class GameTest
{
	protected StringWriter log = new StringWriter();

	protected GameTest()
	{
		Engine.Reset();
		Levels.List();
		// Captures Debug.Log output for the tests to read.
		Console.SetOut(log);
	}

	protected static void Run(float seconds)
	{
		// Run(0.46f) is 23 frames of 0.02 s.
		for (int i = 0; i < Math.Round(seconds / Engine.FrameTime); i++)
		{
			Engine.Frame();
		}
	}

	protected static void Load(string level)
	{
		Application.LoadLevel(level);
		// One frame builds the level, and the next starts its scripts.
		Run(0.04f);
	}

	protected static T Find<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}
