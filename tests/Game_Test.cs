// Shared set-up for the tests: a fresh host, the scenes as example/ builds them, and the host's own commands.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game_Test : IDisposable
{
	protected Game_Test()
	{
		Host.Echo = false;
		Host.Reset();
		Host.Scene_Loader = Scenes.Load;
	}

	/// <summary>No script threw while the test ran.</summary>
	public void Dispose() { Assert.Empty(Host.Errors); }

	protected static void Title() { Scenes.Start(); }

	/// <summary>The game scene after one frame; the tutorial counts as done unless first_run.</summary>
	protected static void Game(bool first_run = false)
	{
		if (!first_run)
			foreach (string key in new[] { "ST_Tutorial_Level:6", "ST_TutMove:2", "ST_Tut_Nug:2", "ST_Tut_Radar:2" })
				PlayerPrefs.SetInt(key.Split(':')[0], int.Parse(key.Split(':')[1]));
		Scenes.Load("Game Screen 01");
		Host.Frame();
	}

	/// <summary>The game scene, GO pressed, and the ship's 4 s of safety after its spawn over.</summary>
	protected static void Play(bool first_run = false)
	{
		Game(first_run);
		Run("wait 1.6", "ui GameUiManager_Script.Go_Button_Function", "wait 6.6");
	}

	protected static void Run(params string[] commands) { foreach (string c in commands) Commands.Run(c); }
	protected static GameObject Obj(string name) { return Commands.Find(name); }
	protected static T Get<T>(string name) where T : Component { return Obj(name).GetComponent<T>(); }
	protected static bool Said(string line) { return Host.Lines.Contains(line); }
	protected static int Times(string line) { return Host.Lines.Count(l => l == line); }
	protected static int Clones(string name) { return Host.Objects.Count(g => g.name == name + "(Clone)"); }
}
