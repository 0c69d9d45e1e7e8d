/*
 * These tests check the main menu screens, pressing buttons by their drawn text. Each test starts
 * the host fresh. The checks look at what is drawn, which scene is loaded, which pages are opened,
 * and the saved values. The music test also counts the clips played as scenes change.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// The main menu, its help pages, the trial-end and win screens, and the music.
public class MenuTests
{
	[Fact]
	public void Main_menu_shows_the_title_and_its_buttons_with_the_show_sound()
	{
		Host.Start();
		Assert.True(Shows("Infection") && Shows("New game") && Shows("Continue") && Shows("Help") && Shows("Exit"));
		Assert.Contains("show", Engine.played);
	}

	[Fact]
	public void New_game_puts_all_progress_back_and_opens_day_1_loading()
	{
		Host.Start();
		Game_Stats.money = 900;
		Game_Stats.Upgrade_Pistol = 3;
		Game_Stats.point = 0;
		Other_Global_Stats.loadLevel = 4;
		Other_Global_Stats.enemy_Count = 0;
		Other_Global_Stats.Barricade_Left_Health = 7;
		PlayerPrefs.SetInt("Point", 5);
		Press("New game");
		Assert.True(Shows("Loading..."));
		Assert.Equal("Day_1", Engine.scene);
		// New game sets every stat changed above back to its start value: 0 money, level 1 for the
		// pistol, 1 point, day 1, 40 enemies and 100 barricade health. It also writes these to the
		// save file.
		Assert.Equal((0, 1, 1, 1, 40, 100), (Game_Stats.money, Game_Stats.Upgrade_Pistol, Game_Stats.point, Other_Global_Stats.loadLevel, Other_Global_Stats.enemy_Count, Other_Global_Stats.Barricade_Left_Health));
		Assert.Equal(("1", "1", "100", "1"), (Saved("Pistol"), Saved("Point"), Saved("Barricade_Left_Health"), Saved("level")));
	}

	[Fact]
	public void Continue_opens_the_trial_end_screen_and_restores_nothing()
	{
		Host.Start();
		Game_Stats.money = 77;
		Do("click Continue");
		Assert.Equal("Dead_Final", Engine.scene);
		// The money set before the click is still 77 afterwards.
		Assert.Equal(77, Game_Stats.money);
	}

	[Fact]
	public void Help_pages_through_three_pages_and_menu_returns_to_page_one()
	{
		Host.Start();
		Do("click Help");
		Assert.True(Shows("health") && Shows("Next") && !Shows("Back"));
		Do("click Next");
		Assert.True(Shows("Back") && Shows("Next") && Engine.drawn.Any(d => d.text.StartsWith("Damage - ")));
		// The third page has the full-version button, and clicking it opens exactly one web page.
		Do("click Next", "click DOWNLOAD FULL VERSION");
		Assert.True(Shows("Back") && !Shows("Next"));
		Assert.StartsWith("https://", Engine.opened.Single());
		// Going back to the menu resets the help pages, so Help opens on the first page again.
		Do("click Menu");
		Assert.True(Shows("New game"));
		Do("click Help");
		Assert.True(Shows("health") && !Shows("Back"));
	}

	[Fact]
	public void Exit_ends_the_program()
	{
		Host.Start();
		Do("click Exit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Trial_end_and_win_screens_offer_the_full_version_and_the_menu()
	{
		foreach (var scene in new[] { "Dead_Final", "Win_Final" })
		{
			Host.Start();
			Application.LoadLevel(scene);
			Do("wait 0.1", "click DOWNLOAD FULL VERSION");
			Assert.True(Shows("Thanks for playing this trial game. Infection: Defense is home") && Shows("-: 9 weapons"));
			Assert.StartsWith("https://", Engine.opened.Single());
			Do("click Menu");
			Assert.Equal("Menu", Engine.scene);
		}
	}

	[Fact]
	public void Music_starts_once_and_carries_across_scenes_with_zombie_sounds_and_thunder()
	{
		// After 9 s back at the menu there is a single Sound-tagged object and one music play, so
		// the music is not restarted when the scene changes.
		Other_Global_Stats.playSound = false;
		NewGame();
		Do("click MENU", "click Menu", "wait 9");
		Assert.Single(GameObject.FindGameObjectsWithTag("Sound"));
		Assert.Single(Engine.played, "music");
		Assert.Equal(3, Engine.played.Count(p => p.StartsWith("zombie_")));
		Engine.played.Clear();
		// No thunder is heard while the lightning is half transparent. Once it is fully white, 50
		// thunder clips play within one second.
		Find("Lightning").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
		Do("wait 1");
		Assert.False(Heard("thunder"));
		Find("Lightning").GetComponent<SpriteRenderer>().color = Color.white;
		Do("wait 1");
		Assert.Equal(50, Engine.played.Count(p => p.StartsWith("thunder")));
	}
}
