using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game as a person would: the host program's scenes, driven by its typed commands.
static class Play
{
	public static void Do(params string[] commands)
	{
		foreach (var command in commands)
			Assert.Null(Host.Command(command));
	}

	// Only the frame of the click, so that what it drew in passing can be seen.
	public static void Press(string text)
	{
		var button = Engine.drawn.First(d => d.kind == "Button" && d.text == text);
		Engine.Click(button.rect.x + 1, button.rect.y + 1);
	}

	// Day 1 of a new game; setup runs once its objects are made, before they start.
	public static void NewGame(Action setup = null)
	{
		Host.Start();
		Press("New game");
		setup?.Invoke();
		Engine.Frame();
	}

	// The upgrade screen, as a cleared day opens it.
	public static void UpStats(Action setup = null)
	{
		NewGame();
		setup?.Invoke();
		Zombie_In_Play().GetComponent<Enemy_Stats>().health = 0;
		Do("wait 0.1");
		Assert.Equal("Up_Stats", Engine.scene);
	}

	// The first zombie of the day, 8 s in, as the last; each spawner sends no more.
	public static GameObject Zombie_In_Play()
	{
		Other_Global_Stats.enemy_Count = 1;
		Do("wait 8.1");
		Spawners.ForEach(c => c.count = 1);
		return Find("Zombie");
	}

	public static List<Enemy_Create> Spawners { get { return Engine.Objects.Select(o => o.GetComponent<Enemy_Create>()).Where(c => c != null).ToList(); } }
	public static bool Shows(string text) { return Engine.drawn.Any(d => d.text == text); }
	public static bool Heard(string clip) { return Engine.played.Any(p => p.StartsWith(clip)); }
	public static GameObject Find(string name) { return Engine.Objects.FirstOrDefault(o => o.name == name); }
	public static int Count(string name) { return Engine.Objects.Count(o => o.name == name); }
	public static Vector3 Player_At { get { return Find("Player").transform.position; } }
	public static string Saved(string key) { return File.ReadAllLines("PlayerPrefs.txt").First(l => l.StartsWith(key + "=")).Split('=')[1]; }
}
