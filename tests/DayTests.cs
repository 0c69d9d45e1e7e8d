/*
 * Each test plays one day the way a person would, through the Play helpers. It starts day 1 with
 * NewGame, which can set static game stats before the day's objects start. It then sends timed
 * taps, holds and waits and checks positions, drawn text, played clips and scene changes.
 * Game_Stats and Other_Global_Stats are static and tests run one at a time, so a test that turns
 * on a weapon flag turns it off again at the end. Several tests take the day's zombie from
 * Zombie_In_Play, which arrives 8.1 s in and counts as the last one.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// A day: the player, the zombies, the barricades, and the day's end.
public class DayTests
{
	[Fact]
	public void A_day_starts_with_the_player_and_the_HUD()
	{
		NewGame(() => Game_Stats.Health = 2);
		Assert.Equal(new Vector3(0, 3), Player_At);
		// The "10" is the full clip, the same value the reload tests below reach.
		Assert.True(Shows("Day: 1") && Shows("Money: 0") && Shows("Score: 0") && Shows("200") && Shows("10"));
	}

	[Fact]
	public void Holding_a_pad_walks_the_player_with_wood_steps_inside_and_grass_outside()
	{
		NewGame();
		// Holding near the right edge for 0.8 s moves the player from 0 to 4, which is 5 units a
		// second. The 3.4 s hold to the left later covers the 17 units from 4 to -13 at the same
		// rate.
		Do("hold 1240 680 0.8");
		Assert.Equal(4, Player_At.x, 2);
		Assert.True(Player_Move.isFacingRight && Heard("wood") && !Heard("grass"));
		// The left barricade is set to zero health before the long walk left, which ends outside
		// where grass steps are heard.
		Find("Left_Barricade").GetComponent<Game_Barricade>().health = 0;
		Do("hold 40 680 3.4");
		Assert.Equal(-13, Player_At.x, 2);
		Assert.True(!Player_Move.isFacingRight && Heard("grass"));
	}

	[Fact]
	public void The_door_button_takes_the_player_up_and_down()
	{
		NewGame();
		// After 0.6 s the player is at x = 3, where the inDoor button is drawn. The door moves the
		// player between y = 3 and y = 6.
		Do("hold 1240 680 0.6", "click inDoor", "wait 0.1");
		Assert.Equal(6, Player_At.y);
		Assert.True(Heard("door"));
		Do("click inDoor");
		Assert.Equal(3, Player_At.y);
	}

	[Fact]
	public void The_door_flags_clear_on_leaving_the_door()
	{
		NewGame();
		Do("hold 1240 680 0.6", "wait 0.1");
		Assert.True(Shows("inDoor"));
		// Walking left for 0.4 s brings the player back to x = 1, away from the door, so its
		// button is no longer drawn.
		Do("hold 40 680 0.4");
		Assert.False(Shows("inDoor"));
	}

	[Fact]
	public void Pause_freezes_walking_and_resume_and_menu_go_on()
	{
		NewGame();
		Do("click MENU", "hold 40 680 1");
		Assert.Equal(0, Player_At.x);
		Assert.True(Shows("Resume") && !Shows("MENU"));
		Do("click Resume", "hold 40 680 0.2");
		Assert.Equal(-1, Player_At.x, 2);
		// Going to the main menu from the pause must also end the pause: the time scale is back to
		// 1 and the pause flag is cleared.
		Do("click MENU", "click Menu");
		Assert.Equal(("Menu", 1f, false), (Engine.scene, Time.timeScale, Player_Move.isPause));
	}

	[Fact]
	public void Pause_freezes_shooting_and_reloading()
	{
		NewGame();
		Player_Attack.cur_ammunity = 0;
		// The 2 s before the pause plus the 2.1 s after resuming pass the 4 s reload. The 5 s
		// spent paused in between neither fires the tap nor finishes the reload.
		Do("wait 2", "click MENU", "click 320 360", "wait 5");
		Assert.Equal(0, Count("Bullet"));
		Assert.True(Shows("Resume") && !Heard("reload"));
		Do("click Resume", "wait 2.1");
		Assert.Equal(10, Player_Attack.cur_ammunity);
	}

	[Fact]
	public void A_tap_fires_toward_its_half_and_an_empty_clip_reloads()
	{
		NewGame();
		Do("click 320 360");
		Assert.True(Find("Bullet").GetComponent<Rigidbody2D>().velocity.x < 0 && Heard("shot") && Shows("9"));
		// These three taps lower the count by only one, from 9 to 8, and the newest bullet flies
		// right.
		Do("click 960 100", "click 640 30", "click 640 690");
		Assert.True(Engine.Objects.Last(o => o.name == "Bullet").GetComponent<Rigidbody2D>().velocity.x > 0 && Shows("8"));
		for (int i = 0; i < 8; i++)
			Do("click 320 360");
		Assert.True(Shows("Reload"));
		Do("click 320 360");
		Assert.True(Heard("empty"));
		// The reload finishes between 3.9 s and 4.1 s after the empty tap.
		Do("wait 3.9");
		Assert.True(Shows("Reload"));
		Do("wait 0.2");
		Assert.True(Shows("10") && Heard("reload"));
	}

	[Fact]
	public void Accuracy_narrows_the_spread()
	{
		NewGame(() => Game_Stats.Accuracy = 5);
		for (int i = 0; i < 5; i++)
			Do("click 320 360");
		Assert.All(Engine.Objects.Where(o => o.name == "Bullet"), b => Assert.Equal(0, b.GetComponent<Rigidbody2D>().velocity.y));
		Game_Stats.Accuracy = 4;
		for (int i = 0; i < 20; i++)
			Do("click 320 360");
		Assert.All(Engine.Objects.Where(o => o.name == "Bullet"), b => Assert.InRange(b.GetComponent<Rigidbody2D>().velocity.y, -1, 0));
	}

	[Fact]
	public void The_uzi_fires_while_held_the_pistol_once_a_tap()
	{
		NewGame();
		Do("hold 320 360 0.5");
		Assert.Equal(9, Player_Attack.cur_ammunity);
		NewGame(() => { Game_Stats.isUzi = true; Player_Attack.ammunity = 25; });
		Do("hold 320 360 0.5");
		// With the uzi, the same 0.5 s hold leaves 20 to 22 of the 25 rounds, so 3 to 5 shots are
		// fired.
		Assert.InRange(Player_Attack.cur_ammunity, 20, 22);
		Game_Stats.isUzi = false;
	}

	[Fact]
	public void The_player_holds_the_chosen_weapon()
	{
		NewGame(() => Game_Stats.isGlock = true);
		Assert.Equal("glock", Find("Weapon").GetComponent<SpriteRenderer>().sprite.name);
		Game_Stats.isGlock = false;
	}

	[Fact]
	public void Each_spawner_sends_its_count_one_per_delay_then_goes()
	{
		NewGame(() => Spawners.ForEach(c => c.count = 2));
		// At 8.1 s each of the two spawners has sent one zombie. At 16.1 s both have sent their
		// second and still exist, and by 24.1 s both are gone.
		Do("wait 7.9");
		Assert.Equal(0, Count("Zombie"));
		Do("wait 0.2");
		Assert.Equal(2, Count("Zombie"));
		Do("wait 8");
		Assert.Equal((4, 2), (Count("Zombie"), Count("Enemy_Create")));
		Do("wait 8");
		Assert.Equal((4, 0), (Count("Zombie"), Count("Enemy_Create")));
	}

	[Fact]
	public void Zombies_walk_at_the_player_and_stop_to_attack_at_a_barricade()
	{
		NewGame();
		var zombie = Zombie_In_Play();
		Assert.Equal(-1, zombie.transform.localScale.x);
		Do("wait 1");
		Assert.InRange(zombie.transform.position.x, -14.1, -13.9);
		Do("wait 7");
		Assert.Equal(-9.1, zombie.transform.position.x, 1);
		Assert.True(zombie.GetComponent<Animator>().GetBool("Attack"));
	}

	[Fact]
	public void Zombies_take_door_1_up_when_the_player_is_upstairs()
	{
		NewGame();
		// With the left barricade gone and the player upstairs at x = 3, the zombie reaches y = 6
		// within 18 s.
		Find("Left_Barricade").GetComponent<Game_Barricade>().health = 0;
		Do("hold 1240 680 0.6", "click inDoor");
		var zombie = Zombie_In_Play();
		Do("wait 18");
		Assert.Equal(6, zombie.transform.position.y);
		// Upstairs it also stands in Door_2, which must not hasten its bites.
		var player = Find("Player").GetComponent<Player_Stats>();
		float health = player.health;
		Do("wait 1.04");
		Assert.Equal(health - 1, player.health);
	}

	[Fact]
	public void A_zombie_in_contact_takes_the_days_number_once_a_second()
	{
		// On day 3 each hit takes 3. The barricade drops from 100 to 97 at first contact and to 94
		// a second later, and once it is zeroed the zombie bites the player for 3.
		NewGame(() => Other_Global_Stats.loadLevel = 3);
		var barricade = Find("Left_Barricade").GetComponent<Game_Barricade>();
		Zombie_In_Play();
		Do("wait 7.5");
		Assert.Equal(97, barricade.health);
		Assert.True(Heard("hit_wood"));
		Do("wait 1.1");
		Assert.Equal(94, barricade.health);
		barricade.health = 0;
		Do("wait 9");
		var player = Find("Player").GetComponent<Player_Stats>();
		float health = player.health;
		Do("wait 1.04");
		Assert.True(health < 100 && player.health == health - 3);
		Assert.True(Heard("bite"));
	}

	[Fact]
	public void Barricades_take_their_saved_level_and_health_and_show_a_bar()
	{
		// At upgrade level 2 the Barricade_3 sprite is drawn. At 125 of 250 health the bar has
		// half scale and red and green both at 0.5.
		NewGame(() => { Other_Global_Stats.Barricade_Left_Upgrade = 2; Other_Global_Stats.Barricade_Left_Health = 250; });
		var left = Find("Left_Barricade");
		Assert.Equal("Barricade_3", left.GetComponent<SpriteRenderer>().sprite.name);
		left.GetComponent<Game_Barricade>().health = 125;
		Do("wait 0.1");
		var bar = left.transform.Find("Bar");
		Assert.Equal((0.5f, 0.5f, 0.5f), (bar.localScale.x, bar.renderer.material.color.r, bar.renderer.material.color.g));
		Assert.Equal(125, Other_Global_Stats.Barricade_Left_Health);
		// When health goes below zero the barricade is removed and its saved health is stored as
		// 0, not -5.
		left.GetComponent<Game_Barricade>().health = -5;
		Do("wait 0.1");
		Assert.Null(Find("Left_Barricade"));
		Assert.Equal(0, Other_Global_Stats.Barricade_Left_Health);
	}

	[Fact]
	public void A_bullet_kills_a_zombie_for_its_reward_with_blood()
	{
		NewGame(() => { Game_Stats.Accuracy = 5; Game_Stats.Educate = 1; Game_Stats.Damage = 1; });
		var zombie = Zombie_In_Play();
		Other_Global_Stats.enemy_Count = 40;
		Do("wait 2", "click 320 360", "wait 0.4");
		Assert.Equal(2, zombie.GetComponent<Enemy_Stats>().health);
		Assert.Equal(1, Count("Blood"));
		Do("wait 0.3");
		Assert.Equal(0, Count("Blood"));
		Do("click 320 360", "wait 0.4");
		// The kill adds 9 money and 16 score and lowers the enemy count from 40 to 39. The body is
		// removed about a second after its Die animation starts.
		Assert.True(Shows("Money: 9") && Shows("Score: 16"));
		Assert.Equal(39, Other_Global_Stats.enemy_Count);
		Assert.True(zombie.GetComponent<Animator>().GetBool("Die"));
		Do("wait 1.1");
		Assert.DoesNotContain(zombie, Engine.Objects);
	}

	[Fact]
	public void The_last_zombie_saves_progress_and_opens_the_upgrade_screen_or_after_day_5_the_win()
	{
		// Clearing day 1 moves the game to day 2 with 2 points, and the 44 money set beforehand is
		// saved as 50. On day 5 the same kill opens the win screen instead.
		UpStats(() => Game_Stats.money = 44);
		Assert.Equal((2, 2), (Other_Global_Stats.loadLevel, Game_Stats.point));
		Assert.Equal(("2", "2", "50"), (Saved("level"), Saved("Point"), Saved("Money")));
		NewGame(() => Other_Global_Stats.loadLevel = 5);
		Zombie_In_Play().GetComponent<Enemy_Stats>().health = 0;
		Do("wait 0.1");
		Assert.Equal("Win_Final", Engine.scene);
	}

	[Fact]
	public void The_player_at_0_health_opens_the_trial_end_screen()
	{
		NewGame();
		Find("Player").GetComponent<Player_Stats>().health = 0;
		Do("wait 0.1");
		Assert.Equal("Dead_Final", Engine.scene);
	}
}
